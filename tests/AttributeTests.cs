/*
 * Checks the typed attribute readers of Module1 and the two captured checks against hand-built
 * native values. Wall builds entity #12 whose schema names eight attributes, one for each value
 * kind plus "Unset", which gets no value; each read looks its attribute up through an
 * AttributeName made by Name. A reader is expected to fill its output only when the name exists, a
 * value is set and its kind matches, and to hand back a select as a copy that the caller must
 * release with ReleaseSelectMaybe. AttributeCheckTests routes plain functions through the captured
 * checks to see both the answer and the arguments come back.
 */
using System;
using weldavik;
using weldavik.ifc;
using weldavik.ifc.def.schema;
using weldavik.ifc.types;
using Xunit;
using Attribute = weldavik.ifc.def.schema.Attribute;
using Entity = weldavik.ifc.Entity;

public unsafe class AttributeReadTests
{
	private static readonly System.Guid globalId = new System.Guid("2f1b3c4d-5e6f-4a1b-8c2d-3e4f5a6b7c8d");

	private static Entity* Wall()
	{
		AttributeString* name = Native.New<AttributeString>();
		name->Base.Kind = AttributeKind.String;
		name->Value = Native.Text("Wall-001");
		AttributeReal* height = Native.New<AttributeReal>();
		height->Base.Kind = AttributeKind.Real;
		height->Value = 3.5;
		AttributeInteger* storeys = Native.New<AttributeInteger>();
		storeys->Base.Kind = AttributeKind.Integer;
		storeys->Value = 2;
		AttributeBoolean* loadBearing = Native.New<AttributeBoolean>();
		loadBearing->Base.Kind = AttributeKind.Boolean;
		loadBearing->Value = true;
		// The 16-byte weldavik.Guid is written through a System.Guid pointer, the same view used
		// when it is read back.
		AttributeGuid* guid = Native.New<AttributeGuid>();
		guid->Base.Kind = AttributeKind.Guid;
		*(System.Guid*)&guid->Value = globalId;
		AttributeLogical* isExternal = Native.New<AttributeLogical>();
		isExternal->Base.Kind = AttributeKind.Logical;
		isExternal->Value = LogicalValue.Unknown;
		AttributeSelect* material = Native.New<AttributeSelect>();
		material->Base.Kind = AttributeKind.Select;
		material->Value.Text = Native.Text("IFCLABEL('Brick')");
		// 17 is the character count of IFCLABEL('Brick').
		material->Value.Length = 17;
		// Names are in schema order, so Material is value 6, and Unset, the eighth name, has no
		// value passed for it.
		return Native.Entity(12, new[] { "Name", "Height", "Storeys", "LoadBearing", "GlobalId", "IsExternal", "Material", "Unset" },
			&name->Base, &height->Base, &storeys->Base, &loadBearing->Base, &guid->Base, &isExternal->Base, &material->Base);
	}

	private static AttributeName* Name(string name)
	{
		AttributeName* attributeName = Native.New<AttributeName>();
		attributeName->Text = Native.Text(name);
		return attributeName;
	}

	[Fact]
	public void TypedReadsGiveTheEntitysValues()
	{
		Entity* wall = Wall();
		sbyte* text;
		double real;
		long integer;
		bool boolean;
		weldavik.Guid guid;
		LogicalValue logical;
		// select starts as default, so its Text is null until a read fills it.
		IfcSelectBase select = default;
		Assert.True(Module1.TryGetStringAttribute(wall, Name("Name"), &text, null));
		Assert.True(Module1.TryGetRealAttribute(wall, Name("Height"), &real, null));
		Assert.True(Module1.TryGetIntegerAttribute(wall, Name("Storeys"), &integer, null));
		Assert.True(Module1.TryGetBooleanAttribute(wall, Name("LoadBearing"), &boolean, null));
		Assert.True(Module1.TryGetGuidAttribute(wall, Name("GlobalId"), &guid, null));
		Assert.True(Module1.TryGetLogicalAttribute(wall, Name("IsExternal"), &logical, null));
		Assert.True(Module1.TryGetSelectAttribute(wall, Name("Material"), &select, null));
		Assert.Equal("Wall-001", new string(text));
		Assert.Equal(3.5, real);
		Assert.Equal(2, integer);
		Assert.True(boolean);
		Assert.Equal(globalId, *(System.Guid*)&guid);
		Assert.Equal(LogicalValue.Unknown, logical);
		Assert.Equal("IFCLABEL('Brick')", new string(select.Text));
		// The select read above is a copy owned by the caller, so it is released here.
		Module1.ReleaseSelectMaybe(&select, 0U);
	}

	[Fact]
	public void UnknownNameUnsetValueAndAnotherKindGiveFalseAndLeaveTheOutput()
	{
		Entity* wall = Wall();
		double real = -1;
		sbyte* text = null;
		IfcSelectBase select = default;
		// Width is not in the schema, Unset has no value and Storeys is an Integer, so all three
		// real reads fail.
		Assert.False(Module1.TryGetRealAttribute(wall, Name("Width"), &real, null));
		Assert.False(Module1.TryGetRealAttribute(wall, Name("Unset"), &real, null));
		Assert.False(Module1.TryGetRealAttribute(wall, Name("Storeys"), &real, null));
		Assert.False(Module1.TryGetStringAttribute(wall, Name("Height"), &text, null));
		Assert.False(Module1.TryGetSelectAttribute(wall, Name("Name"), &select, null));
		// -1 surviving shows that a failed read leaves its output untouched.
		Assert.Equal(-1, real);
		Assert.True(text == null && select.Text == null);
	}

	[Fact]
	public void ASelectIsCopiedIntoTheCallersSelectWhichOwnsIt()
	{
		Entity* wall = Wall();
		IfcSelectBase select = default;
		Module1.TryGetSelectAttribute(wall, Name("Material"), &select, null);
		// Material is slot 6 in Wall's order, so this is the entity's own select value.
		IfcSelectBase* source = &((AttributeSelect*)wall->Values[6])->Value;
		// A different text pointer with the same length shows the read copied the text rather than
		// sharing it.
		Assert.True(select.Text != source->Text);
		Assert.Equal(source->Length, select.Length);
		Module1.ReleaseSelectMaybe(&select, 0U);
		// Releasing the copy nulls its Text while the entity's text still reads the original, so
		// the two never share a buffer.
		Assert.True(select.Text == null);
		Assert.Equal("IFCLABEL('Brick')", new string(source->Text));
	}
}

public unsafe class AttributeCheckTests
{
	/// <summary>
	/// Static so that IsReal can record which schema pointer the check was handed.
	/// </summary>
	private static Attribute* checkedSchema;

	private static bool IsReal(Attribute* attributeSchema, AttributeBase* attribute)
	{
		checkedSchema = attributeSchema;
		return attribute->Kind == AttributeKind.Real;
	}

	private static bool IsEmpty(AttributeInverse* attributeInverseSchema, wt* inverseAttributeList)
	{
		return inverseAttributeList == null;
	}

	[Fact]
	public void ChecksCallTheCapturedCheckAndReturnItsAnswer()
	{
		// The captures hold plain functions as void pointers; SetAcnTarget and SetAcoTarget then
		// point each lambda at its capture.
		f.__l8.to check = new f.__l8.to { Check = (void*)(delegate*<Attribute*, AttributeBase*, bool>)&IsReal };
		f.__l11.tp inverseCheck = new f.__l11.tp { Check = (void*)(delegate*<AttributeInverse*, wt*, bool>)&IsEmpty };
		weldavik.ifc.ac.__l2.acn lambda;
		weldavik.ifc.ad.__l2.aco inverseLambda;
		Module1.SetAcnTarget(&lambda, &check);
		Module1.SetAcoTarget(&inverseLambda, &inverseCheck);
		Attribute schema;
		AttributeReal real = new AttributeReal { Base = { Kind = AttributeKind.Real } };
		AttributeInteger integer = new AttributeInteger { Base = { Kind = AttributeKind.Integer } };
		wt inverses;
		Assert.True(Module1.CheckAttributeValue(&lambda, &schema, &real.Base));
		// The schema pointer reaches the check unchanged.
		Assert.True(checkedSchema == &schema);
		// integer fails IsReal, so AttributeMatches passes false through.
		Assert.False(Module1.AttributeMatches(&lambda, &schema, &integer.Base));
		Assert.True(Module1.CheckInverseAttribute(&inverseLambda, null, null));
		// IsEmpty is true only for a null list, so the non-null inverses gives false.
		Assert.False(Module1.InverseMatches(&inverseLambda, null, &inverses));
	}
}
