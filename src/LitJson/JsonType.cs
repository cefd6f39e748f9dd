/*
 * Kinds a JSON value can hold; None is 0 and the default.
 */
namespace LitJson
{
	public enum JsonType
	{
		None,

		Object,
		Array,
		String,
		Int,
		Long,
		Double,
		Boolean
	}
}
