/*
 * Checks the native containers the module builds on: typed allocators and their size limits,
 * growing vectors, a linked node tree used as an entity set, an owned select pointer, and strings
 * held in the file header. Buffers are taken with Allocate or Reserve calls and given back with
 * delete or the matching Deallocate or Release call, passing their byte count. The set tests build
 * nodes by hand and expect a release to free every node and then the head. The string tests expect
 * each copy to get its own buffer.
 */
using System;
using std;
using weldavik.ifc;
using weldavik.ifc.types;
using Xunit;
using Entity = weldavik.ifc.Entity;

public unsafe class BufferTests
{
	[Fact]
	public void AllocatorsGiveNullForNothingAlignLargeBlocksAndThrowPastTheMaximum()
	{
		// A count of zero gives null rather than a block.
		Assert.True(Module1.AllocateLongBuffer(null, 0UL) == null);
		long* small = Module1.AllocateLongBuffer(null, 4UL);
		small[3] = 7;
		double* large = Module1.AllocateDoubleBuffer(null, 1024UL);
		large[1023] = 1.5;
		// 1024 doubles, 8192 bytes, come back on a 32-byte boundary.
		Assert.Equal(0UL, (ulong)large % 32UL);
		EntitySetNode* nodes = Module1.AllocateNodes(null, 2UL);
		nodes[1].Value = null;
		// Two nodes take 80 bytes, 40 each.
		Assert.Equal(80UL, Module1.AllocationBytes(2UL));
		// One past each MaxSize throws OutOfMemoryException.
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateEntityBuffer((lp*)null, Module1.MaxSize((lp*)null) + 1UL));
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateNodes(null, Module1.MaxSize((NodeAllocator*)null) + 1UL));
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocationBytes(Module1.MaxSize((EntitySet*)null) + 1UL));
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateLongBuffer(null, Module1.MaxSize((LongAllocator*)null)));
		// Each free passes its byte count: 4 longs are 32 bytes, 1024 doubles are 8192, and two
		// nodes are the 80 given by AllocationBytes.
		Module1.delete(small, 32UL);
		Module1.DeallocateBuffer(large, 8192UL);
		Module1.delete(nodes, 80UL);
	}

	[Fact]
	public void AReserveKeepsTheElementsNeverShrinksAndThrowsPastTheMaximumSize()
	{
		LongVector longs = default;
		LongVector* pLongs = &longs;
		Module1.Reserve(pLongs, 2UL);
		*longs.Last++ = 7;
		*longs.Last++ = 8;
		// Growing to 600 keeps 7 and 8; asking for 1 afterwards leaves the capacity at 600, since
		// a reserve never shrinks.
		Module1.Reserve(pLongs, 600UL);
		Module1.Reserve(pLongs, 1UL);
		Assert.Equal(600L, longs.End - longs.First);
		Assert.Equal(new long[] { 7, 8 }, new[] { longs.First[0], longs.First[1] });
		Assert.Equal(2L, longs.Last - longs.First);
		// A vector reserve past MaxSize throws ArgumentOutOfRangeException, not the allocators'
		// OutOfMemoryException.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.Reserve(pLongs, Module1.MaxSize(pLongs) + 1UL));

		DoubleVector doubles = default;
		DoubleVector* pDoubles = &doubles;
		Module1.Reserve(pDoubles, 1UL);
		*doubles.Last++ = 0.5;
		Module1.Reserve(pDoubles, 3UL);
		Assert.Equal(0.5, *doubles.First);
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.Reserve(pDoubles, Module1.MaxSize(pDoubles) + 1UL));

		Entity wall;
		EntityVector entities = default;
		EntityVector* pEntities = &entities;
		Module1.Reserve(pEntities, 1UL);
		*entities.Last++ = &wall;
		Module1.Reserve(pEntities, 2UL);
		// The stored pointer survives the move to the larger buffer.
		Assert.True(*entities.First == &wall);
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.Reserve(pEntities, Module1.MaxSize(pEntities) + 1UL));
	}

	[Fact]
	public void ReleasingAnAttributeVectorFreesItsBufferAndItselfWhenAsked()
	{
		AttributeSlotVector* vector = Native.New<AttributeSlotVector>();
		vector->First = (AttributeSlot*)Module1.@new(16UL);
		vector->Last = vector->End = vector->First + 2;
		// With flag 0U the buffer is freed and all three pointers nulled, but the vector itself
		// stays usable, as the refill below shows.
		Module1.ReleaseAttributeSlotVectorMaybe(vector, 0U);
		Assert.True(vector->First == null && vector->Last == null && vector->End == null);
		vector->First = (AttributeSlot*)Module1.@new(8UL);
		vector->Last = vector->End = vector->First + 1;
		Module1.ReleaseAttributeSlotVector(null, vector);
	}
}

public unsafe class EntitySetTests
{
	[Fact]
	public void TheHeadLinksToItselfAndANodeLinksToTheHeadHoldingItsValue()
	{
		EntitySet set;
		// An empty set is its head alone, linked to itself and marked nil.
		Module1.ResetEntitySet(&set);
		EntitySetNode* head = set.Head;
		Assert.True(head->Left == head && head->Parent == head && head->Right == head);
		Assert.Equal(1, head->Isnil);
		Assert.Equal(1, head->Color);
		Entity* wall = Native.New<Entity>();
		// A new node points all three links at the head, holds the value and is not marked nil.
		EntitySetNode* node = Module1.CreateNode(&set, &wall);
		Assert.True(node->Left == head && node->Parent == head && node->Right == head);
		Assert.True(node->Value == wall);
		Assert.Equal(0, node->Isnil);
		Assert.Equal(0, node->Color);
		Entity* entities = stackalloc Entity[2];
		Entity* first = entities, second = entities + 1;
		// Entity pointers are ordered by address: first lies below second in the stackalloc block.
		Assert.True(Module1.IsLessEntityPtr(null, &first, &second));
		Assert.False(Module1.IsLessEntityPtr(null, &second, &first));
		EntitySetNode* slot = head, other = node;
		// After the swap slot holds node and other holds head; the exchange then returns the old
		// slot, node, and writes head into slot.
		Module1.SwapNodePointers(&slot, &other);
		Assert.True(Module1.ExchangePointer(&slot, &other) == node && slot == head);
		// node is freed by hand, so only the head is left for the release below.
		Module1.FreeNodes(null, node);
		// The set is released through an EntityTypeInfoSet cast and its head pointer ends null.
		Module1.ReleaseEntityTypeInfoSet((EntityTypeInfoSet*)&set);
		Assert.True(set.Head == null);
	}

	[Fact]
	public void ReleasingATreeFreesEveryNodeThenTheHead()
	{
		EntitySet set;
		Module1.ResetEntitySet(&set);
		Entity* wall = null;
		EntitySetNode* root = Module1.CreateNode(&set, &wall);
		EntitySetNode* left = Module1.CreateNode(&set, &wall);
		EntitySetNode* right = Module1.CreateNode(&set, &wall);
		EntitySetNode* leaf = Module1.CreateNode(&set, &wall);
		// Making root the head's parent links in the four nodes: root with left and right, and
		// leaf under left.
		set.Head->Parent = root;
		root->Left = left;
		root->Right = right;
		left->Right = leaf;
		// Released through an EntityFlags cast; all four nodes and then the head are freed,
		// leaving Head null.
		Module1.ReleaseEntityFlags((EntityFlags*)&set);
		Assert.True(set.Head == null);
	}
}

public unsafe class OwnedSelectTests
{
	[Fact]
	public void AnOwnedSelectMovesAndIsReleased()
	{
		IfcSelectBase* select = Native.New<IfcSelectBase>();
		std.StringValue text = Native.String("IFCREAL(1.5)");
		select->Text = text.Text;
		select->Length = text.Size;
		UniqueSelect owner, other;
		*(IfcSelectBase**)&owner = select;
		// The move leaves owner null and other holding select.
		Module1.MoveAssignUniquePointer(&other, &owner);
		Assert.True(*(IfcSelectBase**)&owner == null && *(IfcSelectBase**)&other == select);
		// ReleaseUniquePointer hands back the pointer and empties the owner.
		IfcSelectBase* taken = Module1.ReleaseUniquePointer(&other);
		Assert.True(taken == select && *(IfcSelectBase**)&other == null);
		Module1.ReleaseSelectMaybe(taken, 0U);
		// Flag 0U clears Text and Length but keeps the struct, so it can be refilled below.
		Assert.True(taken->Text == null && taken->Length == 0UL);
		taken->Text = Native.String("IFCREAL(2.5)").Text;
		taken->Length = 12UL;
		// 12 is the length of IFCREAL(2.5).
		Module1.ReleaseSelect(null, taken);
	}
}

public unsafe class StringTests
{
	[Fact]
	public void TheSchemaIsCopiedOnAssignmentAndClearedInPlace()
	{
		FileHeader.Schema header = default, other = default;
		// Both calls view a header field in place as a StringValue.
		StringValue* schema = Module1.CastToSchema(&header);
		StringValue* source = Module1.CastToSchema(&other);
		*source = Native.String("IFC4");
		Module1.op_Assign(&header, &other);
		Assert.Equal("IFC4", Module1.ToManagedString(schema));
		// Assignment copied the text into the header's own buffer.
		Assert.True(schema->Text != source->Text);
		// Self-assignment leaves the text as it was.
		Module1.op_Assign(&header, &header);
		Assert.Equal("IFC4", Module1.ToManagedString(schema));
		Module1.ClearSchema(&header);
		Assert.Equal("", Module1.ToManagedString(schema));
		// Clearing empties the text in place; the capacity still reads 4.
		Assert.Equal(4UL, schema->Capacity);
	}

	[Fact]
	public void DescriptionsAreCopiedInGrowingAndDestroyedOnClear()
	{
		FileHeader.Description description = default;
		StringVector* strings = Module1.CastToDescription(&description);
		string[] texts = { "ViewDefinition [CoordinationView]", "Exported", "Checked" };
		foreach (string text in texts)
		{
			StringValue value = Native.String(text);
			Module1.InsertString(strings, &value);
			// The vector holds its own copy, so the source can be destroyed at once.
			Module1.DestroyString(&value);
		}
		Assert.Equal(texts, new[] { Module1.ToManagedString(Module1.DerefString(strings)), Module1.ToManagedString(strings->First + 1), Module1.ToManagedString(strings->First + 2) });
		// The source is an element of the same vector, yet it must still arrive intact as the
		// fourth element.
		Module1.InsertString(strings, strings->First);
		Assert.Equal(texts[0], Module1.ToManagedString(strings->First + 3));
		StringValue copy;
		// ConstructString builds a new string from the first element.
		Module1.ConstructString(&copy, strings->First);
		Assert.Equal(texts[0], Module1.ToManagedString(&copy));
		Module1.ClearStrings(strings);
		// Clearing destroys the strings and leaves the vector empty.
		Assert.True(strings->Last == strings->First);
	}
}
