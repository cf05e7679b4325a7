/*
 * Drives a four-wheeled vehicle from on-screen touch buttons, the space key and a steering value
 * written by dumpertuchsteering. Each frame, dumperscript.Update applies brake and motor torque
 * from the static simplevaue, brakevaue and xAxis fields, picks a gear, sets engine pitch and ends
 * the level once "truck3" reaches the object named after the loaded scene. It then feeds the
 * touches to one dumperTouchTracker per finger, and those trackers write the same statics. Start
 * must run before any tracker exists, because it builds the button rectangles the trackers
 * hit-test. OnGUI draws the buttons, the pause menu and the level-complete screen.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// One tracker per finger, created when the finger appears and ended on the first frame it is
/// missing; it turns presses on the forward, brake and gear-toggle areas into the shared drive and
/// brake values.
/// </summary>
[Serializable]
public class dumperTouchTracker
{
	[Serializable]
	public enum eDirections
	{
		Right,
		Left,
		Down,
		Up
	}

	public int fingerId;

	public Touch touch;

	/// <summary>
	/// Cleared for every tracker at the start of each touch pass and set again by Update; a tracker
	/// still clean after the pass is ended.
	/// </summary>
	public bool isDirty;

	public float totalTime;

	public Touch firstTouch;

	private Transform cube;

	private Camera cameraC;

	public bool gearChanged;

	public Transform target;

	public bool moveBackward;

	/// <summary>
	/// Static, so every tracker sees it: while any finger holds brake, each tracker's Update and
	/// End act on it.
	/// </summary>
	[NonSerialized]
	public static bool brake;

	[NonSerialized]
	public static bool moveForward;

	public dumperscript player;

	public bool Accelerate;

	public bool isSteering;

	public bool steer;

	public bool m;

	public bool cs;

	/// <summary>
	/// Runs Begin and Update once, so a new tracker acts on its first touch and is already dirty,
	/// which stops it being ended in the frame it was created.
	/// </summary>
	public dumperTouchTracker(Touch firstTouch)
	{
		m = true;
		fingerId = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		Begin(firstTouch);
		Update(firstTouch);
	}

	public virtual void Begin(Touch touch)
	{
		// Touches use screen coordinates with y up, while the button rectangles are GUI rectangles
		// with y down, so y is flipped; on a 480-pixel-high screen a touch at y 100 tests as y
		// 380.
		Vector2 guiPoint = new Vector2(touch.position.x, Screen.height - touch.position.y);
		if (dumperscript.btnForwardRect.Contains(guiPoint))
		{
			dumperscript.ForwardButtonPressed = true;
			// Which direction flag a forward press sets depends on isParkingGear at the moment of
			// the press.
			if (dumperscript.isParkingGear && dumperscript.ForwardButtonPressed)
			{
				moveForward = true;
			}
			else if (!dumperscript.isParkingGear && dumperscript.ForwardButtonPressed)
			{
				moveBackward = true;
			}
		}
		if (dumperscript.btnBrakeRect.Contains(guiPoint))
		{
			dumperscript.BrakeButtonPressed = true;
			brake = true;
		}
		// Begin runs only when a tracker is created, so each new touch on the toggle flips the
		// gear flag exactly once, however long it is held.
		if (dumperscript.tglbtnParkingRect.Contains(guiPoint))
		{
			dumperscript.isParkingGear = !dumperscript.isParkingGear;
		}
	}

	/// <summary>
	/// Runs on every frame the finger is present and reapplies the drive while the press lasts:
	/// simplevaue becomes -1 with moveForward and the gear flag true, and 1 with moveBackward and
	/// the gear flag false.
	/// </summary>
	public virtual void Update(Touch touch)
	{
		this.touch = touch;
		isDirty = true;
		if (moveForward)
		{
			if (dumperscript.isParkingGear)
			{
				dumperscript.simplevaue = -1;
			}
			else
			{
				// Reached when the gear flag turned false during a forward hold. Because the
				// moveBackward check below runs in this same call, simplevaue ends the call at 1,
				// with brakevaue left at 17.
				dumperscript.isParkingGear = false;
				moveForward = false;
				moveBackward = true;
				dumperscript.simplevaue = 0;
				dumperscript.brakevaue = 17;
			}
		}
		if (moveBackward)
		{
			if (!dumperscript.isParkingGear)
			{
				dumperscript.simplevaue = 1;
			}
			else
			{
				// The opposite swap. The moveForward check has already run in this call, so
				// simplevaue stays 0 until the next Update sets it to -1.
				dumperscript.isParkingGear = true;
				moveForward = true;
				moveBackward = false;
				dumperscript.simplevaue = 0;
				dumperscript.brakevaue = 17;
			}
		}
		if (brake)
		{
			// Overrides the 17 written by a gear swap above.
			dumperscript.brakevaue = 20;
		}
	}

	public virtual void Clean()
	{
		isDirty = false;
	}

	/// <summary>
	/// Called through EndTracking once the finger is gone, and zeroes the shared drive or brake
	/// value along with the pressed flags the GUI uses for textures. moveForward and brake are
	/// static, so whichever tracker ends while they are set clears them.
	/// </summary>
	public virtual void End()
	{
		if (moveForward)
		{
			moveForward = false;
			dumperscript.ForwardButtonPressed = false;
			dumperscript.simplevaue = 0f;
		}
		if (moveBackward)
		{
			moveBackward = false;
			dumperscript.ForwardButtonPressed = false;
			dumperscript.simplevaue = 0f;
		}
		if (brake)
		{
			brake = false;
			dumperscript.BrakeButtonPressed = false;
			dumperscript.brakevaue = 0f;
		}
		Vector2 delta = touch.position - firstTouch.position;
		delta /= totalTime;
	}
}

[Serializable]
public class dumperscript : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	/// <summary>
	/// Indexed by CurrentGear for both motor torque and engine rpm, so CurrentGear must stay inside
	/// it; motor torque is divided by the ratio.
	/// </summary>
	public float[] GearRatio;

	public int CurrentGear;

	public float EngineTorque;

	public float MaxEngineRPM;

	public float MinEngineRPM;

	[NonSerialized]
	public static float simplevaue;

	/// <summary>
	/// Maps front-wheel rpm over MaxEngineRPM to engine rpm before the gear ratio is applied; it is
	/// built with no keys, so its keys come from serialized data.
	/// </summary>
	public AnimationCurve curve;

	[NonSerialized]
	public static float brakevaue;

	private float EngineRPM;

	private CameraAngles cameraCurrentView;

	private gamestate gmstate;

	[NonSerialized]
	public static bool displaySter = true;

	[NonSerialized]
	public static bool displayspeedo = true;

	[NonSerialized]
	public static bool cemratuch = true;

	/// <summary>
	/// Written every frame by dumpertuchsteering; 10 degrees of front steer angle per unit.
	/// </summary>
	[NonSerialized]
	public static float xAxis;

	/// <summary>
	/// Start sets this to false, so play begins with forward presses driving at simplevaue 1.
	/// </summary>
	[NonSerialized]
	public static bool isParkingGear = true;

	/// <summary>
	/// Maps a finger id to its tracker. Ended trackers leave their key mapped to null, which reads
	/// the same as a missing key, so a reused finger id gets a fresh tracker.
	/// </summary>
	public Hashtable trackerLookup;

	public AudioClip enginstartsound;

	public AudioClip Idlesound;

	public ArrayList trackers;

	/// <summary>
	/// GUI-space button areas built in Start from an 800 by 480 layout; they are static so the
	/// trackers can hit-test them.
	/// </summary>
	[NonSerialized]
	public static Rect btnForwardRect;

	/// <summary>
	/// Drawn in place of btnForwardRect while forward is pressed: same place, 125 instead of 140
	/// design units high.
	/// </summary>
	[NonSerialized]
	public static Rect btnForwardRect1;

	[NonSerialized]
	public static Rect btnBackwardRect;

	[NonSerialized]
	public static Rect tglbtnParkingRect;

	[NonSerialized]
	public static Rect reverseRect;

	[NonSerialized]
	public static Rect btnBrakeRect;

	public Texture ForwardButtonNormalText;

	public Texture ForwardButtonActiveText;

	public Texture ParkingToggleBtn;

	public Texture ReverseToggleBtn;

	public Texture BrakeButtonNormalText;

	public Texture BrakeButtonActiveText;

	public Texture2D bgPause;

	public Texture2D complete;

	/// <summary>
	/// These flags only choose textures in playstate; the actual driving goes through simplevaue
	/// and brakevaue.
	/// </summary>
	[NonSerialized]
	public static bool ForwardButtonPressed;

	[NonSerialized]
	public static bool BackwardButtonPressed;

	[NonSerialized]
	public static bool BrakeButtonPressed;

	[NonSerialized]
	public static bool isPaused;

	/// <summary>
	/// Set once the truck reaches the target; after that OnGUI shows the completion screen.
	/// </summary>
	public bool LevelCheck;

	[NonSerialized]
	public static bool timecheck;

	public GUISkin buttonSkin;

	/// <summary>
	/// Field defaults; Unity replaces the serialized public ones with inspector values after
	/// construction.
	/// </summary>
	public dumperscript()
	{
		EngineTorque = 50f;
		MaxEngineRPM = 300f;
		MinEngineRPM = 100f;
		curve = new AnimationCurve();
		cameraCurrentView = CameraAngles.Normal;
		gmstate = gamestate.play;
		trackerLookup = new Hashtable();
		trackers = new ArrayList();
	}

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Statics outlive a scene load, so the pause, gear and display flags are reset here before
	/// play starts.
	/// </summary>
	public virtual void Start()
	{
		timecheck = false;
		GetComponent<Rigidbody>().centerOfMass = new Vector3(0f, 0f, 0f);
		// The start clip plays once, and the idle clip is queued on the same source to begin 2
		// seconds later.
		audio.PlayOneShot(enginstartsound);
		audio.clip = Idlesound;
		isPaused = false;
		audio.PlayDelayed(2f);
		// Pause and level complete leave time frozen at 0, and a scene loaded from the menus can
		// start in that state.
		Time.timeScale = 1f;
		// Example on a 1600 by 960 screen: the forward button sits at (1440, 560) and is 120 wide
		// by 280 high.
		btnForwardRect = new Rect(GetWidth(720f), GetHeight(280f), GetWidth(60f), GetHeight(140f));
		btnForwardRect1 = new Rect(GetWidth(720f), GetHeight(280f), GetWidth(60f), GetHeight(125f));
		tglbtnParkingRect = new Rect(GetWidth(720f), GetHeight(140f), GetWidth(60f), GetHeight(140f));
		btnBrakeRect = new Rect(GetWidth(600f), GetHeight(350f), GetWidth(110f), GetHeight(69f));
		isParkingGear = false;
		displaySter = true;
		displayspeedo = true;
	}

	/// <summary>
	/// The order of steps matters: brakes, gear and audio first, then the win check, then wheel
	/// torque from the shared inputs, and the touch pass last. As a result, touches read in this
	/// frame reach the wheels on the next frame.
	/// </summary>
	public virtual void Update()
	{
		// Both objects are looked up by name every frame: the target carries the loaded scene's
		// name, and the truck must be named truck3.
		GameObject levelTarget = GameObject.Find(Application.loadedLevelName);
		GameObject truck = GameObject.Find("truck3");
		// Space holds brakevaue at 20 and its release zeroes it; neither step changes any
		// tracker's brake flag.
		if (Input.GetKey("space"))
		{
			brakevaue = 20f;
		}
		else if (Input.GetKeyUp("space"))
		{
			brakevaue = 0f;
		}
		// Escape only pauses the engine sound and puts the rigidbody to sleep; it does not open
		// the pause menu.
		if (Input.GetKeyDown(KeyCode.Escape) && gmstate == gamestate.play)
		{
			audio.Pause();
			transform.rigidbody.Sleep();
		}
		if (wood_collision.audiopoz)
		{
			audio.Pause();
		}
		// This sets all four wheels, clamping a negative brakevaue to 0; the front wheels are set
		// again further down, so this block is what governs the rear wheels.
		if (!(brakevaue <= 0f))
		{
			FrontLeftWheel.brakeTorque = brakevaue;
			FrontRightWheel.brakeTorque = brakevaue;
			BackLeftWheel.brakeTorque = brakevaue;
			BackRightWheel.brakeTorque = brakevaue;
		}
		else
		{
			FrontLeftWheel.brakeTorque = 0f;
			FrontRightWheel.brakeTorque = 0f;
			BackLeftWheel.brakeTorque = 0f;
			BackRightWheel.brakeTorque = 0f;
		}
		// Drag grows with speed; at 25 units per second it is 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude / 250f;
		// Example: with both front wheels at 150 rpm and MaxEngineRPM 300, the curve is evaluated
		// at 1 and the result is scaled by the current ratio.
		EngineRPM = curve.Evaluate((FrontLeftWheel.rpm + FrontRightWheel.rpm) / MaxEngineRPM) * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch is 1 at rest and rises by 1 per MaxEngineRPM of engine rpm, capped at 2; an
		// EngineRPM of 150 with a maximum of 300 gives 1.5.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f;
		if (!(audio.pitch <= 2f))
		{
			audio.pitch = 2f;
		}
		// The level is complete when the truck is within 3 units of the target on both x and z,
		// ignoring y. With the target at x 10 and z 5, the accepted range is x 7 to 13 and z 2 to
		// 8.
		if (!(truck.transform.position.x > levelTarget.transform.position.x + 3f))
		{
			if (!(truck.transform.position.x < levelTarget.transform.position.x - 3f))
			{
				if (!(truck.transform.position.z > levelTarget.transform.position.z + 3f))
				{
					if (!(truck.transform.position.z < levelTarget.transform.position.z - 3f))
					{
						Time.timeScale = 0f;
						LevelCheck = true;
					}
				}
			}
		}
		// Enabled again every frame, so disabling the steering component elsewhere lasts only
		// until the next Update.
		GetComponent<dumpertuchsteering>().enabled = true;
		// Front-wheel drive: EngineTorque of 50 over a ratio of 2 at simplevaue 1 gives 25, and
		// -25 in reverse.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
		// Steering writes xAxis as minus one hundredth of the wheel angle, so a wheel at 500
		// degrees gives xAxis -5 and a steer angle of -50.
		FrontLeftWheel.steerAngle = 10f * xAxis;
		FrontRightWheel.steerAngle = 10f * xAxis;
		// Overwrites the front brake torque set above with the raw value, which is not clamped at
		// 0.
		FrontLeftWheel.brakeTorque = brakevaue;
		FrontRightWheel.brakeTorque = brakevaue;
		int touchCount = Input.touchCount;
		// First pass marks every tracker clean; only trackers whose finger is still present are
		// marked dirty again below.
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(trackers);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is dumperTouchTracker))
			{
				current = RuntimeServices.Coerce(current, typeof(dumperTouchTracker));
			}
			dumperTouchTracker tracker = (dumperTouchTracker)current;
			tracker.Clean();
			UnityRuntimeServices.Update(enumerator, tracker);
		}
		// Second pass: a known finger id updates its tracker, while an unknown id, or one mapped
		// to null, starts a new tracker.
		int i = 0;
		Touch[] touches = Input.touches;
		for (int length = touches.Length; i < length; i++)
		{
			object entry = trackerLookup[touches[i].fingerId];
			if (!(entry is dumperTouchTracker))
			{
				entry = RuntimeServices.Coerce(entry, typeof(dumperTouchTracker));
			}
			dumperTouchTracker found = (dumperTouchTracker)entry;
			if (found != null)
			{
				found.Update(touches[i]);
			}
			else
			{
				found = BeginTracking(touches[i]);
			}
		}
		// Trackers still clean had no touch this frame. A finger lifted this frame still appears
		// with phase Ended, so its tracker ends on the next frame. They are collected first and
		// ended afterwards, because EndTracking removes them from trackers, which must not change
		// while it is being enumerated.
		ArrayList endedTrackers = new ArrayList();
		IEnumerator idleEnumerator = UnityRuntimeServices.GetEnumerator(trackers);
		while (idleEnumerator.MoveNext())
		{
			object idleItem = idleEnumerator.Current;
			if (!(idleItem is dumperTouchTracker))
			{
				idleItem = RuntimeServices.Coerce(idleItem, typeof(dumperTouchTracker));
			}
			dumperTouchTracker idleTracker = (dumperTouchTracker)idleItem;
			if (!idleTracker.isDirty)
			{
				endedTrackers.Add(idleTracker);
				UnityRuntimeServices.Update(idleEnumerator, idleTracker);
			}
		}
		IEnumerator endEnumerator = UnityRuntimeServices.GetEnumerator(endedTrackers);
		while (endEnumerator.MoveNext())
		{
			object endItem = endEnumerator.Current;
			if (!(endItem is dumperTouchTracker))
			{
				endItem = RuntimeServices.Coerce(endItem, typeof(dumperTouchTracker));
			}
			dumperTouchTracker endedTracker = (dumperTouchTracker)endItem;
			EndTracking(endedTracker);
			UnityRuntimeServices.Update(endEnumerator, endedTracker);
		}
	}

	/// <summary>
	/// Creates the tracker, which processes its first touch at once, and registers it in both the
	/// list and the id lookup.
	/// </summary>
	public virtual dumperTouchTracker BeginTracking(Touch touch)
	{
		dumperTouchTracker tracker = new dumperTouchTracker(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	/// <summary>
	/// Lets the tracker release its controls first, then unregisters it, leaving a null in the
	/// lookup.
	/// </summary>
	public virtual void EndTracking(dumperTouchTracker tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		trackerLookup[tracker.fingerId] = null;
	}

	public virtual void OnGUI()
	{
		showgui();
		GUI.skin = buttonSkin;
		// The customStyles indices used in this method run up to 8, so buttonSkin needs at least
		// nine custom styles.
		if (!isPaused && GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.03f, Screen.width * 0.08f, Screen.height * 0.15f), string.Empty, buttonSkin.customStyles[1]))
		{
			Time.timeScale = 0f;
			showgui();
			isPaused = true;
		}
		// OnGUI can run several times per frame, so this branch pauses audio and hides the
		// displays on every call while paused.
		if (isPaused)
		{
			timecheck = true;
			audio.Pause();
			displaySter = false;
			displayspeedo = false;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1, Screen.height * 1), bgPause);
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.28f), string.Empty, buttonSkin.customStyles[3]))
			{
				Application.LoadLevel("MainMenu");
			}
			if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.28f), string.Empty, buttonSkin.customStyles[4]))
			{
				Time.timeScale = 1f;
				Application.LoadLevel(Application.loadedLevelName);
			}
			// Resume restores time, the displays and the flags; playstate restarts the engine
			// sound because it plays the clip whenever it is not playing.
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.32f), string.Empty, buttonSkin.customStyles[5]))
			{
				Time.timeScale = 1f;
				isPaused = false;
				displaySter = true;
				displayspeedo = true;
				timecheck = false;
			}
		}
		if (LevelCheck)
		{
			timecheck = true;
			Time.timeScale = 0f;
			displaySter = false;
			displayspeedo = false;
			audio.Pause();
			// The scene's name is saved with the value 2, and "LockedLevel" plus the next build
			// index is saved with that index, so completing index 3 writes LockedLevel4 = 4. This
			// is saved again on each GUI call.
			PlayerPrefs.SetInt(Application.loadedLevelName, 2);
			PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
			PlayerPrefs.Save();
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1, Screen.height * 1), complete);
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.28f), string.Empty, buttonSkin.customStyles[6]))
			{
				Application.LoadLevel("MainMenu");
			}
			if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.44f, Screen.width * 0.15f, Screen.height * 0.28f), string.Empty, buttonSkin.customStyles[7]))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.32f), string.Empty, buttonSkin.customStyles[8]))
			{
				// Loads the next scene in build order.
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
	}

	/// <summary>
	/// gmstate is private and only ever set to play, so the crash flag alone decides whether the
	/// driving controls are drawn.
	/// </summary>
	public virtual void showgui()
	{
		if (!wood_collision.isCrashed && gmstate == gamestate.play)
		{
			playstate();
		}
	}

	/// <summary>
	/// Draws the three buttons at the same rectangles the trackers hit-test, choosing each texture
	/// from the shared flags.
	/// </summary>
	public virtual void playstate()
	{
		if (!audio.isPlaying)
		{
			audio.Play();
		}
		if (isParkingGear)
		{
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
		}
		else
		{
			GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
		}
		if (ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
		}
		if (BrakeButtonPressed)
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		}
	}

	/// <summary>
	/// An upshift starts once EngineRPM reaches MaxEngineRPM and picks the lowest gear whose ratio
	/// times front-left rpm is below the maximum. A downshift starts at or below MinEngineRPM and
	/// picks the highest gear whose product is above the minimum. If no gear qualifies, the current
	/// gear is kept. Example: with ratios 4, 2, 1, a wheel at 100 rpm, a maximum of 300 and a
	/// minimum of 100, either scan selects gear 1.
	/// </summary>
	public virtual void ShiftGears()
	{
		int gear;
		if (!(EngineRPM < MaxEngineRPM))
		{
			gear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] >= MaxEngineRPM))
				{
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
		if (!(EngineRPM > MinEngineRPM))
		{
			gear = CurrentGear;
			for (int j = GearRatio.Length - 1; j >= 0; j--)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[j] <= MinEngineRPM))
				{
					gear = j;
					break;
				}
			}
			CurrentGear = gear;
		}
	}

	/// <summary>
	/// Scales a value from a 480-pixel-high design to the current screen and converts it to int;
	/// 240 on a 1080-pixel screen gives 540.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float percent = value * 100f / 480f;
		return UnityBuiltins.parseInt(Screen.height * percent / 100f);
	}

	/// <summary>
	/// Scales a value against an 800-pixel-wide design in the same way; 400 on a 1920-pixel screen
	/// gives 960.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float percent = value * 100f / 800f;
		return UnityBuiltins.parseInt(Screen.width * percent / 100f);
	}

    public virtual void Main()
    {
    }
}
