/// <summary>
/// Transition edges for a web view; None is the zero default.
/// </summary>
public enum UniWebViewTransitionEdge
{
	None,
	Top,
	Left,
	Bottom,
	Right
}
