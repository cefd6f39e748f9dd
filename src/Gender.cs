/// <summary>
/// Gender values: UNKNOW is 0 and the default, then MALE, FEMALE.
/// </summary>
public enum Gender
{
	UNKNOW,
	MALE,
	FEMALE
}
