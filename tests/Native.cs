// Test helpers: native memory filled with the library's own types.
using System.Runtime.InteropServices;
using weldavik.ifc;
using Attribute = weldavik.ifc.def.schema.Attribute;

internal static unsafe class Native
{
	internal static T* New<T>() where T : unmanaged
	{
		// The whole block is overwritten with default so every field starts null or zero.
		T* block = (T*)Module1.@new((ulong)sizeof(T));
		*block = default;
		return block;
	}

	internal static sbyte* Text(string text)
	{
		// A null-terminated ANSI copy on the unmanaged heap.
		return (sbyte*)Marshal.StringToHGlobalAnsi(text);
	}

	// A string that owns its characters
	internal static std.StringValue String(string text)
	{
		// One extra byte holds the terminator. Size and Capacity both exclude it: "IFC4" takes 5
		// bytes, with Size and Capacity 4.
		sbyte* chars = (sbyte*)Module1.@new((ulong)text.Length + 1UL);
		for (int n = 0; n <= text.Length; n++)
			chars[n] = n < text.Length ? (sbyte)text[n] : (sbyte)0;
		return new std.StringValue { Text = chars, Size = (ulong)text.Length, Capacity = (ulong)text.Length };
	}

	// Entity #id of a schema entity with the named attributes, and its values in that order (missing ones unset)
	internal static Entity* Entity(long id, string[] names, params AttributeBase*[] values)
	{
		weldavik.ifc.def.schema.Entity* schema = New<weldavik.ifc.def.schema.Entity>();
		// 8 bytes per slot plus one spare, so an empty name list still gets an 8-byte block.
		schema->Attributes.First = (AttributeSlot*)Module1.@new(8UL * (ulong)names.Length + 8UL);
		schema->Attributes.Last = schema->Attributes.End = schema->Attributes.First + names.Length;
		Entity* entity = New<Entity>();
		entity->Id = id;
		entity->Schema = schema;
		entity->Values = (AttributeBase**)Module1.@new(8UL * (ulong)names.Length + 8UL);
		for (int n = 0; n < names.Length; n++)
		{
			Attribute* attribute = New<Attribute>();
			attribute->Name.Text = Text(names[n]);
			schema->Attributes.First[n].Attribute = attribute;
			// Names without a matching value get null, and values beyond the names are ignored.
			entity->Values[n] = n < values.Length ? values[n] : null;
		}
		return entity;
	}
}
