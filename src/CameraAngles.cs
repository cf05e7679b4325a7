/*
 * Four named camera view modes, one of which is chosen per view.
 */
using UnityEngine;

public enum CameraAngles{
	Normal,
	topview,
	steeringview,
	BackView,
}
