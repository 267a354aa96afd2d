// Reads a small IFC entity of its own through Module1, collects values into managed lists and prints them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using weldavik.bridge.ifc;
using weldavik.ifc;
using weldavik.ifc.def.schema;
using weldavik.ifc.types;
using Attribute = weldavik.ifc.def.schema.Attribute;
using Data = weldavik.ifc.Data;
using Entity = weldavik.ifc.Entity;

internal static unsafe class Program
{
	/// <summary>
	/// Every string that Text allocates stays listed here until the loop at the end of Main frees
	/// it. This keeps the bytes that native structures point at valid for the whole run.
	/// </summary>
	private static readonly List<IntPtr> texts = new List<IntPtr>();

	/// <summary>
	/// Each call allocates a fresh NUL-terminated ANSI copy, so calling it twice with the same
	/// text, such as "Name" here and in the schema, gives two separate buffers.
	/// </summary>
	private static sbyte* Text(string text)
	{
		IntPtr pointer = Marshal.StringToHGlobalAnsi(text);
		texts.Add(pointer);
		return (sbyte*)pointer;
	}

	private static void Main()
	{
		// The schema entity: five named attributes
		string[] names = { "Name", "Height", "Storeys", "IsExternal", "Material" };
		// Both arrays live on Main's stack, so the schema and everything that points into it are
		// valid only until Main returns.
		Attribute* attributes = stackalloc Attribute[names.Length];
		AttributeSlot* slots = stackalloc AttributeSlot[names.Length];
		// Slot n is paired with attribute n. FindAttributeValue turns a slot's distance from First
		// into an index into Values, so this order must match the values arrays below.
		for (int n = 0; n < names.Length; n++)
		{
			attributes[n].Name.Text = Text(names[n]);
			Module1.StoreAttributePointer(&slots[n], &attributes[n]);
		}
		weldavik.ifc.def.schema.Entity wall = default;
		wall.Attributes.First = slots;
		// Last and End both point one past the fifth slot, so the vector is full and lookups walk
		// all five slots.
		wall.Attributes.Last = wall.Attributes.End = slots + names.Length;

		// Wall #12 and its values; wall #13 has none set
		AttributeString name = new AttributeString { Base = { Kind = AttributeKind.String }, Value = Text("Wall-001") };
		AttributeReal height = new AttributeReal { Base = { Kind = AttributeKind.Real }, Value = 3.5 };
		AttributeInteger storeys = new AttributeInteger { Base = { Kind = AttributeKind.Integer }, Value = 2 };
		// A Logical value can hold Unknown, a third state beside true and false.
		AttributeLogical isExternal = new AttributeLogical { Base = { Kind = AttributeKind.Logical }, Value = weldavik.LogicalValue.Unknown };
		AttributeSelect material = new AttributeSelect { Base = { Kind = AttributeKind.Select } };
		material.Value.Text = Text("IFCLABEL('Brick')");
		// 17 is the character count of "IFCLABEL('Brick')" without its NUL. ReadSelectAttribute
		// copies Length + 1 = 18 bytes, taking the terminator that StringToHGlobalAnsi wrote.
		material.Value.Length = 17;
		// The values follow schema order, so "Height" in slot 1 reads height.Base, a Real holding
		// 3.5.
		AttributeBase** values = stackalloc AttributeBase*[] { &name.Base, &height.Base, &storeys.Base, &isExternal.Base, &material.Base };
		// unset is never filled, so with its null entries every attribute read of #13 finds no
		// value.
		AttributeBase** unset = stackalloc AttributeBase*[names.Length];
		// Both entities share one schema, so any change to wall's slots changes the lookup for
		// both.
		Entity first = new Entity { Id = 12, Schema = &wall, Values = values };
		Entity second = new Entity { Id = 13, Schema = &wall, Values = unset };

		Data data = default;
		// The two writes below advance Last with no capacity check, so they rely on Reserve
		// leaving room for at least two pointers.
		Module1.Reserve(&data.Entities, 2);
		*data.Entities.Last++ = &first;
		*data.Entities.Last++ = &second;

		// Typed reads
		AttributeName attributeName;
		sbyte* text;
		double real;
		long integer;
		weldavik.LogicalValue logical;
		// Each name gets a new buffer from Text; only the pointer in attributeName changes between
		// reads.
		attributeName.Text = Text("Name");
		if (Module1.TryGetStringAttribute(&first, &attributeName, &text, &data))
			Console.WriteLine("#12 Name = " + new string(text));
		attributeName.Text = Text("Height");
		if (Module1.TryGetRealAttribute(&first, &attributeName, &real, &data))
			Console.WriteLine("#12 Height = " + real);
		attributeName.Text = Text("Storeys");
		if (Module1.TryGetIntegerAttribute(&first, &attributeName, &integer, &data))
			Console.WriteLine("#12 Storeys = " + integer);
		attributeName.Text = Text("IsExternal");
		if (Module1.TryGetLogicalAttribute(&first, &attributeName, &logical, &data))
			Console.WriteLine("#12 IsExternal = " + logical);
		// "Width" is not among the five schema names, so this read is expected to report false.
		attributeName.Text = Text("Width");
		if (!Module1.TryGetRealAttribute(&first, &attributeName, &real, &data))
			Console.WriteLine("#12 Width: not found");

		// Entities of the data into a managed list
		EntityCollector entities;
		// The collector pointer is passed by address, matching the EntityCollector** that
		// BindCollector reads into the binder's Target.
		EntityCollector* entityList = Module1.CreateEntityList(&entities);
		a.AddEntityFunc addEntity;
		std.EntityCallback entityCallback;
		Module1.InitEntityCallback(&entityCallback, &addEntity, &entityList, null);
		// Each step passes an Entity**, the argument that CallCollector forwards to AddEntity.
		for (Entity** it = data.Entities.First; it != data.Entities.Last; it++)
			Module1.InvokeEntityCallback(&entityCallback, it);
		Console.WriteLine("Entities: " + Module1.JoinEntities(Module1.GetEntityList(&entities), null));

		// Attribute names of the schema entity into a managed list
		StringCollector strings;
		StringCollector* stringList = Module1.CreateStringList(&strings);
		a.AddStringFunc addString;
		std.StringCallback stringCallback;
		Module1.InitStringCallback(&stringCallback, &addString, &stringList, null);
		for (int n = 0; n < names.Length; n++)
		{
			// Size comes from the managed length. These names are ASCII, so it equals the byte
			// count that ToManagedString decodes.
			std.StringValue value = new std.StringValue { Text = attributes[n].Name.Text, Size = (ulong)names[n].Length };
			Module1.InvokeStringCallback(&stringCallback, &value);
		}
		Console.WriteLine("Attribute names: " + Module1.JoinEntities(Module1.GetStringList(&strings), null));

		// The select value of #12 into a managed list
		SelectCollector selects;
		SelectCollector* selectList = Module1.CreateSelectList(&selects);
		a.AddSelectFunc addSelect;
		std.SelectCallback selectCallback;
		Module1.InitSelectCallback(&selectCallback, &addSelect, &selectList, null);
		// Starting from default keeps Text null and Length 0 unless TryGetSelectAttribute fills
		// them.
		IfcSelectBase select = default;
		attributeName.Text = Text("Material");
		if (Module1.TryGetSelectAttribute(&first, &attributeName, &select, &data))
			Module1.InvokeSelectCallback(&selectCallback, &select);
		Console.WriteLine("Selects: " + Module1.JoinEntities(Module1.GetSelectList(&selects), null));

		// Release
		Module1.ReleaseSelectMaybe(&select, 0U);
		Module1.DestroySelectList(&selects);
		Module1.DestroyStringList(&strings);
		Module1.DestroyEntityList(&entities);
		// ReleaseData frees only the buffer of entity pointers; first and second live on the
		// stack.
		Module1.ReleaseData(&data);
		// The texts are freed last because the schema, the values and the select text above point
		// into them until here.
		foreach (IntPtr pointer in texts)
			Marshal.FreeHGlobal(pointer);
	}
}
