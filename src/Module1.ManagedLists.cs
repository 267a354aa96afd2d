/*
 * Lets native containers and callbacks feed managed code. Small helpers reinterpret, copy or
 * dereference raw pointers, and the allocators size and obtain element buffers. A set of collector
 * structs each hold a GCHandle to a managed List, so native visitors can append longs, doubles,
 * strings, entities or select values to it. Each collector keeps the handle's IntPtr in its first
 * 8 bytes: Create* allocates the handle, Add* and Get* turn those bytes back into the handle to
 * reach the list, and Free* releases it and zeroes the slot. Create must run before any Add or
 * Get, and Free must run once, last.
 */
using d.__l5;
using weldavik;
using weldavik.bridge.ifc;
using weldavik.ifc;
using weldavik.ifc.ac.__l2;
using weldavik.ifc.ad.__l2;
using weldavik.ifc.def.schema;
using weldavik.ifc.types;
using e.__l2;
using std;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Attribute = weldavik.ifc.def.schema.Attribute;
using Entity = weldavik.ifc.Entity;

internal partial class Module1
{
  /// <summary>
  /// Imports the runtime's sized operator delete. Callers pass the byte size of the block they
  /// release, for example 40 for a set node and 16 in DeallocateBlock16.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MSVCP140.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??3@YAXPEAX_K@Z")]
  internal static extern unsafe void delete(void* ptr, ulong size);

  /// <summary>
  /// Largest element count for a buffer of 8-byte elements. Times 8 it still fits in a ulong, so
  /// the byte count computed in AllocateEntityBuffer cannot wrap.
  /// </summary>
  internal static unsafe ulong MaxSize(lp* allocator) => 2305843009213693951UL;

  /// <summary>
  /// Same 8-byte-element limit as the lp overload.
  /// </summary>
  internal static unsafe ulong MaxSize(EntityVector* self) => 2305843009213693951UL;

  /// <summary>
  /// Count limit for 40-byte set nodes, the size DeallocateNode frees. Times 40 it gives
  /// 18446744073709551600, which is still below the ulong maximum.
  /// </summary>
  internal static unsafe ulong MaxSize(NodeAllocator* allocator) => 461168601842738790;

  /// <summary>
  /// Limit checked by AllocateLongBuffer before it multiplies the count by 8.
  /// </summary>
  internal static unsafe ulong MaxSize(std.LongAllocator* allocator) => 2305843009213693951UL;

  /// <summary>
  /// Limit checked by AllocateDoubleBuffer before it multiplies the count by 8.
  /// </summary>
  internal static unsafe ulong MaxSize(DoubleAllocator* allocator) => 2305843009213693951UL;

  /// <summary>
  /// Reinterprets the pointer without any conversion, so the data at self is read with the lp
  /// layout.
  /// </summary>
  internal static unsafe lp* CastToLp(ma* self) => (lp*) self;

  /// <summary>
  /// Limit checked by the EntityAllocator overload of AllocateEntityBuffer.
  /// </summary>
  internal static unsafe ulong MaxSize(EntityAllocator* allocator) => 2305843009213693951UL;

  /// <summary>
  /// Dereferences an iterator-style pointer to get the Entity** it refers to. There is no null
  /// check, so _It must point at a valid slot.
  /// </summary>
  internal static unsafe Entity** DerefEntityPtr(Entity*** _It) => *_It;

  internal static unsafe Entity** DerefEntityPtrVal(Entity*** _Val) => *_Val;

  /// <summary>
  /// Like every Identity overload below, returns its argument unchanged, with no copy and no check.
  /// </summary>
  internal static unsafe long* Identity(long* _Arg) => _Arg;

  internal static unsafe double* Identity(double* _Arg) => _Arg;

  internal static unsafe bool* Identity(bool* _Arg) => _Arg;

  internal static unsafe sbyte** Identity(sbyte** _Arg) => _Arg;

  internal static unsafe std.DoubleAllocator* Identity(std.DoubleAllocator* _Arg) => _Arg;

  internal static unsafe double** Identity(double** _Arg) => _Arg;

  /// <summary>
  /// Reads the double* stored at _It. The caller must pass a valid, readable slot.
  /// </summary>
  internal static unsafe double* DerefDoublePtr(double** _It) => *_It;

  internal static unsafe double* DerefDoublePtrVal(double** _Val) => *_Val;

  internal static unsafe std.DoubleVector* Identity(std.DoubleVector* _Arg) => _Arg;

  internal static unsafe std.LongAllocator* Identity(std.LongAllocator* _Arg) => _Arg;

  internal static unsafe long** Identity(long** _Arg) => _Arg;

  internal static unsafe long* DerefLongPtr(long** _It) => *_It;

  internal static unsafe long* DerefLongPtrVal(long** _Val) => *_Val;

  internal static unsafe LongVector* Identity(LongVector* _Arg) => _Arg;

  internal static unsafe Entity** Identity(Entity** _Arg) => _Arg;

  internal static unsafe std.tu* Identity(std.tu* _Arg) => _Arg;

  internal static unsafe bool* Identity2(bool* _Arg) => _Arg;

  internal static unsafe vp* Identity(vp* _Arg) => _Arg;

  /// <summary>
  /// Predicate that accepts any ws and ignores its contents.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(ws* _Arg) => true;

  /// <summary>
  /// Frees the callback it is given and always returns false. After this call the callback must not
  /// be used again.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VisitAttributeStop(UiVisitorTarget* self, Attribute* attribute, vk* callback)
  {
    DestroyFunction((Function*) callback);
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VisitAttributeStop(UoVisitorTarget* self, Attribute* attribute, vk* callback)
  {
    DestroyFunction((Function*) callback);
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool VisitAttributeStop(YxVisitorTarget* self, Attribute* attribute, vk* callback)
  {
    DestroyFunction((Function*) callback);
    return false;
  }

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity(weldavik.ifc.ac.__l2.acn* _Arg) => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(wu* _Arg) => true;

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity(weldavik.ifc.ad.__l2.aco* _Arg) => _Arg;

  internal static unsafe IfcSelectBase** Identity(IfcSelectBase** _Arg) => _Arg;

  /// <summary>
  /// Stores *_New_val into *_Val and returns the previous value, as std::exchange does. *_New_val
  /// itself is left unchanged.
  /// </summary>
  internal static unsafe EntitySetNode* ExchangePointer(EntitySetNode** _Val, EntitySetNode** _New_val)
  {
    EntitySetNode* num = *_Val;
    *_Val = *_New_val;
    return num;
  }

  /// <summary>
  /// Releases one set node as a 40-byte block. The allocator argument is not consulted.
  /// </summary>
  internal static unsafe void DeallocateNode(NodeAllocator* _Al, EntitySetNode* _Ptr) => delete(_Ptr, 40UL);

  /// <summary>
  /// Leaves _Obj and the node it points to untouched.
  /// </summary>
  internal static unsafe void NoOp(EntitySetNode** _Obj)
  {
  }

  /// <summary>
  /// Copies the Entity pointer into the slot. The Entity it points to is shared, not copied.
  /// </summary>
  internal static unsafe void AssignEntityPtr(Entity** _Obj, Entity** value) => *_Obj = *value;

  /// <summary>
  /// Reads the count through the pointer and forwards it to AllocateEntityBuffer, so the limit and
  /// zero-size rules there apply.
  /// </summary>
  internal static unsafe Entity** AllocateEntityArray(lp* _Al, ulong* _Count) => AllocateEntityBuffer(_Al, *_Count);

  internal static unsafe Entity** Identity2(Entity** _Ptr) => _Ptr;

  internal static unsafe void AssignEntityPtr(lp* allocator, Entity** _Ptr, Entity** value) => *_Ptr = *value;

  internal static unsafe Entity** DerefEntityPtr2(Entity*** _It) => *_It;

  internal static unsafe EntitySetNode** Identity(EntitySetNode** _Val) => _Val;

  internal static unsafe EntitySetNode** Identity2(EntitySetNode** _Arg) => _Arg;

  internal static unsafe EntityAllocator* Identity(EntityAllocator* _Arg) => _Arg;

  internal static unsafe Entity*** Identity(Entity*** _Arg) => _Arg;

  internal static unsafe long** Identity2(long** _Arg) => _Arg;

  internal static unsafe long* DerefLongPtr2(long** _It) => *_It;

  internal static unsafe long* DerefLongPtrVal2(long** _Val) => *_Val;

  internal static unsafe double** Identity2(double** _Arg) => _Arg;

  internal static unsafe double* DerefDoublePtr2(double** _It) => *_It;

  internal static unsafe double* DerefDoublePtrVal2(double** _Val) => *_Val;

  internal static unsafe wu* Identity(wu* _Val) => _Val;

  internal static unsafe wu* Identity2(wu* _Arg) => _Arg;

  internal static unsafe ws* Identity(ws* _Val) => _Val;

  internal static unsafe ws* Identity2(ws* _Arg) => _Arg;

  internal static unsafe Entity** Identity3(Entity** _Val) => _Val;

  /// <summary>
  /// Does nothing with the allocator or the slot.
  /// </summary>
  internal static unsafe void NoOp(NodeAllocator* allocator, Entity** _Ptr)
  {
  }

  /// <summary>
  /// Same as the other overload, except the new value arrives as void* and is reinterpreted as a
  /// node pointer.
  /// </summary>
  internal static unsafe EntitySetNode* ExchangePointer(EntitySetNode** _Val, void** _New_val)
  {
    EntitySetNode* num = *_Val;
    *_Val = (EntitySetNode*) *_New_val;
    return num;
  }

  /// <summary>
  /// The three Allocate*Array forwarders dereference the count and reuse the matching
  /// Allocate*Buffer rules.
  /// </summary>
  internal static unsafe long* AllocateLongArray(std.LongAllocator* _Al, ulong* _Count) => AllocateLongBuffer(_Al, *_Count);

  internal static unsafe double* AllocateDoubleArray(std.DoubleAllocator* _Al, ulong* _Count) => AllocateDoubleBuffer(_Al, *_Count);

  internal static unsafe Entity** AllocateEntityArray(EntityAllocator* _Al, ulong* _Count) => AllocateEntityBuffer(_Al, *_Count);

  internal static unsafe aai* Identity(aai* self) => self;

  internal static unsafe void NoOp(afs* self)
  {
  }

  /// <summary>
  /// Frees the 16-byte object only when _Dealloc is true. With false the call leaves the memory
  /// alone.
  /// </summary>
  internal static unsafe void DeallocateBlock16(afu* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
  {
    if (!_Dealloc)
      return;
    delete(self, 16UL);
  }

  internal static unsafe void DeallocateBlock16(afv* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
  {
    if (!_Dealloc)
      return;
    delete(self, 16UL);
  }

  internal static unsafe void NoOp(afr* self)
  {
  }

  internal static unsafe void NoOp(afq* self)
  {
  }

  internal static unsafe void NoOp(oi* self)
  {
  }

  /// <summary>
  /// Orders entities by pointer address, not by content. A set using this comparison keeps separate
  /// Entity objects apart even when their values are equal.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessEntityPtr(EntityPointerLess* self, Entity** _Left, Entity** _Right) => *_Left < *_Right;

  internal static unsafe Entity** Identity4(Entity** _Val) => _Val;

  internal static unsafe long* AllocateLongBuffer(std.LongAllocator* self, ulong _Count)
  {
    if (_Count > MaxSize(self))
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    // A zero byte count returns null rather than allocating, so callers must accept a null buffer
    // when they ask for nothing.
    if (num1 == 0UL)
    {
      ptr = null;
    }
    else
    {
      ptr = num1 >= 4096UL ? AllocateAlignedBlock(num1) : @new(num1);
    }
    return (long*) ptr;
  }

  /// <summary>
  /// Follows the same sizing, null and 4096-byte threshold rules as AllocateLongBuffer, for
  /// doubles.
  /// </summary>
  internal static unsafe double* AllocateDoubleBuffer(std.DoubleAllocator* self, ulong _Count)
  {
    if (_Count > MaxSize(self))
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = null;
    }
    else
    {
      ptr = num1 >= 4096UL ? AllocateAlignedBlock(num1) : @new(num1);
    }
    return (double*) ptr;
  }

  /// <summary>
  /// Follows the same rules for Entity pointer slots, under the lp limit.
  /// </summary>
  internal static unsafe Entity** AllocateEntityBuffer(std.lp* self, ulong _Count)
  {
    if (_Count > MaxSize(self))
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = null;
    }
    else
    {
      ptr = num1 >= 4096UL ? AllocateAlignedBlock(num1) : @new(num1);
    }
    return (Entity**) ptr;
  }

  /// <summary>
  /// Follows the same rules for Entity pointer slots, under the EntityAllocator limit.
  /// </summary>
  internal static unsafe Entity** AllocateEntityBuffer(EntityAllocator* self, ulong _Count)
  {
    if (_Count > MaxSize(self))
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = null;
    }
    else
    {
      ptr = num1 >= 4096UL ? AllocateAlignedBlock(num1) : @new(num1);
    }
    return (Entity**) ptr;
  }

  internal static unsafe Entity** Identity5(Entity** _Ptr) => _Ptr;

  internal static unsafe double* Identity2(double* _Ptr) => _Ptr;

  internal static unsafe long* Identity2(long* _Ptr) => _Ptr;

  internal static unsafe EntitySetNode** Identity3(EntitySetNode** _Arg) => _Arg;

  internal static unsafe bool* Identity3(bool* _Arg) => _Arg;

  internal static unsafe void AssignEntityPtr(NodeAllocator* allocator, Entity** _Ptr, Entity** value) => *_Ptr = *value;

  internal static unsafe void AssignPointer(EntitySetNode** _Obj, EntitySetNode** value) => *_Obj = *value;

  internal static unsafe EntitySetNode** Identity4(EntitySetNode** _Arg) => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(weldavik.ifc.ac.__l2.acn* _Arg) => true;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(weldavik.ifc.ad.__l2.aco* _Arg) => true;

  /// <summary>
  /// Forwards to CreateNode2, which does the allocation.
  /// </summary>
  internal static unsafe EntitySetNode* CreateNode(std.EntitySet* self, Entity** _Val) => CreateNode2(self, _Val);

  internal static unsafe AttributeSlot* Identity(AttributeSlot* _Val) => _Val;

  internal static unsafe Entity** Identity6(Entity** _Val) => _Val;

  internal static unsafe Entity** DerefEntityPtr3(Entity*** _Val) => *_Val;

  internal static unsafe long** Identity3(long** _Arg) => _Arg;

  internal static unsafe double** Identity3(double** _Arg) => _Arg;

  internal static unsafe wu* Identity3(wu* _Arg) => _Arg;

  internal static unsafe ws* Identity3(ws* _Arg) => _Arg;

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity2(weldavik.ifc.ad.__l2.aco* _Val) => _Val;

  internal static unsafe AttributeInverse* Identity(AttributeInverse* _Arg) => _Arg;

  internal static unsafe wt* Identity(wt* _Arg) => _Arg;

  /// <summary>
  /// Reads the first 8 bytes of _Obj as a long and passes them, with the inverse attribute and
  /// value, to CallInverseCheck. Its result is returned as is.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool InverseMatches(weldavik.ifc.ad.__l2.aco* _Obj, AttributeInverse* _Arg1, wt* value) => CallInverseCheck(*(long*) _Obj, _Arg1, value);

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity3(weldavik.ifc.ad.__l2.aco* _Arg) => _Arg;

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity2(weldavik.ifc.ac.__l2.acn* _Val) => _Val;

  internal static unsafe Attribute* Identity(Attribute* _Arg) => _Arg;

  internal static unsafe AttributeBase* Identity(AttributeBase* _Arg) => _Arg;

  /// <summary>
  /// Reads the first 8 bytes of _Obj as a long for CallAttributeCheck and returns that check's
  /// result.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AttributeMatches(weldavik.ifc.ac.__l2.acn* _Obj, Attribute* _Arg1, AttributeBase* value) => CallAttributeCheck(*(long*) _Obj, _Arg1, value);

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity3(weldavik.ifc.ac.__l2.acn* _Arg) => _Arg;

  internal static unsafe adx* Identity(adx* self) => self;

  internal static unsafe adw* Identity(adw* self) => self;

  /// <summary>
  /// Copies only the first 8 bytes of other into self and returns self for chaining.
  /// </summary>
  [SpecialName]
  internal static unsafe weldavik.ifc.ad.__l2.aco* op_Assign(weldavik.ifc.ad.__l2.aco* self, weldavik.ifc.ad.__l2.aco* other)
  {
    *(long*) self = *(long*) other;
    return self;
  }

  /// <summary>
  /// Uses the same 8-byte copy as the aco overload.
  /// </summary>
  [SpecialName]
  internal static unsafe weldavik.ifc.ac.__l2.acn* op_Assign(weldavik.ifc.ac.__l2.acn* self, weldavik.ifc.ac.__l2.acn* other)
  {
    *(long*) self = *(long*) other;
    return self;
  }

  internal static unsafe void NoOp(aab* self, EntitySetNode* _Ptr)
  {
  }

  internal static unsafe void AssignEntityPtr(EntityAllocator* allocator, Entity** _Ptr, Entity** value) => *_Ptr = *value;

  internal static unsafe double* Identity3(double* _Arg) => _Arg;

  /// <summary>
  /// The Assign* helpers write the pointed-to value into the target slot and ignore the allocator
  /// argument.
  /// </summary>
  internal static unsafe void AssignDouble(DoubleAllocator* allocator, double* _Ptr, double* value) => *_Ptr = *value;

  internal static unsafe long* Identity3(long* _Arg) => _Arg;

  internal static unsafe void AssignLong(std.LongAllocator* allocator, long* _Ptr, long* value) => *_Ptr = *value;

  /// <summary>
  /// Reinterprets the set itself as its node allocator and builds a node through BuyNode, passing
  /// the set's Head node and the value pointer.
  /// </summary>
  internal static unsafe EntitySetNode* CreateNode2(EntitySet* self, Entity** value)
  {
    return BuyNode((NodeAllocator*) self, self->Head, value);
  }

  internal static unsafe void AssignLong2(std.LongAllocator* allocator, long* _Ptr, long* value) => *_Ptr = *value;

  internal static unsafe void AssignDouble2(DoubleAllocator* allocator, double* _Ptr, double* value) => *_Ptr = *value;

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity4(weldavik.ifc.ad.__l2.aco* _Arg) => _Arg;

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity4(weldavik.ifc.ac.__l2.acn* _Arg) => _Arg;

  internal static unsafe void AssignEntityPtr2(NodeAllocator* allocator, Entity** _Ptr, Entity** value) => *_Ptr = *value;

  /// <summary>
  /// Placement form: obtains no memory and returns the given address as it is, ignoring size.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong size, void* _Where, p.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Forwards to DeleteAnyStorage, which releases the held value.
  /// </summary>
  internal static unsafe void DestroyAny(any* self) => DeleteAnyStorage(self);

  /// <summary>
  /// These casts reinterpret header fields as string types. No data is converted, so each field is
  /// read with the string layout.
  /// </summary>
  internal static unsafe StringVector* CastToDescription(FileHeader.Description* self) => (StringVector*) self;

  internal static unsafe StringValue* CastToName(FileHeader.Name* self) => (StringValue*) self;

  internal static unsafe StringValue* CastToSchema(FileHeader.Schema* self) => (StringValue*) self;

  /// <summary>
  /// Deep-copies the schema string through AssignString and returns self.
  /// </summary>
  [SpecialName]
  internal static unsafe FileHeader.Schema* op_Assign(FileHeader.Schema* self, FileHeader.Schema* other)
  {
    AssignString((StringValue*) self, (StringValue*) other);
    return self;
  }

  /// <summary>
  /// Both DestroyIoContext overloads end in FreeIoContext, and the IoContext form first
  /// reinterprets its pointer as ft.
  /// </summary>
  internal static unsafe void DestroyIoContext(IoContext* self) => FreeIoContext((ft*) self);

  internal static unsafe void DestroyReadContext(ReadContext* self) => FreeReadContext((ajk*) self);

  internal static unsafe void DestroyReadContext(ajk* self) => FreeReadContext(self);

  internal static unsafe void DestroyIoContext(ft* self) => FreeIoContext(self);

  /// <summary>
  /// Reads the first pointer-sized field of the vector and returns it as a StringValue*.
  /// </summary>
  internal static unsafe StringValue* DerefString(StringVector* self) => *(StringValue**) self;

  /// <summary>
  /// Appends a copy of the value through PushBack.
  /// </summary>
  internal static unsafe void InsertString(StringVector* self, StringValue* _Val) => PushBack(self, _Val);

  internal static unsafe void ClearStrings(StringVector* self) => DestroyStrings(self);

  /// <summary>
  /// Copy assignment. When both pointers are the same it returns at once, because destroying self
  /// first would otherwise destroy the source before the copy. Otherwise it destroys self's old
  /// contents and then copy-constructs from _Right in place.
  /// </summary>
  internal static unsafe StringValue* AssignString(StringValue* self, StringValue* _Right)
  {
    if (self == _Right)
      return self;
    DestroyString(self);
    CopyConstructString(self, _Right);
    return self;
  }

  internal static unsafe StringValue* Identity(StringValue* _Arg) => _Arg;

  internal static unsafe ReadContext* Identity(ReadContext* _Arg) => _Arg;

  internal static unsafe IoContext* Identity(IoContext* _Arg) => _Arg;

  internal static unsafe StringValue* Identity2(StringValue* _Ptr) => _Ptr;

  internal static unsafe StringVector* Identity(StringVector* _Val) => _Val;

  /// <summary>
  /// Does nothing with either argument.
  /// </summary>
  internal static unsafe void NoOp(kn* _Left, kn* _Right)
  {
  }

  internal static unsafe kn* Identity2(kn* _Arg) => _Arg;

  /// <summary>
  /// Exchange for strings: returns the old pointer and stores the new one, reinterpreted from
  /// void*.
  /// </summary>
  internal static unsafe StringValue* ExchangePointer(StringValue** _Val, void** _New_val)
  {
    StringValue* num = *_Val;
    *_Val = (StringValue*) *_New_val;
    return num;
  }

  internal static unsafe StringValue* Identity3(StringValue* _Val) => _Val;

  internal static unsafe void NoOp(std.jb* _Left, std.jb* _Right)
  {
  }

  /// <summary>
  /// Assignment that copies nothing and returns self unchanged.
  /// </summary>
  [SpecialName]
  internal static unsafe ajz* op_Assign(ajz* self, ajz* other) => self;

  internal static unsafe kn* Identity(kn* self) => self;

  internal static unsafe StringValue* DerefString(StringValue** _It) => *_It;

  internal static unsafe StringValue* Identity4(StringValue* _Arg) => _Arg;

  internal static unsafe StringValue** Identity(StringValue** _Arg) => _Arg;

  internal static unsafe void NoOp(StringVector* self, StringValue* first, StringValue* last)
  {
  }

  /// <summary>
  /// Copy-constructs value into the storage at _Obj. The allocator overload below ignores its
  /// allocator.
  /// </summary>
  internal static unsafe void ConstructString(StringValue* _Obj, StringValue* value) => CopyConstructString(_Obj, value);

  internal static unsafe void ConstructString(kn* allocator, StringValue* _Ptr, StringValue* value) => CopyConstructString(_Ptr, value);

  internal static unsafe void* PlacementNew(ulong size, void* _Where, i.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Placement delete counterpart of PlacementNew, which releases nothing.
  /// </summary>
  internal static unsafe void delete(void* ptr, void* where, i.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void DestroyCallback(VisitorCallbackD* self) => DestroyFunction((VisitorBaseD*) self);

  /// <summary>
  /// Allocates a normal GCHandle to a new empty List&lt;string&gt;, keeping the list alive while
  /// the handle exists. It writes the handle's IntPtr into the collector's first 8 bytes.
  /// AddString, GetStringList and DestroyStringList all read those bytes back, so this must run
  /// first.
  /// </summary>
  internal static unsafe StringCollector* CreateStringList(StringCollector* self)
  {
    GCHandle gcHandle = GCHandle.Alloc(new List<string>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the list object held by the handle itself, not a copy, so later AddString calls show
  /// up in it.
  /// </summary>
  internal static unsafe List<string> GetStringList(StringCollector* self) => ReadStringListPointer((StringListHandle*) self);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddString(StringCollector* self, StringValue* sValue)
  {
    // Converts the native string with ToManagedString and appends it, one entry per call. The
    // method returns true every time.
    ReadStringList((StringListHandle*) self).Add(ToManagedString(sValue));
    return true;
  }

  /// <summary>
  /// Concatenates each item's string form followed by a comma. Items A and B give "A,B,", and an
  /// empty list gives "". A null item adds only the comma, since concatenating null adds nothing.
  /// </summary>
  internal static string JoinEntities(List<IfcSelect> list, weldavik.bridge.ifc.Data data)
  {
    string text = "";
    using (List<IfcSelect>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          IfcSelect current = enumerator.Current;
          text = text + current + ",";
        }
        while (enumerator.MoveNext());
      }
    }
    return text;
  }

  /// <summary>
  /// Builds the same comma-terminated text, for entities.
  /// </summary>
  internal static string JoinEntities(List<weldavik.bridge.ifc.Entity> list, weldavik.bridge.ifc.Data data)
  {
    string text = "";
    using (List<weldavik.bridge.ifc.Entity>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          weldavik.bridge.ifc.Entity current = enumerator.Current;
          text = text + current + ",";
        }
        while (enumerator.MoveNext());
      }
    }
    return text;
  }

  /// <summary>
  /// Builds the same comma-terminated text, for strings. A null string adds only the comma.
  /// </summary>
  internal static string JoinEntities(List<string> list, weldavik.bridge.ifc.Data data)
  {
    string text = "";
    using (List<string>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          string current = enumerator.Current;
          text = text + current + ",";
        }
        while (enumerator.MoveNext());
      }
    }
    return text;
  }

  /// <summary>
  /// Each Destroy*List forwards to its Free*Handle. Afterwards the handle no longer keeps the list
  /// alive and the slot reads zero.
  /// </summary>
  internal static unsafe void DestroyLongList(LongCollector* self) => FreeLongHandle((LongListHandle*) self);

  /// <summary>
  /// DestroyCallback overloads reinterpret to the matching VisitorBase type where needed and end in
  /// DestroyFunction.
  /// </summary>
  internal static unsafe void DestroyCallback(VisitorCallbackA* self) => DestroyFunction((VisitorBaseA*) self);

  internal static unsafe void DestroyDoubleList(DoubleCollector* self) => FreeDoubleHandle((DoubleListHandle*) self);

  internal static unsafe void DestroyCallback(VisitorCallbackB* self) => DestroyFunction((VisitorBaseB*) self);

  internal static unsafe void DestroyStringList(StringCollector* self) => FreeStringHandle((StringListHandle*) self);

  internal static unsafe void DestroyCallback(VisitorCallbackC* self) => DestroyFunction((VisitorBaseC*) self);

  internal static unsafe void DestroySelectList(SelectCollector* self) => FreeSelectHandle((SelectListHandle*) self);

  internal static unsafe void DestroyEntityList(EntityCollector* self) => FreeEntityHandle((EntityListHandle*) self);

  /// <summary>
  /// The CastToMember overloads reinterpret the callback base as the matching a.Add*Func type,
  /// without conversion.
  /// </summary>
  internal static unsafe a.AddEntityFunc* CastToMember(EntityCallbackBase* self) => (a.AddEntityFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddEntity(EntityCollector* self, Entity** pEntity)
  {
    // Skips null entity pointers. A non-null pointer is wrapped by its address as a long, and true
    // is returned either way.
    if (*pEntity != null)
      ReadEntityList((EntityListHandle*) self).Add(new weldavik.bridge.ifc.Entity((long) *pEntity));
    return true;
  }

  internal static unsafe List<weldavik.bridge.ifc.Entity> GetEntityList(EntityCollector* self) => ReadEntityListPointer((EntityListHandle*) self);

  /// <summary>
  /// Same handle setup as CreateStringList, for a List of entities.
  /// </summary>
  internal static unsafe EntityCollector* CreateEntityList(EntityCollector* self)
  {
    GCHandle gcHandle = GCHandle.Alloc(new List<weldavik.bridge.ifc.Entity>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the stored IntPtr, frees it and zeroes the slot. A second call
  /// would find zero, and converting a zero IntPtr to a GCHandle throws InvalidOperationException,
  /// so this runs once per Create.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeEntityHandle(EntityListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe a.AddSelectFunc* CastToMember(SelectCallbackBase* self) => (a.AddSelectFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddSelect(SelectCollector* self, IfcSelectBase* value)
  {
    // Wraps the native select pointer in an IfcSelect. Unlike AddEntity, there is no null filter
    // here.
    ReadSelectList((SelectListHandle*) self).Add(new IfcSelect(value));
    return true;
  }

  internal static unsafe List<IfcSelect> GetSelectList(SelectCollector* self) => ReadSelectListPointer((SelectListHandle*) self);

  /// <summary>
  /// Same handle setup as CreateStringList, for IfcSelect values.
  /// </summary>
  internal static unsafe SelectCollector* CreateSelectList(SelectCollector* self)
  {
    GCHandle gcHandle = GCHandle.Alloc(new List<IfcSelect>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Same free-then-zero sequence as FreeEntityHandle.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeSelectHandle(SelectListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe void DestroyCallback(VisitorBaseC* self) => DestroyFunction(self);

  internal static unsafe a.AddStringFunc* CastToMember(StringCallbackBase* self) => (a.AddStringFunc*) self;

  internal static unsafe void DestroyCallback(VisitorBaseB* self) => DestroyFunction(self);

  internal static unsafe a.AddDoubleFunc* CastToMember(DoubleCallbackBase* self) => (a.AddDoubleFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddDouble(DoubleCollector* self, double* value)
  {
    // Copies the double at once, so the native value can change after the call without affecting
    // the list.
    ReadDoubleList((DoubleListHandle*) self).Add(*value);
    return true;
  }

  internal static unsafe List<double> GetDoubleList(DoubleCollector* self) => ReadDoubleListPointer((DoubleListHandle*) self);

  /// <summary>
  /// Same handle setup as CreateStringList, for doubles.
  /// </summary>
  internal static unsafe DoubleCollector* CreateDoubleList(DoubleCollector* self)
  {
    GCHandle gcHandle = GCHandle.Alloc(new List<double>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Same free-then-zero sequence as FreeEntityHandle.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeDoubleHandle(DoubleListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe void DestroyCallback(VisitorBaseA* self) => DestroyFunction(self);

  internal static unsafe a.AddLongFunc* CastToMember(LongCallbackBase* self) => (a.AddLongFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddLong(LongCollector* self, int* value)
  {
    // The int read through the pointer widens to long when it is added to the List<long>.
    ReadLongList((LongListHandle*) self).Add(*value);
    return true;
  }

  internal static unsafe List<long> GetLongList(LongCollector* self) => ReadLongListPointer((LongListHandle*) self);

  /// <summary>
  /// Same handle setup as CreateStringList, for longs.
  /// </summary>
  internal static unsafe LongCollector* CreateLongList(LongCollector* self)
  {
    GCHandle gcHandle = GCHandle.Alloc(new List<long>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Same free-then-zero sequence as FreeEntityHandle.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeLongHandle(LongListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  /// <summary>
  /// Rebuilds the handle from the stored bytes and casts its Target to List&lt;string&gt;. A handle
  /// holding any other type makes the cast throw InvalidCastException.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe List<string> ReadStringList(StringListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    return (List<string>) gcHandle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe List<string> ReadStringListPointer(StringListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    return (List<string>) gcHandle.Target;
  }

  /// <summary>
  /// Same free-then-zero sequence as FreeEntityHandle. The slot must still hold a live handle when
  /// this is called.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeStringHandle(StringListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  /// <summary>
  /// Like CreateStringList, but wraps the caller's own list, so additions through the handle appear
  /// in that same object. It writes over whatever the slot held, and an earlier handle in it is not
  /// freed here.
  /// </summary>
  internal static unsafe StringListHandle* WriteStringList(StringListHandle* self, List<string> list)
  {
    GCHandle gcHandle = GCHandle.Alloc(list);
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  /// <summary>
  /// Forwards to DestroyFunction, the same end point as the other DestroyCallback overloads.
  /// </summary>
  internal static unsafe void DestroyCallback(VisitorBaseD* self) => DestroyFunction(self);
}
