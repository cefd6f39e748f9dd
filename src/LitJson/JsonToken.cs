/*
 * Token kinds for JSON reading: structure markers, numbers, strings, booleans and null.
 */
namespace LitJson
{
	public enum JsonToken
	{
		None,

		ObjectStart,
		PropertyName,
		ObjectEnd,

		ArrayStart,
		ArrayEnd,

		Int,
		Long,
		Double,

		String,

		Boolean,
		Null
	}
}
