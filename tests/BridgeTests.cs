/*
 * Checks the handle-based bridge between managed objects and their native holders: a progress
 * action, the schema delegate, entity actions and entity lists, the list-order sort, and holders
 * of byte arrays, streams, tables, file data and tree nodes. Each holder is filled by a Store or
 * Set call, read back by a Get or Invoke call, and zeroed by its Free or Release call. Several
 * tests copy a holder and free the original first, so a copy is expected to hold its own handle
 * and keep working.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using weldavik.bridge.ifc;
using weldavik.ifc.def;
using Xunit;
using Entity = weldavik.ifc.Entity;

public unsafe class BridgeTests
{
	[Fact]
	public void TheProgressCallbackReachesTheAction()
	{
		var seen = new List<int>();
		IntAction action;
		// seen.Add becomes the managed action held by the native IntAction.
		Module1.StoreIntAction(&action, seen.Add);
		IntAction* target = &action;
		native.IntActionTarget invoke;
		std.IntActionFunction function;
		// Wraps a pointer to the action in a native function object, so a value can arrive through
		// either route.
		Module1.ConstructWithFunction(&function, &invoke, &target, null);
		uint percent = 40U;
		Module1.ApplyUint(&function, &percent);
		Module1.InvokeIntAction(&action, 100U);
		// 40 came through the function object and 100 through the action directly, in call order.
		Assert.Equal(new[] { 40, 100 }, seen);
		Module1.ReleaseIntAction(&action);
		// Releasing clears the holder to zero.
		Assert.Equal(IntPtr.Zero, *(IntPtr*)&action);
	}

	[Fact]
	public void TheSchemaDelegateGivesThePropertySetOfAName()
	{
		SchemaPset* wallCommon = Native.New<SchemaPset>();
		var asked = new List<string>();
		std.SchemaPsetFunction function, copy;
		Module1.StoreSchemaDelegate((SchemaDelegateHandle*)&function, name =>
		{
			asked.Add(name);
			// The known name gives wallCommon, any other name gives null.
			return name == "Pset_WallCommon" ? wallCommon : null;
		});
		std.StringValue known = Native.String("Pset_WallCommon"), unknown = Native.String("Pset_Unknown");
		Assert.True(Module1.GetSchemaPset(&function, &known) == wallCommon);
		Module1.AssignSchemaPsetFunction(&copy, &function);
		// The original handle is freed before the copy is used, so the copy must keep its own
		// handle.
		Module1.FreeSchemaHandle((SchemaDelegateHandle*)&function);
		Assert.True(Module1.GetSchemaPset(&copy, &unknown) == null);
		// Each lookup asks the delegate once, in call order.
		Assert.Equal(new[] { "Pset_WallCommon", "Pset_Unknown" }, asked);
		Assert.NotNull(Module1.GetSchemaFromHandle((SchemaDelegateHandle*)&copy));
	}

	[Fact]
	public void EntityActionsGetTheBridgeEntityAndEntityListsGetTheHandles()
	{
		var seen = new List<string>();
		weldavik.bridge.ifc.EntityFunctor action, copy;
		Module1.StoreEntityAction(&action, entity => seen.Add(entity.ToString()));
		Module1.AssignEntityFunctor(&copy, &action);
		Entity* wall = Native.Entity(12, new string[0]), slab = Native.Entity(13, new string[0]), roof = Native.Entity(14, new string[0]);
		Module1.InvokeEntityAction(&action, wall);
		Module1.ReleaseEntityFunctor(&action);
		// slab still reaches the action through copy after the original was released.
		Module1.InvokeEntityAction(&copy, slab);
		Assert.Equal(new[] { "#12", "#13" }, seen);

		std.NativeBlock64_97 list = default;
		FillEntityListFunctor fill;
		// The functor keeps a pointer to list and appends each entity's Id to it.
		Module1.StoreEntityList(&fill, &list);
		Module1.FillEntityList(&fill, wall);
		Module1.FillEntityList(&fill, slab);
		Module1.FillEntityList(&fill, roof);
		std.LongVector* handles = (std.LongVector*)&list;
		// The block is read as a vector of longs: three ids, 12, 13 and 14, in call order.
		Assert.Equal(new long[] { 12, 13, 14 }, new[] { handles->First[0], handles->First[1], handles->First[2] });
		Assert.Equal(3L, handles->Last - handles->First);
	}

	[Fact]
	public void SortingFollowsThePlaceInTheDataNotTheAddressOrTheId()
	{
		// later sits at the lower address and has the smaller Id, so neither address nor Id could
		// give the order checked below.
		Entity* pair = stackalloc Entity[2];
		Entity* later = pair, earlier = pair + 1;
		earlier->Id = 20;
		later->Id = 10;
		weldavik.ifc.Data data = default;
		// Reserve makes room for two pointers, so Last can be advanced directly.
		Module1.Reserve(&data.Entities, 2UL);
		*data.Entities.Last++ = earlier;
		*data.Entities.Last++ = later;
		SortByListId sort;
		Module1.StoreSortData(&sort, &data);
		// earlier comes first in data.Entities, so it compares less although its Id, 20, is
		// greater than 10.
		Assert.True(Module1.CompareByListId(&sort, earlier, later));
		Assert.False(Module1.CompareByListId(&sort, later, earlier));
		// An entity never compares less than itself.
		Assert.False(Module1.CompareByListId(&sort, later, later));
		// Frees the buffer reserved above.
		Module1.ReleaseData(&data);
	}

	[Fact]
	public void HandlesGiveBackTheirObjectsAndFreeToZero()
	{
		byte[] bytes = { 1, 2 };
		ByteArrayHandle byteArray;
		Module1.CreateNullByteArrayHandle(&byteArray);
		// A handle created null gives null.
		Assert.Null(Module1.GetByteArray(&byteArray));
		Module1.SetByteArray(&byteArray, bytes);
		Assert.Same(bytes, Module1.GetByteArray(&byteArray));

		var stream = new MemoryStream();
		StreamHandle streamHandle;
		Module1.StoreStream(&streamHandle, stream);
		Assert.Same(stream, Module1.GetStream(&streamHandle));

		var table = new DataTable();
		DataTableHandle tableHandle, tableCopy;
		Module1.StoreDataTable(&tableHandle, table);
		Module1.AssignDataTableHandle(&tableCopy, &tableHandle);
		Module1.FreeDataTable(&tableHandle);
		// The copy still gives the table after the original handle is freed.
		Assert.Same(table, Module1.GetDataTable(&tableCopy));

		var fileData = new FileData();
		FileDataHandle fileHandle, fileCopy;
		Module1.StoreFileData(&fileHandle, fileData);
		Module1.AssignFileDataHandle(&fileCopy, &fileHandle);
		Assert.Same(fileData, Module1.GetFileData(&fileHandle));
		Assert.Same(fileData, Module1.GetFileDataAlt(&fileCopy));

		var node = new TreeNode("IfcWall");
		TreeNodeHandle nodeHandle, nodeCopy;
		Module1.StoreTreeNode(&nodeHandle, node);
		Module1.AssignTreeNodeHandle(&nodeCopy, &nodeHandle);
		// The node holder is released through a DataBuildEntityFunctor cast; the copy still gives
		// the node.
		Module1.ReleaseDataBuildFunctor((DataBuildEntityFunctor*)&nodeHandle);
		Assert.Same(node, Module1.GetTreeNode(&nodeCopy));

		Module1.FreeByteArray(&byteArray);
		Module1.FreeStream(&streamHandle);
		Module1.FreeDataTable(&tableCopy);
		Module1.FreeFileData(&fileHandle);
		Module1.FreeFileData(&fileCopy);
		Module1.FreeTreeNode(&nodeCopy);
		// tableHandle and nodeHandle were freed earlier, the others just above; all five must read
		// zero.
		IntPtr* handles = stackalloc[] { *(IntPtr*)&byteArray, *(IntPtr*)&streamHandle, *(IntPtr*)&tableHandle, *(IntPtr*)&fileHandle, *(IntPtr*)&nodeHandle };
		for (int n = 0; n < 5; n++)
			Assert.Equal(IntPtr.Zero, handles[n]);
	}
}
