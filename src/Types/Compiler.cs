// Types that the C++/CLI compiler names: member-function pointers, lambda closures, placement-new tags.
using System.Runtime.InteropServices;

// Member-function pointers: the binders call the one member of each collector
namespace a
{
	/// <summary>
	/// Eight bytes, one code pointer. The binders in std keep it at offset 0, ahead of their
	/// collector at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AddEntityFunc { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AddSelectFunc { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AddStringFunc { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AddDoubleFunc { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AddLongFunc { }
}

namespace native
{
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntActionTarget { }
}

// The checks that CheckAttributeValue and CheckInverseAttribute call: a function pointer,
// delegate*<Attribute*, AttributeBase*, bool> and delegate*<AttributeInverse*, wt*, bool>
namespace f.__l8
{
	/// <summary>
	/// Check holds a delegate*&lt;Attribute*, AttributeBase*, bool&gt; cast to void*. Anything
	/// stored here must have that exact signature.
	/// </summary>
	internal unsafe struct to
	{
		internal void* Check;
	}
}

namespace f.__l11
{
	/// <summary>
	/// Check holds a delegate*&lt;AttributeInverse*, wt*, bool&gt; cast to void*.
	/// </summary>
	internal unsafe struct tp
	{
		internal void* Check;
	}
}

namespace d.__l5
{
	internal struct ws { }
}

namespace e.__l2
{
	internal struct wu { }
}

namespace i
{
	/// <summary>
	/// Empty tags: the type alone carries meaning, and no data is read.
	/// </summary>
	internal struct __clr_placement_new_t { }
}

namespace p
{
	internal struct __clr_placement_new_t { }
}

namespace clrplacement
{
	internal struct __clr_placement_new_t { }
}

namespace clrplacementalt
{
	internal struct __clr_placement_new_t { }
}
