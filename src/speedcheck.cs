using System;
using UnityEngine;

[Serializable]
public class speedcheck : MonoBehaviour
{

	public Vector3 previous;

	public float velocity;

	public virtual void Start()
	{
		previous = transform.position;
	}

	public virtual void Update()
	{
		// Distance moved since the last frame, per second. The first frame measures from the
		// position taken in Start.
		velocity = (transform.position - previous).magnitude / Time.deltaTime;
		previous = transform.position;
	}

	public virtual void Main()
	{
	}
}
