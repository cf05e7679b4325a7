/*
 * Draws a level-select screen with Unity's immediate-mode GUI and lays every element out in an 800
 * by 480 reference space, which GetWidth and GetHeight scale to the real screen. Start must run
 * before the first OnGUI, because it loads all textures and button backgrounds from Resources and
 * marks level one unlocked in PlayerPrefs. OnGUI hands drawing to firstGui or secondGui. Each of
 * these calls createLevelItem for three levels, where a level whose LockedLevel key is zero gets a
 * lock overlay and will not load.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Two-page level picker. Levels 1-3 are on the first page and 4-6 on the second. page1 and page2
/// choose the page, and the constructor starts on page one.
/// </summary>
[Serializable]
public class Level01 : MonoBehaviour
{
    public Texture Main_Levels;

    public Rect level_Rect;

    [NonSerialized]
    public static int progress;

    public GUIStyle Level1Button;

    public GUIStyle Level2Button;

    public GUIStyle Level3Button;

    public GUIStyle Level4Button;

    public GUIStyle Level5Button;

    public GUIStyle Level6Button;

    public Texture level1txt;

    public Texture level2txt;

    public Texture level3txt;

    public Texture level4txt;

    public Texture level5txt;

    public Texture level6txt;

    public Texture leveltext;

    public Rect leveltextRect;

    public GUIStyle BackButton;

    public GUIStyle nextpage;

    public GUIStyle prevpage;

    public Rect Level1Rect;

    public Rect Level2Rect;

    public Rect Level3Rect;

    public Rect Level4Rect;

    public Rect Level5Rect;

    public Rect Level6Rect;

    /// <summary>
    /// OnGUI checks page1 before page2, so if both were true page one would be drawn. If both were
    /// false, nothing would be drawn.
    /// </summary>
    private bool page1;

    private bool page2;

    /// <summary>
    /// Style of the lock overlay that createLevelItem draws over a locked level. Its three
    /// backgrounds are assigned in Start.
    /// </summary>
    public GUIStyle buttonStyle;

    public bool guioption;

    /// <summary>
    /// Unity runs this when it creates the component, so the picker opens on page one while page2
    /// keeps its default of false.
    /// </summary>
    public Level01()
    {
        this.page1 = true;
        this.guioption = true;
    }

    /// <summary>
    /// Every asset is loaded by name from a Resources folder and cast. Resources.Load returns null
    /// for a name it cannot find, which leaves that texture or background empty.
    /// </summary>
    public virtual void Start()
    {
        this.Main_Levels = ((Texture) Resources.Load("level"));
        // All six level buttons share one normal image and one highlighted image for hover and
        // active. The level numbers come from the separate caption textures level1txt to
        // level6txt.
        this.Level1Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level1Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level1Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level2Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level2Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level2Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level3Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level3Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level3Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level4Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level4Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level4Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level5Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level5Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level5Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level6Button.normal.background = ((Texture2D) Resources.Load("level-select_05"));
        this.Level6Button.hover.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.Level6Button.active.background = ((Texture2D) Resources.Load("level-select_05_f"));
        this.buttonStyle.normal.background = ((Texture2D) Resources.Load("lev_locked 1"));
        this.buttonStyle.hover.background = ((Texture2D) Resources.Load("lev_locked_f"));
        this.buttonStyle.active.background = ((Texture2D) Resources.Load("lev_locked_f"));
        this.leveltext = ((Texture) Resources.Load("levels_text"));
        // These rects are computed once, from the screen size at the moment Start runs.
        this.leveltextRect = new Rect(this.GetWidth(165f), this.GetHeight(45f), this.GetWidth(450f), this.GetHeight(70f));
        this.Level1Rect = new Rect(this.GetWidth(39f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.Level2Rect = new Rect(this.GetWidth(255f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.Level3Rect = new Rect(this.GetWidth(480f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.Level4Rect = new Rect(this.GetWidth(40f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.Level5Rect = new Rect(this.GetWidth(256f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.Level6Rect = new Rect(this.GetWidth(481f), this.GetHeight(117f), this.GetWidth(190f), this.GetHeight(190f));
        this.BackButton.normal.background = ((Texture2D) Resources.Load("back_on"));
        this.BackButton.hover.background = ((Texture2D) Resources.Load("back_off"));
        this.BackButton.active.background = ((Texture2D) Resources.Load("back_off"));
        this.nextpage.normal.background = ((Texture2D) Resources.Load("right_arrow"));
        this.nextpage.hover.background = ((Texture2D) Resources.Load("right_arrow_pressed"));
        this.nextpage.active.background = ((Texture2D) Resources.Load("right_arrow_pressed"));
        this.prevpage.normal.background = ((Texture2D) Resources.Load("left_arrow"));
        this.prevpage.hover.background = ((Texture2D) Resources.Load("left_arrow_pressed"));
        this.prevpage.active.background = ((Texture2D) Resources.Load("left_arrow_pressed"));
        this.level_Rect = new Rect(0f, 0f, this.GetWidth(800f), this.GetHeight(480f));
        this.level1txt = ((Texture) Resources.Load("level1"));
        this.level2txt = ((Texture) Resources.Load("level2"));
        this.level3txt = ((Texture) Resources.Load("level3"));
        this.level4txt = ((Texture) Resources.Load("level4"));
        this.level5txt = ((Texture) Resources.Load("level5"));
        this.level6txt = ((Texture) Resources.Load("level6"));
        // Writes 1 to LockedLevel1 on every start so level one is always playable. createLevelItem
        // treats 0 as locked, and GetInt also returns 0 when the key is missing. Save writes the
        // preferences out immediately.
        PlayerPrefs.SetInt("LockedLevel1", 1);
        PlayerPrefs.Save();
    }

    public virtual void Update()
    {
        // Escape leaves the picker for the MainMenu scene from either page.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void OnGUI()
    {
        if (this.page1)
        {
            this.firstGui();
        }
        else
        {
            if (this.page2)
            {
                this.secondGui();
            }
        }
    }

    /// <summary>
    /// Maps a y value from the 480-high reference layout to screen pixels by way of a percentage.
    /// For example, on a 960-pixel-high screen, 240 becomes 50 percent and then 480. The float
    /// result goes through UnityBuiltins.parseInt to become an int, and an input of 0 gives 0.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float percent = ((value * 100f) / 480f);
        return UnityBuiltins.parseInt(((Screen.height * percent) / 100f));
    }

    /// <summary>
    /// Same mapping as GetHeight, but against an 800-wide reference. On a 1600-pixel-wide screen,
    /// 650 becomes 81.25 percent and then 1300.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float percent = ((value * 100f) / 800f);
        return UnityBuiltins.parseInt(((Screen.width * percent) / 100f));
    }

    /// <summary>
    /// Draws one level button at a rect already in screen pixels and reads the lock state from
    /// PlayerPrefs on every GUI pass. A change to the key shows on the next pass. The level number
    /// serves both as the key suffix and as the build index passed to Application.LoadLevel.
    /// </summary>
    public virtual void createLevelItem(int level, float x, float y, float w, float h, GUIStyle lvltextur)
    {
        bool isLocked;
        // A stored 0, or no key at all, means locked. Any other value unlocks the level.
        if (PlayerPrefs.GetInt(("LockedLevel" + level)) == 0)
        {
            isLocked = true;
        }
        else
        {
            isLocked = false;
        }
        Rect rect = new Rect(x, y, w, h);
        if (GUI.Button(rect, string.Empty, lvltextur) && !isLocked)
        {
            // The time scale is reset to 1 before loading, so the chosen scene starts at normal
            // speed whatever the scale was before.
            Time.timeScale = 1f;
            Application.LoadLevel(level);
        }
        // The overlay is drawn after the level button so it appears on top. It has the same origin
        // and, for the sizes both pages pass, the same size, because GetWidth(0) and GetHeight(0)
        // add nothing. Its click result is ignored, and the isLocked test above is what stops a
        // locked level from loading.
        if (isLocked && GUI.Button(new Rect(x + this.GetWidth(0f), y + this.GetHeight(0f), this.GetWidth(140f), this.GetHeight(160f)), string.Empty, this.buttonStyle))
        {
        }
    }

    public virtual void firstGui()
    {
        // Draws page one from back to front: background, title, level captions, buttons for levels
        // 1 to 3, then the Back button and the next-page arrow.
        GUI.DrawTexture(new Rect(0f, 0f, this.GetWidth(800f), this.GetHeight(480f)), this.Main_Levels);
        GUI.DrawTexture(this.leveltextRect, this.leveltext);
        GUI.DrawTexture(new Rect(this.GetWidth(220f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level1txt);
        GUI.DrawTexture(new Rect(this.GetWidth(360f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level2txt);
        GUI.DrawTexture(new Rect(this.GetWidth(500f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level3txt);
        this.createLevelItem(1, this.GetWidth(200f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level1Button);
        this.createLevelItem(2, this.GetWidth(340f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level2Button);
        this.createLevelItem(3, this.GetWidth(480f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level3Button);
        // Back goes to MainMenu, the same as Escape in Update.
        if (GUI.Button(new Rect(this.GetWidth(20f), this.GetHeight(60f), this.GetWidth(85f), this.GetHeight(45f)), string.Empty, this.BackButton))
        {
            Application.LoadLevel("MainMenu");
        }
        if (GUI.Button(new Rect(this.GetWidth(650f), this.GetHeight(300f), this.GetWidth(60f), this.GetHeight(70f)), string.Empty, this.nextpage))
        {
            // The swap shows on the next OnGUI pass, when OnGUI calls secondGui instead of
            // firstGui.
            this.page1 = false;
            this.page2 = true;
        }
    }

    public virtual void secondGui()
    {
        // Uses the same layout as firstGui but shows levels 4 to 6, and the arrow is a left arrow
        // at reference x 90 instead of the right arrow at 650.
        GUI.DrawTexture(new Rect(0f, 0f, this.GetWidth(800f), this.GetHeight(480f)), this.Main_Levels);
        GUI.DrawTexture(this.leveltextRect, this.leveltext);
        GUI.DrawTexture(new Rect(this.GetWidth(220f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level4txt);
        GUI.DrawTexture(new Rect(this.GetWidth(360f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level5txt);
        GUI.DrawTexture(new Rect(this.GetWidth(500f), this.GetHeight(390f), this.GetWidth(100f), this.GetHeight(30f)), this.level6txt);
        this.createLevelItem(4, this.GetWidth(200f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level4Button);
        this.createLevelItem(5, this.GetWidth(340f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level5Button);
        this.createLevelItem(6, this.GetWidth(480f), this.GetHeight(240f), this.GetWidth(140f), this.GetHeight(160f), this.Level6Button);
        if (GUI.Button(new Rect(this.GetWidth(20f), this.GetHeight(60f), this.GetWidth(85f), this.GetHeight(45f)), string.Empty, this.BackButton))
        {
            Application.LoadLevel("MainMenu");
        }
        if (GUI.Button(new Rect(this.GetWidth(90f), this.GetHeight(300f), this.GetWidth(60f), this.GetHeight(70f)), string.Empty, this.prevpage))
        {
            // Back to page one. page2 is cleared so only one page flag is set at a time.
            this.page1 = true;
            this.page2 = false;
        }
    }
}
