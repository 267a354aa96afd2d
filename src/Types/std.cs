// C++ standard-library internals (MSVC layout, 64-bit) as the module sees them.
// Fields stand only where a function of Module1 reads them; every other type is used by pointer.
using System.Runtime.InteropServices;
using weldavik.bridge.ifc;
using Entity = weldavik.ifc.Entity;

namespace std
{
	// std::string: characters (NUL-terminated), length, capacity without the NUL
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct StringValue
	{
		/// <summary>
		/// Text is allocated with room for Size + 1 bytes, as CopyConstructString makes it, with a
		/// NUL at Text[Size]; it is null after DestroyString.
		/// </summary>
		internal sbyte* Text;
		/// <summary>
		/// Size counts bytes without the NUL. ToManagedString decodes exactly Size bytes, so a NUL
		/// inside that range is kept in the text.
		/// </summary>
		internal ulong Size;
		/// <summary>
		/// Capacity excludes the NUL. DestroyString frees Capacity + 1 bytes, CopyConstructString
		/// sets Capacity equal to Size, and ClearStringValue leaves it unchanged.
		/// </summary>
		internal ulong Capacity;
	}

	// vector<long long>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct LongVector
	{
		/// <summary>
		/// FreeVectorBuffer and MoveToBuffer read these three fields as pointers at offsets 0, 8
		/// and 16, so their order must stay first, last, end.
		/// </summary>
		internal long* First;
		internal long* Last;
		/// <summary>
		/// End - First is the capacity, and PushBack grows only when Last equals End. Starting
		/// empty, GrownCapacity gives the capacities 1, 2, 3, 4, 6, 9 in turn.
		/// </summary>
		internal long* End;
	}

	// vector<double>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct DoubleVector
	{
		/// <summary>
		/// ReserveExactly moves the elements into a buffer of newcapacity * 8 bytes and does
		/// nothing when the capacity is already large enough.
		/// </summary>
		internal double* First;
		internal double* Last;
		internal double* End;
	}

	// vector<string>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct StringVector
	{
		internal StringValue* First;
		internal StringValue* Last;
		internal StringValue* End;
	}

	// vector of inverse attribute slots (InverseSlot)
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct InverseSlotVector
	{
		/// <summary>
		/// PushBack treats this vector as a LongVector, which holds only while InverseSlot stays 8
		/// bytes.
		/// </summary>
		internal InverseSlot* First;
		internal InverseSlot* Last;
		internal InverseSlot* End;
	}

	// set<Entity*>: head node and size
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal unsafe struct EntitySet
	{
		/// <summary>
		/// Head is a sentinel node whose Parent is the root. DestroyEntitySet frees the tree below
		/// Head-&gt;Parent first and the head last; EntityTypeInfoSet and EntityFlagsSet are cast
		/// to this 16-byte layout.
		/// </summary>
		internal EntitySetNode* Head;
		internal ulong Size;
	}

	// Tree node of set<Entity*>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal unsafe struct EntitySetNode
	{
		/// <summary>
		/// Left, Parent and Right sit at offsets 0, 8 and 16, Color and Isnil at 24 and 25, and
		/// Value is padded to offset 32, giving 40 bytes.
		/// </summary>
		internal EntitySetNode* Left;
		internal EntitySetNode* Parent;
		internal EntitySetNode* Right;
		/// <summary>
		/// BuyHeadNode sets 1 and BuyNode sets 0.
		/// </summary>
		internal sbyte Color;
		/// <summary>
		/// Nonzero only on the head. EraseTree stops there, since every leaf link points back to
		/// the head.
		/// </summary>
		internal sbyte Isnil;
		internal Entity* Value;
	}

	// std::function: its 32-byte impl or null
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct Function
	{
		/// <summary>
		/// Impl is either null or a 32-byte block that DestroyFunction frees; VisitorBaseA to
		/// VisitorBaseD are read through this layout.
		/// </summary>
		internal void* Impl;
	}

	// Binders of a collector's member: the member pointer, then the collector
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct EntityCallbackBase
	{
		/// <summary>
		/// The first eight bytes hold room for the member pointer; BindCollector writes only this
		/// Target.
		/// </summary>
		[FieldOffset(8)] internal EntityCollector* Target;
	}

	/// <summary>
	/// The layout is the same as EntityCallbackBase's, with the collector at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct SelectCallbackBase
	{
		[FieldOffset(8)] internal SelectCollector* Target;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct StringCallbackBase
	{
		[FieldOffset(8)] internal StringCollector* Target;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct DoubleCallbackBase
	{
		[FieldOffset(8)] internal DoubleCollector* Target;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct LongCallbackBase
	{
		[FieldOffset(8)] internal LongCollector* Target;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct IntActionFunctionPair
	{
		/// <summary>
		/// InitFunctionPair writes this field and ApplyUintCore reads it.
		/// </summary>
		[FieldOffset(8)] internal IntAction* Target;
	}

	/// <summary>
	/// These 24-byte callbacks are cast to their matching *CallbackBase in CallCollector, so the
	/// two sizes must agree.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct EntityCallback { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SelectCallback { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StringCallback { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DoubleCallback { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LongCallback { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntActionFunction { }
	/// <summary>
	/// SchemaPsetFunction and FunctionStorage are read as an 8-byte SchemaDelegateHandle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SchemaPsetFunction { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FunctionStorage { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SchemaHandleOwner { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorCallbackA { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorCallbackB { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorCallbackC { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorCallbackD { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorBaseA { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorBaseB { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorBaseC { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VisitorBaseD { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vk { }
	/// <summary>
	/// These blocks are 32 bytes, the size that DestroyFunction and DeleteBlock pass to delete.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct EntityDeleter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct AttributeDeleter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct PointDeleter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct SelectDeleter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ValueDeleter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FunctionImplBlock { }

	// Owners of one 32-byte block, or of a handle or string
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OwnedBlockA { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OwnedBlockB { }
	/// <summary>
	/// FreeOwnedBlock and DeleteAnyStorage read aes and any as OwnedBlockA, so these owners must
	/// stay one 8-byte pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aes { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct afa { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aeu { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aev { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nz { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct any { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ft { }
	/// <summary>
	/// FreeReadContext reads ajk as a ByteArrayHandle of the same 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ajk { }
	/// <summary>
	/// DisposeBufferBase reads this block as a StringValue, so both must stay 24 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BufferBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StringBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HandleRecord { }

	// list<...> with 32-byte nodes {next, prev, value}: head node and size
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityListOwner { }
	/// <summary>
	/// The 16 bytes hold a head node pointer and a count. DestroyRange follows next links from the
	/// head, frees 32 bytes per node and relinks the head to itself.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityListStorage { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityListRange { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityListBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityListIterator { }

	/// <summary>
	/// DestroyEntitySet casts both of these to EntitySet, so they must stay 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityTypeInfoSet { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityFlagsSet { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct aab { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ado { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tu { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tv { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct zz { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct aep { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct aeq { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct afu { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct afv { }

	/// <summary>
	/// These opaque blocks are reached only by pointer; Size fixes the room each takes when placed
	/// inline or on the stack.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_3 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_58 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_59 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_60 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_61 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_62 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_63 { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NativeBlock16_67 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_109 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_122 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_123 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SchemaEntitySlotVector { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct NativeBlock40_27 { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct NativeBlock40_28 { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct NativeBlock64_97 { }
	/// <summary>
	/// PushBack copies an InverseSlot as one long, so it must stay 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct InverseSlot { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SchemaEntitySlot { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SelectArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DoubleArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UintArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlock8_91 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlock8_96 { }

	// Pointer slots, views and tuples that the module only passes on
	internal struct SelectCollectorSlot { }
	/// <summary>
	/// Empty structs without an explicit Size take one byte in C#, so they serve only as pointer
	/// targets, never as inline native fields.
	/// </summary>
	internal struct LongCollectorSlot { }
	internal struct DoubleCollectorSlot { }
	internal struct EntityCollectorSlot { }
	internal struct StringCollectorSlot { }
	internal struct StringValueSlot { }
	internal struct SelectBaseSlot { }
	internal struct EntityPointerSlot { }
	internal struct IntActionPointerSlot { }
	internal struct UintPointerSlot { }
	internal struct TupleSlot { }
	internal struct TupleBase { }
	internal struct EmptyTuple { }
	internal struct Block122Alias { }
	internal struct Block122View { }
	internal struct Block123Alias { }
	internal struct Block123View { }
	internal struct FunctionCloneSource { }
	internal struct FunctionImplPointer { }
	internal struct PointerPair { }
	internal struct PointerPairBase { }
	internal struct SchemaRecord { }
	internal struct FunctorHolderA { }
	internal struct FunctorHolderB { }
	internal struct FunctorHolderC { }
	internal struct FunctorHolderD { }
	internal struct ExactArgsHolder { }
	internal struct IntHolder { }
	internal struct DoubleHolder { }

	// Tags, allocators and comparators: empty
	internal struct _Container_base0 { }
	internal struct _Exact_args_t { }
	internal struct _Nontrivial_dummy_type { }
	/// <summary>
	/// Passed by value to BindCollector and InitFunctionPair as a tag; its content is never read.
	/// </summary>
	internal struct _One_then_variadic_args_t { }
	internal struct _Zero_then_variadic_args_t { }
	internal struct aaa { }
	/// <summary>
	/// AllocateNodes and FreeNodes take this allocator by pointer, as CastToNodeAllocator yields it
	/// from an EntitySet.
	/// </summary>
	internal struct NodeAllocator { }
	internal struct EntityPointerLess { }
	internal struct aai { }
	internal struct abh { }
	internal struct abi { }
	internal struct abj { }
	internal struct acb { }
	internal struct adw { }
	internal struct adx { }
	internal struct afq { }
	internal struct afr { }
	internal struct afs { }
	internal struct ajz { }
	internal struct EntityAllocator { }
	internal struct jb { }
	internal struct kc { }
	internal struct kg { }
	internal struct kh { }
	internal struct kn { }
	internal struct ln { }
	internal struct lp { }
	internal struct lz { }
	internal struct ma { }
	internal struct mb { }
	internal struct nb { }
	internal struct oi { }
	internal struct uj { }
	internal struct uk { }
	internal struct ul { }
	internal struct up { }
	internal struct uq { }
	internal struct ur { }
	internal struct us { }
	internal struct vp { }
	internal struct ww { }
	internal struct LongAllocator { }
	internal struct DoubleAllocator { }
	internal struct xy { }
}
