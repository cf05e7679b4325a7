/*
 * Detects a crash when this object touches a collider tagged "ground". It shows a fail screen with
 * menu and retry buttons when crashed or when Timer1.timeout1 is set. dumperscript reads the
 * static flags to hide its driving controls and pause the engine sound.
 */
using System;
using UnityEngine;

[Serializable]
public class wood_collision : MonoBehaviour
{

	[NonSerialized]
	public static bool isCrashed;

	[NonSerialized]
	public static bool audiopoz;

	public Texture2D FailMenu;

	public GUISkin FailGui;

	/// <summary>
	/// Statics survive scene loads, so both flags are reset when the scene starts.
	/// </summary>
	public virtual void Start()
	{
		isCrashed = false;
		audiopoz = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Once crashed, later collisions are ignored; only Start clears the flag.
		if (isCrashed)
		{
			return;
		}
		int i = 0;
		ContactPoint[] contacts = collision.contacts;
		for (int length = contacts.Length; i < length; i++)
		{
			if (contacts[i].otherCollider.tag.Equals("ground"))
			{
				isCrashed = true;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (isCrashed || Timer1.timeout1)
		{
			audiopoz = true;
			showgui();
		}
	}

	public virtual void showgui()
	{
		dumperscript.displayspeedo = false;
		GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1, Screen.height * 1), FailMenu);
		if (GUI.Button(new Rect(Screen.width * 0.34f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.26f), string.Empty, FailGui.customStyles[0]))
		{
			Application.LoadLevel("MainMenu");
		}
		if (GUI.Button(new Rect(Screen.width * 0.49f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.26f), string.Empty, FailGui.customStyles[1]))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
	}

	public virtual void Main()
	{
	}
}
