// gcroot handles: a GCHandle to a managed object, held by native code.
using System.Runtime.InteropServices;

/// <summary>
/// Each handle fills one 8-byte slot and declares no fields, so code reaches it only by pointer and
/// by casts.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ByteArrayHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DataTableHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityActionHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FileDataHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntActionHandle { }
/// <summary>
/// LookupSchemaPset and AssignFunctionStorage read SchemaPsetFunction and FunctionStorage, both 8
/// bytes, as this handle, so the three sizes must stay equal.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SchemaDelegateHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TreeNodeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityListHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SelectListHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DoubleListHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LongListHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringListHandle { }
