/// <summary>
/// Lists the three axes X, Y and Z as serializable enum values.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
