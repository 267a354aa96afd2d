using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using std;

// C runtime calls and the C++ standard-library internals that the module calls
internal partial class Module1
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP140.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPEAX_K@Z")]
	internal static extern unsafe void* @new(ulong size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* memmove(void* dst, void* src, ulong count);

	// std::bad_array_new_length
	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException("bad array new length");
	}

	// std::length_error of vector<long long>, vector<double> and vector<Entity*>
	internal static void ThrowVectorTooLong()
	{
		throw new ArgumentOutOfRangeException("_Newcapacity", "vector too long");
	}

	// Allocates a large block aligned to 32 bytes; the block's own address is kept just before it
	internal static unsafe void* AllocateAlignedBlock(ulong bytes)
	{
		// If adding the 39-byte slack wraps around, the request cannot be met.
		if (bytes + 39UL <= bytes)
			ThrowBadArrayNewLength();
		ulong block = (ulong)@new(bytes + 39UL);
		// Rounding block + 39 down to a multiple of 32 leaves at least 8 bytes before the result.
		// For example, block 0x1008 gives 0x1020, leaving room for the stored address at 0x1018.
		ulong* aligned = (ulong*)((block + 39UL) & ~31UL);
		// DeallocateBuffer reads this word back to find the pointer that @new returned.
		aligned[-1] = block;
		return aligned;
	}

	// Frees a buffer of the given byte size from @new or, from 4096 bytes on, AllocateAlignedBlock
	internal static unsafe void DeallocateBuffer(void* buffer, ulong bytes)
	{
		if (bytes >= 4096UL)
		{
			// This undoes AllocateAlignedBlock, recovering the real block and its real size. The
			// 4096 threshold must match the allocators' threshold.
			buffer = (void*)((ulong*)buffer)[-1];
			bytes += 39UL;
		}
		delete(buffer, bytes);
	}

	// Frees the buffer of a vector laid out {first, last, end} and leaves it empty
	internal static unsafe void FreeVectorBuffer(void* vector)
	{
		byte** v = (byte**)vector;
		// The capacity in bytes is End minus First. A null buffer was never allocated.
		if (v[0] != null)
			DeallocateBuffer(v[0], (ulong)(v[2] - v[0]));
		// All three pointers are nulled, so a second call frees nothing.
		v[0] = v[1] = v[2] = null;
	}

	// Moves a vector's elements into a new buffer of newBytes and frees the old one
	internal static unsafe void MoveToBuffer(void* vector, void* buffer, ulong newBytes)
	{
		byte** v = (byte**)vector;
		// Only the used bytes are copied. The remaining capacity in the new buffer stays
		// uninitialised.
		ulong used = (ulong)(v[1] - v[0]);
		if (used != 0UL)
			memmove(buffer, v[0], used);
		// The old buffer is freed before the pointers are reset. The elements were already copied
		// out of it.
		FreeVectorBuffer(vector);
		v[0] = (byte*)buffer;
		v[1] = (byte*)buffer + used;
		v[2] = (byte*)buffer + newBytes;
	}

	// Capacity after growing a vector of count elements and capacity for one more
	internal static ulong GrownCapacity(ulong count, ulong capacity)
	{
		// Growth is by half again. For example, capacity 4 becomes 6. Capacity 0 or 1 gives count
		// + 1, so there is always room for one more.
		ulong grown = capacity + capacity / 2UL;
		return grown > count ? grown : count + 1UL;
	}

	// Reserves exactly the new capacity of vector<long long>
	internal static unsafe void ReserveExactly(LongVector* c, ulong _Newcapacity)
	{
		// Capacity is counted in elements, from End minus First. A smaller or equal request leaves
		// the vector untouched.
		if (_Newcapacity > (ulong)(c->End - c->First))
			MoveToBuffer(c, AllocateLongBuffer(CastLongVectorToAllocator(c), _Newcapacity), _Newcapacity * 8UL);
	}

	// Reserves exactly the new capacity of vector<double>
	internal static unsafe void ReserveExactly(DoubleVector* c, ulong _Newcapacity)
	{
		if (_Newcapacity > (ulong)(c->End - c->First))
			MoveToBuffer(c, AllocateDoubleBuffer(CastDoubleVectorToAllocator(c), _Newcapacity), _Newcapacity * 8UL);
	}

	// Reserves exactly the new capacity of vector<Entity*>
	internal static unsafe void ReserveExactly(weldavik.ifc.EntityVector* c, ulong _Newcapacity)
	{
		if (_Newcapacity > (ulong)(c->End - c->First))
			MoveToBuffer(c, AllocateEntityBuffer(CastEntityVectorToAllocator(c), _Newcapacity), _Newcapacity * 8UL);
	}

	// Appends a value to a vector of 8-byte elements
	internal static unsafe void PushBack(LongVector* c, long value)
	{
		// The vector is full when Last reaches End. It grows before the write, so the write is
		// always in bounds.
		if (c->Last == c->End)
			ReserveExactly(c, GrownCapacity((ulong)(c->Last - c->First), (ulong)(c->End - c->First)));
		*c->Last++ = value;
	}

	internal static unsafe void PushBack(InverseSlotVector* self, InverseSlot* _Val)
	{
		// Each slot is stored as one raw 8-byte value in a vector of longs.
		PushBack((LongVector*)self, *(long*)_Val);
	}

	// Copy-constructs a string
	internal static unsafe void CopyConstructString(StringValue* self, StringValue* _Right)
	{
		// One extra byte is kept for the terminating zero. Capacity therefore equals Size, and the
		// block is Capacity + 1 bytes.
		self->Text = (sbyte*)@new(_Right->Size + 1UL);
		if (_Right->Size != 0UL)
			memmove(self->Text, _Right->Text, _Right->Size);
		self->Text[_Right->Size] = 0;
		self->Size = _Right->Size;
		self->Capacity = _Right->Size;
	}

	// Frees a string's characters
	internal static unsafe void DestroyString(StringValue* self)
	{
		// The block is freed with Capacity + 1 bytes, matching CopyConstructString.
		if (self->Text != null)
			delete(self->Text, self->Capacity + 1UL);
		self->Text = null;
		self->Size = 0UL;
		self->Capacity = 0UL;
	}

	// Empties a string, keeping its capacity
	internal static unsafe void ClearStringValue(StringValue* self)
	{
		self->Size = 0UL;
		// The terminating zero is written only when text exists, so a string never allocated stays
		// with null text.
		if (self->Text != null)
			self->Text[0] = 0;
	}

	internal static unsafe string ToManagedString(StringValue* self)
	{
		return NativeText(self->Text, self->Size);
	}

	internal static unsafe string NativeText(sbyte* text, ulong length)
	{
		// An empty text is never read, so null text with zero length is allowed.
		return length == 0UL ? string.Empty : new string(text, 0, (int)length, Encoding.UTF8);
	}

	// push_back of a copy of a string
	internal static unsafe void PushBack(StringVector* self, StringValue* _Val)
	{
		if (self->Last == self->End)
		{
			ulong capacity = GrownCapacity((ulong)(self->Last - self->First), (ulong)(self->End - self->First));
			// Each string takes 24 bytes. The buffer size is then chosen on the same 4096
			// threshold that DeallocateBuffer undoes.
			ulong bytes = capacity * 24UL;
			StringValue* buffer = (StringValue*)(bytes >= 4096UL ? AllocateAlignedBlock(bytes) : @new(bytes));
			// The copy comes first: _Val may be one of the strings in the buffer that the move frees
			CopyConstructString(buffer + (self->Last - self->First), _Val);
			MoveToBuffer(self, buffer, bytes);
		}
		else
			CopyConstructString(self->Last, _Val);
		self->Last++;
	}

	// Destroys the strings of a vector<string>, keeping its buffer
	internal static unsafe void DestroyStrings(StringVector* self)
	{
		for (StringValue* it = self->First; it != self->Last; it++)
			DestroyString(it);
		// The buffer is kept, so later pushes reuse it without reallocating.
		self->Last = self->First;
	}

	// Buys the head node of a set<Entity*>: it links to itself, black and nil
	internal static unsafe EntitySetNode* BuyHeadNode(NodeAllocator* _Al)
	{
		EntitySetNode* head = AllocateNodes(_Al, 1UL);
		head->Left = head->Parent = head->Right = head;
		head->Color = 1;
		head->Isnil = 1;
		return head;
	}

	// Buys a red node for a value, linked to the head
	internal static unsafe EntitySetNode* BuyNode(NodeAllocator* _Al, EntitySetNode* head, weldavik.ifc.Entity** _Val)
	{
		EntitySetNode* node = AllocateNodes(_Al, 1UL);
		node->Left = node->Parent = node->Right = head;
		node->Color = 0;
		node->Isnil = 0;
		node->Value = *_Val;
		return node;
	}

	// Frees every node of the tree below node
	internal static unsafe void EraseTree(NodeAllocator* _Al, EntitySetNode* node)
	{
		// Recursion goes only down the right side, while the left side is followed in the loop.
		// The walk stops at nil links, which point back at the head.
		while (node->Isnil == 0)
		{
			EraseTree(_Al, node->Right);
			EntitySetNode* left = node->Left;
			FreeNodes(_Al, node);
			node = left;
		}
	}

	// Destroys a set<Entity*>: every node, then the head
	internal static unsafe void DestroyEntitySet(EntitySet* set)
	{
		// The head's Parent is the root. An empty set has the head there, so only the head is
		// freed.
		EraseTree(CastToNodeAllocator(set), set->Head->Parent);
		FreeNodes(CastToNodeAllocator(set), set->Head);
		set->Head = null;
		set->Size = 0UL;
	}

	internal static unsafe void DestroyEntitySet(EntityTypeInfoSet* self)
	{
		DestroyEntitySet((EntitySet*)self);
	}

	internal static unsafe void DestroyEntitySet(EntityFlagsSet* self)
	{
		DestroyEntitySet((EntitySet*)self);
	}

	// Frees every node of a list but its head, which is left linked to itself
	internal static unsafe void DestroyRange(EntityListRange* list, void* head)
	{
		// Each list node is 32 bytes and begins with its next pointer. The walk ends when it comes
		// back to the head, and the head's first two links are then set back to itself.
		void** node = *(void***)head;
		while (node != head)
		{
			void** next = (void**)*node;
			delete(node, 32UL);
			node = next;
		}
		((void**)head)[0] = ((void**)head)[1] = head;
	}

	internal static unsafe void FreeEntityListNodes(EntityListOwner* self)
	{
		FreeEntityListNodes((EntityListStorage*)self);
	}

	// Destroys a std::function: frees its impl, if any
	internal static unsafe void DestroyFunction(Function* self)
	{
		// A function's impl is freed as one 32-byte block. Null means no target, and nothing is
		// freed.
		if (self->Impl != null)
			delete(self->Impl, 32UL);
		self->Impl = null;
	}

	internal static unsafe void DestroyFunction(VisitorBaseA* self)
	{
		DestroyFunction((Function*)self);
	}

	internal static unsafe void DestroyFunction(VisitorBaseB* self)
	{
		DestroyFunction((Function*)self);
	}

	internal static unsafe void DestroyFunction(VisitorBaseC* self)
	{
		DestroyFunction((Function*)self);
	}

	internal static unsafe void DestroyFunction(VisitorBaseD* self)
	{
		DestroyFunction((Function*)self);
	}

	// Owners of one 32-byte block
	internal static unsafe void DeleteBlock(ulong block)
	{
		delete((void*)block, 32UL);
	}

	internal static unsafe void FreeOwnedBlock(aes* self)
	{
		DeleteIfNonNull((OwnedBlockA*)self);
	}

	internal static unsafe void DeleteAnyStorage(any* self)
	{
		DeleteIfNonNull((OwnedBlockA*)self);
	}

	// The IO context holds the stream, the read context the byte array
	internal static unsafe void FreeIoContext(ft* self)
	{
		FreeStream((StreamHandle*)self);
	}

	internal static unsafe void FreeReadContext(ajk* self)
	{
		FreeByteArray((ByteArrayHandle*)self);
	}

	// A string buffer owns its string
	internal static unsafe void DisposeBufferBase(BufferBase* self)
	{
		DestroyString((StringValue*)self);
	}

	// floor(log2(v | 1))
	internal static uint BitLength(ulong _Value)
	{
		// Example: 0 and 1 give 0, 8 gives 3, and 9 gives 3.
		uint bits = 0U;
		for (ulong v = _Value | 1UL; v > 1UL; v >>= 1)
			bits++;
		return bits;
	}
}
