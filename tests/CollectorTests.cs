/*
 * Checks the collectors that gather values from native callbacks into managed lists, and the list
 * helpers around them. Each CreateXList call makes a holder for a new list and returns its
 * address; an Init and a Copy callback are both bound to that address, so what either receives
 * lands in the same list in call order. GetXList reads the list back and DestroyXList zeroes the
 * holder. Further tests cover a null entity, handles that store and return a caller's own list,
 * JoinEntities, and visits that refuse their callback.
 */
using System.Collections.Generic;
using weldavik.bridge.ifc;
using weldavik.ifc;
using weldavik.ifc.types;
using Xunit;
using Entity = weldavik.ifc.Entity;

public unsafe class CollectorTests
{
	[Fact]
	public void ValuesPassedThroughTheCallbacksReachTheManagedLists()
	{
		Entity* wall = Native.Entity(12, new string[0]);
		EntityCollector entities;
		// The returned address is what the callbacks below capture.
		EntityCollector* entityList = Module1.CreateEntityList(&entities);
		a.AddEntityFunc addEntity;
		std.EntityCallback entityInit, entityCopy;
		Module1.InitEntityCallback(&entityInit, &addEntity, &entityList, null);
		Module1.CopyEntityCallback(&entityCopy, &addEntity, &entityList, null);
		// Each call adds wall once, so the list ends up with #12 twice.
		Assert.True(Module1.InvokeEntityCallback(&entityInit, &wall));
		Assert.True(Module1.InvokeEntityCallback(&entityCopy, &wall));

		LongCollector longs;
		LongCollector* longList = Module1.CreateLongList(&longs);
		a.AddLongFunc addLong;
		std.LongCallback longInit, longCopy;
		Module1.InitLongCallback(&longInit, &addLong, &longList, null);
		Module1.CopyLongCallback(&longCopy, &addLong, &longList, null);
		// The values arrive as ints and are kept in a list of longs.
		int one = 1, two = 2;
		Module1.InvokeLongCallback(&longInit, &one);
		Module1.InvokeLongCallback(&longCopy, &two);

		DoubleCollector doubles;
		DoubleCollector* doubleList = Module1.CreateDoubleList(&doubles);
		a.AddDoubleFunc addDouble;
		std.DoubleCallback doubleInit, doubleCopy;
		Module1.InitDoubleCallback(&doubleInit, &addDouble, &doubleList, null);
		Module1.CopyDoubleCallback(&doubleCopy, &addDouble, &doubleList, null);
		double half = 0.5, quarter = 0.25;
		Module1.InvokeDoubleCallback(&doubleInit, &half);
		Module1.InvokeDoubleCallback(&doubleCopy, &quarter);

		StringCollector strings;
		StringCollector* stringList = Module1.CreateStringList(&strings);
		a.AddStringFunc addString;
		std.StringCallback stringInit, stringCopy;
		Module1.InitStringCallback(&stringInit, &addString, &stringList, null);
		Module1.CopyStringCallback(&stringCopy, &addString, &stringList, null);
		// The native strings are read into managed strings when added.
		std.StringValue wallName = Native.String("Wall-001"), slabName = Native.String("Slab");
		Module1.InvokeStringCallback(&stringInit, &wallName);
		Module1.InvokeStringCallback(&stringCopy, &slabName);

		SelectCollector selects;
		SelectCollector* selectList = Module1.CreateSelectList(&selects);
		a.AddSelectFunc addSelect;
		std.SelectCallback selectInit, selectCopy;
		Module1.InitSelectCallback(&selectInit, &addSelect, &selectList, null);
		Module1.CopySelectCallback(&selectCopy, &addSelect, &selectList, null);
		IfcSelectBase label = new IfcSelectBase { Text = Native.Text("IFCLABEL('A')"), Length = 13 };
		Module1.InvokeSelectCallback(&selectInit, &label);
		// The same label goes through both callbacks, so IFCLABEL('A') appears twice.
		Module1.InvokeSelectCallback(&selectCopy, &label);

		// Entities are kept as bridge entities whose text is #Id.
		Assert.Equal(new[] { "#12", "#12" }, Module1.GetEntityList(&entities).ConvertAll(e => e.ToString()));
		Assert.Equal(new long[] { 1, 2 }, Module1.GetLongList(&longs));
		Assert.Equal(new[] { 0.5, 0.25 }, Module1.GetDoubleList(&doubles));
		Assert.Equal(new[] { "Wall-001", "Slab" }, Module1.GetStringList(&strings));
		// Each select was turned into text while its callback ran, since IfcSelect keeps no native
		// pointer.
		Assert.Equal(new[] { "IFCLABEL('A')", "IFCLABEL('A')" }, Module1.GetSelectList(&selects).ConvertAll(s => s.ToString()));

		Module1.DestroyEntityList(&entities);
		Module1.DestroyLongList(&longs);
		Module1.DestroyDoubleList(&doubles);
		Module1.DestroyStringList(&strings);
		Module1.DestroySelectList(&selects);
		// Each holder is 8 bytes read as a long; the OR is zero only when all five destroys
		// cleared their holder.
		Assert.Equal(0L, *(long*)&entities | *(long*)&longs | *(long*)&doubles | *(long*)&strings | *(long*)&selects);
	}

	[Fact]
	public void ANullEntityIsNotAdded()
	{
		EntityCollector entities;
		Module1.CreateEntityList(&entities);
		Entity* none = null;
		// AddEntity still returns true for a null pointer but adds nothing.
		Assert.True(Module1.AddEntity(&entities, &none));
		Assert.Empty(Module1.GetEntityList(&entities));
		Module1.DestroyEntityList(&entities);
	}

	[Fact]
	public void ListsWrittenToAHandleReadBack()
	{
		var entities = new List<weldavik.bridge.ifc.Entity>();
		var selects = new List<IfcSelect>();
		var doubles = new List<double>();
		var longs = new List<long>();
		var strings = new List<string>();
		EntityListHandle entityHandle;
		SelectListHandle selectHandle;
		DoubleListHandle doubleHandle;
		LongListHandle longHandle;
		StringListHandle stringHandle;
		// Each Write stores a handle to the caller's own list.
		Module1.WriteEntityList(&entityHandle, entities);
		Module1.WriteSelectList(&selectHandle, selects);
		Module1.WriteDoubleList(&doubleHandle, doubles);
		Module1.WriteLongList(&longHandle, longs);
		Module1.WriteStringList(&stringHandle, strings);
		// Same identity shows the handle leads back to the list itself, not to a copy.
		Assert.Same(entities, Module1.ReadEntityListPointer(&entityHandle));
		Assert.Same(selects, Module1.ReadSelectListPointer(&selectHandle));
		Assert.Same(doubles, Module1.ReadDoubleListPointer(&doubleHandle));
		Assert.Same(longs, Module1.ReadLongListPointer(&longHandle));
		Assert.Same(strings, Module1.ReadStringList(&stringHandle));
		Module1.FreeEntityHandle(&entityHandle);
		Module1.FreeSelectHandle(&selectHandle);
		Module1.FreeDoubleHandle(&doubleHandle);
		Module1.FreeLongHandle(&longHandle);
		Module1.FreeStringHandle(&stringHandle);
	}

	[Fact]
	public void ListsJoinAsTextEachItemFollowedByAComma()
	{
		Entity* wall = Native.Entity(12, new string[0]);
		Entity* slab = Native.Entity(13, new string[0]);
		IfcSelectBase label = new IfcSelectBase { Text = Native.Text("IFCLABEL('A')"), Length = 13 };
		// One entity is made from a pointer and one from an address as long; both give #Id text.
		var entities = new List<weldavik.bridge.ifc.Entity> { new weldavik.bridge.ifc.Entity(wall), new weldavik.bridge.ifc.Entity((long)slab) };
		// Each item is followed by a comma, the last one too, so two entities give #12,#13,.
		Assert.Equal("#12,#13,", Module1.JoinEntities(entities, null));
		Assert.Equal("IFCLABEL('A'),", Module1.JoinEntities(new List<IfcSelect> { new IfcSelect(&label) }, null));
		Assert.Equal("a,b,", Module1.JoinEntities(new List<string> { "a", "b" }, null));
		// An empty list of any element type gives an empty string.
		Assert.Equal("", Module1.JoinEntities(new List<string>(), null));
		Assert.Equal("", Module1.JoinEntities(new List<IfcSelect>(), null));
		Assert.Equal("", Module1.JoinEntities(new List<weldavik.bridge.ifc.Entity>(), null));
	}
}

public unsafe class RefusedVisitTests
{
	private static T Callback<T>() where T : unmanaged
	{
		// Allocates 32 bytes and stores the pointer in the callback's first pointer-sized field,
		// the field checked after the visits.
		T callback;
		*(void**)&callback = Module1.@new(32UL);
		return callback;
	}

	[Fact]
	public void ARefusedVisitReleasesTheCallbackAndReturnsFalse()
	{
		std.VisitorCallbackA a = Callback<std.VisitorCallbackA>();
		std.VisitorCallbackB b = Callback<std.VisitorCallbackB>(), b2 = Callback<std.VisitorCallbackB>();
		std.VisitorCallbackC c = Callback<std.VisitorCallbackC>(), c2 = Callback<std.VisitorCallbackC>();
		std.VisitorCallbackD d = Callback<std.VisitorCallbackD>();
		std.vk v = Callback<std.vk>(), v2 = Callback<std.vk>();
		// Every visit is given null targets and is expected to refuse, returning false.
		Assert.False(Module1.VisitUiAttribute(null, null, &a));
		Assert.False(Module1.VisitXrAttributeAlt(null, &b));
		Assert.False(Module1.CallbackEnumerationAttribute(null, &b2));
		Assert.False(Module1.VisitAttributeBinaryBase(null, &c));
		Assert.False(Module1.CallbackStringAttribute(null, &c2));
		Assert.False(Module1.VisitYxValue(null, null, &d));
		Assert.False(Module1.AbortVisitGuid(null, &v));
		Assert.False(Module1.VisitAttributeStop((UoVisitorTarget*)null, null, &v2));
		// A refused visit releases its callback, leaving the pointer null.
		Assert.True(*(void**)&a == null && *(void**)&b == null && *(void**)&b2 == null && *(void**)&c == null);
		Assert.True(*(void**)&c2 == null && *(void**)&d == null && *(void**)&v == null && *(void**)&v2 == null);
	}
}
