/*
 * Counts down from ten seconds and sets the static timeout1 flag once the count reaches zero. The
 * remaining time is drawn near the top centre of the screen unless dumperscript.timecheck is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Timer1 : MonoBehaviour
{
    public float timer;

    public GUIStyle labels;

    [NonSerialized]
    public static bool timeout1;

    public Timer1()
    {
        this.timer = 10f;
    }

    public virtual void Start()
    {
        // timeout1 is static and outlives scene loads, so Start clears it for each new countdown.
        Timer1.timeout1 = false;
        this.labels.normal.textColor = new Color(1f, 1f, 1f);
        this.labels.font = ((Font) Resources.Load("28 Days Later_0"));
        this.labels.fontStyle = FontStyle.Bold;
    }

    public virtual void Update()
    {
        this.timer -= Time.deltaTime;
        // The timer is clamped at zero so the display never goes negative, and timeout1 is set
        // again on every frame after that.
        if (this.timer <= 0)
        {
            this.timer = 0;
            Timer1.timeout1 = true;
        }
    }

    public virtual void OnGUI()
    {
        if (!dumperscript.timecheck)
        {
            this.labels.fontSize = TimerFormat.getFontSize(22);
            // The int cast truncates, so 9.7 seconds left is passed on as 9.
            GUI.Box(new Rect((0.42f * Screen.width), (0.02f * Screen.height), 200f, 40f), ("Time : " + TimerFormat.FormatTime(((int) this.timer))), this.labels);
        }
    }
}
