/*
 * Touch-control stages: awaiting fingers, moving the character, or zooming and rotating the
 * camera.
 */
using UnityEngine;

public enum ControlState
{
WaitingForFirstTouch,
WaitingForSecondTouch,
MovingCharacter,
WaitingForMovement,
ZoomingCamera,
RotatingCamera,
WaitingForNoFingers
}
