/*
 * Builds the objects of one scene by name, as a scene file would hold them. Make handles the four
 * menu scenes itself and builds any other name, such as "level2", as a level. Each new object
 * joins the scene at its position, and its scripts get textures, skins, clips and numbers in place
 * of Inspector values, so Player can send Awake to them straight after. Textures and styles carry
 * only names, which is what the screen and inspect commands print.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes of the build as their scene files would hold them: the objects, their scripts and
/// the values that the Inspector gives those scripts.
/// </summary>
public static class Scenes
{
    public static void Make(string scene)
    {
        switch (scene)
        {
            case "MainMenu":
                MainMenu menu = Add("MainMenu").AddComponent<MainMenu>();
                menu.MainPage = Art("main page");
                menu.EscapePage = Art("quit page");
                menu.levelMenu = Art("levels page");
                // Styles stand in the order that scripts index customStyles by, so placeholders
                // like "unused 3" keep the later indexes; here "mute" is index 5.
                menu.buttonskin = Skin("buttonskin", "play", "more games", "rate", "unused 3", "unused 4", "mute", "unmute");
                menu.EscapeSkin = Skin("EscapeSkin", "quit", "stay");
                // In LevelSkin, indexes 0 to 2 are the first three levels, 3 is "next", 4 to 9 are
                // the captions, 10 to 12 are levels four to six and 13 is "prev".
                menu.LevelSkin = Skin("LevelSkin", "level1", "level2", "level3", "next", "caption1", "caption2", "caption3",
                    "caption4", "caption5", "caption6", "level4", "level5", "level6", "prev");
                break;
            case "levelMenu":
                Add("levelMenu").AddComponent<Level01>();
                break;
            case "live_manue":
                GameObject live = Add("live_manue");
                // The AudioSource is added before the live_manue script, so it comes first among
                // the object's components.
                live.AddComponent<AudioSource>().clip = new AudioClip { name = "menu music" };
                live_manue liveMenu = live.AddComponent<live_manue>();
                // Seven preview textures, named "preview 0" to "preview 6".
                liveMenu.imagearray = Enumerable.Range(0, 7).Select(i => Art("preview " + i)).ToArray();
                liveMenu.onbuttonclick = new AudioClip { name = "click" };
                liveMenu.progressBarEmpty = Art("bar empty");
                liveMenu.progressBarFull = Art("bar full");
                liveMenu.loadingtexture = Art("loading");
                break;
            case "Myscrpt":
                Add("Myscrpt").AddComponent<Myscrpt>();
                break;
            default:
                // Any name without a case here, level1 to level6 among the build's names, is built
                // as a level.
                Level(scene);
                break;
        }
    }

    /// <summary>One level: the truck and its wheels, the cargo, the ground, another car, the goal
    /// named after the scene, the timer, the water and a cube.</summary>
    static void Level(string scene)
    {
        // The truck sits at y 1, and its wheels sit 0.45 lower at y 0.55, at x ±1 and z ±1.5, with
        // the front wheels at positive z.
        GameObject truck = Add("truck3", 0f, 1f, 0f);
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<AudioSource>();
        dumperscript driver = truck.AddComponent<dumperscript>();
        driver.FrontLeftWheel = Wheel("FrontLeftWheel", -1f, 1.5f);
        driver.FrontRightWheel = Wheel("FrontRightWheel", 1f, 1.5f);
        driver.BackLeftWheel = Wheel("BackLeftWheel", -1f, -1.5f);
        driver.BackRightWheel = Wheel("BackRightWheel", 1f, -1.5f);
        driver.GearRatio = new[] { 4f, 2f, 1f };
        driver.curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(2f, 300f));
        driver.enginstartsound = new AudioClip { name = "engine start" };
        driver.Idlesound = new AudioClip { name = "engine idle" };
        driver.ForwardButtonNormalText = Art("forward");
        driver.ForwardButtonActiveText = Art("forward pressed");
        driver.ParkingToggleBtn = Art("gear forward");
        driver.ReverseToggleBtn = Art("gear reverse");
        driver.BrakeButtonNormalText = Art("brake");
        driver.BrakeButtonActiveText = Art("brake pressed");
        driver.bgPause = Art("pause page");
        driver.complete = Art("complete page");
        // In buttonSkin, style 1 is "pause" and 3 to 8 are the buttons of the pause and complete
        // pages; indexes 0 and 2 hold placeholders.
        driver.buttonSkin = Skin("buttonSkin", "unused 0", "pause", "unused 2", "pause menu", "pause restart", "pause resume",
            "complete menu", "complete restart", "complete next");
        truck.AddComponent<dumpertuchsteering>().wheelTexture = Art("steering wheel");
        truck.AddComponent<speedcheck>();
        truck.AddComponent<Carcollision>();
        GameObject skidMark = new GameObject("skidMark");
        // new GameObject has put skidMark into the scene. Taking it out keeps it only as a
        // template for the wheel meshes, so it gets no Awake or other message.
        GameObject.scene.Remove(skidMark);
        foreach (WheelCollider wheel in new[] { driver.FrontLeftWheel, driver.FrontRightWheel, driver.BackLeftWheel, driver.BackRightWheel })
        {
            // Each mesh takes its wheel's name with Wheel turned into Mesh, so FrontLeftWheel
            // gives FrontLeftMesh.
            WheelAlignment_Script1 mesh = Add(wheel.name.Replace("Wheel", "Mesh")).AddComponent<WheelAlignment_Script1>();
            mesh.CorrespondingCollider = wheel;
            mesh.SlipPrefab = skidMark;
        }
        GameObject cargo = Add("cargo", 0f, 2.5f, 0f);
        cargo.AddComponent<Collider>();
        wood_collision fail = cargo.AddComponent<wood_collision>();
        fail.FailMenu = Art("fail page");
        fail.FailGui = Skin("FailGui", "fail menu", "fail retry");
        GameObject ground = Add("ground");
        ground.tag = "ground";
        ground.AddComponent<Collider>();
        GameObject car = Add("car", 20f, 1f, 0f);
        car.tag = "Car";
        car.AddComponent<Collider>();
        // The goal is an empty object named like the scene, such as "level4", placed 100 along z.
        Add(scene, 0f, 0f, 100f);
        Add("timer").AddComponent<Timer1>();
        ShowOnlyOneWaterObject water = Add("water", 0f, 0f, 50f).AddComponent<ShowOnlyOneWaterObject>();
        // Both water objects share the water's position at z 50, and each gets a Renderer.
        water.nearWaterObject = Add("nearWater", 0f, 0f, 50f);
        water.nearWaterObject.AddComponent<Renderer>();
        water.farWaterObject = Add("farWater", 0f, 0f, 50f);
        water.farWaterObject.AddComponent<Renderer>();
        Add("cube", 5f, 0.5f, 5f).AddComponent<CubeRun>();
    }

    static WheelCollider Wheel(string name, float x, float z)
    {
        WheelCollider wheel = Add(name, x, 0.55f, z).AddComponent<WheelCollider>();
        wheel.radius = 0.5f;
        wheel.suspensionDistance = 0.2f;
        return wheel;
    }

    /// <summary>
    /// Each object, even one at the origin, is made here and given its position; the new GameObject
    /// enters the scene by itself, as skidMark shows.
    /// </summary>
    static GameObject Add(string name, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// A texture holds only its name, which GUI draws and inspect print.
    /// </summary>
    static Texture2D Art(string name) => new Texture2D { name = name };

    /// <summary>
    /// A skin's custom styles carry only names, kept in the given order.
    /// </summary>
    static GUISkin Skin(string name, params string[] styles) => new GUISkin { name = name, customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() };
}
