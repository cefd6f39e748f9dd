/// <summary>
/// Toolbar placement: Top, which is 0 and the default, or Bottom.
/// </summary>
public enum UniWebViewToolbarPosition
{
	Top,
	Bottom
}
