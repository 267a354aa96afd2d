// The managed bridge weldavik.bridge.ifc that hands native IFC values to .NET: only the members that Module1 uses.
using System.Runtime.InteropServices;
using weldavik.ifc.types;

namespace weldavik.bridge.ifc
{
	// A native entity handed to .NET; its text is its #id
	internal class Entity
	{
		private readonly long id;

		/// <summary>
		/// pEntity is a native address passed as a long, and it must point at a live
		/// weldavik.ifc.Entity.
		/// </summary>
		internal unsafe Entity(long pEntity)
			: this((weldavik.ifc.Entity*)pEntity)
		{
		}

		internal unsafe Entity(weldavik.ifc.Entity* pEntity)
		{
			// Only the Id is copied, so this object stays valid after the native entity is gone.
			id = pEntity->Id;
		}

		public override string ToString()
		{
			// An Id of 12 gives "#12".
			return "#" + id;
		}
	}

	// A select value handed to .NET; the native value lives only for the callback, so its text is taken at once
	internal class IfcSelect
	{
		private readonly string value;

		/// <summary>
		/// select is read at once, so it must be non-null and valid for the duration of this call.
		/// </summary>
		internal unsafe IfcSelect(IfcSelectBase* select)
		{
			// The text is copied here because the native select may be freed after the callback.
			value = Module1.NativeText(select->Text, select->Length);
		}

		public override string ToString()
		{
			return value;
		}
	}

	internal class Data { }

	internal class FileData { }

	// Native holders of a managed list (a GCHandle) or of a pointer
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityCollector { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SelectCollector { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringCollector { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DoubleCollector { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LongCollector { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntAction { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityFunctor { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FillEntityListFunctor { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SortByListId { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DataBuildEntityFunctor { }
}

namespace weldavik.bridge.ifc.def
{
	internal static class Schemas
	{
		// Name in, property set out
		internal unsafe delegate weldavik.ifc.def.SchemaPset* DelegateSchemaFromName(string name);
	}
}
