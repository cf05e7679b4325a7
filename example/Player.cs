/*
 * Runs the game's scripts without Unity, one text command at a time. The constructor resets every
 * static field of engine and scripts to its start value, then loads the first scene. Command
 * parses a line and does one of three things: plays frames with some input, acts on an object at
 * once, or prints state. Each frame sends Start, Update and OnGUI by name through reflection, then
 * advances time, clears one-frame input and loads any scene a script asked for. Scene objects,
 * input, time and prefs live in static fields that the scripts read, while started, touches and
 * screen belong to this Player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Does Unity's part for the scripts: loads the scenes of the build, calls their scripts' messages
/// frame by frame at 30 frames a second on a 1280x720 screen, and feeds them the player's input.
/// </summary>
public class Player
{
    /// <summary>
    /// The index in this array is the build index that LoadLevel(int) and loadedLevel use, so
    /// "level3" is 3. Each name is passed to Scenes.Make, which builds any name it has no case for
    /// as a level.
    /// </summary>
    public static readonly string[] Build = { "MainMenu", "level1", "level2", "level3", "level4", "level5", "level6", "levelMenu", "live_manue", "Myscrpt" };

    readonly TextWriter output;
    /// <summary>
    /// Holds the scripts that have had Start since the last scene load. Frame gives Start to any
    /// enabled script not yet in it, so a script enabled later starts in its next frame.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// Keyed by finger id, so Input.touches lists the touches in ascending id order.
    /// </summary>
    readonly SortedDictionary<int, Touch> touches = new SortedDictionary<int, Touch>();
    /// <summary>
    /// Holds the draws of the latest repaint pass; it is replaced each frame and printed by the
    /// screen command.
    /// </summary>
    List<string> screen = new List<string>();

    public Player(TextWriter output, string scene)
    {
        this.output = output;
        // Invariant culture makes float parsing and printing, in the scripts and in the output,
        // use a dot whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Fresh must run before Debug.output is set, since it would put that static field back to
        // its start value, Console.WriteLine.
        Fresh();
        Debug.output = output.WriteLine;
        Load(scene);
    }

    /// <summary>Every static field of the engine and the scripts, with its value at the game's start.</summary>
    static readonly List<(FieldInfo field, object value)> startValues = new[] { typeof(GameObject).Assembly, typeof(dumperscript).Assembly }
        .SelectMany(a => a.GetTypes()).Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    /// <summary>Sets the static fields back to their start values, with new empty collections, as a new run has them.</summary>
    static void Fresh()
    {
        foreach ((FieldInfo field, object value) in startValues)
        {
            // A collection is replaced by a new empty one of the same type, so Input.held becomes
            // a new HashSet<KeyCode>. An array becomes an empty array of its element type, so
            // Input.touches becomes a Touch[0]. Anything else, such as Time.time or Screen.width,
            // gets back its start value.
            bool collection = value is IEnumerable && !(value is string) && !(value is Array);
            field.SetValue(null, collection ? Activator.CreateInstance(value.GetType()) : value is Array array ? Array.CreateInstance(array.GetType().GetElementType(), 0) : value);
        }
    }

    public void Command(string line)
    {
        // Words are split on runs of spaces, so "scroll 100 200 -3" gives a wheel turn of -3 at
        // (100, 200).
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return;
        try
        {
            switch (word[0])
            {
                case "frames":
                    // A count of zero or below runs no frame.
                    for (int n = int.Parse(word[1]); n > 0; n--) Frame(null, null, 0f);
                    break;
                case "click":
                    Frame(Point(word, 1), null, 0f);
                    break;
                case "scroll":
                    Frame(null, Point(word, 1), Number(word[3]));
                    break;
                case "hold":
                    // The key is in down only for the frame that follows, since Frame clears that
                    // set, while held keeps it until a release command.
                    Input.held.Add(Input.Key(word[1]));
                    Input.down.Add(Input.Key(word[1]));
                    Frame(null, null, 0f);
                    break;
                case "release":
                    Input.held.Remove(Input.Key(word[1]));
                    Input.up.Add(Input.Key(word[1]));
                    Frame(null, null, 0f);
                    break;
                case "touch":
                    int id = int.Parse(word[1]);
                    // The phase name ignores case. After this frame an Ended touch is dropped and
                    // any other turns Stationary, so Began or Moved is seen for one frame only.
                    touches[id] = new Touch { fingerId = id, phase = Enum.Parse<TouchPhase>(word[2], true), position = Point(word, 3) };
                    Frame(null, null, 0f);
                    break;
                case "move":
                    // move, hit, enter and exit act at once and run no frame.
                    Find(word[1]).transform.position = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
                    break;
                case "hit":
                    // The contact's otherCollider is the second object's Collider, and the message
                    // goes to every script on the first object.
                    Collision collision = new Collision { contacts = new[] { new ContactPoint { otherCollider = Find(word[2]).GetComponent<Collider>() } } };
                    Send(Find(word[1]), "OnCollisionEnter", collision);
                    break;
                case "enter":
                case "exit":
                    Send(Find(word[1]), word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", null);
                    break;
                case "screen":
                    screen.ForEach(output.WriteLine);
                    break;
                case "inspect":
                    Inspect(Find(word[1]));
                    break;
                case "prefs":
                    // Only int prefs are kept, and they print in key order.
                    foreach (KeyValuePair<string, int> pref in PlayerPrefs.ints) output.WriteLine(pref.Key + " = " + pref.Value);
                    break;
                default:
                    output.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Missing words give IndexOutOfRangeException, bad numbers FormatException, and
            // unknown keys, phases or objects ArgumentException. The line is reported and play
            // goes on; exceptions of other types are not caught here.
            output.WriteLine("bad command: " + line + " (" + e.Message + ")");
        }
    }

    /// <summary>
    /// One frame: Start where it is due, Update, then OnGUI once for a click or wheel turn and once to
    /// repaint; a requested scene is loaded at its end.
    /// </summary>
    void Frame(Vector2? click, Vector2? wheel, float wheelDelta)
    {
        // Input.touches is set once a frame from the table, so the aging at the end of this frame
        // shows only in the next.
        Input.touches = touches.Values.ToArray();
        foreach (MonoBehaviour script in Scripts()) if (started.Add(script)) Send(script, "Start", null);
        // Scripts() is built again, and only scripts already in started get Update. A script added
        // during another's Start therefore gets its Start and Update in the next frame.
        foreach (MonoBehaviour script in Scripts().Where(started.Contains)) Send(script, "Update", null);
        // The click or wheel pass runs with no draw list before the repaint, so screen shows the
        // state after the input was handled.
        if (click != null || wheel != null)
        {
            GUI.Pass(click, wheel, wheelDelta, null);
            foreach (MonoBehaviour script in Scripts()) Send(script, "OnGUI", null);
        }
        screen = new List<string>();
        GUI.Pass(null, null, 0f, screen);
        foreach (MonoBehaviour script in Scripts()) Send(script, "OnGUI", null);
        // Time moves by deltaTime, 1/30 s at timeScale 1, after all the messages of the frame.
        Time.time += Time.deltaTime;
        Input.down.Clear();
        Input.up.Clear();
        foreach (Touch touch in touches.Values.ToList())
        {
            if (touch.phase == TouchPhase.Ended) touches.Remove(touch.fingerId);
            else touches[touch.fingerId] = new Touch { fingerId = touch.fingerId, position = touch.position, phase = TouchPhase.Stationary };
        }
        // A scene asked for during this frame loads only now. requested is cleared first, so a
        // LoadLevel called in the new scene's Awake waits for the end of the next frame.
        if (Application.requested != null)
        {
            object level = Application.requested;
            Application.requested = null;
            Load(level);
        }
    }

    void Load(object level)
    {
        // An int is taken as a build index and anything else is looked up by name. "level3" gives
        // 3, while 10 or an unknown name prints an error line and leaves the current scene
        // running.
        int index = level is int number ? number : Array.IndexOf(Build, level);
        if (index < 0 || index >= Build.Length)
        {
            output.WriteLine("scene " + level + " is not in the build");
            return;
        }
        // The old objects and the started set are dropped before Make builds the new scene.
        GameObject.scene.Clear();
        started.Clear();
        Application.loadedLevel = index;
        Application.loadedLevelName = Build[index];
        Scenes.Make(Build[index]);
        output.WriteLine("load " + Build[index] + " (" + index + ")");
        // Awake goes to every script of the objects Make built, enabled or not, through the
        // GameObject overload of Send. Objects made during Awake get none, since the list is
        // copied first.
        foreach (GameObject o in GameObject.scene.ToList()) Send(o, "Awake", null);
    }

    /// <summary>The enabled scripts of the scene as it stands.</summary>
    static List<MonoBehaviour> Scripts() => GameObject.scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

    /// <summary>Calls a message by name on each script of an object, with its parameter if it takes one.</summary>
    void Send(GameObject target, string message, object argument)
    {
        foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>()) Send(script, message, argument);
    }

    void Send(MonoBehaviour script, string message, object argument)
    {
        // Looks up an instance method by name, private ones included, on the script's type; a
        // script without it is skipped.
        MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (method == null) return;
        try
        {
            // A method that takes parameters gets the argument as its one value, such as the
            // Collision for OnCollisionEnter; one that takes none gets nothing.
            method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
        }
        catch (TargetInvocationException e)
        {
            // An exception thrown inside the script prints as, for example,
            // "NullReferenceException: ... in Timer1.Update", and the remaining scripts still run.
            output.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + script.GetType().Name + "." + message);
        }
    }

    /// <summary>
    /// An unknown name throws ArgumentException, which Command reports as a bad command.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object " + name);

    static Vector2 Point(string[] word, int at) => new Vector2(Number(word[at]), Number(word[at + 1]));

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Prints the object's position and its components' public and static fields and properties.</summary>
    void Inspect(GameObject o)
    {
        output.WriteLine(o.name + " at " + o.transform.position + " tag " + o.tag);
        foreach (Component component in o.components)
        {
            Type type = component.GetType();
            // After the name, position and tag, each component prints one line per public field
            // and non-indexed property, static ones included. Members declared on
            // UnityEngine.Object and Component are left out.
            IEnumerable<MemberInfo> members = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Concat<MemberInfo>(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(p => p.GetIndexParameters().Length == 0))
                .Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component));
            foreach (MemberInfo member in members)
            {
                object value = member is FieldInfo field ? field.GetValue(component) : ((PropertyInfo)member).GetValue(component);
                output.WriteLine("  " + type.Name + "." + member.Name + " = " + Show(value));
            }
        }
    }

    /// <summary>
    /// The order of the cases matters. Strings print as they are before the IEnumerable case can
    /// list their characters, and assets such as a GUISkin print by name. Other collections list
    /// each item through Show, so GearRatio gives "[4, 2, 1]".
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        string text => text,
        UnityEngine.Object asset => asset.name,
        GUIStyle style => style.name,
        IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Show)) + "]",
        _ => value.ToString(),
    };
}
