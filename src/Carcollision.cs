/*
 * Detects the first contact with a collider tagged "Car", prints a log line and sets the static
 * wood_collision.isCrashed flag. carcrash then stays true, so every later collision is skipped.
 */
using System;
using UnityEngine;

[Serializable]
public class Carcollision : MonoBehaviour
{
    public bool carcrash;

    public virtual void Start()
    {
        this.carcrash = false;
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        ContactPoint[] contacts;
        if (!this.carcrash)
        {
            contacts = collision.contacts;
            for (int i = 0; i < contacts.Length; i++)
            {
                // The tag test is an exact, case-sensitive string match, and every contact in the
                // collision is checked.
                if (contacts[i].otherCollider.tag.Equals("Car"))
                {
                    print("crashed....................");
                    wood_collision.isCrashed = true;
                    this.carcrash = true;
                }
            }
        }
    }
}
