/*
 * Bridges native IFC data structures and managed .NET objects by way of pointer-sized slots in
 * unmanaged memory. Delegates, streams, byte arrays, DataTables, TreeNodes and FileData objects
 * are rooted with GCHandle.Alloc, and the handle's IntPtr is written into a slot. They are read
 * back through handle.Target and released by Free, which also zeroes the slot. A slot must be
 * stored before it is read, and freed once. Native owners and vectors are handled by copying,
 * swapping or deleting raw pointers. The remaining members are fixed-answer property and visitor
 * members, pointer reinterpretations and identity functions that return their argument unchanged.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// A visitor entry point for enumeration attributes that visits nothing. It hands the callback
	/// to DestroyFunction and reports false. The entity, Yl, Yj, Yh, string, GUID, logical and
	/// alternate enumeration methods below follow the same pattern with the C-type callback, and
	/// none of them reads self.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackEnumerationAttribute(weldavik.ifc.AttributeEnumeration* self, std.VisitorCallbackB* callback)
	{
		// The callback is passed through its base visitor type, so one DestroyFunction overload
		// serves every B-type callback variant.
		DestroyFunction((std.VisitorBaseB*)callback);
		return false;
	}

	/// <summary>
	/// Writes the StringValue address into the slot's first pointer-sized field and returns the
	/// slot for chaining. The string itself is not copied, so the StringValue must stay alive while
	/// the slot is used.
	/// </summary>
	internal static unsafe std.StringValueSlot* AssignStringPointer(std.StringValueSlot* self, std.StringValue* _Arg)
	{
		*(void**)self = _Arg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackEntityAttribute(weldavik.ifc.AttributeEntity* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackYlAttribute(weldavik.ifc.YlVisitorTarget* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackYjAttribute(weldavik.ifc.YjVisitorTarget* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackYhAttribute(weldavik.ifc.YhVisitorTarget* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackStringAttribute(weldavik.ifc.AttributeString* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackGuidAttribute(weldavik.ifc.AttributeGuid* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackLogicalAttribute(weldavik.ifc.AttributeLogical* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CallbackEnumerationAttributeAlt(weldavik.ifc.AttributeEnumeration* self, std.VisitorCallbackC* callback)
	{
		DestroyFunction((std.VisitorBaseC*)callback);
		return false;
	}

	/// <summary>
	/// Same pointer store as AssignStringPointer, here for a select-base value. AssignEntityPointer
	/// below stores the address of an entity pointer the same way.
	/// </summary>
	internal static unsafe std.SelectBaseSlot* AssignSelectBase(std.SelectBaseSlot* self, weldavik.ifc.types.IfcSelectBase* _Arg)
	{
		*(void**)self = _Arg;
		return self;
	}

	internal static unsafe std.EntityPointerSlot* AssignEntityPointer(std.EntityPointerSlot* self, weldavik.ifc.Entity** _Arg)
	{
		*(void**)self = _Arg;
		return self;
	}

	/// <summary>
	/// Each Identity overload returns its argument as given and performs no null check, so a null
	/// input comes back as null.
	/// </summary>
	internal static unsafe std.EntityCallback* Identity(std.EntityCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.SelectCallback* Identity(std.SelectCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.StringCallback* Identity(std.StringCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.DoubleCallback* Identity(std.DoubleCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.LongCallback* Identity(std.LongCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Both the tag and the source tuple are ignored and self is returned untouched, so the empty
	/// tuple's memory keeps whatever bytes it already held.
	/// </summary>
	internal static unsafe std.EmptyTuple* ConstructEmpty(std.EmptyTuple* self, std._Exact_args_t tag, std.TupleBase* _This_arg)
	{
		return self;
	}

	/// <summary>
	/// Copies the collector pointer that _Arg points to, not _Arg itself, which strips one level of
	/// indirection: the slot ends up holding the collector's address. The select, string, double
	/// and long collector variants below do the same.
	/// </summary>
	internal static unsafe std.EntityCollectorSlot* CopyEntityCollectorPointer(std.EntityCollectorSlot* self, weldavik.bridge.ifc.EntityCollector** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	internal static unsafe std.SelectCollectorSlot* CopySelectCollectorPointer(std.SelectCollectorSlot* self, weldavik.bridge.ifc.SelectCollector** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	internal static unsafe std.StringCollectorSlot* CopyStringCollectorPointer(std.StringCollectorSlot* self, weldavik.bridge.ifc.StringCollector** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	internal static unsafe std.DoubleCollectorSlot* CopyDoubleCollectorPointer(std.DoubleCollectorSlot* self, weldavik.bridge.ifc.DoubleCollector** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	internal static unsafe std.LongCollectorSlot* CopyLongCollectorPointer(std.LongCollectorSlot* self, weldavik.bridge.ifc.LongCollector** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	/// <summary>
	/// Returns self without reading _Arg, so the slot's contents stay as they were.
	/// </summary>
	internal static unsafe std.TupleSlot* ConstructFromPointer(std.TupleSlot* self, std.TupleBase* _Arg)
	{
		return self;
	}

	/// <summary>
	/// Placement form of allocation: no memory is obtained and size is ignored. The caller's
	/// address _Where is returned, so construction happens in memory the caller already owns.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, clrplacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe std._Nontrivial_dummy_type* Identity(std._Nontrivial_dummy_type* self)
	{
		return self;
	}

	/// <summary>
	/// An empty teardown; nothing held by FileHeaderBase is released here.
	/// </summary>
	internal static unsafe void NoOpFileHeaderBase(weldavik.ifc.FileHeaderBase* self)
	{
	}

	/// <summary>
	/// Property interface defaults: setting reports success but stores nothing. HasProperty and
	/// CanRemoveProperty answer false for every id, and RemoveProperty does nothing, so no property
	/// ever appears to exist.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TrySetProperty(weldavik.@object.PropertyInterface* self, weldavik.@object.PropertyId* propertyId, weldavik.@object.PropertyValue* value)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasProperty(weldavik.@object.PropertyInterface* self, weldavik.@object.PropertyId* propertyId)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanRemoveProperty(weldavik.@object.PropertyInterface* self, weldavik.@object.PropertyId* propertyId)
	{
		return false;
	}

	internal static unsafe void RemoveProperty(weldavik.@object.PropertyInterface* self, weldavik.@object.PropertyId* propertyId)
	{
	}

	/// <summary>
	/// Clears the schema by treating its address as a StringValue and passing it to
	/// ClearStringValue, then returns the same pointer for chaining. SchemaAsBase below performs
	/// the same reinterpretation without clearing.
	/// </summary>
	internal static unsafe weldavik.ifc.FileHeader.Schema* ClearSchema(weldavik.ifc.FileHeader.Schema* self)
	{
		ClearStringValue((std.StringValue*)self);
		return self;
	}

	internal static unsafe std.StringValue* SchemaAsBase(weldavik.ifc.FileHeader.Schema* self)
	{
		return (std.StringValue*)self;
	}

	/// <summary>
	/// The header-level property members mirror the interface defaults: the setter discards its
	/// value, the queries answer false, and the remover does nothing.
	/// </summary>
	internal static unsafe void SetHeaderProperty(weldavik.ifc.FileHeader* self, weldavik.@object.PropertyId* propertyId, weldavik.@object.PropertyValue* value)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasHeaderProperty(weldavik.ifc.FileHeader* self, weldavik.@object.PropertyId* propertyId)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanRemoveHeaderProperty(weldavik.ifc.FileHeader* self, weldavik.@object.PropertyId* propertyId)
	{
		return false;
	}

	internal static unsafe void RemoveHeaderProperty(weldavik.ifc.FileHeader* self, weldavik.@object.PropertyId* propertyId)
	{
	}

	/// <summary>
	/// Disposes through the BufferBase view of the same address. DisposeStringBufferAlt below does
	/// the same for a HandleRecord.
	/// </summary>
	internal static unsafe void DisposeStringBuffer(std.StringBuffer* self)
	{
		DisposeBufferBase((std.BufferBase*)self);
	}

	internal static unsafe void NoOpPropertyInterface(weldavik.@object.PropertyInterface* self)
	{
	}

	internal static unsafe void NoOpObjectInterface(weldavik.generate.ObjectInterface* self)
	{
	}

	internal static unsafe void NoOpFileBase(weldavik.ifc.FileBase* self)
	{
	}

	/// <summary>
	/// Releases file data through its Data view, so all the cleanup happens in ReleaseData.
	/// </summary>
	internal static unsafe void ReleaseFileData(weldavik.ifc.FileData* self)
	{
		ReleaseData((weldavik.ifc.Data*)self);
	}

	/// <summary>
	/// Reads the first byte of the Errors object. Any nonzero value, for example 1 or 255, gives
	/// true; only 0 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasErrors(weldavik.ifc.Errors* self)
	{
		return *(byte*)self != 0;
	}

	/// <summary>
	/// Roots the delegate with a normal GCHandle and stores the handle's IntPtr in the native
	/// object's first field. The garbage collector then keeps the delegate alive while native code
	/// holds only an integer. ReleaseIntAction must run exactly once to free it.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.IntAction* StoreIntAction(weldavik.bridge.ifc.IntAction* self, Action<int> intAction)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(intAction));
		return self;
	}

	/// <summary>
	/// Recovers the delegate from the stored handle and calls it. The uint-to-int cast keeps the
	/// bits in the default unchecked context, so 4294967295 arrives as -1 and 2147483648 as
	/// int.MinValue.
	/// </summary>
	internal static unsafe void InvokeIntAction(weldavik.bridge.ifc.IntAction* self, uint value)
	{
		GetIntAction((IntActionHandle*)self)((int)value);
	}

	/// <summary>
	/// Frees the handle created by StoreIntAction and zeroes the slot. After this, InvokeIntAction
	/// on the same object fails, because GCHandle.FromIntPtr rejects a zero pointer.
	/// </summary>
	internal static unsafe void ReleaseIntAction(weldavik.bridge.ifc.IntAction* self)
	{
		FreeIntAction((IntActionHandle*)self);
	}

	/// <summary>
	/// Releases the schema delegate held by the owner through the SchemaDelegateHandle view of the
	/// same address.
	/// </summary>
	internal static unsafe void ReleaseSchemaHandle(std.SchemaHandleOwner* self)
	{
		FreeSchemaHandle((SchemaDelegateHandle*)self);
	}

	/// <summary>
	/// Turns the stored IntPtr back into a GCHandle and casts its target to the schema lookup
	/// delegate. The cast throws InvalidCastException if the handle targets another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe weldavik.bridge.ifc.def.Schemas.DelegateSchemaFromName GetSchemaFromHandle(SchemaDelegateHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (weldavik.bridge.ifc.def.Schemas.DelegateSchemaFromName)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeSchemaHandle(SchemaDelegateHandle* self)
	{
		// Free releases the runtime handle. The slot is then zeroed so that a later FromIntPtr on
		// it throws instead of resolving a released handle; the same applies to a second free.
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	/// <summary>
	/// Allocates a fresh handle and overwrites the slot without reading its previous contents, so
	/// the slot should be empty or already freed beforehand.
	/// </summary>
	internal static unsafe SchemaDelegateHandle* StoreSchemaDelegate(SchemaDelegateHandle* self, weldavik.bridge.ifc.def.Schemas.DelegateSchemaFromName t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	/// <summary>
	/// Reinterprets the function pair as the int-action target; there is no offset and no copy.
	/// </summary>
	internal static unsafe native.IntActionTarget* AsIntActionTarget(std.IntActionFunctionPair* self)
	{
		return (native.IntActionTarget*)self;
	}

	/// <summary>
	/// GetIntAction, FreeIntAction and StoreIntActionHandle repeat the handle-slot pattern for
	/// Action&lt;int&gt;: read through FromIntPtr and Target, free and zero the slot, or allocate
	/// and store.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Action<int> GetIntAction(IntActionHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (Action<int>)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeIntAction(IntActionHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	internal static unsafe IntActionHandle* StoreIntActionHandle(IntActionHandle* self, Action<int> t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	/// <summary>
	/// Returns the array the handle currently targets. Between CreateNullByteArrayHandle and
	/// SetByteArray this is null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe byte[] GetByteArray(ByteArrayHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (byte[])handle.Target;
	}

	/// <summary>
	/// Unlike the other store methods, this retargets the existing handle instead of allocating
	/// one. The slot must therefore already hold a live handle, such as one made by
	/// CreateNullByteArrayHandle, and its IntPtr stays the same.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ByteArrayHandle* SetByteArray(ByteArrayHandle* self, byte[] t)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		// GCHandle is a struct, but setting Target changes the runtime handle itself, so every
		// later FromIntPtr on this slot sees the new array.
		handle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeByteArray(ByteArrayHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	/// <summary>
	/// Allocates a handle with a null target so that SetByteArray can later retarget it in place.
	/// This is the first step for any ByteArrayHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ByteArrayHandle* CreateNullByteArrayHandle(ByteArrayHandle* self)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return self;
	}

	/// <summary>
	/// Stream slots follow the same read, free and store pattern as the other handle types.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Stream GetStream(StreamHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (Stream)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeStream(StreamHandle* self)
	{
		// Only the handle is released; the Stream itself is not disposed here, so closing it
		// remains the holder's job.
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	internal static unsafe StreamHandle* StoreStream(StreamHandle* self, Stream t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	internal static unsafe void DisposeStringBufferAlt(std.HandleRecord* self)
	{
		DisposeBufferBase((std.BufferBase*)self);
	}

	/// <summary>
	/// Both native block variants release their storage through FreeVectorBuffer.
	/// </summary>
	internal static unsafe void ReleaseVector(std.NativeBlock24_122* self)
	{
		FreeVectorBuffer(self);
	}

	internal static unsafe void ReleaseVector(std.NativeBlock24_123* self)
	{
		FreeVectorBuffer(self);
	}

	/// <summary>
	/// This and the following As* methods reinterpret one pointer type as another view of the same
	/// address; no bytes move.
	/// </summary>
	internal static unsafe std.PointerPairBase* AsPointerPairBase(std.PointerPair* self)
	{
		return (std.PointerPairBase*)self;
	}

	internal static unsafe std.Block122View* AsBlock122View(std.NativeBlock24_122* self)
	{
		return (std.Block122View*)self;
	}

	internal static unsafe std.Block123View* AsBlock123View(std.NativeBlock24_123* self)
	{
		return (std.Block123View*)self;
	}

	internal static unsafe std.Block122View* AsBlock122View(std.Block122Alias* self)
	{
		return (std.Block122View*)self;
	}

	internal static unsafe std.Block123View* AsBlock123View(std.Block123Alias* self)
	{
		return (std.Block123View*)self;
	}

	/// <summary>
	/// Nulls the stored pointer without releasing whatever it pointed to.
	/// </summary>
	internal static unsafe std.NativeBlock8_91* ClearPointer(std.NativeBlock8_91* self)
	{
		*(void**)self = null;
		return self;
	}

	/// <summary>
	/// Forwards to InitFunctionPair with a default first argument, the target, the action pointer
	/// and the tuple, then returns self. ConstructWithFunctionAlt below is identical.
	/// </summary>
	internal static unsafe std.IntActionFunction* ConstructWithFunction(std.IntActionFunction* self, native.IntActionTarget* _Func, weldavik.bridge.ifc.IntAction** action, std.TupleBase* tuple)
	{
		InitFunctionPair((std.IntActionFunctionPair*)self, default, _Func, action, tuple);
		return self;
	}

	internal static unsafe uint* Identity(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the address of the uint, not its value, so the integer it points to must outlive the
	/// argument slot.
	/// </summary>
	internal static unsafe std.UintArgument* AssignUintPointer(std.UintArgument* self, uint* value)
	{
		*(uint**)self = value;
		return self;
	}

	internal static unsafe std.IntActionFunction* ConstructWithFunctionAlt(std.IntActionFunction* self, native.IntActionTarget* _Func, weldavik.bridge.ifc.IntAction** action, std.TupleBase* tuple)
	{
		InitFunctionPair((std.IntActionFunctionPair*)self, default, _Func, action, tuple);
		return self;
	}

	internal static unsafe std.Block122View* Identity(std.Block122View* self)
	{
		return self;
	}

	internal static unsafe std.Block123View* Identity(std.Block123View* self)
	{
		return self;
	}

	internal static unsafe std.UintArgument* Identity(std.UintArgument* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the first argument and ignores the uint argument slot; the overloads taking a string
	/// argument behave the same way.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.IntAction** Identity(weldavik.bridge.ifc.IntAction** _Tid, std.UintArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe std.TupleBase* AsBase(std.NativeBlock16_58* _Tuple)
	{
		return (std.TupleBase*)_Tuple;
	}

	/// <summary>
	/// Reads the uint pointer back out of the argument slot without consulting the tuple base. For
	/// a slot filled by AssignUintPointer(&amp;slot, &amp;x), the result is &amp;x.
	/// </summary>
	internal static unsafe uint* ReadUintFromPointer(std.TupleBase* _Tid, std.UintArgument* _Ut)
	{
		return *(uint**)_Ut;
	}

	internal static unsafe SchemaDelegateHandle* Identity(SchemaDelegateHandle* _Tid, std.StringArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe std.TupleBase* AsBase(std.NativeBlock16_67* _Tuple)
	{
		return (std.TupleBase*)_Tuple;
	}

	/// <summary>
	/// Zeroes only the first pointer of the pair and leaves the rest as it was; the tag serves only
	/// to select this overload.
	/// </summary>
	internal static unsafe std.PointerPair* ClearPointerPair(std.PointerPair* self, std._Zero_then_variadic_args_t tag)
	{
		*(void**)self = null;
		return self;
	}

	internal static unsafe native.IntActionTarget* Identity(native.IntActionTarget* _Arg)
	{
		return _Arg;
	}

	internal static unsafe weldavik.bridge.ifc.IntAction** Identity(weldavik.bridge.ifc.IntAction** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.UintArgument* AssignUintPointerAlt(std.UintArgument* self, uint* _This_arg)
	{
		*(uint**)self = _This_arg;
		return self;
	}

	internal static unsafe std.IntActionFunction* Identity(std.IntActionFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SchemaDelegateHandle* Identity(SchemaDelegateHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.SchemaPsetFunction* Identity(std.SchemaPsetFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NativeBlock40_27* Identity(std.NativeBlock40_27* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.NativeBlock40_28* Identity(std.NativeBlock40_28* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Yields null and ignores both the source and _Where, so no clone is ever placed.
	/// </summary>
	internal static unsafe std.FunctionImplPointer* NullPointer(std.FunctionCloneSource* self, void* _Where)
	{
		return null;
	}

	/// <summary>
	/// The block is deleted only when _Dealloc is true. When it is false, the call does nothing and
	/// the memory stays with the caller.
	/// </summary>
	internal static unsafe void DeallocateIfRequested(std.FunctionImplBlock* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 32UL);
		}
	}

	internal static unsafe weldavik.bridge.ifc.IntAction** Identity2(weldavik.bridge.ifc.IntAction** _Tid, std.UintArgument* tuple)
	{
		return _Tid;
	}

	internal static unsafe uint* ReadUintFromPointerAlt(std.TupleBase* tuple, std.UintArgument* _Ut)
	{
		return *(uint**)_Ut;
	}

	internal static unsafe SchemaDelegateHandle* Identity2(SchemaDelegateHandle* _Tid, std.StringArgument* tuple)
	{
		return _Tid;
	}

	/// <summary>
	/// An exact-args form of AssignUintPointer; the tag serves only to select this overload.
	/// </summary>
	internal static unsafe std.UintArgument* AssignUintPointerExact(std.UintArgument* self, std._Exact_args_t tag, uint* _This_arg)
	{
		*(uint**)self = _This_arg;
		return self;
	}

	/// <summary>
	/// Both ReturnTrue overloads answer true for any argument, including null, without inspecting
	/// it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReturnTrue(std.IntActionFunction* _Arg)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReturnTrue(std.SchemaPsetFunction* _Arg)
	{
		return true;
	}

	/// <summary>
	/// Deletes the pointed-to object only when the stored pointer is non-null, so an empty owner
	/// makes this a no-op. DeleteIfNonNullAlt below does the same for OwnedBlockB.
	/// </summary>
	internal static unsafe void DeleteIfNonNull(std.OwnedBlockA* self)
	{
		void* pointer = *(void**)self;
		if (pointer != null)
		{
			delete(pointer, 32UL);
		}
	}

	internal static unsafe std.SchemaPsetFunction* Identity2(std.SchemaPsetFunction* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Forwards the function object and the name string to LookupSchemaPset and returns its result
	/// unchanged.
	/// </summary>
	internal static unsafe weldavik.ifc.def.SchemaPset* GetSchemaPset(std.SchemaPsetFunction* _Obj, std.StringValue* _Arg1)
	{
		return LookupSchemaPset(_Obj, _Arg1);
	}

	internal static unsafe void DeleteIfNonNullAlt(std.OwnedBlockB* self)
	{
		void* pointer = *(void**)self;
		if (pointer != null)
		{
			delete(pointer, 32UL);
		}
	}

	internal static unsafe std.IntActionFunction* Identity2(std.IntActionFunction* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Passes the uint pointer through to ApplyUintCore, which decides what the stored function
	/// does with it.
	/// </summary>
	internal static unsafe void ApplyUint(std.IntActionFunction* _Obj, uint* _Arg1)
	{
		ApplyUintCore(_Obj, _Arg1);
	}

	internal static unsafe std.IntActionFunction* Identity3(std.IntActionFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.SchemaRecord* Identity(std.SchemaRecord* self)
	{
		return self;
	}

	/// <summary>
	/// Copy assignment for a schema handle. It reads the source's delegate and allocates a new,
	/// independent handle to it, so source and destination can each be freed once without affecting
	/// the other.
	/// </summary>
	[SpecialName]
	internal static unsafe SchemaDelegateHandle* AssignSchemaHandle(SchemaDelegateHandle* self, SchemaDelegateHandle* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(*(IntPtr*)source);
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		return self;
	}

	internal static unsafe uint* GetUintPointer(std.UintArgument* _Tuple)
	{
		return *(uint**)_Tuple;
	}

	internal static unsafe std.UintPointerSlot* AssignUintPointerSlot(std.UintPointerSlot* self, uint* _Arg)
	{
		*(uint**)self = _Arg;
		return self;
	}

	/// <summary>
	/// Swap and return. With *_Val = A and *_New_val = B, afterwards *_Val is B, *_New_val is still
	/// B, and A is returned to the caller.
	/// </summary>
	internal static unsafe void* ExchangePointer(void** _Val, void** _New_val)
	{
		void* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal static unsafe std.SchemaPsetFunction* Identity3(std.SchemaPsetFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.IntActionFunction* Identity4(std.IntActionFunction* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.FunctionImplPointer* Identity(std.FunctionImplPointer* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment forwards both sides through their FunctionStorage view, so AssignFunctionStorage
	/// does the actual copying. The operator form below is the same.
	/// </summary>
	internal static unsafe std.SchemaPsetFunction* AssignSchemaPsetFunction(std.SchemaPsetFunction* self, std.SchemaPsetFunction* other)
	{
		AssignFunctionStorage((std.FunctionStorage*)self, (std.FunctionStorage*)other);
		return self;
	}

	/// <summary>
	/// Routes through AssignSchemaHandle, so the destination owner ends up with its own new
	/// GCHandle to the source's delegate.
	/// </summary>
	internal static unsafe std.SchemaHandleOwner* AssignSchemaHandleValue(std.SchemaHandleOwner* self, std.SchemaHandleOwner* other)
	{
		AssignSchemaHandle((SchemaDelegateHandle*)self, (SchemaDelegateHandle*)other);
		return self;
	}

	[SpecialName]
	internal static unsafe std.SchemaPsetFunction* AssignSchemaPsetFunctionOperator(std.SchemaPsetFunction* self, std.SchemaPsetFunction* other)
	{
		AssignFunctionStorage((std.FunctionStorage*)self, (std.FunctionStorage*)other);
		return self;
	}

	[SpecialName]
	internal static unsafe std.SchemaHandleOwner* AssignSchemaHandleOperator(std.SchemaHandleOwner* self, std.SchemaHandleOwner* other)
	{
		AssignSchemaHandle((SchemaDelegateHandle*)self, (SchemaDelegateHandle*)other);
		return self;
	}

	internal static unsafe std.SchemaHandleOwner* AssignSchemaHandleFromPointer(std.SchemaHandleOwner* self, SchemaDelegateHandle* _Arg)
	{
		AssignSchemaHandle((SchemaDelegateHandle*)self, _Arg);
		return self;
	}

	/// <summary>
	/// Copies the action pointer that _Arg points to, removing one level of indirection.
	/// </summary>
	internal static unsafe std.IntActionPointerSlot* CopyIntActionPointer(std.IntActionPointerSlot* self, weldavik.bridge.ifc.IntAction** _Arg)
	{
		*(void**)self = *(void**)_Arg;
		return self;
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, clrplacementalt.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The matching placement delete: nothing was allocated, so nothing is released.
	/// </summary>
	internal static unsafe void PlacementDelete(void* pointer, void* where, clrplacementalt.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Derived from the bit length of _Value minus one. For _Value 0 the subtraction wraps to
	/// ulong.MaxValue unless overflow checking is enabled.
	/// </summary>
	internal static uint CeilLog2(ulong _Value)
	{
		return BitLength(_Value - 1UL) + 1U;
	}

	/// <summary>
	/// Roots an entity callback in the same way StoreIntAction does; ReleaseEntityFunctor frees it.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.EntityFunctor* StoreEntityAction(weldavik.bridge.ifc.EntityFunctor* self, Action<weldavik.bridge.ifc.Entity> action)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(action));
		return self;
	}

	/// <summary>
	/// Each call wraps the raw native entity in a new managed Entity before invoking the delegate,
	/// so repeated calls for the same native pointer produce distinct managed objects.
	/// </summary>
	internal static unsafe void InvokeEntityAction(weldavik.bridge.ifc.EntityFunctor* self, weldavik.ifc.Entity* entity)
	{
		Action<weldavik.bridge.ifc.Entity> action = GetEntityAction((EntityActionHandle*)self);
		weldavik.bridge.ifc.Entity managedEntity = new weldavik.bridge.ifc.Entity(entity);
		action(managedEntity);
	}

	/// <summary>
	/// Keeps only the address of the target list, so the list must outlive the functor.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.FillEntityListFunctor* StoreEntityList(weldavik.bridge.ifc.FillEntityListFunctor* self, std.NativeBlock64_97* entityList)
	{
		*(void**)self = entityList;
		return self;
	}

	/// <summary>
	/// Converts the native entity to its handle with GetEntityHandle and forwards to the overload
	/// that takes the handle.
	/// </summary>
	internal static unsafe void FillEntityList(weldavik.bridge.ifc.FillEntityListFunctor* self, weldavik.ifc.Entity* entity)
	{
		FillEntityList(self, GetEntityHandle(entity));
	}

	/// <summary>
	/// Stores the Data pointer that CompareByListId later uses to look up each entity's key.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.SortByListId* StoreSortData(weldavik.bridge.ifc.SortByListId* self, weldavik.ifc.Data* data)
	{
		*(weldavik.ifc.Data**)self = data;
		return self;
	}

	/// <summary>
	/// A strict less-than on list ids. With ids 3 and 7 the result is true; reversed it is false;
	/// equal ids give false both ways, which keeps the order strict, as sort routines require.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareByListId(weldavik.bridge.ifc.SortByListId* self, weldavik.ifc.Entity* pEntity1, weldavik.ifc.Entity* pEntity2)
	{
		ulong firstKey = GetListId(*(weldavik.ifc.Data**)self, pEntity1);
		return firstKey < GetListId(*(weldavik.ifc.Data**)self, pEntity2);
	}

	internal static unsafe void ReleaseEntityFunctor(weldavik.bridge.ifc.EntityFunctor* self)
	{
		FreeEntityAction((EntityActionHandle*)self);
	}

	/// <summary>
	/// The destination functor gets its own new handle to the same delegate via
	/// AssignEntityActionHandle, so each functor frees its handle independently.
	/// </summary>
	internal static unsafe weldavik.bridge.ifc.EntityFunctor* AssignEntityFunctor(weldavik.bridge.ifc.EntityFunctor* self, weldavik.bridge.ifc.EntityFunctor* other)
	{
		AssignEntityActionHandle((EntityActionHandle*)self, (EntityActionHandle*)other);
		return self;
	}

	/// <summary>
	/// Frees the tree-node GCHandle stored at the functor's address.
	/// </summary>
	internal static unsafe void ReleaseDataBuildFunctor(weldavik.bridge.ifc.DataBuildEntityFunctor* self)
	{
		FreeTreeNode((TreeNodeHandle*)self);
	}

	/// <summary>
	/// DataTable, FileData and TreeNode slots each repeat the handle pattern: read the target, free
	/// and zero, copy into a fresh handle, or store.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe DataTable GetDataTable(DataTableHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (DataTable)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeDataTable(DataTableHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	/// <summary>
	/// Copy assignment for DataTable slots, allocating a separate handle to the same table.
	/// </summary>
	[SpecialName]
	internal static unsafe DataTableHandle* AssignDataTableHandle(DataTableHandle* self, DataTableHandle* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(*(IntPtr*)source);
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		return self;
	}

	internal static unsafe DataTableHandle* StoreDataTable(DataTableHandle* self, DataTable t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	/// <summary>
	/// GetFileData and GetFileDataAlt are identical reads of the handle target.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe weldavik.bridge.ifc.FileData GetFileData(FileDataHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (weldavik.bridge.ifc.FileData)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe weldavik.bridge.ifc.FileData GetFileDataAlt(FileDataHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (weldavik.bridge.ifc.FileData)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeFileData(FileDataHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	[SpecialName]
	internal static unsafe FileDataHandle* AssignFileDataHandle(FileDataHandle* self, FileDataHandle* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(*(IntPtr*)source);
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		return self;
	}

	internal static unsafe FileDataHandle* StoreFileData(FileDataHandle* self, weldavik.bridge.ifc.FileData t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	[SecuritySafeCritical]
	internal static unsafe TreeNode GetTreeNode(TreeNodeHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (TreeNode)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeTreeNode(TreeNodeHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	[SpecialName]
	internal static unsafe TreeNodeHandle* AssignTreeNodeHandle(TreeNodeHandle* self, TreeNodeHandle* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(*(IntPtr*)source);
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		return self;
	}

	internal static unsafe TreeNodeHandle* StoreTreeNode(TreeNodeHandle* self, TreeNode t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	/// <summary>
	/// Reads the pointer stored at self and returns the address 16 bytes past it. GetBufferEndAlt
	/// below computes the same value.
	/// </summary>
	internal static unsafe std.NativeBlock16_3* GetBufferEnd(std.EntityListBuffer* self)
	{
		return (std.NativeBlock16_3*)(*(byte**)self + 16);
	}

	/// <summary>
	/// Iterators are compared by their first pointer field only; Equals below is the exact inverse
	/// of this.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEquals(std.EntityListIterator* self, std.EntityListIterator* _Right)
	{
		return *(void**)self != *(void**)_Right;
	}

	/// <summary>
	/// Both the owner and the storage forms release their nodes through FreeEntityListNodes.
	/// </summary>
	internal static unsafe void ReleaseEntityListOwner(std.EntityListOwner* self)
	{
		FreeEntityListNodes(self);
	}

	internal static unsafe void ReleaseEntityListStorage(std.EntityListStorage* self)
	{
		FreeEntityListNodes(self);
	}

	[SecuritySafeCritical]
	internal static unsafe Action<weldavik.bridge.ifc.Entity> GetEntityAction(EntityActionHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		return (Action<weldavik.bridge.ifc.Entity>)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeEntityAction(EntityActionHandle* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)self);
		handle.Free();
		*(IntPtr*)self = IntPtr.Zero;
	}

	[SpecialName]
	internal static unsafe EntityActionHandle* AssignEntityActionHandle(EntityActionHandle* self, EntityActionHandle* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(*(IntPtr*)source);
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		return self;
	}

	internal static unsafe EntityActionHandle* StoreEntityActionHandle(EntityActionHandle* self, Action<weldavik.bridge.ifc.Entity> t)
	{
		*(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		return self;
	}

	/// <summary>
	/// Dereferences the slot to get the schema entity pointer it holds; the inverse-slot getters
	/// below read their pointers the same way.
	/// </summary>
	internal static unsafe weldavik.ifc.def.schema.Entity* GetSchemaEntity(std.SchemaEntitySlot* self)
	{
		return *(weldavik.ifc.def.schema.Entity**)self;
	}

	internal static unsafe weldavik.ifc.def.schema.AttributeInverse* GetSchemaInverse(std.InverseSlot* self)
	{
		return *(weldavik.ifc.def.schema.AttributeInverse**)self;
	}

	/// <summary>
	/// Installs the new vector pointer before releasing the old one, so the slot never refers to
	/// freed storage; a null previous pointer skips the release.
	/// </summary>
	internal static unsafe void ReplacePointer(std.NativeBlock8_96* self, std.InverseSlotVector* _Ptr)
	{
		std.InverseSlotVector* previous = *(std.InverseSlotVector**)self;
		*(std.InverseSlotVector**)self = _Ptr;
		if (previous != null)
		{
			// The old vector's element buffer is freed before the vector object is deleted,
			// because the buffer could no longer be reached once the object is gone.
			FreeVectorBuffer(previous);
			delete(previous, 24UL);
		}
	}

	/// <summary>
	/// True whenever the slot holds a non-null vector pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValue(std.NativeBlock8_96* self)
	{
		return *(void**)self != null;
	}

	internal static unsafe std.InverseSlotVector* GetPointer(std.NativeBlock8_96* self)
	{
		return *(std.InverseSlotVector**)self;
	}

	internal static unsafe std.InverseSlotVector* GetPointerAlt(std.NativeBlock8_96* self)
	{
		return *(std.InverseSlotVector**)self;
	}

	internal static unsafe weldavik.ifc.def.schema.AttributeInverse* GetSchemaInverseAlt(std.NativeBlock24_109* self)
	{
		return *(weldavik.ifc.def.schema.AttributeInverse**)self;
	}

	internal static unsafe std.SchemaEntitySlot* GetSchemaEntitySlotPointer(std.SchemaEntitySlotVector* self)
	{
		return *(std.SchemaEntitySlot**)self;
	}

	internal static unsafe std.InverseSlot* GetInverseSlotPointer(std.InverseSlotVector* self)
	{
		return *(std.InverseSlot**)self;
	}

	/// <summary>
	/// Appends the inverse slot by handing it to PushBack.
	/// </summary>
	internal static unsafe void AddInverseSlot(std.InverseSlotVector* self, std.InverseSlot* _Val)
	{
		PushBack(self, _Val);
	}

	internal static unsafe void ReleaseVector(std.InverseSlotVector* self)
	{
		FreeVectorBuffer(self);
	}

	internal static unsafe std.NativeBlock16_3* Identity(std.NativeBlock16_3* _Val)
	{
		return _Val;
	}

	internal static unsafe std.NativeBlock16_3* GetBufferEndAlt(std.EntityListBuffer* self)
	{
		return (std.NativeBlock16_3*)(*(byte**)self + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Equals(std.EntityListIterator* self, std.EntityListIterator* _Right)
	{
		return *(void**)self == *(void**)_Right;
	}

	/// <summary>
	/// Destroys the range that starts at the stored pointer before deleting that pointer. Deleting
	/// first would leave DestroyRange working on released memory.
	/// </summary>
	internal static unsafe void FreeEntityListNodes(std.EntityListStorage* self)
	{
		DestroyRange((std.EntityListRange*)self, *(void**)self);
		delete(*(void**)self, 32UL);
	}
}

#pragma warning restore
