/*
 * Keeps one of two water objects rendered at a time: the near one after a trigger enter and the
 * far one after a trigger exit, and the state is also applied once on Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowOnlyOneWaterObject : MonoBehaviour
{

	public GameObject nearWaterObject;

	public GameObject farWaterObject;

	public bool near;

	public virtual void Awake()
	{
		UpdateVisibility();
	}

	public virtual void OnTriggerEnter()
	{
		near = true;
		UpdateVisibility();
	}

	public virtual void OnTriggerExit()
	{
		near = false;
		UpdateVisibility();
	}

	public virtual void UpdateVisibility()
	{
		nearWaterObject.renderer.enabled = near;
		farWaterObject.renderer.enabled = !near;
	}

	public virtual void Main()
	{
	}
}
