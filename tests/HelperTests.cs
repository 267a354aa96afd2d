/*
 * Exercises the library's low-level helpers from xUnit: mode and number conversions, memory
 * copying, error and property queries on empty input, and the release routines that free native
 * memory. Tests build the library's structs by hand in native or stack memory and use pointer
 * casts to write or read a struct's first field directly. Release tests check that freeing leaves
 * the owning pointers null or the list empty.
 */
using System;
using System.IO;
using std;
using weldavik.ifc;
using Xunit;

public unsafe class CharacterTests
{
	[Theory]
	[InlineData(0, 6)]
	[InlineData(1, 2)]
	[InlineData(2, 4)]
	[InlineData(4, 22)]
	[InlineData(8, 14)]
	public void OpenModesTranslate(int mode, int translated)
	{
		Assert.Equal(translated, Module1.ConvertOpenMode(mode));
	}

	/// <summary>
	/// Expected values round up: 3 gives 2 and 5 gives 3, while 1 and 2 both give 1.
	/// </summary>
	[Theory]
	[InlineData(1UL, 1U)]
	[InlineData(2UL, 1U)]
	[InlineData(3UL, 2U)]
	[InlineData(4UL, 2U)]
	[InlineData(5UL, 3U)]
	public void CeilLog2RoundsUp(ulong value, uint log)
	{
		Assert.Equal(log, Module1.CeilLog2(value));
	}

	[Fact]
	public void CharactersAndIndicesConvert()
	{
		Assert.Equal(0, Module1.NormalizeIndex(-1));
		Assert.Equal(5, Module1.NormalizeIndex(5));
		Assert.Equal(255, Module1.ToUnsignedByteInt(-1));
		Assert.Equal((sbyte)-1, Module1.ToSByte(255));
		sbyte* text = Native.Text("abcdef");
		// The ranges overlap: copying 4 bytes from "abcdef" one byte forward yields "aabcdf", so
		// the source is read as it was before being overwritten, and the call returns the
		// destination pointer.
		Assert.True(Module1.CopyMemory(text + 1, text, 4UL) == text + 1);
		Assert.Equal("aabcdf", new string(text));
	}
}

public unsafe class ErrorsAndPropertyTests
{
	[Fact]
	public void ErrorsFlagAndPropertyDefaults()
	{
		Errors errors;
		*(byte*)&errors = 0;
		Assert.False(Module1.HasErrors(&errors));
		*(byte*)&errors = 1;
		Assert.True(Module1.HasErrors(&errors));
		// With every argument null, setting reports success while every has or can-remove query
		// reports false.
		Assert.True(Module1.TrySetProperty(null, null, null));
		Assert.False(Module1.HasProperty(null, null));
		Assert.False(Module1.CanRemoveProperty(null, null));
		Assert.False(Module1.HasHeaderProperty(null, null));
		Assert.False(Module1.CanRemoveHeaderProperty(null, null));
	}
}

public unsafe class ReleaseTests
{
	/// <summary>
	/// A 32-byte block from the library's own allocator is large enough to serve as a two-pointer
	/// list node or an owned block.
	/// </summary>
	private static void* Block()
	{
		return Module1.@new(32UL);
	}

	[Fact]
	public void ContextsBuffersAndOwnersFreeWhatTheyOwn()
	{
		IoContext io;
		Module1.StoreStream((StreamHandle*)&io, new MemoryStream());
		Module1.DestroyIoContext(&io);
		ReadContext read;
		Module1.CreateNullByteArrayHandle((ByteArrayHandle*)&read);
		Module1.DestroyReadContext(&read);
		// Each context's first pointer-sized field held the stream or handle and must be zero
		// after destruction.
		Assert.Equal(IntPtr.Zero, *(IntPtr*)&io);
		Assert.Equal(IntPtr.Zero, *(IntPtr*)&read);

		FileData file = default;
		Module1.Reserve(&file.Data.Entities, 3UL);
		Module1.ReleaseFileData(&file);
		Assert.True(file.Data.Entities.First == null && file.Data.Entities.End == null);

		StringValue buffer = Native.String("buffer"), record = Native.String("record");
		Module1.DisposeStringBuffer((StringBuffer*)&buffer);
		Module1.DisposeStringBufferAlt((HandleRecord*)&record);
		Assert.True(buffer.Text == null && record.Text == null);

		LongVector block122 = default, block123 = default;
		Module1.Reserve(&block122, 2UL);
		Module1.Reserve(&block123, 2UL);
		Module1.ReleaseVector((NativeBlock24_122*)&block122);
		Module1.ReleaseVector((NativeBlock24_123*)&block123);
		Assert.True(block122.First == null && block123.First == null);

		// Slots 0 to 7 each own a block, and slot 8 is null so the last two calls are also run on
		// a null pointer.
		void** owners = stackalloc void*[] { Block(), Block(), Block(), Block(), Block(), Block(), Block(), Block(), null };
		Module1.DestroyAny((any*)&owners[0]);
		Module1.ReleaseAer((aer*)&owners[1]);
		Module1.ReleaseAfa((afa*)&owners[2]);
		Module1.ReleaseAeu((aeu*)&owners[3]);
		Module1.ReleaseAev((aev*)&owners[4]);
		Module1.ReleaseNz((nz*)&owners[5]);
		Module1.DeleteIfNonNull((OwnedBlockA*)&owners[6]);
		Module1.DeleteIfNonNullAlt((OwnedBlockB*)&owners[7]);
		Module1.ReleaseAeu((aeu*)&owners[8]);
		Module1.DeleteIfNonNull((OwnedBlockA*)&owners[8]);
	}

	[Fact]
	public void InverseVectorsGrowAndAreDestroyedWhenReplaced()
	{
		InverseSlotVector* inverses = Native.New<InverseSlotVector>();
		InverseSlot slot;
		for (long n = 1; n <= 3; n++)
		{
			*(long*)&slot = n;
			Module1.AddInverseSlot(inverses, &slot);
		}
		// Appending three slots keeps them in insertion order.
		Assert.Equal(new long[] { 1, 2, 3 }, new[] { *(long*)&inverses->First[0], *(long*)&inverses->First[1], *(long*)&inverses->First[2] });
		NativeBlock8_96 holder = default;
		// The holder takes the vector; replacing it with null leaves it with no value.
		Module1.ReplacePointer(&holder, inverses);
		Assert.True(Module1.GetPointer(&holder) == inverses);
		Module1.ReplacePointer(&holder, null);
		Assert.False(Module1.HasValue(&holder));

		InverseSlotVector kept = default;
		Module1.AddInverseSlot(&kept, &slot);
		Module1.ReleaseVector(&kept);
		Assert.True(kept.First == null && kept.Last == null);
	}

	[Fact]
	public void AListFreesEveryNodeButTheHeadThenTheHead()
	{
		void** head = (void**)Block();
		void** node = (void**)Block();
		// Head and one node form a circular doubly linked list; after DestroyRange frees the node,
		// the head links only to itself.
		head[0] = head[1] = node;
		node[0] = node[1] = head;
		Module1.DestroyRange(null, head);
		Assert.True(head[0] == head && head[1] == head);

		void** owned = (void**)Block();
		void** ownedNode = (void**)Block();
		owned[0] = owned[1] = ownedNode;
		ownedNode[0] = ownedNode[1] = owned;
		// Each pair is a list head followed by a second word, 0 for storage and 1 for owner.
		void** storage = stackalloc void*[] { head, (void*)0 };
		void** owner = stackalloc void*[] { owned, (void*)1 };
		Module1.ReleaseEntityListStorage((EntityListStorage*)storage);
		Module1.ReleaseEntityListOwner((EntityListOwner*)owner);
	}
}
