/*
 * Draws the title menu with Unity's immediate-mode GUI and sizes every element as a fraction of
 * the current screen, so the layout stretches to any resolution. Update watches for Escape and
 * sets isquit, and OnGUI then shows the quit dialog instead of the menu until Stay is pressed.
 * Button images come from the customStyles arrays of the assigned GUISkins, so each hard-coded
 * index must exist in the skin set in the Inspector. The levels method holds a two-page level grid
 * driven by page1 and page2.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
    public Texture2D MainPage;

    public Texture2D EscapePage;

    public Texture2D levelMenu;

    public GUISkin buttonskin;

    public GUISkin EscapeSkin;

    public GUISkin LevelSkin;

    /// <summary>
    /// Set by Escape in Update and cleared only by the Stay button in quitdialog. While it is true,
    /// OnGUI draws only the dialog.
    /// </summary>
    private bool isquit;

    public bool page1;

    public bool mainmusic;

    public bool page2;

    /// <summary>
    /// When this is true and isquit is false, OnGUI returns before drawing anything.
    /// </summary>
    private bool islevelshow;

    public MainMenu()
    {
        this.mainmusic = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.isquit = true;
        }
    }

    public virtual void OnGUI()
    {
        if (this.isquit)
        {
            this.quitdialog();
        }
        else
        {
            if (this.islevelshow)
            {
                return;
            }
            this.showgui();
        }
    }

    /// <summary>
    /// Makes buttonskin the active skin for this pass, then stretches MainPage over the whole
    /// screen. Every button has an empty label, so its look comes entirely from its style's images.
    /// </summary>
    public virtual void showgui()
    {
        GUI.skin = this.buttonskin;
        GUI.DrawTexture(new Rect((Screen.width * 0f), (Screen.height * 0f), (Screen.width * 1), (Screen.height * 1)), this.MainPage);
        GUIStyle playStyle = this.buttonskin.customStyles[0];
        // The Play button is centred across the width, since 0.4 plus half of 0.2 is 0.5. It loads
        // the scene named levelMenu.
        if (GUI.Button(new Rect((Screen.width * 0.4f), (Screen.height * 0.405f), (Screen.width * 0.2f), (Screen.height * 0.32f)), string.Empty, playStyle))
        {
            Application.LoadLevel("levelMenu");
        }
        GUIStyle moreGamesStyle = this.buttonskin.customStyles[1];
        // The two side buttons open external pages through Application.OpenURL and leave this
        // scene as it is.
        if (GUI.Button(new Rect((Screen.width * 0.25f), (Screen.height * 0.44f), (Screen.width * 0.15f), (Screen.height * 0.24f)), string.Empty, moreGamesStyle))
        {
            Application.OpenURL("https://play.google.com/store/search?q=IxriVan");
        }
        GUIStyle rateStyle = this.buttonskin.customStyles[2];
        if (GUI.Button(new Rect((Screen.width * 0.6f), (Screen.height * 0.44f), (Screen.width * 0.15f), (Screen.height * 0.24f)), string.Empty, rateStyle))
        {
            Application.OpenURL("market://details?id=com.IxriVan.CargoTransporter");
        }
        // Only one of the mute and unmute buttons is drawn each frame, chosen by the global
        // listener volume. Both use the same rect, so the icon swaps in place. Mute sets the
        // volume to 0, and unmute sets it to 1 rather than to any earlier value.
        if (AudioListener.volume != 0)
        {
            GUIStyle muteStyle = this.buttonskin.customStyles[5];
            if (GUI.Button(new Rect((Screen.width * 0.85f), (Screen.height * 0.1f), (Screen.width * 0.09f), (Screen.height * 0.14f)), string.Empty, muteStyle))
            {
                AudioListener.volume = 0f;
            }
        }
        else
        {
            GUIStyle unmuteStyle = this.buttonskin.customStyles[6];
            if (GUI.Button(new Rect((Screen.width * 0.85f), (Screen.height * 0.1f), (Screen.width * 0.09f), (Screen.height * 0.14f)), string.Empty, unmuteStyle))
            {
                AudioListener.volume = 1f;
            }
        }
    }

    /// <summary>
    /// Draws the level grid over levelMenu. The two page checks are separate ifs rather than an
    /// else chain, so when the next arrow sets page2, the page-two block also runs in the same
    /// pass. When both flags are false, only the background is drawn.
    /// </summary>
    public virtual void levels()
    {
        GUI.DrawTexture(new Rect((Screen.width * 0f), (Screen.height * 0f), (Screen.width * 1), (Screen.height * 1)), this.levelMenu);
        if (this.page1 && !this.page2)
        {
            GUIStyle level1Style = this.LevelSkin.customStyles[0];
            if (GUI.Button(new Rect((Screen.width * 0.07f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level1Style))
            {
                Application.LoadLevel("level1");
            }
            GUIStyle level2Style = this.LevelSkin.customStyles[1];
            if (GUI.Button(new Rect((Screen.width * 0.37f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level2Style))
            {
                Application.LoadLevel("level2");
            }
            GUIStyle level3Style = this.LevelSkin.customStyles[2];
            if (GUI.Button(new Rect((Screen.width * 0.67f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level3Style))
            {
                Application.LoadLevel("level3");
            }
            // These three buttons under the levels show caption images. Their results are ignored,
            // so clicking them does nothing.
            GUI.Button(new Rect((Screen.width * 0.12f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[4]);
            GUI.Button(new Rect((Screen.width * 0.42f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[5]);
            GUI.Button(new Rect((Screen.width * 0.72f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[6]);
            GUIStyle nextStyle = this.LevelSkin.customStyles[3];
            if (GUI.Button(new Rect((Screen.width * 0.94f), (Screen.height * 0.45f), (Screen.width * 0.05f), (Screen.height * 0.1f)), string.Empty, nextStyle))
            {
                this.page1 = false;
                this.page2 = true;
            }
        }
        if (this.page2)
        {
            // Page two reuses page one's rects but takes its styles from LevelSkin indexes 7 to
            // 13.
            GUIStyle level4Style = this.LevelSkin.customStyles[10];
            if (GUI.Button(new Rect((Screen.width * 0.07f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level4Style))
            {
                print("level 4");
                Application.LoadLevel("level4");
            }
            GUIStyle level5Style = this.LevelSkin.customStyles[11];
            if (GUI.Button(new Rect((Screen.width * 0.37f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level5Style))
            {
                Application.LoadLevel("level5");
            }
            GUIStyle level6Style = this.LevelSkin.customStyles[12];
            if (GUI.Button(new Rect((Screen.width * 0.67f), (Screen.height * 0.3f), (Screen.width * 0.25f), (Screen.height * 0.5f)), string.Empty, level6Style))
            {
                Application.LoadLevel("level6");
            }
            GUI.Button(new Rect((Screen.width * 0.12f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[7]);
            GUI.Button(new Rect((Screen.width * 0.42f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[8]);
            GUI.Button(new Rect((Screen.width * 0.72f), (Screen.height * 0.79f), (Screen.width * 0.15f), (Screen.height * 0.08f)), string.Empty, this.LevelSkin.customStyles[9]);
            GUIStyle prevStyle = this.LevelSkin.customStyles[13];
            if (GUI.Button(new Rect((Screen.width * 0.015f), (Screen.height * 0.45f), (Screen.width * 0.05f), (Screen.height * 0.1f)), string.Empty, prevStyle))
            {
                this.page2 = false;
                this.page1 = true;
            }
        }
    }

    /// <summary>
    /// Draws the full-screen escape image with two buttons. Quit calls Application.Quit, which does
    /// nothing in the editor. Stay clears isquit so the next OnGUI pass shows the menu again.
    /// </summary>
    public virtual void quitdialog()
    {
        GUI.DrawTexture(new Rect((Screen.width * 0f), (Screen.height * 0f), (Screen.width * 1), (Screen.height * 1)), this.EscapePage);
        GUIStyle quitStyle = this.EscapeSkin.customStyles[0];
        if (GUI.Button(new Rect((Screen.width * 0.3f), (Screen.height * 0.405f), (Screen.width * 0.2f), (Screen.height * 0.34f)), string.Empty, quitStyle))
        {
            Application.Quit();
        }
        GUIStyle stayStyle = this.EscapeSkin.customStyles[1];
        if (GUI.Button(new Rect((Screen.width * 0.5f), (Screen.height * 0.405f), (Screen.width * 0.2f), (Screen.height * 0.34f)), string.Empty, stayStyle))
        {
            this.isquit = false;
        }
    }
}
