/*
 * Keeps a visible wheel model lined up with a WheelCollider every frame. It places the model on
 * the ground or at full suspension drop, turns it by the steer angle plus the accumulated spin,
 * and spawns a slip effect when sideways slip is large.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelAlignment_Script1 : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;

    public GameObject SlipPrefab;

    private float RotationValue;

    public virtual void Update()
    {
        RaycastHit raycastHit;
        Vector3 center = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
        if (Physics.Raycast(center, -CorrespondingCollider.transform.up, out raycastHit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
        {
            // A ray hit within suspension distance plus radius puts the wheel centre one radius
            // above the contact point.
            transform.position = (raycastHit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius));
        }
        else
        {
            transform.position = (center - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance));
        }
        transform.rotation = (CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0f));
        // rpm times 6 gives degrees per second, because one turn per minute is 360 degrees over 60
        // seconds. At 100 rpm, the model spins 600 degrees a second.
        RotationValue += ((CorrespondingCollider.rpm * 6) * Time.deltaTime);
        WheelHit outWheelHit;
        CorrespondingCollider.GetGroundHit(out outWheelHit);
        // While sideways slip is above 2 in either direction, a new SlipPrefab instance is created
        // every frame at the contact point.
        if (Mathf.Abs(outWheelHit.sidewaysSlip) > 2f)
        {
            if (SlipPrefab)
            {
                Instantiate(SlipPrefab, outWheelHit.point, Quaternion.identity);
            }
        }
    }
}
