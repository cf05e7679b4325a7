using System;
using UnityEngine;

/// <summary>
/// Text and font sizes for the countdown and the menus.
/// </summary>
[Serializable]
public class TimerFormat
{
    /// <summary>
    /// Whole seconds as two-digit minutes and seconds, e.g. 75 gives "01:15".
    /// </summary>
    public static string FormatTime(int seconds)
    {
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    /// <summary>
    /// Scales a font size given for the 480-high reference screen to the real screen height, e.g.
    /// 22 on a 720-high screen gives 33.
    /// </summary>
    public static int getFontSize(int size)
    {
        float percent = size * 100f / 480f;
        return (int) (Screen.height * percent / 100f);
    }
}
