/*
 * Callbacks that write an object to a JsonWriter, in untyped and generic forms.
 */
namespace LitJson
{
	internal delegate void ExporterFunc (object obj, JsonWriter writer);

	public delegate void ExporterFunc <T> (T obj, JsonWriter writer);
}
