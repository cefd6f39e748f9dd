// Stand-in of the Unity engine (no Unity here): the serialized fields of objects, as Instantiate copies
// them and as prefab files (JSON) set them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Serializer
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The fields Unity serializes: public or [SerializeField], not static, const or [NonSerialized].</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                        yield return f;
        }

        internal static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Fields);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>Copies serialized fields; references to objects in map point at their copies.</summary>
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, Copy(f.GetValue(from), map));
        }

        static object Copy(object value, Dictionary<Object, Object> map)
        {
            // A null value stays null in this copy, whereas Unity serializes a null field of a
            // [Serializable] class as a new empty instance.
            if (value == null) return null;
            if (value is Object o) { Object mapped; return map != null && map.TryGetValue(o, out mapped) ? mapped : o; }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || type.IsValueType) return value;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Copy(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && type.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list) copy.Add(Copy(item, map));
                return copy;
            }
            if (type.IsSerializable && !(value is Delegate))
            {
                object copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy, map);
                return copy;
            }
            // Any other value, such as a dictionary, becomes null here and overwrites the field in
            // the copy. Unity does not serialize such fields, so its clone keeps the value its own
            // construction gave.
            return null;
        }

        /// <summary>
        /// A value from a prefab file for a member of the given type: numbers, strings, booleans, enums by
        /// name or number, vectors and colours as arrays, lists and serializable classes; an object
        /// reference is a path: below the prefab's root for scene objects, a Resources path for assets.
        /// </summary>
        internal static object FromJson(JsonElement json, Type type, Func<string, Type, object> resolve)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return json.ToString();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum) return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt32());
            if (type.IsPrimitive) return Convert.ChangeType(json.GetDouble(), type);
            if (typeof(Object).IsAssignableFrom(type)) return resolve(json.GetString(), type);
            if (json.ValueKind == JsonValueKind.Array)
            {
                List<JsonElement> items = new List<JsonElement>(json.EnumerateArray());
                float F(int i) { return i < items.Count ? items[i].GetSingle() : 0f; }
                if (type == typeof(Vector2)) return new Vector2(F(0), F(1));
                if (type == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
                if (type == typeof(Vector4)) return new Vector4(F(0), F(1), F(2), F(3));
                if (type == typeof(Quaternion)) return Quaternion.Euler(F(0), F(1), F(2));
                if (type == typeof(Color)) return new Color(F(0), F(1), F(2), items.Count > 3 ? F(3) : 1f);
                if (type == typeof(Rect)) return new Rect(F(0), F(1), F(2), F(3));
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (JsonElement item in items) list.Add(FromJson(item, element, resolve));
                if (!type.IsArray) return list;
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object obj = Activator.CreateInstance(type, true);
            foreach (JsonProperty p in json.EnumerateObject()) Set(obj, p.Name, p.Value, resolve);
            return obj;
        }

        /// <summary>Sets a field, or else a property, by name.</summary>
        internal static void Set(object target, string name, JsonElement json, Func<string, Type, object> resolve)
        {
            FieldInfo f = FindField(target.GetType(), name);
            if (f != null) { f.SetValue(target, FromJson(json, f.FieldType, resolve)); return; }
            PropertyInfo p = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p == null || !p.CanWrite) throw new ArgumentException(target.GetType().Name + " has no member " + name);
            p.SetValue(target, FromJson(json, p.PropertyType, resolve));
        }
    }
}
