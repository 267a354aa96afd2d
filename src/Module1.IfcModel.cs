/*
 * Reads typed attribute values of a native IFC entity and hands native callback arguments on to
 * managed collectors. Every Read*Attribute method goes through FindAttributeValue, which finds the
 * name among the schema's attribute slots and returns the entity's stored value only when it is
 * set and of the requested kind; on false the output is left untouched. ReadSelectAttribute
 * instead copies the select text into a new buffer, which DestroySelect later frees with the same
 * size. BindCollector and InitFunctionPair store a target pointer at offset 8 of a 24-byte binder,
 * and CallCollector and ApplyUintCore read it back through the matching base type to forward each
 * value.
 */
using System.Runtime.InteropServices;
using std;
using weldavik.bridge.ifc;
using weldavik.ifc;
using weldavik.ifc.def.schema;
using weldavik.ifc.types;
using Data = weldavik.ifc.Data;
using Entity = weldavik.ifc.Entity;

// The native IFC model's reads, and the callbacks that hand its values to the bridge
internal partial class Module1
{
	// The entity's value of the named attribute when it is set and of that kind, else null
	internal static unsafe AttributeBase* FindAttributeValue(Entity* c, AttributeName* attributeName, AttributeKind kind)
	{
		AttributeSlotVector* attributes = &c->Schema->Attributes;
		// The name is converted once, outside the loop, and each slot's name is then compared to
		// it as a whole string, case-sensitively.
		string name = new string(attributeName->Text);
		// The first matching slot wins, so a later slot with the same name is never reached.
		for (AttributeSlot* it = attributes->First; it != attributes->Last; it++)
		{
			if (new string(it->Attribute->Name.Text) == name)
			{
				// A slot's distance from First is the index into Values, so "Height" in slot 1
				// reads Values[1]. Values must therefore hold at least as many entries as the
				// schema has slots.
				AttributeBase* value = c->Values[it - attributes->First];
				// A name that is found but unset, or stored with another kind, gives null just as
				// an unknown name does. For example, asking for Height as Integer gives null
				// because its value is Real.
				return value != null && value->Kind == kind ? value : null;
			}
		}
		// No slot carries the name.
		return null;
	}

	/// <summary>
	/// The bool crosses to native code as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadStringAttribute(Entity* c, AttributeName* attributeName, sbyte** value, Data* data)
	{
		// On false *value is not written, so the caller's variable keeps its earlier content.
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.String);
		if (attribute == null)
			return false;
		*value = AsAttributeString(attribute)->Value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadRealAttribute(Entity* c, AttributeName* attributeName, double* value, Data* data)
	{
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Real);
		if (attribute == null)
			return false;
		*value = AsAttributeReal(attribute)->Value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadIntegerAttribute(Entity* c, AttributeName* attributeName, long* value, Data* data)
	{
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Integer);
		if (attribute == null)
			return false;
		*value = AsAttributeInteger(attribute)->Value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadBoolAttribute(Entity* c, AttributeName* attributeName, bool* value, Data* data)
	{
		// Boolean is a kind of its own: a Logical value, even True or False, is not found by this
		// read.
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Boolean);
		if (attribute == null)
			return false;
		*value = AsAttributeBoolean(attribute)->Value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadGuidAttribute(Entity* c, AttributeName* attributeName, weldavik.Guid* value, Data* data)
	{
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Guid);
		if (attribute == null)
			return false;
		*value = AsAttributeGuid(attribute)->Value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadLogicalAttribute(Entity* c, AttributeName* attributeName, weldavik.LogicalValue* value, Data* data)
	{
		// The result can also be Unknown, as with #12's IsExternal in the example.
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Logical);
		if (attribute == null)
			return false;
		*value = AsAttributeLogical(attribute)->Value;
		return true;
	}

	// Copies the select into the caller's IfcSelectBase, which then owns its own text
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadSelectAttribute(Entity* c, AttributeName* attributeName, IfcSelectBase* value, Data* data)
	{
		AttributeBase* attribute = FindAttributeValue(c, attributeName, AttributeKind.Select);
		if (attribute == null)
			return false;
		// This points into the stored attribute, which the copy below leaves unchanged.
		IfcSelectBase* select = &AsAttributeSelect(attribute)->Value;
		// One byte more than Length for the terminator, so a Length of 17 allocates 18 bytes.
		value->Text = (sbyte*)@new(select->Length + 1UL);
		// The copy takes the source's NUL as well, so the source text must have a terminator at
		// index Length.
		CopyMemory(value->Text, select->Text, select->Length + 1UL);
		// Length excludes the NUL, matching the + 1 that DestroySelect adds when it frees the
		// text.
		value->Length = select->Length;
		return true;
	}

	// Destroys the value a select holds
	internal static unsafe void DestroySelect(IfcSelectBase* c)
	{
		// Frees Length + 1 bytes, the size ReadSelectAttribute allocated.
		if (c->Text != null)
			delete(c->Text, c->Length + 1UL);
		// After the reset, a second call finds Text null and frees nothing.
		c->Text = null;
		c->Length = 0UL;
	}

	// The entity's place in the data's entity list
	internal static unsafe ulong GetListId(Data* data, Entity* entity)
	{
		Entity** it = data->Entities.First;
		// The search is linear and compares pointers, not Ids.
		while (it != data->Entities.Last && *it != entity)
			it++;
		// An entity that is absent yields the entry count. With two entities, for example, a miss
		// returns 2, so a result equal to the size means not found.
		return (ulong)(it - data->Entities.First);
	}

	// Frees the data's entity list
	internal static unsafe void ReleaseData(Data* data)
	{
		// Only the buffer of pointers is freed; the entities themselves stay where their owner put
		// them.
		FreeVectorBuffer(&data->Entities);
	}

	internal static unsafe long GetEntityHandle(Entity* entity)
	{
		// The handle is the entity's Id, for example 12.
		return entity->Id;
	}

	// Adds an entity handle to the list set by StoreEntityList, which begins with a vector<long long>
	internal static unsafe void FillEntityList(FillEntityListFunctor* self, long handle)
	{
		// The functor's first eight bytes hold a LongVector pointer. Growth follows GrownCapacity,
		// so a full vector of capacity 4 grows to 6.
		PushBack(*(LongVector**)self, handle);
	}

	// The lambdas behind CheckAttributeValue and CheckInverseAttribute
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallAttributeCheck(long captured, Attribute* attributeSchema, AttributeBase* attribute)
	{
		// captured is the address of a closure whose Check field is a function pointer; it is cast
		// to the matching signature and called with the two arguments.
		return ((delegate*<Attribute*, AttributeBase*, bool>)((f.__l8.to*)captured)->Check)(attributeSchema, attribute);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallInverseCheck(long captured, AttributeInverse* attributeInverseSchema, wt* inverseAttributeList)
	{
		return ((delegate*<AttributeInverse*, wt*, bool>)((f.__l11.tp*)captured)->Check)(attributeInverseSchema, inverseAttributeList);
	}

	// Binders of a collector's member around the collector *_Tid
	internal static unsafe void BindCollector(EntityCallbackBase* self, _One_then_variadic_args_t tag, a.AddEntityFunc* _Func, EntityCollector** _Tid, TupleBase* _Arg1)
	{
		// Only the collector pointer is stored, at offset 8 of the 24-byte binder; CallCollector
		// reads it back from there.
		self->Target = *_Tid;
	}

	internal static unsafe void BindCollector(SelectCallbackBase* self, _One_then_variadic_args_t tag, a.AddSelectFunc* _Func, SelectCollector** _Tid, TupleBase* _Arg1)
	{
		self->Target = *_Tid;
	}

	internal static unsafe void BindCollector(StringCallbackBase* self, _One_then_variadic_args_t tag, a.AddStringFunc* _Func, StringCollector** _Tid, TupleBase* _Arg1)
	{
		self->Target = *_Tid;
	}

	internal static unsafe void BindCollector(DoubleCallbackBase* self, _One_then_variadic_args_t tag, a.AddDoubleFunc* _Func, DoubleCollector** _Tid, TupleBase* _Arg1)
	{
		self->Target = *_Tid;
	}

	internal static unsafe void BindCollector(LongCallbackBase* self, _One_then_variadic_args_t tag, a.AddLongFunc* _Func, LongCollector** _Tid, TupleBase* _Arg1)
	{
		self->Target = *_Tid;
	}

	// Pass the value to the bound collector's member and return its answer
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallCollector(std.LongCallback* _Obj, int* _Arg1)
	{
		// The callback is read through its base type because both are 24 bytes with Target at
		// offset 8. The collector's answer is passed back unchanged.
		return AddLong(((LongCallbackBase*)_Obj)->Target, _Arg1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallCollector(DoubleCallback* _Obj, double* _Arg1)
	{
		return AddDouble(((DoubleCallbackBase*)_Obj)->Target, _Arg1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallCollector(StringCallback* _Obj, StringValue* _Arg1)
	{
		return AddString(((StringCallbackBase*)_Obj)->Target, _Arg1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallCollector(SelectCallback* _Obj, IfcSelectBase* _Arg1)
	{
		return AddSelect(((SelectCallbackBase*)_Obj)->Target, _Arg1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallCollector(EntityCallback* _Obj, Entity** _Arg1)
	{
		return AddEntity(((EntityCallbackBase*)_Obj)->Target, _Arg1);
	}

	// The progress callback: the bound IntAction gets the value
	internal static unsafe void InitFunctionPair(IntActionFunctionPair* self, _One_then_variadic_args_t tag, native.IntActionTarget* _Func, IntAction** action, TupleBase* tuple)
	{
		// The IntAction pointer is stored at offset 8, where ApplyUintCore reads it.
		self->Target = *action;
	}

	internal static unsafe void ApplyUintCore(IntActionFunction* _Obj, uint* _Arg1)
	{
		// The uint is dereferenced here and handed on by value.
		InvokeIntAction(((IntActionFunctionPair*)_Obj)->Target, *_Arg1);
	}

	// The property set of a schema name: the stored DelegateSchemaFromName called with the name
	internal static unsafe weldavik.ifc.def.SchemaPset* LookupSchemaPset(SchemaPsetFunction* _Obj, StringValue* _Arg1)
	{
		// The function's storage is read as a SchemaDelegateHandle. The string becomes managed
		// text from exactly Size bytes of UTF-8, and an empty string when Size is 0.
		return GetSchemaFromHandle((SchemaDelegateHandle*)_Obj)(ToManagedString(_Arg1));
	}

	// Copies one such function, the delegate that it holds, into another
	internal static unsafe void AssignFunctionStorage(FunctionStorage* self, FunctionStorage* other)
	{
		// Both sides are 8-byte storage read as SchemaDelegateHandle, so copying the handle copies
		// the function.
		AssignSchemaHandle((SchemaDelegateHandle*)self, (SchemaDelegateHandle*)other);
	}
}
