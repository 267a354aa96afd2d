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
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MSVCP140.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??3@YAXPEAX_K@Z")]
  internal static extern unsafe void delete(void* ptr, ulong size);

  internal static unsafe ulong MaxSize(lp* allocator) => 2305843009213693951UL;

  internal static unsafe ulong MaxSize(EntityVector* self) => 2305843009213693951UL;

  internal static unsafe ulong MaxSize(NodeAllocator* allocator) => 461168601842738790;

  internal static unsafe ulong MaxSize(std.LongAllocator* allocator) => 2305843009213693951UL;

  internal static unsafe ulong MaxSize(DoubleAllocator* allocator) => 2305843009213693951UL;

  internal static unsafe lp* CastToLp(ma* self) => (lp*) self;

  internal static unsafe ulong MaxSize(iy* allocator) => 2305843009213693951UL;

  internal static unsafe Entity** DerefEntityPtr(Entity*** _It) => *_It;

  internal static unsafe Entity** DerefEntityPtrVal(Entity*** _Val) => *_Val;

  internal static unsafe long* Identity(long* _Arg) => _Arg;

  internal static unsafe double* Identity(double* _Arg) => _Arg;

  internal static unsafe bool* Identity(bool* _Arg) => _Arg;

  internal static unsafe sbyte** Identity(sbyte** _Arg) => _Arg;

  internal static unsafe std.DoubleAllocator* Identity(std.DoubleAllocator* _Arg) => _Arg;

  internal static unsafe double** Identity(double** _Arg) => _Arg;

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

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(ws* _Arg) => true;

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

  internal static unsafe EntitySetNode* ExchangePointer(EntitySetNode** _Val, EntitySetNode** _New_val)
  {
    long num = (long) *_Val;
    *(long*) _Val = *(long*) _New_val;
    return (EntitySetNode*) num;
  }

  internal static unsafe void DeallocateNode(NodeAllocator* _Al, EntitySetNode* _Ptr) => Module1.delete((void*) _Ptr, 40UL);

  internal static unsafe void NoOp(EntitySetNode** _Obj)
  {
  }

  internal static unsafe void AssignEntityPtr(Entity** _Obj, Entity** value) => *(long*) _Obj = (long) *value;

  internal static unsafe Entity** AllocateEntityArray(lp* _Al, ulong* _Count) => Module1.AllocateEntityBuffer(_Al, (ulong) *(long*) _Count);

  internal static unsafe Entity** Identity2(Entity** _Ptr) => _Ptr;

  internal static unsafe void AssignEntityPtr(lp* allocator, Entity** _Ptr, Entity** value) => *(long*) _Ptr = (long) *value;

  internal static unsafe Entity** DerefEntityPtr2(Entity*** _It) => *_It;

  internal static unsafe EntitySetNode** Identity(EntitySetNode** _Val) => _Val;

  internal static unsafe EntitySetNode** Identity2(EntitySetNode** _Arg) => _Arg;

  internal static unsafe iy* Identity(iy* _Arg) => _Arg;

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

  internal static unsafe void NoOp(NodeAllocator* allocator, Entity** _Ptr)
  {
  }

  internal static unsafe EntitySetNode* ExchangePointer(EntitySetNode** _Val, void** _New_val)
  {
    long num = (long) *_Val;
    *(long*) _Val = *(long*) _New_val;
    return (EntitySetNode*) num;
  }

  internal static unsafe long* AllocateLongArray(std.LongAllocator* _Al, ulong* _Count) => Module1.AllocateLongBuffer(_Al, (ulong) *(long*) _Count);

  internal static unsafe double* AllocateDoubleArray(std.DoubleAllocator* _Al, ulong* _Count) => Module1.AllocateDoubleBuffer(_Al, (ulong) *(long*) _Count);

  internal static unsafe Entity** AllocateEntityArray(iy* _Al, ulong* _Count) => Module1.AllocateEntityBuffer(_Al, (ulong) *(long*) _Count);

  internal static unsafe aai* Identity(aai* self) => self;

  internal static unsafe void NoOp(afs* self)
  {
  }

  internal static unsafe void DeallocateBlock16(afu* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
  {
    if (!_Dealloc)
      return;
    Module1.delete((void*) self, 16UL);
  }

  internal static unsafe void DeallocateBlock16(afv* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
  {
    if (!_Dealloc)
      return;
    Module1.delete((void*) self, 16UL);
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

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessEntityPtr(EntityPointerLess* self, Entity** _Left, Entity** _Right) => (byte) ((ulong) *_Left < (ulong) *_Right ? 1 : 0) != (byte) 0;

  internal static unsafe Entity** Identity4(Entity** _Val) => _Val;

  internal static unsafe long* AllocateLongBuffer(std.LongAllocator* self, ulong _Count)
  {
    if (_Count > 2305843009213693951UL)
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = (void*) 0;
    }
    else
    {
      ulong num2 = num1;
      ptr = num2 >= 4096UL /*0x1000*/ ? (void*) AllocateAlignedBlock((ulong) (long) num2) : @new((ulong) (long) num2);
    }
    return (long*) ptr;
  }

  internal static unsafe double* AllocateDoubleBuffer(std.DoubleAllocator* self, ulong _Count)
  {
    if (_Count > 2305843009213693951UL)
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = (void*) 0;
    }
    else
    {
      ulong num2 = num1;
      ptr = num2 >= 4096UL /*0x1000*/ ? (void*) AllocateAlignedBlock((ulong) (long) num2) : @new((ulong) (long) num2);
    }
    return (double*) ptr;
  }

  internal static unsafe Entity** AllocateEntityBuffer(std.lp* self, ulong _Count)
  {
    if (_Count > 2305843009213693951UL)
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = (void*) 0;
    }
    else
    {
      ulong num2 = num1;
      ptr = num2 >= 4096UL /*0x1000*/ ? (void*) AllocateAlignedBlock((ulong) (long) num2) : @new((ulong) (long) num2);
    }
    return (Entity**) ptr;
  }

  internal static unsafe Entity** AllocateEntityBuffer(iy* self, ulong _Count)
  {
    if (_Count > 2305843009213693951UL)
      ThrowBadArrayNewLength();
    ulong num1 = _Count * 8UL;
    void* ptr;
    if (num1 == 0UL)
    {
      ptr = (void*) 0;
    }
    else
    {
      ulong num2 = num1;
      ptr = num2 >= 4096UL /*0x1000*/ ? (void*) AllocateAlignedBlock((ulong) (long) num2) : @new((ulong) (long) num2);
    }
    return (Entity**) ptr;
  }

  internal static unsafe Entity** Identity5(Entity** _Ptr) => _Ptr;

  internal static unsafe double* Identity2(double* _Ptr) => _Ptr;

  internal static unsafe long* Identity2(long* _Ptr) => _Ptr;

  internal static unsafe EntitySetNode** Identity3(EntitySetNode** _Arg) => _Arg;

  internal static unsafe bool* Identity3(bool* _Arg) => _Arg;

  internal static unsafe void AssignEntityPtr(NodeAllocator* allocator, Entity** _Ptr, Entity** value) => *(long*) _Ptr = (long) *value;

  internal static unsafe void AssignPointer(EntitySetNode** _Obj, EntitySetNode** value) => *(long*) _Obj = (long) *value;

  internal static unsafe EntitySetNode** Identity4(EntitySetNode** _Arg) => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(weldavik.ifc.ac.__l2.acn* _Arg) => true;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysTrue(weldavik.ifc.ad.__l2.aco* _Arg) => true;

  internal static unsafe EntitySetNode* CreateNode(std.EntitySet* self, Entity** _Val) => Module1.CreateNode2(self, _Val);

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

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool InverseMatches(weldavik.ifc.ad.__l2.aco* _Obj, AttributeInverse* _Arg1, wt* value) => Module1.CallInverseCheck(*(long*) _Obj, _Arg1, value);

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity3(weldavik.ifc.ad.__l2.aco* _Arg) => _Arg;

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity2(weldavik.ifc.ac.__l2.acn* _Val) => _Val;

  internal static unsafe Attribute* Identity(Attribute* _Arg) => _Arg;

  internal static unsafe AttributeBase* Identity(AttributeBase* _Arg) => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AttributeMatches(weldavik.ifc.ac.__l2.acn* _Obj, Attribute* _Arg1, AttributeBase* value) => Module1.CallAttributeCheck(*(long*) _Obj, _Arg1, value);

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity3(weldavik.ifc.ac.__l2.acn* _Arg) => _Arg;

  internal static unsafe adx* Identity(adx* self) => self;

  internal static unsafe adw* Identity(adw* self) => self;

  [SpecialName]
  internal static unsafe weldavik.ifc.ad.__l2.aco* op_Assign(weldavik.ifc.ad.__l2.aco* self, weldavik.ifc.ad.__l2.aco* other)
  {
    *(long*) self = *(long*) other;
    return self;
  }

  [SpecialName]
  internal static unsafe weldavik.ifc.ac.__l2.acn* op_Assign(weldavik.ifc.ac.__l2.acn* self, weldavik.ifc.ac.__l2.acn* other)
  {
    *(long*) self = *(long*) other;
    return self;
  }

  internal static unsafe void NoOp(aab* self, EntitySetNode* _Ptr)
  {
  }

  internal static unsafe void AssignEntityPtr(iy* allocator, Entity** _Ptr, Entity** value) => *(long*) _Ptr = (long) *value;

  internal static unsafe double* Identity3(double* _Arg) => _Arg;

  internal static unsafe void AssignDouble(DoubleAllocator* allocator, double* _Ptr, double* value) => *_Ptr = *value;

  internal static unsafe long* Identity3(long* _Arg) => _Arg;

  internal static unsafe void AssignLong(std.LongAllocator* allocator, long* _Ptr, long* value) => *(long*) _Ptr = (long) *value;

  internal static unsafe EntitySetNode* CreateNode2(EntitySet* self, Entity** value)
  {
    long num = *(long*) self;
    return Module1.BuyNode((NodeAllocator*) self, num, value);
  }

  internal static unsafe void AssignLong2(std.LongAllocator* allocator, long* _Ptr, long* value) => *(long*) _Ptr = (long) *value;

  internal static unsafe void AssignDouble2(DoubleAllocator* allocator, double* _Ptr, double* value) => *_Ptr = *value;

  internal static unsafe weldavik.ifc.ad.__l2.aco* Identity4(weldavik.ifc.ad.__l2.aco* _Arg) => _Arg;

  internal static unsafe weldavik.ifc.ac.__l2.acn* Identity4(weldavik.ifc.ac.__l2.acn* _Arg) => _Arg;

  internal static unsafe void AssignEntityPtr2(NodeAllocator* allocator, Entity** _Ptr, Entity** value) => *(long*) _Ptr = (long) *value;

  internal static unsafe void* PlacementNew(ulong size, void* _Where, p.__clr_placement_new_t tag) => _Where;

  internal static unsafe void DestroyAny(any* self) => Module1.DeleteAnyStorage(self);

  internal static unsafe StringVector* CastToDescription(FileHeader.Description* self) => (StringVector*) self;

  internal static unsafe StringValue* CastToName(FileHeader.Name* self) => (StringValue*) self;

  internal static unsafe StringValue* CastToSchema(FileHeader.Schema* self) => (StringValue*) self;

  [SpecialName]
  internal static unsafe FileHeader.Schema* op_Assign(FileHeader.Schema* self, FileHeader.Schema* other)
  {
    Module1.AssignString((StringValue*) self, (StringValue*) other);
    return self;
  }

  internal static unsafe void DestroyIoContext(IoContext* self) => Module1.FreeIoContext((ft*) self);

  internal static unsafe void DestroyReadContext(ReadContext* self) => Module1.FreeReadContext((ajk*) self);

  internal static unsafe void DestroyReadContext(ajk* self) => Module1.FreeReadContext(self);

  internal static unsafe void DestroyIoContext(ft* self) => Module1.FreeIoContext(self);

  internal static unsafe StringValue* DerefString(StringVector* self) => *(StringValue**) self;

  internal static unsafe void InsertString(StringVector* self, StringValue* _Val) => Module1.PushBack(self, _Val);

  internal static unsafe void ClearStrings(StringVector* self) => Module1.DestroyStrings(self);

  internal static unsafe StringValue* AssignString(StringValue* self, StringValue* _Right)
  {
    if (self == _Right)
      return self;
    Module1.DestroyString(self);
    Module1.CopyConstructString(self, _Right);
    return self;
  }

  internal static unsafe StringValue* Identity(StringValue* _Arg) => _Arg;

  internal static unsafe ReadContext* Identity(ReadContext* _Arg) => _Arg;

  internal static unsafe IoContext* Identity(IoContext* _Arg) => _Arg;

  internal static unsafe StringValue* Identity2(StringValue* _Ptr) => _Ptr;

  internal static unsafe StringVector* Identity(StringVector* _Val) => _Val;

  internal static unsafe void NoOp(kn* _Left, kn* _Right)
  {
  }

  internal static unsafe kn* Identity2(kn* _Arg) => _Arg;

  internal static unsafe StringValue* ExchangePointer(StringValue** _Val, void** _New_val)
  {
    long num = (long) *_Val;
    *(long*) _Val = *(long*) _New_val;
    return (StringValue*) num;
  }

  internal static unsafe StringValue* Identity3(StringValue* _Val) => _Val;

  internal static unsafe void NoOp(std.jb* _Left, std.jb* _Right)
  {
  }

  [SpecialName]
  internal static unsafe ajz* op_Assign(ajz* self, ajz* other) => self;

  internal static unsafe kn* Identity(kn* self) => self;

  internal static unsafe StringValue* DerefString(StringValue** _It) => *_It;

  internal static unsafe StringValue* Identity4(StringValue* _Arg) => _Arg;

  internal static unsafe StringValue** Identity(StringValue** _Arg) => _Arg;

  internal static unsafe void NoOp(StringVector* self, StringValue* first, StringValue* last)
  {
  }

  internal static unsafe void ConstructString(StringValue* _Obj, StringValue* value) => Module1.CopyConstructString(_Obj, value);

  internal static unsafe void ConstructString(kn* allocator, StringValue* _Ptr, StringValue* value) => Module1.CopyConstructString(_Ptr, value);

  internal static unsafe void* PlacementNew(ulong size, void* _Where, i.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* ptr, void* where, i.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void DestroyCallback(VisitorCallbackD* self) => Module1.DestroyFunction((VisitorBaseD*) self);

  internal static unsafe StringCollector* CreateStringList(StringCollector* self)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) new List<string>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  internal static unsafe List<string> GetStringList(StringCollector* self) => Module1.ReadStringListPointer((StringListHandle*) self);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddString(StringCollector* self, StringValue* sValue)
  {
    Module1.ReadStringList((StringListHandle*) self).Add(Module1.ToManagedString(sValue));
    return true;
  }

  internal static string JoinEntities(List<IfcSelect> list, weldavik.bridge.ifc.Data data)
  {
    string str1 = "";
    using (List<IfcSelect>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          IfcSelect current = enumerator.Current;
          string str2 = str1;
          str1 = str2 + current;
          string str4 = str1 + ",";
          str1 = str4;
        }
        while (enumerator.MoveNext());
      }
    }
    return str1;
  }

  internal static string JoinEntities(List<weldavik.bridge.ifc.Entity> list, weldavik.bridge.ifc.Data data)
  {
    string str1 = "";
    using (List<weldavik.bridge.ifc.Entity>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          weldavik.bridge.ifc.Entity current = enumerator.Current;
          string str2 = str1;
          str1 = str2 + current;
          string str4 = str1 + ",";
          str1 = str4;
        }
        while (enumerator.MoveNext());
      }
    }
    return str1;
  }

  internal static string JoinEntities(List<string> list, weldavik.bridge.ifc.Data data)
  {
    string str1 = "";
    using (List<string>.Enumerator enumerator = list.GetEnumerator())
    {
      if (enumerator.MoveNext())
      {
        do
        {
          string current = enumerator.Current;
          string str2 = str1;
          string str3 = string.Concat(str2, current);
          str1 = str3 + ",";
        }
        while (enumerator.MoveNext());
      }
    }
    return str1;
  }

  internal static unsafe void DestroyLongList(LongCollector* self) => Module1.FreeLongHandle((LongListHandle*) self);

  internal static unsafe void DestroyCallback(VisitorCallbackA* self) => Module1.DestroyFunction((VisitorBaseA*) self);

  internal static unsafe void DestroyDoubleList(DoubleCollector* self) => Module1.FreeDoubleHandle((DoubleListHandle*) self);

  internal static unsafe void DestroyCallback(VisitorCallbackB* self) => Module1.DestroyFunction((VisitorBaseB*) self);

  internal static unsafe void DestroyStringList(StringCollector* self) => Module1.FreeStringHandle((StringListHandle*) self);

  internal static unsafe void DestroyCallback(VisitorCallbackC* self) => Module1.DestroyFunction((VisitorBaseC*) self);

  internal static unsafe void DestroySelectList(SelectCollector* self) => Module1.FreeSelectHandle((SelectListHandle*) self);

  internal static unsafe void DestroyEntityList(EntityCollector* self) => Module1.FreeEntityHandle((EntityListHandle*) self);

  internal static unsafe a.AddEntityFunc* CastToMember(EntityCallbackBase* self) => (a.AddEntityFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddEntity(EntityCollector* self, Entity** pEntity)
  {
    if ((long) *pEntity != 0L)
      Module1.ReadEntityList((EntityListHandle*) self).Add(new weldavik.bridge.ifc.Entity((long) *pEntity));
    return true;
  }

  internal static unsafe List<weldavik.bridge.ifc.Entity> GetEntityList(EntityCollector* self) => Module1.ReadEntityListPointer((EntityListHandle*) self);

  internal static unsafe EntityCollector* CreateEntityList(EntityCollector* self)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) new List<weldavik.bridge.ifc.Entity>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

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
    Module1.ReadSelectList((SelectListHandle*) self).Add(new IfcSelect(value));
    return true;
  }

  internal static unsafe List<IfcSelect> GetSelectList(SelectCollector* self) => Module1.ReadSelectListPointer((SelectListHandle*) self);

  internal static unsafe SelectCollector* CreateSelectList(SelectCollector* self)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) new List<IfcSelect>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeSelectHandle(SelectListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe void DestroyCallback(VisitorBaseC* self) => Module1.DestroyFunction(self);

  internal static unsafe a.AddStringFunc* CastToMember(StringCallbackBase* self) => (a.AddStringFunc*) self;

  internal static unsafe void DestroyCallback(VisitorBaseB* self) => Module1.DestroyFunction(self);

  internal static unsafe a.AddDoubleFunc* CastToMember(DoubleCallbackBase* self) => (a.AddDoubleFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddDouble(DoubleCollector* self, double* value)
  {
    Module1.ReadDoubleList((DoubleListHandle*) self).Add(*value);
    return true;
  }

  internal static unsafe List<double> GetDoubleList(DoubleCollector* self) => Module1.ReadDoubleListPointer((DoubleListHandle*) self);

  internal static unsafe DoubleCollector* CreateDoubleList(DoubleCollector* self)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) new List<double>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeDoubleHandle(DoubleListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe void DestroyCallback(VisitorBaseA* self) => Module1.DestroyFunction(self);

  internal static unsafe a.AddLongFunc* CastToMember(LongCallbackBase* self) => (a.AddLongFunc*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AddLong(LongCollector* self, int* value)
  {
    Module1.ReadLongList((LongListHandle*) self).Add((long) *value);
    return true;
  }

  internal static unsafe List<long> GetLongList(LongCollector* self) => Module1.ReadLongListPointer((LongListHandle*) self);

  internal static unsafe LongCollector* CreateLongList(LongCollector* self)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) new List<long>());
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeLongHandle(LongListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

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

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeStringHandle(StringListHandle* self)
  {
    IntPtr intPtr = new IntPtr(*(long*) self);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    *(long*) self = 0L;
  }

  internal static unsafe StringListHandle* WriteStringList(StringListHandle* self, List<string> list)
  {
    GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.Alloc((object) list);
    IntPtr pointer = (IntPtr) gcHandle;
    *(long*) self = (long) pointer.ToPointer();
    return self;
  }

  internal static unsafe void DestroyCallback(VisitorBaseD* self) => Module1.DestroyFunction(self);
}
