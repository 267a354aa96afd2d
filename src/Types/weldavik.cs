// The native IFC model weldavik.ifc and its schema weldavik.ifc.def.schema, as the module reads them.
// Fields stand only where a function of Module1 reads them; every other type is used by pointer.
using System.Runtime.InteropServices;

namespace weldavik
{
	/// <summary>
	/// 16 bytes, the same as System.Guid, so AttributeReadTests reads and writes it through a
	/// System.Guid* cast.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct Guid { }

	internal enum LogicalValue
	{
		/// <summary>
		/// The values are 0, 1 and 2 in this order, and native memory holds these numbers.
		/// Reordering changes what is read.
		/// </summary>
		False,
		True,
		Unknown
	}
}

namespace weldavik.@object
{
	internal struct PropertyInterface { }
	internal struct PropertyId { }
	internal struct PropertyValue { }
}

namespace weldavik.generate
{
	internal struct ObjectInterface { }
}

namespace weldavik.ifc
{
	// An entity instance (#Id): its schema entity and its attribute values in schema order (null: unset)
	internal unsafe struct Entity
	{
		/// <summary>
		/// Offsets are 0, 8 and 16. Values has one slot per entry of Schema-&gt;Attributes, at the
		/// same index.
		/// </summary>
		internal long Id;
		internal def.schema.Entity* Schema;
		/// <summary>
		/// With eight attribute names and seven values, index 7 (Unset) is null.
		/// </summary>
		internal AttributeBase** Values;
	}

	// The file's entities in file order
	internal struct Data
	{
		internal EntityVector Entities;
	}

	internal struct FileData
	{
		internal Data Data;
	}

	/// <summary>
	/// 72 bytes is three times 24. The nested types give sizes only and take no space in this
	/// struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct FileHeader
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Description { }
		[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Name { }
		[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Schema { }
	}

	// vector<Entity*>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct EntityVector
	{
		internal Entity** First;
		internal Entity** Last;
		internal Entity** End;
	}

	// vector of attribute slots (AttributeSlot)
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct AttributeSlotVector
	{
		internal AttributeSlot* First;
		internal AttributeSlot* Last;
		internal AttributeSlot* End;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal unsafe struct AttributeSlot
	{
		/// <summary>
		/// One pointer, so AttributeSlotVector steps 8 bytes per slot.
		/// </summary>
		internal def.schema.Attribute* Attribute;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_103 { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_111 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UniqueSelect { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityFlags { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EntityTypeInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IoContext { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ReadContext { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct Errors { }

	internal enum AttributeKind
	{
		/// <summary>
		/// Numbered from 0 (String) to 6 (Select). Native values store these numbers.
		/// </summary>
		String,
		Real,
		Integer,
		Boolean,
		Logical,
		Guid,
		Select
	}

	// An attribute value: which kind it is; the kinds below add their value
	internal struct AttributeBase
	{
		/// <summary>
		/// Kind comes first in every value struct, so an AttributeBase* can point at any of them.
		/// Check Kind before casting to the struct for that kind.
		/// </summary>
		internal AttributeKind Kind;
	}

	internal unsafe struct AttributeString
	{
		internal AttributeBase Base;
		internal sbyte* Value;
	}

	internal struct AttributeReal
	{
		internal AttributeBase Base;
		/// <summary>
		/// Kind takes 4 bytes and a double aligns to 8, so Value sits at offset 8 and AttributeReal
		/// is 16 bytes.
		/// </summary>
		internal double Value;
	}

	internal struct AttributeInteger
	{
		internal AttributeBase Base;
		internal long Value;
	}

	internal struct AttributeBoolean
	{
		internal AttributeBase Base;
		internal bool Value;
	}

	internal struct AttributeLogical
	{
		internal AttributeBase Base;
		internal LogicalValue Value;
	}

	internal struct AttributeGuid
	{
		internal AttributeBase Base;
		internal Guid Value;
	}

	internal struct AttributeSelect
	{
		internal AttributeBase Base;
		/// <summary>
		/// The embedded select starts at offset 8 and keeps its own Text. TryGetSelectAttribute
		/// gives the caller a separate copy, freed with ReleaseSelectMaybe.
		/// </summary>
		internal types.IfcSelectBase Value;
	}

	internal struct AttributeNumber { }
	internal struct AttributeBinary { }
	internal struct AttributeEnumeration { }
	internal struct AttributeEntity { }
	internal struct AttributeArray { }
	internal struct AttributeList { }
	internal struct AttributeSet { }
	internal struct AttributeListValueBase { }
	internal struct UiVisitorTarget { }
	internal struct UoVisitorTarget { }
	internal struct XrVisitorTarget { }
	internal struct YhVisitorTarget { }
	internal struct YjVisitorTarget { }
	internal struct YlVisitorTarget { }
	internal struct YxVisitorTarget { }
	internal struct wt { }
	internal struct FileBase { }
	internal struct FileHeaderBase { }
}

namespace weldavik.ifc.types
{
	// A select value: it owns the text of the value it holds
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal unsafe struct IfcSelectBase
	{
		/// <summary>
		/// Text ends in a NUL, which new string(sbyte*) relies on.
		/// </summary>
		internal sbyte* Text;
		/// <summary>
		/// Length leaves out the NUL: "IFCLABEL('Brick')" has Length 17.
		/// </summary>
		internal ulong Length;
	}
}

namespace weldavik.ifc.def
{
	internal struct SchemaPset { }
}

namespace weldavik.ifc.def.schema
{
	// A NUL-terminated attribute name
	internal unsafe struct AttributeName
	{
		internal sbyte* Text;
	}

	internal struct Attribute
	{
		internal AttributeName Name;
	}

	// A schema entity: its attribute definitions in order
	internal struct Entity
	{
		/// <summary>
		/// An entity's Values uses the same index as this vector.
		/// </summary>
		internal AttributeSlotVector Attributes;
	}

	internal struct AttributeInverse { }
	internal struct ObjectBase { }
}

// Captures of the lambdas behind CheckAttributeValue and CheckInverseAttribute
namespace weldavik.ifc.ac.__l2
{
	/// <summary>
	/// One pointer, set by SetAcnTarget to an f.__l8.to. That struct must outlive the capture.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct acn { }
}

namespace weldavik.ifc.ad.__l2
{
	/// <summary>
	/// One pointer, set by SetAcoTarget to an f.__l11.tp.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aco { }
}
