/*
 * Draws a "Menu" box and a "Level 1" button sized from the screen size; pressing the button only
 * writes a log message.
 */
using System;
using UnityEngine;

[Serializable]
public class Myscrpt : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(10f, 20f, 100f, 45f), "Menu");
		if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.05f), "Level 1"))
		{
			Debug.Log("Hello world");
		}
	}

	public virtual void Main()
	{
	}
}
