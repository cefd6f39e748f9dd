/*
 * Two-value enum choosing between a FromTo and a To mode.
 */
namespace DentedPixel.LTEditor
{
	public enum LeanTweenBetween
	{
		FromTo,
		To
	}
}
