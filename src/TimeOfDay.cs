/// <summary>
/// Two values with default numbering: Day is 0 and Night is 1.
/// </summary>
public enum TimeOfDay
{
	Day,
	Night,
}
