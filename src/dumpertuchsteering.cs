/*
 * Turns a finger dragged around an on-screen wheel into a steering angle clamped to plus or minus
 * maximumAngle, which springs back to 0 at wheelFreeSpeed degrees per second once released. Each
 * Update writes minus one hundredth of the angle to dumperscript.xAxis, and OnGUI draws the wheel
 * rotated by the same angle.
 */
using System;
using UnityEngine;

[Serializable]
public class dumpertuchsteering : MonoBehaviour
{

	public float maximumAngle;

	public float wheelSize;

	public Vector2 deltaPivot;

	public float wheelFreeSpeed;

	public Texture2D wheelTexture;

	private float wheelAngle;

	[NonSerialized]
	public static bool wheelBeingHeld;

	[NonSerialized]
	public static Rect wheelPosition;

	[NonSerialized]
	public static Vector2 wheelCenter;

	[NonSerialized]
	public static float wheelTempAngle;

	private int touchId;

	[NonSerialized]
	public static Vector2 touchPosition;

	public int w;

	public int h;

	public dumpertuchsteering()
	{
		maximumAngle = 500f;
		wheelSize = 256f;
		deltaPivot = Vector2.zero;
		wheelFreeSpeed = 200f;
		touchId = -1;
	}

	public virtual void Start()
	{
		w = Screen.width;
		h = Screen.height;
		wheelBeingHeld = false;
		wheelPosition = new Rect(w * 0.02f, h - w * 0.27f, w * 0.2f, w * 0.2f);
		// wheelPosition is a GUI rectangle with y down, while touches use screen coordinates with
		// y up, so the center's y is flipped back to screen space.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0f;
	}

	public virtual float GetAngle()
	{
		return wheelAngle;
	}

	public virtual void Update()
	{
		float angle;
		if (wheelBeingHeld)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; i < length; i++)
			{
				if (touches[i].fingerId == touchId)
				{
					touchPosition = touches[i].position;
					if (touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}
			// The angle from straight up runs 0 to 180 on either side. Its change since the last
			// frame is subtracted on the right half and added on the left. Within 20 pixels of the
			// center the change is not applied, but wheelTempAngle still updates.
			angle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			if (!(Vector2.Distance(touchPosition, wheelCenter) <= 20f))
			{
				if (!(touchPosition.x <= wheelCenter.x))
				{
					wheelAngle -= angle - wheelTempAngle;
				}
				else
				{
					wheelAngle += angle - wheelTempAngle;
				}
			}
			if (!(wheelAngle <= maximumAngle))
			{
				wheelAngle = maximumAngle;
			}
			else if (!(wheelAngle >= 0f - maximumAngle))
			{
				wheelAngle = 0f - maximumAngle;
			}
			wheelTempAngle = angle;
		}
		else
		{
			int j = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; j < length; j++)
			{
				// A new touch inside the wheel grabs it, and its start angle is stored so only
				// later movement turns the wheel.
				if (touches[j].phase == TouchPhase.Began && wheelPosition.Contains(new Vector2(touches[j].position.x, Screen.height - touches[j].position.y)))
				{
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, touches[j].position - wheelCenter);
					touchId = touches[j].fingerId;
				}
			}
			if (!Mathf.Approximately(0f, wheelAngle))
			{
				// At 200 degrees per second and 0.02 seconds per frame, the step is 4, so an angle
				// of 3 snaps to 0; that return also skips this frame's xAxis write.
				float step = wheelFreeSpeed * Time.deltaTime;
				if (!(Mathf.Abs(step) <= Mathf.Abs(wheelAngle)))
				{
					wheelAngle = 0f;
					return;
				}
				if (!(wheelAngle <= 0f))
				{
					wheelAngle -= step;
				}
				else
				{
					wheelAngle += step;
				}
			}
		}
		// Both branches give xAxis = -0.01 × wheelAngle, so 200 degrees gives -2.
		if (!(wheelAngle >= 0f))
		{
			dumperscript.xAxis = 0.01f * (0f - wheelAngle);
		}
		else
		{
			dumperscript.xAxis = -0.01f * wheelAngle;
		}
	}

	public virtual void OnGUI()
	{
		if (dumperscript.displaySter)
		{
			Matrix4x4 matrix = GUI.matrix;
			// Rotates the GUI matrix about the wheel's center plus deltaPivot, then restores the
			// saved matrix so later GUI is not rotated.
			GUIUtility.RotateAroundPivot(0f - wheelAngle, wheelPosition.center + deltaPivot);
			GUI.DrawTexture(wheelPosition, wheelTexture);
			GUI.matrix = matrix;
		}
	}

	public virtual void Main()
	{
	}
}
