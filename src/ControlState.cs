/// <summary>
/// Seven serializable states, listed in order from waiting for a first touch.
/// </summary>
[System.Serializable]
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
