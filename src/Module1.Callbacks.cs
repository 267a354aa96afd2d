/*
 * Connects native callback and collector structures to managed lists and raw argument pointers. A
 * managed List<T> crosses into native memory as a GCHandle stored in the first pointer-sized word
 * of a handle struct: the Write* methods allocate and store that handle, and the Read* methods
 * turn it back into the list. Argument and holder structs also keep one pointer in their first
 * word: Assign* stores it and the Read* helpers return it with the matching type, so an Assign
 * followed by a Read gives back the same address. Callback structs are bound through BindCollector
 * and fired through CallCollector. The visitor methods pass their callback to DestroyFunction and
 * report false, and the Delete*Holder methods release memory only when asked to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using a;
using weldavik.bridge.ifc;
using weldavik.ifc;
using weldavik.ifc.types;
using std;

internal partial class Module1
{
	/// <summary>
	/// Recovers the managed entity list behind a native handle. The handle's first word must hold a
	/// value produced by WriteEntityList; the result is that same list object, not a copy.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<weldavik.bridge.ifc.Entity> ReadEntityList(EntityListHandle* self)
	{
		// The native struct holds nothing but the raw GCHandle value in its first pointer-sized
		// slot. Reading it through nint keeps the width right on both 32-bit and 64-bit processes.
		IntPtr intPtr = new IntPtr(*(nint*)self);
		// Converting an IntPtr to GCHandle throws InvalidOperationException when the value is
		// zero, so a handle that was never written fails here rather than returning null.
		GCHandle gchandle = (GCHandle)intPtr;
		// Target is typed as object, so the cast throws InvalidCastException if the handle was
		// made for a list of some other element type.
		return (List<weldavik.bridge.ifc.Entity>)gchandle.Target;
	}

	/// <summary>
	/// Has the same body as ReadEntityList, so both give identical results for the same handle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<weldavik.bridge.ifc.Entity> ReadEntityListPointer(EntityListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<weldavik.bridge.ifc.Entity>)gchandle.Target;
	}

	/// <summary>
	/// Pins the list's identity into native memory by allocating a GCHandle and writing its value
	/// into the first word of self. It returns self so the call can be chained the way a
	/// constructor returns its object.
	/// </summary>
	internal static unsafe EntityListHandle* WriteEntityList(EntityListHandle* self, List<weldavik.bridge.ifc.Entity> list)
	{
		// GCHandle.Alloc with no type argument makes a Normal handle. This keeps the list
		// reachable by the garbage collector until someone frees the handle, even if no managed
		// reference remains.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(list);
		*(nint*)self = (nint)intPtr.ToPointer();
		// Returning the same pointer lets callers write and use the handle in one expression. For
		// example, WriteEntityList(h, list) followed by ReadEntityList(h) yields list.
		return self;
	}

	/// <summary>
	/// Counterpart of ReadEntityList for lists of IfcSelect. The handle must have been filled by
	/// WriteSelectList, or the cast on the last line fails.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<IfcSelect> ReadSelectList(SelectListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<IfcSelect>)gchandle.Target;
	}

	/// <summary>
	/// Same body as ReadSelectList; both read the first word of the handle as a GCHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<IfcSelect> ReadSelectListPointer(SelectListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<IfcSelect>)gchandle.Target;
	}

	/// <summary>
	/// Stores a new Normal GCHandle for the select list in self's first word and returns self.
	/// Calling it again overwrites the stored value with the new handle.
	/// </summary>
	internal static unsafe SelectListHandle* WriteSelectList(SelectListHandle* self, List<IfcSelect> list)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(list);
		*(nint*)self = (nint)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns the List&lt;double&gt; whose GCHandle WriteDoubleList stored in the handle's first
	/// word.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<double> ReadDoubleList(DoubleListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<double>)gchandle.Target;
	}

	/// <summary>
	/// Same body as ReadDoubleList.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<double> ReadDoubleListPointer(DoubleListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<double>)gchandle.Target;
	}

	/// <summary>
	/// Allocates a GCHandle for the double list and stores its integer value in self, following the
	/// same pattern as the other Write* methods.
	/// </summary>
	internal static unsafe DoubleListHandle* WriteDoubleList(DoubleListHandle* self, List<double> list)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(list);
		*(nint*)self = (nint)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns the List&lt;long&gt; whose GCHandle WriteLongList stored in the handle's first word.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<long> ReadLongList(LongListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<long>)gchandle.Target;
	}

	/// <summary>
	/// Same body as ReadLongList.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<long> ReadLongListPointer(LongListHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(nint*)self);
		GCHandle gchandle = (GCHandle)intPtr;
		return (List<long>)gchandle.Target;
	}

	/// <summary>
	/// Allocates a GCHandle for the long list and stores it in self so that ReadLongList can later
	/// recover the same object.
	/// </summary>
	internal static unsafe LongListHandle* WriteLongList(LongListHandle* self, List<long> list)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(list);
		*(nint*)self = (nint)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Binds a long callback by viewing it as its base struct and forwarding the function,
	/// collector and tuple pointers to BindCollector. It returns self so initialization can be
	/// chained.
	/// </summary>
	internal static unsafe LongCallback* InitLongCallback(LongCallback* self, AddLongFunc* _Func, LongCollector** _Tid, TupleBase* _Arg1)
	{
		// The second argument is always default here. InitLongCallback and CopyLongCallback pass
		// identical arguments, so both leave self in the same state for the same inputs.
		BindCollector((LongCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Returns its argument unchanged; it only gives a pointer a typed pass-through point.
	/// </summary>
	internal static unsafe int* PassIntPointer(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the int address into the first word of the argument struct. ReadIntPointer,
	/// ReadIntPointerAlt and ReadIntTuple read that word back, so storing address p and reading
	/// returns p.
	/// </summary>
	internal static unsafe IntArgument* AssignIntPointer(IntArgument* self, int* value)
	{
		*(nint*)self = (nint)value;
		return self;
	}

	/// <summary>
	/// Binds a double callback through BindCollector in the same way InitLongCallback binds a long
	/// one.
	/// </summary>
	internal static unsafe DoubleCallback* InitDoubleCallback(DoubleCallback* self, AddDoubleFunc* _Func, DoubleCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((DoubleCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Stores the double address in the argument's first word, where ReadDoublePointer and
	/// ReadDoubleTuple expect it.
	/// </summary>
	internal static unsafe DoubleArgument* AssignDoublePointer(DoubleArgument* self, double* value)
	{
		*(nint*)self = (nint)value;
		return self;
	}

	/// <summary>
	/// Binds a string callback through BindCollector with a default second argument.
	/// </summary>
	internal static unsafe StringCallback* InitStringCallback(StringCallback* self, AddStringFunc* _Func, StringCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((StringCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Identity pass-through for a string value pointer.
	/// </summary>
	internal static unsafe StringValue* PassStringPointer(StringValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the string value address in the argument's first word, where ReadStringPointer and
	/// ReadStringTuple read it back.
	/// </summary>
	internal static unsafe StringArgument* AssignStringPointer(StringArgument* self, StringValue* value)
	{
		*(nint*)self = (nint)value;
		return self;
	}

	/// <summary>
	/// Binds a select callback through BindCollector with a default second argument.
	/// </summary>
	internal static unsafe SelectCallback* InitSelectCallback(SelectCallback* self, AddSelectFunc* _Func, SelectCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((SelectCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	internal static unsafe IfcSelectBase* PassSelectBasePointer(IfcSelectBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the select base address in the argument's first word for ReadSelectBasePointer and
	/// ReadSelectBaseTuple.
	/// </summary>
	internal static unsafe SelectArgument* AssignSelectBasePointer(SelectArgument* self, IfcSelectBase* value)
	{
		*(nint*)self = (nint)value;
		return self;
	}

	/// <summary>
	/// Binds an entity callback through BindCollector; CopyEntityCallback does exactly the same.
	/// </summary>
	internal static unsafe EntityCallback* InitEntityCallback(EntityCallback* self, AddEntityFunc* _Func, EntityCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((EntityCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Stores a pointer to an entity pointer, not the entity itself, so the matching Read methods
	/// return a double pointer.
	/// </summary>
	internal static unsafe EntityArgument* AssignEntityPointer(EntityArgument* self, weldavik.ifc.Entity** value)
	{
		*(nint*)self = (nint)value;
		return self;
	}

	/// <summary>
	/// These four methods return their visitor callback argument unchanged.
	/// </summary>
	internal static unsafe VisitorCallbackC* PassVisitorCallbackCPointer(VisitorCallbackC* _Arg)
	{
		return _Arg;
	}

	internal static unsafe VisitorCallbackB* PassVisitorCallbackBPointer(VisitorCallbackB* _Arg)
	{
		return _Arg;
	}

	internal static unsafe VisitorCallbackA* PassVisitorCallbackAPointer(VisitorCallbackA* _Arg)
	{
		return _Arg;
	}

	internal static unsafe VisitorCallbackD* PassVisitorCallbackDPointer(VisitorCallbackD* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Although named as a copy, it binds self from the given function, collector and tuple through
	/// BindCollector rather than reading another callback.
	/// </summary>
	internal static unsafe EntityCallback* CopyEntityCallback(EntityCallback* self, AddEntityFunc* _Func, EntityCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((EntityCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	internal static unsafe SelectCallback* CopySelectCallback(SelectCallback* self, AddSelectFunc* _Func, SelectCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((SelectCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	internal static unsafe StringCallback* CopyStringCallback(StringCallback* self, AddStringFunc* _Func, StringCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((StringCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	internal static unsafe DoubleCallback* CopyDoubleCallback(DoubleCallback* self, AddDoubleFunc* _Func, DoubleCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((DoubleCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Like the other Copy* methods, it has the same body as its Init* counterpart.
	/// </summary>
	internal static unsafe LongCallback* CopyLongCallback(LongCallback* self, AddLongFunc* _Func, LongCollector** _Tid, TupleBase* _Arg1)
	{
		BindCollector((LongCallbackBase*)self, default, _Func, _Tid, _Arg1);
		return self;
	}

	/// <summary>
	/// Identity pass-through for an int argument struct.
	/// </summary>
	internal static unsafe IntArgument* PassIntArgumentPointer(IntArgument* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the collector pointer unchanged; the argument struct passed alongside it is not
	/// read.
	/// </summary>
	internal static unsafe LongCollector** SelectLongCollectorPointer(LongCollector** _Tid, IntArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Views a NativeBlock16_59 as a TupleBase at the same address. Nothing is copied, so writes
	/// through the result affect the original block.
	/// </summary>
	internal static unsafe TupleBase* AsBaseTupleA(NativeBlock16_59* _Tuple)
	{
		return (TupleBase*)_Tuple;
	}

	/// <summary>
	/// Returns the int pointer stored in the argument's first word; the tuple argument plays no
	/// part in the result.
	/// </summary>
	internal static unsafe int* ReadIntPointer(TupleBase* _Tid, IntArgument* _Ut)
	{
		// Undoes AssignIntPointer: the stored nint is turned back into an int pointer.
		return (int*)*(nint*)_Ut;
	}

	internal static unsafe DoubleArgument* PassDoubleArgumentPointer(DoubleArgument* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DoubleCollector** SelectDoubleCollectorPointer(DoubleCollector** _Tid, DoubleArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Reinterprets a NativeBlock16_60 as a TupleBase in place, as AsBaseTupleA does for its block
	/// type.
	/// </summary>
	internal static unsafe TupleBase* AsBaseTupleB(NativeBlock16_60* _Tuple)
	{
		return (TupleBase*)_Tuple;
	}

	/// <summary>
	/// Reads back the double pointer that AssignDoublePointer or AssignDoubleThisPointer stored.
	/// </summary>
	internal static unsafe double* ReadDoublePointer(TupleBase* _Tid, DoubleArgument* _Ut)
	{
		return (double*)*(nint*)_Ut;
	}

	internal static unsafe StringArgument* PassStringArgumentPointer(StringArgument* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringCollector** SelectStringCollectorPointer(StringCollector** _Tid, StringArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Reinterprets a NativeBlock16_63 as a TupleBase without copying.
	/// </summary>
	internal static unsafe TupleBase* AsBaseTupleC(NativeBlock16_63* _Tuple)
	{
		return (TupleBase*)_Tuple;
	}

	/// <summary>
	/// Reads back the string value pointer stored in the argument's first word.
	/// </summary>
	internal static unsafe StringValue* ReadStringPointer(TupleBase* _Tid, StringArgument* _Ut)
	{
		return (StringValue*)*(nint*)_Ut;
	}

	internal static unsafe SelectArgument* PassSelectArgumentPointer(SelectArgument* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelectCollector** SelectSelectCollectorPointer(SelectCollector** _Tid, SelectArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Reinterprets a NativeBlock16_62 as a TupleBase without copying.
	/// </summary>
	internal static unsafe TupleBase* AsBaseTupleD(NativeBlock16_62* _Tuple)
	{
		return (TupleBase*)_Tuple;
	}

	/// <summary>
	/// Reads back the select base pointer stored in the argument's first word.
	/// </summary>
	internal static unsafe IfcSelectBase* ReadSelectBasePointer(TupleBase* _Tid, SelectArgument* _Ut)
	{
		return (IfcSelectBase*)*(nint*)_Ut;
	}

	internal static unsafe EntityArgument* PassEntityArgumentPointer(EntityArgument* _Arg)
	{
		return _Arg;
	}

	internal static unsafe EntityCollector** SelectEntityCollectorPointer(EntityCollector** _Tid, EntityArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Reinterprets a NativeBlock16_61 as a TupleBase without copying.
	/// </summary>
	internal static unsafe TupleBase* AsBaseTupleE(NativeBlock16_61* _Tuple)
	{
		return (TupleBase*)_Tuple;
	}

	/// <summary>
	/// Reads back the entity double pointer stored in the argument's first word.
	/// </summary>
	internal static unsafe weldavik.ifc.Entity** ReadEntityPointer(TupleBase* _Tid, EntityArgument* _Ut)
	{
		return (weldavik.ifc.Entity**)*(nint*)_Ut;
	}

	/// <summary>
	/// Pass-throughs such as this one return their pointer argument as is.
	/// </summary>
	internal static unsafe AddLongFunc* PassAddLongFuncPointer(AddLongFunc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LongCollector** PassLongCollectorPointer(LongCollector** _Arg)
	{
		return _Arg;
	}

	internal static unsafe TupleBase* PassTupleBasePointer(TupleBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the same first word as AssignIntPointer, so either one can feed the int Read helpers.
	/// </summary>
	internal static unsafe IntArgument* AssignIntThisPointer(IntArgument* self, int* _This_arg)
	{
		*(nint*)self = (nint)_This_arg;
		return self;
	}

	internal static unsafe LongCallback* PassLongCallbackPointer(LongCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands the callback to DestroyFunction and then reports false; the target and attribute
	/// arguments do not affect the result. MarshalAs U1 makes the bool cross to native code as a
	/// single byte, 1 or 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUiAttribute(UiVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackA* callback)
	{
		// DestroyFunction receives the callback viewed as its VisitorBaseA base, so the caller
		// must not use the callback after this call returns.
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	/// <summary>
	/// Follows the same pattern as VisitUiAttribute for a different target type: the callback goes
	/// to DestroyFunction and the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUoAttribute(UoVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYxAttribute(YxVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	/// <summary>
	/// This overload takes no attribute but behaves the same way: DestroyFunction on the callback,
	/// then false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitXrAttribute(XrVisitorTarget* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	internal static unsafe AddDoubleFunc* PassAddDoubleFuncPointer(AddDoubleFunc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DoubleCollector** PassDoubleCollectorPointer(DoubleCollector** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DoubleArgument* AssignDoubleThisPointer(DoubleArgument* self, double* _This_arg)
	{
		*(nint*)self = (nint)_This_arg;
		return self;
	}

	internal static unsafe DoubleCallback* PassDoubleCallbackPointer(DoubleCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Variant for VisitorCallbackB. The callback is viewed as VisitorBaseB before being handed to
	/// DestroyFunction, and the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUiAttributeAlt(UiVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUoAttributeAlt(UoVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYxAttributeAlt(YxVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitXrAttributeAlt(XrVisitorTarget* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	internal static unsafe AddStringFunc* PassAddStringFuncPointer(AddStringFunc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringCollector** PassStringCollectorPointer(StringCollector** _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringArgument* AssignStringThisPointer(StringArgument* self, StringValue* _This_arg)
	{
		*(nint*)self = (nint)_This_arg;
		return self;
	}

	internal static unsafe StringCallback* PassStringCallbackPointer(StringCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Variant for VisitorCallbackC with the same result: DestroyFunction on the callback, then
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUiAttributeBase(UiVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackC* callback)
	{
		DestroyFunction((VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUoAttributeBase(UoVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackC* callback)
	{
		DestroyFunction((VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYxAttributeBase(YxVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackC* callback)
	{
		DestroyFunction((VisitorBaseC*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitXrAttributeBase(XrVisitorTarget* c, VisitorCallbackC* callback)
	{
		DestroyFunction((VisitorBaseC*)callback);
		return false;
	}

	internal static unsafe AddSelectFunc* PassAddSelectFuncPointer(AddSelectFunc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelectCollector** PassSelectCollectorPointer(SelectCollector** _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelectArgument* AssignSelectBaseThisPointer(SelectArgument* self, IfcSelectBase* _This_arg)
	{
		*(nint*)self = (nint)_This_arg;
		return self;
	}

	internal static unsafe SelectCallback* PassSelectCallbackPointer(SelectCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Variant for VisitorCallbackD, viewed as VisitorBaseD for DestroyFunction; it also returns
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUiValue(UiVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackD* callback)
	{
		DestroyFunction((VisitorBaseD*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitUoValue(UoVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackD* callback)
	{
		DestroyFunction((VisitorBaseD*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYxValue(YxVisitorTarget* c, weldavik.ifc.def.schema.Attribute* attribute, VisitorCallbackD* callback)
	{
		DestroyFunction((VisitorBaseD*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitXrValue(XrVisitorTarget* c, VisitorCallbackD* callback)
	{
		DestroyFunction((VisitorBaseD*)callback);
		return false;
	}

	internal static unsafe AddEntityFunc* PassAddEntityFuncPointer(AddEntityFunc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe EntityCollector** PassEntityCollectorPointer(EntityCollector** _Arg)
	{
		return _Arg;
	}

	internal static unsafe EntityArgument* AssignEntityThisPointer(EntityArgument* self, weldavik.ifc.Entity** _This_arg)
	{
		*(nint*)self = (nint)_This_arg;
		return self;
	}

	internal static unsafe EntityCallback* PassEntityCallbackPointer(EntityCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Acts like a scalar deleting destructor: no cleanup runs, and memory is released only when
	/// _Dealloc is true.
	/// </summary>
	internal static unsafe void DeleteEntityHolder(EntityDeleter* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		// When _Dealloc is false the holder is left untouched, so the owner of that memory remains
		// responsible for it.
		if (_Dealloc)
		{
			// Passes 32 as the size argument to delete; every Delete*Holder method in this class
			// passes the same value.
			delete(c, 32UL);
		}
	}

	/// <summary>
	/// Same release rule as DeleteEntityHolder: delete with 32 only when _Dealloc is true.
	/// </summary>
	internal static unsafe void DeleteAttributeHolder(AttributeDeleter* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(c, 32UL);
		}
	}

	internal static unsafe void DeletePointHolder(PointDeleter* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(c, 32UL);
		}
	}

	internal static unsafe void DeleteSelectHolder(SelectDeleter* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(c, 32UL);
		}
	}

	internal static unsafe void DeleteValueHolder(ValueDeleter* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(c, 32UL);
		}
	}

	/// <summary>
	/// Same body as SelectLongCollectorPointer: returns _Tid and does not read _Ut.
	/// </summary>
	internal static unsafe LongCollector** SelectLongCollectorPointerAlt(LongCollector** _Tid, IntArgument* _Ut)
	{
		return _Tid;
	}

	/// <summary>
	/// Same body as ReadIntPointer; both return the first word of _Ut as an int pointer.
	/// </summary>
	internal static unsafe int* ReadIntPointerAlt(TupleBase* _Tid, IntArgument* _Ut)
	{
		return (int*)*(nint*)_Ut;
	}

	internal static unsafe DoubleCollector** SelectDoubleCollectorPointerAlt(DoubleCollector** _Tid, DoubleArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe double* ReadDoublePointerAlt(TupleBase* _Tid, DoubleArgument* _Ut)
	{
		return (double*)*(nint*)_Ut;
	}

	internal static unsafe StringCollector** SelectStringCollectorPointerAlt(StringCollector** _Tid, StringArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe StringValue* ReadStringPointerAlt(TupleBase* _Tid, StringArgument* _Ut)
	{
		return (StringValue*)*(nint*)_Ut;
	}

	internal static unsafe SelectCollector** SelectSelectCollectorPointerAlt(SelectCollector** _Tid, SelectArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe IfcSelectBase* ReadSelectBasePointerAlt(TupleBase* _Tid, SelectArgument* _Ut)
	{
		return (IfcSelectBase*)*(nint*)_Ut;
	}

	internal static unsafe EntityCollector** SelectEntityCollectorPointerAlt(EntityCollector** _Tid, EntityArgument* _Ut)
	{
		return _Tid;
	}

	internal static unsafe weldavik.ifc.Entity** ReadEntityPointerAlt(TupleBase* _Tid, EntityArgument* _Ut)
	{
		return (weldavik.ifc.Entity**)*(nint*)_Ut;
	}

	/// <summary>
	/// The _Exact_args_t tag only selects this overload. Like AssignIntPointer, the method stores
	/// _This_arg in c's first word and returns c.
	/// </summary>
	internal static unsafe IntArgument* AssignIntExactArgs(IntArgument* c, _Exact_args_t tag, int* _This_arg)
	{
		*(nint*)c = (nint)_This_arg;
		return c;
	}

	/// <summary>
	/// Returns true for any callback pointer, including null, without reading it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueLong(LongCallback* _Arg)
	{
		return true;
	}

	/// <summary>
	/// Hands the callback to DestroyFunction and returns false, like the other VisitorCallbackA
	/// visitors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeBinary(AttributeBinary* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	/// <summary>
	/// Tag-dispatched store of a double pointer into the argument's first word.
	/// </summary>
	internal static unsafe DoubleArgument* AssignDoubleExactArgs(DoubleArgument* c, _Exact_args_t tag, double* _This_arg)
	{
		*(nint*)c = (nint)_This_arg;
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueDouble(DoubleCallback* _Arg)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeBinaryAlt(AttributeBinary* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	internal static unsafe StringArgument* AssignStringExactArgs(StringArgument* c, _Exact_args_t tag, StringValue* _This_arg)
	{
		*(nint*)c = (nint)_This_arg;
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueString(StringCallback* _Arg)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeBinaryBase(AttributeBinary* c, VisitorCallbackC* callback)
	{
		DestroyFunction((VisitorBaseC*)callback);
		return false;
	}

	internal static unsafe SelectArgument* AssignSelectBaseExactArgs(SelectArgument* c, _Exact_args_t tag, IfcSelectBase* _This_arg)
	{
		*(nint*)c = (nint)_This_arg;
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueSelect(SelectCallback* _Arg)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeBinaryValue(AttributeBinary* c, VisitorCallbackD* callback)
	{
		DestroyFunction((VisitorBaseD*)callback);
		return false;
	}

	/// <summary>
	/// Tag-dispatched store of an entity double pointer into the argument's first word.
	/// </summary>
	internal static unsafe EntityArgument* AssignEntityExactArgs(EntityArgument* c, _Exact_args_t tag, weldavik.ifc.Entity** _This_arg)
	{
		*(nint*)c = (nint)_This_arg;
		return c;
	}

	/// <summary>
	/// Returns true for any callback pointer without reading it, as the other AlwaysTrue* methods
	/// do.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysTrueEntity(EntityCallback* _Arg)
	{
		return true;
	}

	/// <summary>
	/// Identity on the callback pointer.
	/// </summary>
	internal static unsafe EntityCallback* IdentityEntityCallback(EntityCallback* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Fires the entity callback by passing it and the entity double pointer to CallCollector. The
	/// byte-marshalled result is whatever CallCollector returns.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InvokeEntityCallback(EntityCallback* _Obj, weldavik.ifc.Entity** _Arg1)
	{
		// No check is made before the call, so _Obj must already have been bound by
		// InitEntityCallback or CopyEntityCallback.
		return CallCollector(_Obj, _Arg1);
	}

	internal static unsafe EntityCallback* PassEntityCallbackIdentity(EntityCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SelectCallback* IdentitySelectCallback(SelectCallback* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InvokeSelectCallback(SelectCallback* _Obj, IfcSelectBase* _Arg1)
	{
		return CallCollector(_Obj, _Arg1);
	}

	internal static unsafe SelectCallback* PassSelectCallbackIdentity(SelectCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StringCallback* IdentityStringCallback(StringCallback* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InvokeStringCallback(StringCallback* _Obj, StringValue* _Arg1)
	{
		return CallCollector(_Obj, _Arg1);
	}

	internal static unsafe StringCallback* PassStringCallbackIdentity(StringCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DoubleCallback* IdentityDoubleCallback(DoubleCallback* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InvokeDoubleCallback(DoubleCallback* _Obj, double* _Arg1)
	{
		return CallCollector(_Obj, _Arg1);
	}

	internal static unsafe DoubleCallback* PassDoubleCallbackIdentity(DoubleCallback* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LongCallback* IdentityLongCallback(LongCallback* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The long callback is invoked with an int pointer, matching the int slot that IntArgument
	/// carries.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InvokeLongCallback(LongCallback* _Obj, int* _Arg1)
	{
		// Forwards to CallCollector and returns its result unchanged.
		return CallCollector(_Obj, _Arg1);
	}

	internal static unsafe LongCallback* PassLongCallbackIdentity(LongCallback* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// These four methods return their functor holder argument unchanged.
	/// </summary>
	internal static unsafe FunctorHolderA* PassFunctorHolderAPointer(FunctorHolderA* c)
	{
		return c;
	}

	internal static unsafe FunctorHolderB* PassFunctorHolderBPointer(FunctorHolderB* c)
	{
		return c;
	}

	internal static unsafe FunctorHolderC* PassFunctorHolderCPointer(FunctorHolderC* c)
	{
		return c;
	}

	internal static unsafe FunctorHolderD* PassFunctorHolderDPointer(FunctorHolderD* c)
	{
		return c;
	}

	/// <summary>
	/// Reads the first word of the argument as an int pointer; it is equivalent to ReadIntPointer
	/// without the tuple parameter.
	/// </summary>
	internal static unsafe int* ReadIntTuple(IntArgument* _Tuple)
	{
		return (int*)*(nint*)_Tuple;
	}

	internal static unsafe double* ReadDoubleTuple(DoubleArgument* _Tuple)
	{
		return (double*)*(nint*)_Tuple;
	}

	internal static unsafe StringValue* ReadStringTuple(StringArgument* _Tuple)
	{
		return (StringValue*)*(nint*)_Tuple;
	}

	internal static unsafe IfcSelectBase* ReadSelectBaseTuple(SelectArgument* _Tuple)
	{
		return (IfcSelectBase*)*(nint*)_Tuple;
	}

	internal static unsafe weldavik.ifc.Entity** ReadEntityTuple(EntityArgument* _Tuple)
	{
		return (weldavik.ifc.Entity**)*(nint*)_Tuple;
	}

	/// <summary>
	/// Returns c unchanged; the exactArgs tag only selects the overload.
	/// </summary>
	internal static unsafe ExactArgsHolder* PassExactArgs(ExactArgsHolder* c, _Exact_args_t exactArgs)
	{
		return c;
	}

	/// <summary>
	/// Stores the int address in the holder's first word and returns the holder.
	/// </summary>
	internal static unsafe IntHolder* AssignIntHolder(IntHolder* c, int* _Arg)
	{
		*(nint*)c = (nint)_Arg;
		return c;
	}

	/// <summary>
	/// Visitor for entity attributes: the callback goes to DestroyFunction and the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeEntity(AttributeEntity* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYlAttribute(YlVisitorTarget* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYjAttribute(YjVisitorTarget* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYhAttribute(YhVisitorTarget* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeString(AttributeString* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeGuid(AttributeGuid* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeLogical(AttributeLogical* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeEnumeration(AttributeEnumeration* c, VisitorCallbackA* callback)
	{
		DestroyFunction((VisitorBaseA*)callback);
		return false;
	}

	/// <summary>
	/// Stores the double address in the holder's first word and returns the holder, mirroring
	/// AssignIntHolder.
	/// </summary>
	internal static unsafe DoubleHolder* AssignDoubleHolder(DoubleHolder* c, double* _Arg)
	{
		*(nint*)c = (nint)_Arg;
		return c;
	}

	/// <summary>
	/// Variant for VisitorCallbackB: the callback goes to DestroyFunction as VisitorBaseB and the
	/// result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeEntityAlt(AttributeEntity* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYlAttributeAlt(YlVisitorTarget* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYjAttributeAlt(YjVisitorTarget* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitYhAttributeAlt(YhVisitorTarget* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeStringAlt(AttributeString* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeGuidAlt(AttributeGuid* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}

	/// <summary>
	/// Last of the VisitorCallbackB visitors; like the rest, it hands the callback to
	/// DestroyFunction and returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VisitAttributeLogicalAlt(AttributeLogical* c, VisitorCallbackB* callback)
	{
		DestroyFunction((VisitorBaseB*)callback);
		return false;
	}
}
