/*
 * Moves the object from the keyboard. W and Z move it along local forward and back, S and A along
 * local right and left, and Space moves it upward.
 */
using System;
using UnityEngine;

[Serializable]
public class CubeRun : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            // Each step is a fixed 3 units per frame with no Time.deltaTime factor, so speed
            // depends on frame rate. Keys are tested one by one, so held keys add together.
            transform.Translate(0f, 0f, 3f);
        }
        if (Input.GetKey(KeyCode.Z))
        {
            transform.Translate(0f, 0f, -3f);
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(3f, 0f, 0f);
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-3f, 0f, 0f);
        }
        if (Input.GetKey(KeyCode.Space))
        {
            transform.Translate(0f, 3f, 0f);
        }
    }
}
