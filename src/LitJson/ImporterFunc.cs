/*
 * Callbacks converting one input value into another, in untyped and generic forms.
 */
namespace LitJson
{
	internal delegate object ImporterFunc (object input);

	public delegate TValue ImporterFunc <TJson, TValue> (TJson input);
}
