using UnityEngine;

/// <summary>
/// States of the touch input handler, from no fingers, through one or two finger gestures, to
/// waiting for every finger to lift.
/// </summary>
public enum ControlState
{
    /// <summary>
    // No fingers are touching the screen.
    /// </summary>
    WaitingForFirstTouch,

    /// <summary>
    // One finger is touching the screen.
    /// </summary>
    WaitingForSecondTouch,

    /// <summary>
    /// One finger is touching the character, moving it.
    /// </summary>
    MovingCharacter,

    /// <summary>
    /// Two fingers are touching the screen, but they aren't currently
    // being classified as a zoom or rotate motion.
    /// </summary>
    WaitingForMovement,

    /// <summary>
    /// Two fingers are touching the screen and zooming in or out.
    /// </summary>
    ZoomingCamera,

    /// <summary>
    /// Two fingers are touching the screen and rotating.
    /// </summary>
    RotatingCamera,

    /// <summary>
    /// One or two fingers were touching the screen, but we aren't sure
    /// whether they all lifted off on the same frame.  So wait for all
    /// fingers to lift before going back to WaitingForFirstTouch.  We do
    // this so the player doesn't cause a sudden jump in the camera or
    // character when they remove one finger slightly after the other.
    /// </summary>
    WaitingForNoFingers,
}
