/// <summary>
/// Eight movement directions: the four axes first, then the four diagonals.
/// </summary>
public enum MoveDir
{
	Left,
	Right,
	Up,
	Down,
	RightUp,
	LeftUp,
	RightDown,
	LeftDown
}
