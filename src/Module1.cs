/*
 * Gathers low-level helpers that work directly on raw native memory layouts for an IFC entity
 * model. They release select values and attribute slot vectors, step a raw 8-byte iterator over
 * arrays of Entity* pointers, and give unique-pointer semantics to a single 8-byte slot. They also
 * reinterpret attribute base pointers as specific attribute kinds, forward typed attribute reads
 * to their readers, allocate 40-byte entity-set nodes, and bound-check vector reservations. Many
 * helpers treat the first 8 bytes of the pointed-to struct as a stored pointer and read or write
 * it as a long. The pairs that must be used in order are SetAcnTarget then CheckAttributeValue,
 * and SetAcoTarget then CheckInverseAttribute, because each check reads the target its setter
 * stored.
 */
using weldavik.ifc;
using weldavik.ifc.types;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Destroys and frees a select value
    internal static unsafe void ReleaseSelect(std.aaa* c, IfcSelectBase* _Ptr)
    {
        // A null pointer is skipped, so an empty slot can be passed in. The first parameter is
        // never read.
        if (_Ptr != null)
        {
            // DestroySelect must run before delete, so the value's contents are torn down while
            // its memory is still valid. Reversing the two calls would read freed memory.
            DestroySelect(_Ptr);
            // The 16 (0x10) bytes passed as the size match the size ReleaseSelectMaybe frees for
            // the same type.
            delete(_Ptr, 0x10uL);
        }
    }
    /// <summary>
    /// Like every cast helper in this class, it only reinterprets the address and moves no data.
    /// The result aliases c and stays usable only as long as c does.
    /// </summary>
    internal static unsafe std.aab* CastToAab(std.EntitySet* c)
    {
        return (std.aab*)c;
    }
    internal static unsafe std.NodeAllocator* CastToNodeAllocator(std.EntitySet* c)
    {
        return (std.NodeAllocator*)c;
    }
    internal static unsafe std.NodeAllocator* CastEntitySetToNodeAllocator(std.EntitySet* c)
    {
        return (std.NodeAllocator*)c;
    }
    // No operation
    internal static unsafe std.NodeAllocator* AllocatorPassThrough(std.NodeAllocator* c, std.NodeAllocator* _Al)
    {
        // _Al is ignored, so assigning an allocator copies no state and returns the target
        // unchanged.
        return c;
    }
    internal static unsafe std.LongAllocator* CastLongVectorToAllocator(std.LongVector* c)
    {
        return (std.LongAllocator*)c;
    }
    internal static unsafe std.DoubleAllocator* CastDoubleVectorToAllocator(std.DoubleVector* c)
    {
        return (std.DoubleAllocator*)c;
    }
    // Compares two iterators for equality
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqual(std.tv* c, std.tv* _Right)
    {
        // Two iterators are equal when the 8-byte addresses they hold match. The entities they
        // point at are never compared, so two positions in different arrays that hold the same
        // Entity* still count as different.
        return *(long*)c == *(long*)_Right;
    }
    // Advances an iterator by one pointer
    internal static unsafe std.tv* AdvanceIterator(std.tv* c)
    {
        *(long*)c = *(long*)c + 8L;
        // The stored address has just grown by 8 bytes, which is exactly one Entity* slot. An
        // iterator at slot k now points at slot k+1, and c is returned so calls can be chained.
        return c;
    }
    // Reads the pointer held by an iterator
    internal static unsafe Entity** ReadIteratorPointer(std.tv* c)
    {
        // One dereference yields the Entity** position itself, not the Entity* stored at that
        // position. Combined with AdvanceIterator and AreIteratorsEqual, it walks a contiguous
        // array of Entity* up to an end iterator.
        return *(Entity***)c;
    }
    // Sets the pointer held by an iterator
    internal static unsafe std.tv* SetIteratorPointer(std.tv* c, Entity** _Parg, std._Container_base0* _Pvector)
    {
        *(Entity***)c = _Parg;
        // Only the position is stored. _Pvector is ignored, so the iterator keeps no link to the
        // container it walks.
        return c;
    }
    internal static unsafe std.kh* CastKgToKh(std.kg* c)
    {
        return (std.kh*)c;
    }
    // Destroys and frees an attribute slot vector
    internal static unsafe void ReleaseAttributeSlotVector(std.kh* c, AttributeSlotVector* _Ptr)
    {
        // Null is accepted and does nothing.
        if (_Ptr != null)
        {
            // The vector's element buffer is released first, while the vector object that records
            // it is still allocated.
            FreeVectorBuffer(_Ptr);
            // The vector object itself is 24 (0x18) bytes, the same size
            // ReleaseAttributeSlotVectorMaybe frees.
            delete(_Ptr, 0x18uL);
        }
    }
    // Helper
    internal static int InvalidIndex()
    {
        // The -1 returned here is the same sentinel that NormalizeIndex tests for and replaces
        // with 0.
        return -1;
    }
    // Maps the end-of-file value to zero
    internal static int NormalizeIndex(int _Meta)
    {
        // Example: -1 becomes 0, while 0 and 65 pass through unchanged, so the result is never -1.
        if (_Meta == -1)
            return 0;
        else
            return _Meta;
    }
    // Helper to wrap a comparison
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIntsEqual(int _Left, int _Right)
    {
        // The comparison is wrapped so its result is marshalled as a one-byte boolean.
        return _Left == _Right;
    }
    // Converts a character to its unsigned integer value
    internal static int ToUnsignedByteInt(sbyte _Ch)
    {
        // The cast through byte keeps only the low 8 bits as an unsigned value, so negative
        // characters land in 128..255. For example, -1 yields 255 and 65 stays 65. No character
        // can therefore collide with the -1 sentinel.
        return (byte)_Ch;
    }
    // Converts an integer back to a character
    internal static sbyte ToSByte(int _Meta)
    {
        // The low 8 bits are truncated and reinterpreted as signed, which undoes
        // ToUnsignedByteInt: 255 becomes -1 and 65 stays 65. Values outside 0..255 lose their
        // upper bits, so 256 becomes 0.
        return (sbyte)_Meta;
    }
    // Helper to wrap a comparison
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreSBytesEqual(sbyte _Left, sbyte _Right)
    {
        return _Left == _Right;
    }
    // Destroys a select value and frees it when the low flag bit is set
    internal static unsafe void* ReleaseSelectMaybe(IfcSelectBase* c, uint flags)
    {
        // DestroySelect runs on every call. Bit 0 of flags alone decides whether the 16 bytes are
        // freed as well: flags 0 destroys the value in place and leaves the storage to its owner,
        // while flags 1 also frees it. Other flag bits are ignored.
        DestroySelect(c);
        if ((flags & 1) != 0u)
            delete(c, 0x10uL);
        // The returned value is c in both cases. When bit 0 was set, that memory has already been
        // given to delete and must not be dereferenced.
        return c;
    }
    // No operation
    [SpecialName]
    internal static unsafe std.NodeAllocator* AssignAllocator(std.NodeAllocator* c, std.NodeAllocator* other)
    {
        // other is never read, so the assignment leaves c exactly as it was.
        return c;
    }
    // Destroys an attribute slot vector and frees it when the low flag bit is set
    internal static unsafe void* ReleaseAttributeSlotVectorMaybe(AttributeSlotVector* c, uint flags)
    {
        // The buffer is released on every call. The 24-byte vector object is freed only when bit 0
        // of flags is set, following the same rule as ReleaseSelectMaybe.
        FreeVectorBuffer(c);
        if ((flags & 1) != 0u)
            delete(c, 0x18uL);
        return c;
    }
    // Translates stream open-mode flags
    internal static int ConvertOpenMode(int _Mode)
    {
        // The result is built from four independent bit tests, each adding at most one output bit.
        // Worked examples: _Mode 0 gives 4|2 = 6; _Mode 1 gives 2; _Mode 3 gives 0; _Mode 3|8
        // gives 8; _Mode 3|4 gives 0x10. Input bits above these four are dropped.
        int num = 0;
        // Input bits 1 and 2 map inverted, so their output bit (4 or 2) is set when the input bit
        // is clear. Input bits 8 and 4 map directly to 8 and 0x10.
        if ((_Mode & 1) == 0)
        {
            num = 4;
        }
        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            num |= 0x10;
        }
        return num;
    }
    internal static unsafe std.NodeAllocator* CastAbhToNodeAllocator(std.abh* c)
    {
        return (std.NodeAllocator*)c;
    }
    internal static unsafe std.NodeAllocator* CastAbhToNodeAllocatorAlt(std.abh* c)
    {
        return (std.NodeAllocator*)c;
    }
    /// <summary>
    /// The set's own address is passed as its node allocator. Whatever Head held before is
    /// overwritten without being freed, so call this only when there is no previous head or it has
    /// already been released.
    /// </summary>
    internal static unsafe void ResetEntitySet(std.EntitySet* c)
    {
        c->Head = BuyHeadNode((std.NodeAllocator*)c);
    }
    internal static unsafe std.EntityPointerLess* ReturnLess(std.EntitySet* c, std.EntityPointerLess* r)
    {
        // The set is not read; the comparator passed in comes back unchanged.
        return r;
    }
    internal static unsafe std.LongAllocator* CastAbiToLongAllocator(std.abi* c)
    {
        return (std.LongAllocator*)c;
    }
    internal static unsafe std.DoubleAllocator* CastAbjToDoubleAllocator(std.abj* c)
    {
        return (std.DoubleAllocator*)c;
    }
    /// <summary>
    /// Nothing is copied: the target keeps the address it already held, and _Right is not read.
    /// </summary>
    internal static unsafe void CopyIteratorNoOp(std.tv* c, std.tv* _Right)
    {
    }
    internal static unsafe std.ln* CastHmToLn(NativeBlock24_111* c)
    {
        // The cast assumes the ln layout starts at offset zero of the 24-byte block, because the
        // address is returned unadjusted.
        return (std.ln*)c;
    }
    internal static unsafe std.lp* CastIxToLp(NativeBlock24_103* c)
    {
        return (std.lp*)c;
    }
    internal static unsafe std.EntityAllocator* CastEntityVectorToAllocator(EntityVector* c)
    {
        return (std.EntityAllocator*)c;
    }
    // Helper for memmove
    internal static unsafe sbyte* CopyMemory(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        // memmove allows the source and destination ranges to overlap, so this can shift bytes
        // within one buffer. It moves _Count bytes from _First2 to _First1 and returns the
        // destination start. A _Count of zero moves nothing.
        memmove(_First1, _First2, _Count);
        return _First1;
    }
    internal static unsafe std.EntityPointerLess* CastEntitySetToLess(std.EntitySet* c)
    {
        return (std.EntityPointerLess*)c;
    }
    internal static unsafe std.ln* CastLzToLn(std.lz* c)
    {
        return (std.ln*)c;
    }
    internal static unsafe std.lp* CastMaToLp(std.ma* c)
    {
        return (std.lp*)c;
    }
    internal static unsafe std.EntityAllocator* CastMbToEntityAllocator(std.mb* c)
    {
        return (std.EntityAllocator*)c;
    }
    internal static unsafe std.EntityPointerLess* CastAcbToLess(std.acb* c)
    {
        return (std.EntityPointerLess*)c;
    }
    // Reads a string attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetStringAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, sbyte** value, Data* data)
    {
        // A thin forwarder: every argument and the bool result pass through ReadStringAttribute
        // unchanged. The other TryGet…Attribute methods below follow the same pattern with their
        // own reader.
        return ReadStringAttribute(c, attributeName, value, data);
    }
    // Helper
    internal static unsafe void ClearStringRange(sbyte** _First, sbyte** _Last)
    {
    }
    // Stores an attribute pointer
    internal static unsafe AttributeSlot* StoreAttributePointer(AttributeSlot* c, weldavik.ifc.def.schema.Attribute* _Val)
    {
        // Only the Attribute field is written; every other field of the slot keeps its previous
        // contents.
        c->Attribute = _Val;
        return c;
    }
    // Helper to convert AttributeBase to AttributeSelect
    internal static unsafe AttributeSelect* AsAttributeSelect(AttributeBase* pBase)
    {
        // No kind check is made, so the caller must already know that pBase refers to this
        // attribute kind. Otherwise later field reads interpret the wrong layout. Every As… helper
        // below, including the …Checked and …Alt variants, behaves the same way.
        return (AttributeSelect*)pBase;
    }
    // Helper to convert AttributeBase to AttributeReal
    internal static unsafe AttributeReal* AsAttributeReal(AttributeBase* pBase)
    {
        return (AttributeReal*)pBase;
    }
    // Helper to convert AttributeBase to AttributeInteger
    internal static unsafe AttributeInteger* AsAttributeInteger(AttributeBase* pBase)
    {
        return (AttributeInteger*)pBase;
    }
    // Helper to convert AttributeBase to AttributeBoolean
    internal static unsafe AttributeBoolean* AsAttributeBoolean(AttributeBase* pBase)
    {
        return (AttributeBoolean*)pBase;
    }
    // Helper to convert AttributeBase to AttributeNumber
    internal static unsafe AttributeNumber* AsAttributeNumber(AttributeBase* pBase)
    {
        return (AttributeNumber*)pBase;
    }
    // Helper to convert AttributeBase to AttributeString
    internal static unsafe AttributeString* AsAttributeString(AttributeBase* pBase)
    {
        return (AttributeString*)pBase;
    }
    // Helper to convert AttributeBase to AttributeGuid
    internal static unsafe AttributeGuid* AsAttributeGuid(AttributeBase* pBase)
    {
        return (AttributeGuid*)pBase;
    }
    // Helper to convert AttributeBase to AttributeLogical
    internal static unsafe AttributeLogical* AsAttributeLogical(AttributeBase* pBase)
    {
        return (AttributeLogical*)pBase;
    }
    // Helper to convert AttributeBase to AttributeBinary
    internal static unsafe AttributeBinary* AsAttributeBinary(AttributeBase* pBase)
    {
        return (AttributeBinary*)pBase;
    }
    // Helper to convert AttributeBase to AttributeEnumeration
    internal static unsafe AttributeEnumeration* AsAttributeEnumeration(AttributeBase* pBase)
    {
        return (AttributeEnumeration*)pBase;
    }
    // Helper to convert AttributeBase to AttributeArray
    internal static unsafe AttributeArray* AsAttributeArray(AttributeBase* pBase)
    {
        return (AttributeArray*)pBase;
    }
    // Reads a double pointer
    internal static unsafe double* ReadDoublePointer(double** _It)
    {
        // One dereference turns an iterator over double* values into the double* it refers to.
        return *_It;
    }
    // Helper to convert AttributeBase to AttributeList
    internal static unsafe AttributeList* AsAttributeList(AttributeBase* pBase)
    {
        return (AttributeList*)pBase;
    }
    // Reads a long pointer
    internal static unsafe long* ReadLongPointer(long** _It)
    {
        return *_It;
    }
    // Helper to convert AttributeBase to AttributeSet
    internal static unsafe AttributeSet* AsAttributeSet(AttributeBase* pBase)
    {
        return (AttributeSet*)pBase;
    }
    // Helper to convert AttributeBase to AttributeEntity
    internal static unsafe AttributeEntity* AsAttributeEntity(AttributeBase* pBase)
    {
        return (AttributeEntity*)pBase;
    }
    // Helper to convert AttributeBase to AttributeReal
    internal static unsafe AttributeReal* AsAttributeRealChecked(AttributeBase* pBase)
    {
        // This is the same unchecked reinterpretation as AsAttributeReal; no test of the attribute
        // kind happens here.
        return (AttributeReal*)pBase;
    }
    // Helper to convert AttributeBase to AttributeInteger
    internal static unsafe AttributeInteger* AsAttributeIntegerChecked(AttributeBase* pBase)
    {
        return (AttributeInteger*)pBase;
    }
    // Helper to convert AttributeBase to AttributeBoolean
    internal static unsafe AttributeBoolean* AsAttributeBooleanChecked(AttributeBase* pBase)
    {
        return (AttributeBoolean*)pBase;
    }
    // Helper to convert AttributeBase to AttributeNumber
    internal static unsafe AttributeNumber* AsAttributeNumberChecked(AttributeBase* pBase)
    {
        return (AttributeNumber*)pBase;
    }
    // Helper to convert AttributeBase to AttributeString
    internal static unsafe AttributeString* AsAttributeStringChecked(AttributeBase* pBase)
    {
        return (AttributeString*)pBase;
    }
    // Helper to convert AttributeBase to AttributeGuid
    internal static unsafe AttributeGuid* AsAttributeGuidChecked(AttributeBase* pBase)
    {
        return (AttributeGuid*)pBase;
    }
    // Helper to convert AttributeBase to AttributeLogical
    internal static unsafe AttributeLogical* AsAttributeLogicalChecked(AttributeBase* pBase)
    {
        return (AttributeLogical*)pBase;
    }
    // Helper to convert AttributeBase to AttributeBinary
    internal static unsafe AttributeBinary* AsAttributeBinaryChecked(AttributeBase* pBase)
    {
        return (AttributeBinary*)pBase;
    }
    // Helper to convert AttributeBase to AttributeEnumeration
    internal static unsafe AttributeEnumeration* AsAttributeEnumerationChecked(AttributeBase* pBase)
    {
        return (AttributeEnumeration*)pBase;
    }
    // Helper to convert AttributeBase to AttributeListValueBase
    internal static unsafe AttributeListValueBase* AsAttributeListValueBase(AttributeBase* pBase)
    {
        return (AttributeListValueBase*)pBase;
    }
    // Reads a real attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetRealAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, double* value, Data* data)
    {
        // The double read by ReadRealAttribute is written through value, and its bool result is
        // returned as is.
        return ReadRealAttribute(c, attributeName, value, data);
    }
    // Reads an integer attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetIntegerAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, long* value, Data* data)
    {
        // The integer is delivered as a 64-bit long through value.
        return ReadIntegerAttribute(c, attributeName, value, data);
    }
    // Reads a boolean attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetBooleanAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, bool* value, Data* data)
    {
        return ReadBoolAttribute(c, attributeName, value, data);
    }
    // Reads a GUID attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetGuidAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, weldavik.Guid* value, Data* data)
    {
        return ReadGuidAttribute(c, attributeName, value, data);
    }
    // Reads a logical attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetLogicalAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, weldavik.LogicalValue* value, Data* data)
    {
        return ReadLogicalAttribute(c, attributeName, value, data);
    }
    // Reads a select attribute of an entity
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetSelectAttribute(Entity* c, weldavik.ifc.def.schema.AttributeName* attributeName, IfcSelectBase* value, Data* data)
    {
        // Here value points to a select object supplied by the caller, not to a pointer slot to be
        // filled.
        return ReadSelectAttribute(c, attributeName, value, data);
    }
    // Invokes the stored attribute check
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckAttributeValue(weldavik.ifc.ac.__l2.acn* c, weldavik.ifc.def.schema.Attribute* attributeSchema, AttributeBase* attribute)
    {
        // The first 8 bytes of c hold the target stored by SetAcnTarget, and that address goes to
        // CallAttributeCheck with both arguments. SetAcnTarget must therefore run first; otherwise
        // the call receives whatever those bytes happen to contain.
        return CallAttributeCheck(*(long*)c, attributeSchema, attribute);
    }
    // Stores the target pointer
    internal static unsafe weldavik.ifc.ac.__l2.acn* SetAcnTarget(weldavik.ifc.ac.__l2.acn* c, f.__l8.to* r)
    {
        *(long*)c = (long)r;
        // r's address goes into the same 8 bytes that CheckAttributeValue reads. c is returned so
        // the setup can be chained.
        return c;
    }
    // Invokes the stored inverse attribute check
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckInverseAttribute(weldavik.ifc.ad.__l2.aco* c, weldavik.ifc.def.schema.AttributeInverse* attributeInverseSchema, wt* inverseAttributeList)
    {
        // This mirrors CheckAttributeValue: it reads the target that SetAcoTarget stored and
        // forwards it to CallInverseCheck with the inverse schema and attribute list.
        return CallInverseCheck(*(long*)c, attributeInverseSchema, inverseAttributeList);
    }
    // Stores the target pointer
    internal static unsafe weldavik.ifc.ad.__l2.aco* SetAcoTarget(weldavik.ifc.ad.__l2.aco* c, f.__l11.tp* r)
    {
        *(long*)c = (long)r;
        // The stored value overwrites the earlier target; only one target is kept.
        return c;
    }
    // Clears a unique pointer
    internal static unsafe UniqueSelect* ResetUniquePointer(UniqueSelect* c)
    {
        *(long*)c = 0L;
        // The single 8-byte slot is zeroed, leaving the holder empty. The select value it held is
        // neither destroyed nor freed here.
        return c;
    }
    // Helper
    internal static unsafe UniqueSelect* ReturnUniqueSelf(UniqueSelect* _Arg)
    {
        return _Arg;
    }
    // Moves a unique pointer
    internal static unsafe UniqueSelect* MoveAssignUniquePointer(UniqueSelect* c, UniqueSelect* _Right)
    {
        // The source is read first, then zeroed, then stored into c, which makes self-move
        // harmless. With c equal to _Right holding P, num becomes P, the slot is zeroed, and P is
        // written back. c's previous value is overwritten without DestroySelect, so release it
        // beforehand.
        IfcSelectBase* num = *(IfcSelectBase**)_Right;
        *(long*)_Right = 0L;
        *(long*)c = (long)num;
        return c;
    }
    // Helper for std::max
    internal static unsafe sbyte** MaxPointer(sbyte** _Left, sbyte** _Right)
    {
        sbyte** result;
        // The comparison is between the two pointer values stored at _Left and _Right, not the
        // bytes they point to. The address of the holder with the larger value is returned, and
        // _Left wins a tie. Example: *_Left = 0x2000 and *_Right = 0x3000 returns _Right.
        if (*_Left >= *_Right)
            result = _Left; else
            result = _Right;
        return result;
    }
    internal static unsafe std.ww* ReturnWwSelf(std.ww* _Val)
    {
        return _Val;
    }
    // Replaces the target value and returns the old one
    internal static unsafe IfcSelectBase* ExchangeSelectPointer(IfcSelectBase** _Val, IfcSelectBase** _New_val)
    {
        // The old value is captured before the store, so it is returned correctly even when both
        // arguments are the same slot. *_New_val is copied and left unchanged.
        IfcSelectBase* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal static unsafe std.vp* IdentityVp(std.vp* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.LongAllocator* IdentityLongAllocator(std.LongAllocator* _Arg)
    {
        return _Arg;
    }
    // Replaces the target value and returns the old one
    internal static unsafe long* ExchangeLongPointer(long** _Val, void** _New_val)
    {
        // The new value is copied as a raw 8 bytes from a void* slot, so any pointer is accepted
        // with no type check. The previous long* is handed back to the caller.
        long* result = *_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }
    internal static unsafe std.DoubleAllocator* IdentityDoubleAllocator(std.DoubleAllocator* _Arg)
    {
        return _Arg;
    }
    // Replaces the target value and returns the old one
    internal static unsafe double* ExchangeDoublePointer(double** _Val, void** _New_val)
    {
        // This follows the same exchange steps as ExchangeLongPointer, applied to a double* slot.
        double* result = *_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }
    internal static unsafe weldavik.Guid* IdentityGuid(weldavik.Guid* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.vk* IdentityVk(std.vk* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Entity** IdentityEntityPointer(Entity** _Arg)
    {
        return _Arg;
    }
    internal static unsafe weldavik.LogicalValue* IdentityLogicalValue(weldavik.LogicalValue* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.us* IdentityUs(std.us* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ur* IdentityUr(std.ur* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.uq* IdentityUq(std.uq* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.up* IdentityUp(std.up* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ul* IdentityUl(std.ul* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.uk* IdentityUk(std.uk* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.uj* IdentityUj(std.uj* _Arg)
    {
        return _Arg;
    }
    // Reads a character pointer
    internal static unsafe sbyte* ReadSBytePointer(sbyte** _It)
    {
        // The dereference yields the character pointer stored at the iterator's position.
        return *_It;
    }
    // Helper
    internal static unsafe AttributeSlot* IdentityAttributeSlot(AttributeSlot* _Ptr)
    {
        return _Ptr;
    }
    // Helper
    internal static unsafe AttributeSlot* IdentityAttributeSlotArg(AttributeSlot* _Arg)
    {
        return _Arg;
    }
    // Replaces the target value and returns the old one
    internal static unsafe AttributeSlotVector* ExchangeAttributeSlotVectorPointer(AttributeSlotVector** _Val, AttributeSlotVector** _New_val)
    {
        // The old vector pointer is returned rather than freed, so the caller becomes responsible
        // for releasing it, for example with ReleaseAttributeSlotVector.
        AttributeSlotVector* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal static unsafe weldavik.ifc.def.schema.Attribute* IdentityAttribute(weldavik.ifc.def.schema.Attribute* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe Entity** IdentityEntityPtr(Entity** _Ptr)
    {
        return _Ptr;
    }
    // Helper
    internal static unsafe Entity** IdentityEntityArg(Entity** _Arg)
    {
        return _Arg;
    }
    internal static unsafe Entity** IdentityEntityPtrQ(Entity** _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.nb* IdentityNb(std.nb* _Val)
    {
        return _Val;
    }
    internal static ulong IdentityLength(ulong _Len)
    {
        return _Len;
    }
    internal static unsafe std.StringValue* IdentityString(std.StringValue* _Val)
    {
        return _Val;
    }
    internal static unsafe void SwapJbNoOp(std.jb* _Left, std.jb* _Right)
    {
    }
    internal static unsafe sbyte* IdentitySByte(sbyte* _Val)
    {
        return _Val;
    }
    internal static unsafe std.aab* IdentityAab(std.aab* _Val)
    {
        return _Val;
    }
    internal static unsafe std.NodeAllocator* IdentityNodeAllocator(std.NodeAllocator* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Elements of type long need no teardown, so destroying the range does nothing, and the
    /// allocator is not used. The double, pointer and entity range overloads below are empty for
    /// the same reason.
    /// </summary>
    internal static unsafe void DestroyLongRange(long* _First, long* _Last, std.LongAllocator* _Al)
    {
    }
    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, std.DoubleAllocator* _Al)
    {
    }
    internal static unsafe void DestroyObjectRange(weldavik.ifc.def.schema.ObjectBase** _First, weldavik.ifc.def.schema.ObjectBase** _Last, std.ln* _Al)
    {
    }
    internal static unsafe void DestroyEntityRange(Entity** _First, Entity** _Last, std.lp* _Al)
    {
    }
    internal static unsafe void DestroyEntityRange(Entity** _First, Entity** _Last, std.EntityAllocator* _Al)
    {
    }
    // Swaps two node pointers
    internal static unsafe void SwapNodePointers(std.EntitySetNode** _Left, std.EntitySetNode** _Right)
    {
        // A standard three-step swap through a temporary. When _Left and _Right are the same slot,
        // the value survives unchanged.
        std.EntitySetNode* num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }
    // Swaps two unsigned values
    internal static unsafe void SwapULongs(ulong* _Left, ulong* _Right)
    {
        // The same three-step swap, applied to 64-bit unsigned counts.
        ulong num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }
    // Stores a node pointer
    internal static unsafe std.tu* StoreNodeHead(std.tu* c, std.EntitySetNode* _Pnode, std.aab* _Plist)
    {
        *(long*)c = (long)_Pnode;
        // Only the node address is stored; _Plist is ignored.
        return c;
    }
    internal static unsafe void ReleaseEntityFlags(EntityFlags* c)
    {
        // EntityFlags is torn down by treating its address as the set type. This relies on the set
        // starting at offset zero of EntityFlags.
        DestroyEntitySet((std.EntityFlagsSet*)c);
    }
    internal static unsafe void ReleaseEntityTypeInfo(EntityTypeInfo* c)
    {
        // The same offset-zero reinterpretation is applied to EntityTypeInfo and its set.
        DestroyEntitySet((std.EntityTypeInfoSet*)c);
    }
    [SpecialName]
    internal static unsafe std.LongAllocator* AssignLongAllocator(std.LongAllocator* c, std.LongAllocator* other)
    {
        return c;
    }
    [SpecialName]
    internal static unsafe std.DoubleAllocator* AssignDoubleAllocator(std.DoubleAllocator* c, std.DoubleAllocator* other)
    {
        return c;
    }
    internal static unsafe void ReleaseEntityTypeInfoSet(std.EntityTypeInfoSet* c)
    {
        DestroyEntitySet(c);
    }
    internal static unsafe void ReleaseEntityFlagsSet(std.EntityFlagsSet* c)
    {
        DestroyEntitySet(c);
    }
    // Takes the value out of a unique pointer, leaving it empty
    internal static unsafe IfcSelectBase* ReleaseUniquePointer(UniqueSelect* c)
    {
        // The held address is copied out and the slot is then zeroed, so ownership moves to the
        // caller. The returned select value is neither destroyed nor freed here and must be
        // released later, for example with ReleaseSelect. An empty holder returns null.
        long num = *(long*)c;
        *(long*)c = 0L;
        return (IfcSelectBase*)num;
    }
    internal static unsafe std.aaa* CastUniqueSelectToAaa(UniqueSelect* c)
    {
        // The holder's address is reused unchanged as the aaa type that ReleaseSelect accepts as
        // its first parameter.
        return (std.aaa*)c;
    }
    // Stores a node pointer
    internal static unsafe std.ado* InitNodeHolder(std.ado* c, std.EntitySetNode* _Pnode, std.aab* _Plist)
    {
        *(long*)c = (long)_Pnode;
        // Only the node address goes into the first 8 bytes; _Plist is not stored.
        return c;
    }
    // Allocates storage for _Count nodes of 40 bytes
    internal static unsafe std.EntitySetNode* AllocateNodes(std.NodeAllocator* c, ulong _Count)
    {
        // A count above MaxSize throws before the multiplication, which keeps _Count * 40 from
        // wrapping past 64 bits. The MaxSize overload for EntitySet is chosen here because the
        // allocator shares the set's address.
        if (_Count > MaxSize(c))
        {
            ThrowBadArrayNewLength();
        }
        ulong rsize = _Count * 40uL;
        void* result;
        // A count of 0 gives 0 bytes and returns null without allocating anything.
        if (rsize == 0L)
        {
            result = null;
        }
        else
        {
            // Blocks of 4096 bytes or more go through the aligned allocator. For example, 3 nodes
            // need 120 bytes and use @new, while 103 nodes need 4120 bytes and take the aligned
            // path.
            if (rsize >= 4096L)
            {
                result = AllocateAlignedBlock(rsize);
            }
            else
            {
                result = @new(rsize);
            }
        }
        return (std.EntitySetNode*)result;
    }
    internal static unsafe std.kc* IdentityKc(std.kc* c)
    {
        return c;
    }
    internal static unsafe std.ln* IdentityLn(std.ln* c)
    {
        return c;
    }
    internal static unsafe std.lp* IdentityLp(std.lp* c)
    {
        return c;
    }
    internal static unsafe std.EntityAllocator* CastEntityVectorToAllocatorAlt(EntityVector* c)
    {
        return (std.EntityAllocator*)c;
    }
    // No-op
    internal static unsafe std.EntityAllocator* CopyEntityAllocator(std.EntityAllocator* c, std.EntityAllocator* _Al)
    {
        // _Al is ignored; copying leaves c unchanged, as in the long and double versions below.
        return c;
    }
    internal static unsafe std.aab* CastEntitySetToAabAlt(std.EntitySet* c)
    {
        return (std.aab*)c;
    }
    internal static unsafe std.LongAllocator* CastLongVectorToAllocatorAlt(std.LongVector* c)
    {
        return (std.LongAllocator*)c;
    }
    // No-op
    internal static unsafe std.LongAllocator* CopyLongAllocator(std.LongAllocator* c, std.LongAllocator* _Al)
    {
        return c;
    }
    internal static unsafe std.DoubleAllocator* CastDoubleVectorToAllocatorAlt(std.DoubleVector* c)
    {
        return (std.DoubleAllocator*)c;
    }
    // No-op
    internal static unsafe std.DoubleAllocator* CopyDoubleAllocator(std.DoubleAllocator* c, std.DoubleAllocator* _Al)
    {
        return c;
    }
    internal static unsafe std.EntityAllocator* CastMbToEntityAllocatorAlt(std.mb* c)
    {
        return (std.EntityAllocator*)c;
    }
    internal static unsafe std.LongAllocator* CastAbiToLongAllocatorAlt(std.abi* c)
    {
        return (std.LongAllocator*)c;
    }
    internal static unsafe std.DoubleAllocator* CastAbjToDoubleAllocatorAlt(std.abj* c)
    {
        return (std.DoubleAllocator*)c;
    }
    internal static unsafe weldavik.ifc.def.schema.Attribute** IdentityAttributePointer(weldavik.ifc.def.schema.Attribute** _Arg)
    {
        return _Arg;
    }
    internal static unsafe AttributeBase** IdentityAttributeBasePointer(AttributeBase** _Arg)
    {
        return _Arg;
    }
    internal static unsafe weldavik.ifc.def.schema.Attribute* IdentityAttributeValue(weldavik.ifc.def.schema.Attribute* _Val)
    {
        return _Val;
    }
    internal static unsafe AttributeSlot* IdentityAttributeSlotAlt(AttributeSlot* _Arg)
    {
        return _Arg;
    }
    internal static unsafe Entity*** IdentityEntityPointerPointer(Entity*** _Arg)
    {
        return _Arg;
    }
    internal static unsafe byte** IdentityBytePointer(byte** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void DestroyDoubleRangeRaw(double** _First, double** _Last)
    {
    }
    internal static unsafe double** IdentityDoublePointer(double** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void DestroyLongPointers(long** _First, long** _Last)
    {
    }
    internal static unsafe long** IdentityLongPointer(long** _Arg)
    {
        return _Arg;
    }
    internal static unsafe d.__l5.ws* IdentityWs(d.__l5.ws* _Arg)
    {
        return _Arg;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitYl(YlVisitorTarget* c, std.vk* callback)
    {
        // The callback is destroyed before false is returned, so this method takes ownership of it
        // and the caller must not destroy it again. Every AbortVisit… method below repeats this
        // pattern for its attribute kind.
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitYj(YjVisitorTarget* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitYh(YhVisitorTarget* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitString(AttributeString* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitGuid(AttributeGuid* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitLogical(AttributeLogical* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitBinary(AttributeBinary* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortVisitEnumeration(AttributeEnumeration* c, std.vk* callback)
    {
        DestroyFunction((std.Function*)callback);
        return false;
    }
    // Default helpers
    internal static unsafe AttributeArray* AsAttributeArrayAlt(AttributeBase* pBase)
    {
        return (AttributeArray*)pBase;
    }
    // Default helpers
    internal static unsafe AttributeList* AsAttributeListAlt(AttributeBase* pBase)
    {
        return (AttributeList*)pBase;
    }
    // Default helpers
    internal static unsafe AttributeSet* AsAttributeSetAlt(AttributeBase* pBase)
    {
        return (AttributeSet*)pBase;
    }
    internal static unsafe e.__l2.wu* IdentityWu(e.__l2.wu* _Arg)
    {
        return _Arg;
    }
    // Helpers
    internal static unsafe std.zz* InitZeroArgs(std.zz* c, std._Zero_then_variadic_args_t tag)
    {
        *(long*)c = 0L;
        return c;
    }
    // Helpers
    internal static unsafe std.aaa* IdentityAaa(std.aaa* _Arg)
    {
        return _Arg;
    }
    // Helpers
    internal static unsafe std.zz* InitOneArg(std.zz* c, std._One_then_variadic_args_t tag, std.aaa* _Val1, IfcSelectBase** r)
    {
        *(long*)c = *(long*)r;
        return c;
    }
    // Helpers
    internal static unsafe std.NodeAllocator* IdentityNodeAllocatorAlt(std.NodeAllocator* _Arg)
    {
        return _Arg;
    }
    // Frees a 40-byte node
    internal static unsafe void FreeNodes(std.NodeAllocator* _Al, std.EntitySetNode* _Ptr)
    {
        // 40 bytes are passed as the size to delete. The allocator argument is not read.
        delete(_Ptr, 40UL);
    }
    // Helpers
    internal static unsafe std.LongAllocator* IdentityLongAllocatorAlt(std.LongAllocator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe long** IdentityLongPointerAlt(long** _Arg)
    {
        return _Arg;
    }
    // Helpers
    internal static unsafe std.DoubleAllocator* IdentityDoubleAllocatorAlt(std.DoubleAllocator* _Arg)
    {
        // The cast is to the type the argument already has, so the pointer comes back unchanged.
        return (std.DoubleAllocator*)_Arg;
    }
    internal static unsafe double** IdentityDoublePointerAlt(double** _Arg)
    {
        return _Arg;
    }
    // Reads the pointer an iterator refers to
    internal static unsafe AttributeSlot* ReadAttributeSlotPointer(AttributeSlot** _It)
    {
        return *_It;
    }
    internal static unsafe Entity** IdentityEntityPointerAlt(Entity** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.EntityPointerLess* IdentityLess(std.EntityPointerLess* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std._One_then_variadic_args_t* IdentityOneArgTag(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.EntityPointerLess* IdentityLessAlt(std.EntityPointerLess* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std._Zero_then_variadic_args_t* IdentityZeroArgTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }
    // Copies a node pointer
    internal static unsafe void AssignNodePointer(std.EntitySetNode** _Obj, std.EntitySetNode** c)
    {
        *(long*)_Obj = *(long*)c;
    }
    // No change
    internal static unsafe std.EntitySetNode** IdentityNodePointer(std.EntitySetNode** _Arg)
    {
        return _Arg;
    }
    // No change
    internal static unsafe ulong* IdentityULongPointer(ulong* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.jb* IdentityJb(std.jb* _Arg)
    {
        return _Arg;
    }
    internal static unsafe EntityTypeInfo* IdentityEntityTypeInfo(EntityTypeInfo* _Arg)
    {
        return _Arg;
    }
    internal static unsafe EntityFlags* IdentityEntityFlags(EntityFlags* _Arg)
    {
        return _Arg;
    }
    // Replaces the target value and returns the old one
    internal static unsafe IfcSelectBase* ExchangeSelectPointerAlt(IfcSelectBase** _Val, void** _New_val)
    {
        // The new value is copied as raw bytes from a void* slot, and the old select pointer is
        // returned rather than destroyed.
        IfcSelectBase* result = *_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }
    // Computes the byte size of _Count 40-byte nodes
    internal static ulong AllocationBytes(ulong _Count)
    {
        // 461168601842738790 is ulong.MaxValue / 40 rounded down, the largest count whose product
        // with 40 still fits in 64 bits. One more would wrap the multiplication, so the method
        // throws first. MaxSize for EntitySet returns the same bound.
        if (_Count > 461168601842738790L)
        {
            ThrowBadArrayNewLength();
        }
        return _Count * 40uL;
    }
    // Helpers
    internal static unsafe std.aab* IdentityAabAlt(std.aab* _Val)
    {
        return _Val;
    }
    [SpecialName]
    internal static unsafe std.xy* AssignXy(std.xy* c, std.xy* other)
    {
        return c;
    }
    // Default helper
    internal static unsafe void FreeAep(std.aep* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        // The 24 bytes are freed only when _Dealloc is true; otherwise the call does nothing.
        // FreeAeq follows the same rule.
        if (_Dealloc)
        {
            delete(c, 24UL);
        }
    }
    // Default helper
    internal static unsafe void FreeAeq(std.aeq* c, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(c, 24UL);
        }
    }
    // Default helper
    internal static unsafe void ReleaseAer(std.aer* c)
    {
        // The object is released by passing its address to FreeOwnedBlock as the aes layout, so
        // aes must match the start of aer.
        FreeOwnedBlock((std.aes*)c);
    }
    // Helpers
    internal static unsafe Entity** IdentityEntityVal(Entity** _Val)
    {
        return _Val;
    }
    // Default helper
    internal static unsafe void ReleaseAeu(std.aeu* c)
    {
        // The first 8 bytes are read as an address, and zero means nothing is held. Only a
        // non-zero address is passed to DeleteBlock, and the slot itself is left unchanged
        // afterwards.
        ulong num = (ulong)(*(long*)c);
        if (num != 0)
        {
            DeleteBlock(num);
        }
    }
    // Default helper
    internal static unsafe void ReleaseAev(std.aev* c)
    {
        // This uses the same non-zero test and release as ReleaseAeu.
        ulong num = (ulong)(*(long*)c);
        if (num != 0)
        {
            DeleteBlock(num);
        }
    }
    // Default helper
    internal static unsafe void ReleaseNz(std.nz* c)
    {
        // This uses the same non-zero test and release as ReleaseAeu.
        ulong num = (ulong)(*(long*)c);
        if (num != 0)
        {
            DeleteBlock(num);
        }
    }
    // Helper
    internal static unsafe std.NodeAllocator* AllocatorSelf(std.NodeAllocator* c)
    {
        return c;
    }
    // Reserves capacity, failing when it exceeds the maximum size
    internal static unsafe void Reserve(std.LongVector* c, ulong _Newcapacity)
    {
        // The bound is checked first, so ReserveExactly only ever sees capacities up to MaxSize.
        // For a long vector, 2305843009213693951 passes while one more throws.
        if (_Newcapacity > MaxSize(c))
        {
            ThrowVectorTooLong();
        }
        ReserveExactly(c, _Newcapacity);
    }
    // Reserves capacity, failing when it exceeds the maximum size
    internal static unsafe void Reserve(std.DoubleVector* c, ulong _Newcapacity)
    {
        // This uses the same guard as the long version, with the double vector's bound.
        if (_Newcapacity > MaxSize(c))
        {
            ThrowVectorTooLong();
        }
        ReserveExactly(c, _Newcapacity);
    }
    /// <summary>
    /// The slots in the range are left exactly as they were found.
    /// </summary>
    internal static unsafe void ConstructAttributeSlotRangeNoOp(AttributeSlotVector* c, AttributeSlot* first, AttributeSlot* last)
    {
    }
    internal static unsafe void ConstructIxRangeNoOp(NativeBlock24_103* c, Entity** first, Entity** last)
    {
    }
    // Maximum element count
    internal static unsafe ulong MaxSize(NativeBlock24_103* c)
    {
        // 2305843009213693951 is 2^61 − 1, which is ulong.MaxValue / 8 rounded down. A count this
        // large still fits in 64 bits when multiplied by an 8-byte element size. The long and
        // double vector overloads return the same bound.
        return 2305843009213693951L;
    }
    // Reserves capacity, failing when it exceeds the maximum size
    internal static unsafe void Reserve(EntityVector* c, ulong _Newcapacity)
    {
        // The guard matches the long and double Reserve methods, using the entity vector's
        // MaxSize.
        if (_Newcapacity > MaxSize(c))
        {
            ThrowVectorTooLong();
        }
        ReserveExactly(c, _Newcapacity);
    }
    // Default helper
    internal static unsafe void ReleaseAfa(std.afa* c)
    {
        // The same release pattern as ReleaseAer, using the aes layout.
        FreeOwnedBlock((std.aes*)c);
    }
    // Maximum element count
    internal static unsafe ulong MaxSize(std.EntitySet* c)
    {
        // This matches the limit in AllocationBytes, so any node count accepted here keeps the
        // 40-byte size computation inside 64 bits.
        return 461168601842738790L;
    }
    // Maximum element count
    internal static unsafe ulong MaxSize(std.LongVector* c)
    {
        // The long elements are 8 bytes, hence the ulong.MaxValue / 8 bound.
        return 2305843009213693951L;
    }
    // Maximum element count
    internal static unsafe ulong MaxSize(std.DoubleVector* c)
    {
        return 2305843009213693951L;
    }
    internal static unsafe std.lp* CastIxToLpAlt(NativeBlock24_103* c)
    {
        // This is the same reinterpretation as CastIxToLp; both return the block's address
        // unchanged.
        return (std.lp*)c;
    }
}
