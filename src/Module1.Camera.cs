using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Moves the stored 64-bit position by _Off, which may be negative.
	/// </summary>
	unsafe internal static std.fpos_Mbstatet* StreamPositionAdd(std.fpos_Mbstatet* this_0, long _Off)
	{
		*(long*)this_0 += _Off;
		return this_0;
	}

	/// <summary>
	/// Adds one reference to the count at offset 56 and returns the new value. No lock is taken
	/// here.
	/// </summary>
	unsafe internal static int ImageItemAddRef(CImageItemInfo* this_0)
	{
		int count;
		count = *(int*)((byte*)this_0 + 56) + 1;
		*(int*)((byte*)this_0 + 56) = count;
		return count;
	}

	/// <summary>
	/// Drops one reference and releases the item through DeleteImageItem once no references remain.
	/// </summary>
	unsafe internal static void ImageItemRelease(CImageItemInfo* this_0)
	{
		int i;
		i = *(int*)((byte*)this_0 + 56);
		if (i > 0)
		{
			*(int*)((byte*)this_0 + 56) = i - 1;
		}
		// The release runs whenever the count ends at zero or below. This includes a call that
		// found it already at zero, since only the decrement is guarded.
		if (*(int*)((byte*)this_0 + 56) <= 0)
		{
			DeleteImageItem(this_0, (uint)1);
		}
	}

	/// <summary>
	/// Scalar deleting destructor. The item owns nothing that needs releasing, so bit 0 of the flags
	/// only decides whether its 60 bytes are freed.
	/// </summary>
	unsafe internal static void* DeleteImageItem(CImageItemInfo* this_0, uint __flags)
	{
		if ((__flags & 1) != 0)
		{
			delete(this_0, (uint)60);
		}
		return this_0;
	}

	/// <summary>
	/// Reads the count at offset 4 while holding the critical section at offset 8. The read is
	/// therefore ordered with any other holder of that section.
	/// </summary>
	unsafe internal static int DownloadImageManagerCount(CDownloadImageManager* this_0)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)this_0 + 8));
		int i = *(int*)((byte*)this_0 + 4);
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)this_0 + 8));
		return i;
	}

	/// <summary>
	/// Iterators compare equal only when their first words hold the same node pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstIntMapIteratorNotEqual(std.ve* _Left, std.ve* _Right)
	{
		return !(*(int*)_Left == *(int*)_Right);
	}

	/// <summary>
	/// The value sits 16 bytes past the node pointer the iterator holds.
	/// </summary>
	unsafe internal static std.vh* ConstIntMapIteratorPointer(std.ve* this_0)
	{
		return (std.vh*)(*(int*)this_0 + (uint)16);
	}

	unsafe internal static std.ve* InitConstIntMapIterator(std.ve* this_0)
	{
		*(int*)this_0 = 0;
		return this_0;
	}

	unsafe internal static uint IntMapSize(std.vi* this_0)
	{
		return (uint)*(int*)((byte*)this_0 + 4);
	}

	unsafe internal static std.vd* IntMapEnd(std.vi* this_0, std.vd* result)
	{
		*(int*)result = *(int*)this_0;
		return result;
	}

	unsafe internal static std.vg* InitIntMap(std.vg* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)this_0 = IntMapNewHead((std.vn*)this_0);
		return this_0;
	}

	unsafe internal static std.vh* heg(std.vh* _Val)
	{
		return _Val;
	}

	unsafe internal static std.vl* BaseIntMapIteratorNode(std.vk* this_0)
	{
		return (std.vl*)*(int*)this_0;
	}

	unsafe internal static std.vk* InitBaseIntMapIterator(std.vk* this_0)
	{
		*(int*)this_0 = 0;
		return this_0;
	}

	unsafe internal static std.vh* IntMapIteratorValue(std.vd* this_0)
	{
		return (std.vh*)(*(int*)this_0 + (uint)16);
	}

	unsafe internal static std.vd* InitIntMapIterator(std.vd* this_0, std.vl* _Pnode, std.vm* _Plist)
	{
		*(int*)this_0 = (int)_Pnode;
		return this_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstIntMapIteratorEqual(std.ve* _Left, std.ve* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	unsafe internal static std.ve* IncrementConstIntMapIterator(std.ve* this_0)
	{
		IncrementBaseIntMapIterator((std.vk*)this_0);
		return this_0;
	}

	unsafe internal static std.vh* ConstIntMapIteratorValue(std.ve* this_0)
	{
		return (std.vh*)(*(int*)this_0 + (uint)16);
	}

	unsafe internal static uint* IntMapSizeField(std.vn* this_0)
	{
		return (uint*)((byte*)this_0 + 4);
	}

	unsafe internal static std.vl** IntMapHeadField(std.vn* this_0)
	{
		return (std.vl**)this_0;
	}

	unsafe internal static std.vm* IntMapData(std.vn* this_0)
	{
		return (std.vm*)this_0;
	}

	unsafe internal static std.less_int* IntMapCompare(std.vn* this_0)
	{
		return (std.less_int*)this_0;
	}

	unsafe internal static void IntMapFreeHead(std.vn* this_0)
	{
		DeallocateBytes((void*)*(int*)this_0, (uint)1, (uint)24);
	}

	unsafe internal static int* IntMapNodeKey(std.vi* this_0, std.vl* _Pnode)
	{
		return (int*)((byte*)_Pnode + 16);
	}

	unsafe internal static std.vl** IntMapLeftmost(std.vi* this_0)
	{
		return (std.vl**)*(int*)this_0;
	}

	unsafe internal static std.vp* IntMapEqualRange(std.vi* this_0, std.vp* result, int* _Keyval)
	{
		IntMapEqualRangeNodes(this_0, result, _Keyval);
		return result;
	}

	unsafe internal static std.vd* IntMapLowerBound(std.vi* this_0, std.vd* result, int* _Keyval)
	{
		*(int*)result = IntMapLowerBoundNode(this_0, _Keyval);
		return result;
	}

	/// <summary>
	/// Head and size start at zero, then the head node built by IntMapNewHead is stored at offset 0.
	/// </summary>
	unsafe internal static std.vi* InitIntMapTree(std.vi* this_0, std.less_int* _Parg)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)this_0 = IntMapNewHead((std.vn*)this_0);
		return this_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool IntMapCompareLess(std.less_int* this_0, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	unsafe internal static std.vh* hez(std.vh* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Steps to the in-order successor: the leftmost node of the right subtree, or else the first
	/// ancestor reached from its left side. The end (head) node stays where it is.
	/// </summary>
	unsafe internal static std.vk* IncrementBaseIntMapIterator(std.vk* this_0)
	{
		byte* _Ptr;
		byte* _Pnode;
		_Ptr = (byte*)*(int*)this_0;
		if (*(_Ptr + 13) != 0)
		{
			return this_0;
		}
		_Pnode = (byte*)*(int*)(_Ptr + 8);
		if (*(_Pnode + 13) == 0)
		{
			_Ptr = _Pnode;
			while (*((byte*)*(int*)_Ptr + 13) == 0)
			{
				_Ptr = (byte*)*(int*)_Ptr;
			}
		}
		else
		{
			while (*((_Pnode = (byte*)*(int*)(_Ptr + 4)) + 13) == 0 && (int)_Ptr == *(int*)(_Pnode + 8))
			{
				_Ptr = _Pnode;
			}
			_Ptr = _Pnode;
		}
		*(int*)this_0 = (int)_Ptr;
		return this_0;
	}

	unsafe internal static std.vs* IntMapPairAllocPair(std.vr* this_0)
	{
		return (std.vs*)this_0;
	}

	unsafe internal static std.less_int* IntMapPairCompare(std.vr* this_0)
	{
		return (std.less_int*)this_0;
	}

	unsafe internal static std.vm* IntMapAllocPairData(std.vs* this_0)
	{
		return (std.vm*)this_0;
	}

	unsafe internal static std.vh* IntMapIteratorPointer(std.vd* this_0)
	{
		return (std.vh*)(*(int*)this_0 + (uint)16);
	}

	unsafe internal static std.ve* InitConstIntMapIterator(std.ve* this_0, std.vl* _Pnode, std.vm* _Plist)
	{
		*(int*)this_0 = (int)_Pnode;
		return this_0;
	}

	/// <summary>
	/// A node's stored value begins 16 bytes in. It follows the three node links at offsets 0, 4
	/// and 8 and the flag bytes at 12 and 13.
	/// </summary>
	unsafe internal static std.vh* IntMapNodeValue(std.vl* _Pnode)
	{
		return (std.vh*)((byte*)_Pnode + 16);
	}

	unsafe internal static std.vl** IntMapHeadFieldRef(std.vn* this_0)
	{
		return (std.vl**)this_0;
	}

	unsafe internal static std.vm* IntMapDataRef(std.vn* this_0)
	{
		return (std.vm*)this_0;
	}

	unsafe internal static void IntMapReleaseNode(std.vn* this_0, std.vl* _Pnode)
	{
		DeallocateBytes(_Pnode, (uint)1, (uint)24);
	}

	unsafe internal static std.vn* InitIntMapBase(std.vn* this_0, std.less_int* _Parg)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)this_0 = IntMapNewHead(this_0);
		return this_0;
	}

	unsafe internal static std.vh* IntMapNodeValueRef(std.vl* _Pnode)
	{
		return (std.vh*)((byte*)_Pnode + 16);
	}

	unsafe internal static std.vl** IntMapNodeLeft(std.vl* _Pnode)
	{
		return (std.vl**)_Pnode;
	}

	unsafe internal static int* IntMapValueKey(std.vi* this_0, std.vh* _Val)
	{
		return (int*)_Val;
	}

	unsafe internal static std.vk* InitBaseIntMapIterator(std.vk* this_0, std.vl* _Pnode, std.vm* _Plist)
	{
		*(int*)this_0 = (int)_Pnode;
		return this_0;
	}

	unsafe internal static std.vs* IntMapPairAllocPairRef(std.vr* this_0)
	{
		return (std.vs*)this_0;
	}

	unsafe internal static std.vm* IntMapAllocPairDataRef(std.vs* this_0)
	{
		return (std.vm*)this_0;
	}

	unsafe internal static std.vl** IntMapNodeRight(std.vl* _Pnode)
	{
		return (std.vl**)((byte*)_Pnode + 8);
	}

	unsafe internal static std.vl** IntMapNodeParent(std.vl* _Pnode)
	{
		return (std.vl**)((byte*)_Pnode + 4);
	}

	unsafe internal static std.vl** IntMapNodeLeftRef(std.vl* _Pnode)
	{
		return (std.vl**)_Pnode;
	}

	unsafe internal static sbyte* IntMapNodeIsNil(std.vl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	unsafe internal static void IntMapDeallocateNodes(std.vt* this_0, std.vl* _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count, (uint)24);
	}

	unsafe internal static uint* IntMapSizeFieldRef(std.vn* this_0)
	{
		return (uint*)((byte*)this_0 + 4);
	}

	unsafe internal static std.vt* IntMapAllocator(std.vn* this_0)
	{
		return (std.vt*)this_0;
	}

	unsafe internal static void IntMapInitHead(std.vn* this_0)
	{
		*(int*)this_0 = IntMapNewHead(this_0);
	}

	unsafe internal static std.vl** IntMapNodeRightRef(std.vl* _Pnode)
	{
		return (std.vl**)((byte*)_Pnode + 8);
	}

	unsafe internal static std.vl** IntMapNodeParentRef(std.vl* _Pnode)
	{
		return (std.vl**)((byte*)_Pnode + 4);
	}

	unsafe internal static sbyte* IntMapNodeIsNilRef(std.vl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	unsafe internal static sbyte* IntMapNodeColor(std.vl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	unsafe internal static std.vl** IntMapRoot(std.vi* this_0)
	{
		return (std.vl**)(*(int*)this_0 + (uint)4);
	}

	unsafe internal static std.vl** IntMapRightmost(std.vi* this_0)
	{
		return (std.vl**)(*(int*)this_0 + (uint)8);
	}

	/// <summary>
	/// Frees every node of a subtree. The branch at offset 8 is freed recursively, then the loop
	/// moves along the link at offset 0, so recursion depth follows only offset-8 links. A node
	/// whose flag byte at offset 13 is nonzero ends the walk and is never freed here.
	/// </summary>
	unsafe internal static void IntMapEraseSubtree(std.vi* this_0, std.vl* _Rootnode)
	{
		std.vl* next;
		std.vl* _Pnode;
		_Pnode = _Rootnode;
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				IntMapEraseSubtree(this_0, (std.vl*)*(int*)((byte*)_Pnode + 8));
				next = (std.vl*)*(int*)_Pnode;
				// The link at offset 0 was read before this call, because the node's memory is
				// released by eut.
				DeallocateBytes(_Rootnode, (uint)1, (uint)24);
				_Rootnode = next;
				_Pnode = _Rootnode;
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	unsafe internal static std.vt* IntMapAllocPairAllocator(std.vs* this_0)
	{
		return (std.vt*)this_0;
	}

	unsafe internal static sbyte* IntMapNodeColorRef(std.vl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	unsafe internal static void IntMapNodeAllocatorDeallocate(std.vu* this_0, std.vl* _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count, (uint)24);
	}

	/// <summary>
	/// Builds the head node: its three links point to itself, it is black (1 at offset 12) and it is
	/// the nil node (1 at offset 13).
	/// </summary>
	unsafe internal static int IntMapNewHead(std.vn* this_0)
	{
		std.vl* _Pnode;
		_Pnode = IntMapAllocateNodes((std.vt*)this_0, (uint)1);
		*(int*)_Pnode = (int)_Pnode;
		*(int*)((byte*)_Pnode + 4) = (int)_Pnode;
		*(int*)((byte*)_Pnode + 8) = (int)_Pnode;
		*(sbyte*)((byte*)_Pnode + 12) = 1;
		*(sbyte*)((byte*)_Pnode + 13) = 1;
		return (int)_Pnode;
	}

	/// <summary>
	/// Allocates _Count nodes of 24 bytes each through eus. Every release in this file passes the
	/// same size of 24.
	/// </summary>
	unsafe internal static std.vl* IntMapAllocateNodes(std.vt* this_0, uint _Count)
	{
		return (std.vl*)AllocateBytes(_Count, (uint)24, true);
	}

	unsafe internal static std.vl* IntMapNodeAllocatorAllocate(std.vu* this_0, uint _Count)
	{
		return (std.vl*)AllocateBytes(_Count, (uint)24, true);
	}

	unsafe internal static std.vv* IntMapTryEmplace(std.vg* this_0, std.vv* result, int* _Keyval)
	{
		IntMapFindOrInsert(this_0, result, _Keyval);
		return result;
	}

	unsafe internal static std.vh* hgo(std.vh* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Equal range of _Keyval: the first node not below the key and the first node above it, the
	/// head standing for the end.
	/// </summary>
	unsafe internal static std.vp* IntMapEqualRangeNodes(std.vi* this_0, std.vp* result, int* _Keyval)
	{
		byte* _Pnode;
		byte* _Lonode;
		byte* _Hinode;
		_Lonode = (byte*)*(int*)this_0;
		_Hinode = _Lonode;
		_Pnode = (byte*)*(int*)(_Lonode + 4);
		while (*(_Pnode + 13) == 0)
		{
			if (IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)_Pnode), _Keyval))
			{
				_Pnode = (byte*)*(int*)(_Pnode + 8);
			}
			else
			{
				if (*(_Hinode + 13) != 0 && IntMapKeyLess(this_0, _Keyval, IntMapNodeKey(this_0, (std.vl*)_Pnode)))
				{
					_Hinode = _Pnode;
				}
				_Lonode = _Pnode;
				_Pnode = (byte*)*(int*)_Pnode;
			}
		}
		_Pnode = *(_Hinode + 13) != 0 ? (byte*)*(int*)(*(int*)this_0 + 4) : (byte*)*(int*)_Hinode;
		while (*(_Pnode + 13) == 0)
		{
			if (IntMapKeyLess(this_0, _Keyval, IntMapNodeKey(this_0, (std.vl*)_Pnode)))
			{
				_Hinode = _Pnode;
				_Pnode = (byte*)*(int*)_Pnode;
			}
			else
			{
				_Pnode = (byte*)*(int*)(_Pnode + 8);
			}
		}
		*(int*)result = (int)_Lonode;
		*(int*)((byte*)result + 4) = (int)_Hinode;
		return result;
	}

	/// <summary>
	/// Lower bound: the first node whose key is not below _Keyval, or the head when there is none.
	/// </summary>
	unsafe internal static int IntMapLowerBoundNode(std.vi* this_0, int* _Keyval)
	{
		byte* _Pnode;
		int _Wherenode;
		_Wherenode = *(int*)this_0;
		_Pnode = (byte*)*(int*)(_Wherenode + 4);
		while (*(_Pnode + 13) == 0)
		{
			if (IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)_Pnode), _Keyval))
			{
				_Pnode = (byte*)*(int*)(_Pnode + 8);
			}
			else
			{
				_Wherenode = (int)_Pnode;
				_Pnode = (byte*)*(int*)_Pnode;
			}
		}
		return _Wherenode;
	}

	unsafe internal static std.vh* hgr(std.vh* _Val)
	{
		return _Val;
	}

	unsafe internal static std.vl** hgs(std.vl** _Val)
	{
		return _Val;
	}

	unsafe internal static void hgt(std.vt* this_0, std.vl** _Ptr)
	{
	}

	unsafe internal static std.vr* InitIntMapPair(std.vr* this_0, std._One_then_variadic_args_t __unnamed000, std.less_int* _Val1, std._Zero_then_variadic_args_t* _Args)
	{
		std._Zero_then_variadic_args_t args;
		args = *_Args;
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		return this_0;
	}

	unsafe internal static int* IntMapPairKey(std.vh* _Val)
	{
		return (int*)_Val;
	}

	unsafe internal static void hgw(std.vt* this_0, std.vh* _Ptr)
	{
	}

	/// <summary>
	/// Writes only through a non-null target; a null _Ptr leaves everything unchanged.
	/// </summary>
	unsafe internal static void IntMapConstructLink(std.vt* this_0, std.vl** _Ptr, std.vl** _Val)
	{
		if (_Ptr != null)
			*(int*)_Ptr = *(int*)_Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool IntMapKeyLess(std.vi* this_0, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	unsafe internal static std.less_int* IntMapCompareRef(std.vn* this_0)
	{
		return (std.less_int*)this_0;
	}

	unsafe internal static std.less_int* IntMapPairCompareRef(std.vr* this_0)
	{
		return (std.less_int*)this_0;
	}

	/// <summary>
	/// Finds _Keyval, or inserts it with a zero value at the lower bound. The word at offset 0 of
	/// result is the node, the byte at offset 4 is 1 when the node was inserted. The tuple keeps the
	/// key's address in a 32-bit slot, so it refers to a native copy of the key, not to _Keyval,
	/// which may lie on the stack.
	/// </summary>
	unsafe internal static std.vv* IntMapFindOrInsert(std.vg* this_0, std.vv* result, int* _Keyval)
	{
		std.vd _Where;
		IntMapLowerBound((std.vi*)this_0, &_Where, _Keyval);
		if (*(int*)&_Where == *(int*)this_0 || IntMapKeyLess((std.vi*)this_0, _Keyval, IntMapNodeKey((std.vi*)this_0, (std.vl*)*(int*)&_Where)))
		{
			std.piecewise_construct_t _Tag;
			std.tuple_int_ref _Val1;
			std.tuple_empty _Val2;
			std.ve _Hint;
			int* _Key;
			_Key = (int*)@new((uint)4);
			*_Key = *_Keyval;
			InitIntMapKeyTuple(&_Val1, _Key);
			*(int*)&_Hint = *(int*)&_Where;
			IntMapEmplaceHint((std.vi*)this_0, &_Where, _Hint, &_Tag, &_Val1, &_Val2);
			delete(_Key, (uint)4);
			*(int*)result = *(int*)&_Where;
			*((byte*)result + 4) = 1;
		}
		else
		{
			*(int*)result = *(int*)&_Where;
			*((byte*)result + 4) = 0;
		}
		return result;
	}

	unsafe internal static void hhc(std.vu* _Al, std.vl** _Ptr)
	{
	}

	unsafe internal static std.less_int* hhd(std.less_int* _Arg)
	{
		return _Arg;
	}

	unsafe internal static std.vs* InitIntMapAllocPair(std.vs* this_0, std._Zero_then_variadic_args_t _Tag)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		return this_0;
	}

	unsafe internal static void hhf(std.vu* _Al, std.vh* _Ptr)
	{
	}

	unsafe internal static std.vl** hhg(std.vl** _Arg)
	{
		return _Arg;
	}

	unsafe internal static void IntMapTraitsConstructLink(std.vu* _Al, std.vl** _Ptr, std.vl** _Val)
	{
		if (_Ptr != null)
			*(int*)_Ptr = *(int*)_Val;
	}

	unsafe internal static std.vd* IncrementIntMapIterator(std.vd* this_0)
	{
		IncrementBaseIntMapIterator((std.vk*)this_0);
		return this_0;
	}

	unsafe internal static std.vm* InitIntMapData(std.vm* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		return this_0;
	}

	unsafe internal static std.vt* hhk(std.vt* _Val)
	{
		return _Val;
	}

	unsafe internal static std.vu* hhl(std.vu* _Val)
	{
		return _Val;
	}

	unsafe internal static int* hhn(int* _Arg)
	{
		return _Arg;
	}

	unsafe internal static std.tuple_int_ref* InitIntMapKeyTupleValue(std.tuple_int_ref* this_0, int* _First)
	{
		*(int*)this_0 = (int)_First;
		return this_0;
	}

	/// <summary>
	/// The node is built before it is linked at _Where. Its payload at offset 16 is what IntMapInsertNode
	/// receives as the value.
	/// </summary>
	unsafe internal static std.vd* IntMapEmplaceHint(std.vi* this_0, std.vd* result, std.ve _Where, std.piecewise_construct_t* _Tag, std.tuple_int_ref* _Val1, std.tuple_empty* _Val2)
	{
		std.vl* _Newnode;
		_Newnode = IntMapNewNode((std.vn*)this_0, _Tag, _Val1, _Val2);
		IntMapInsertNode(this_0, result, _Where, (std.vh*)((byte*)_Newnode + 16), _Newnode);
		return result;
	}

	unsafe internal static std.vd* hhs(std.vd* _Val)
	{
		return _Val;
	}

	unsafe internal static void hht(std.vu* this_0, std.vl** _Ptr)
	{
	}

	unsafe internal static void hhu(std.vu* this_0, std.vh* _Ptr)
	{
	}

	unsafe internal static void IntMapNodeAllocatorConstructLink(std.vu* this_0, std.vl** _Ptr, std.vl** _Val)
	{
		if (_Ptr != null)
			*(int*)_Ptr = *(int*)_Val;
	}

	unsafe internal static std.ve* hhw(std.ve* _Val)
	{
		return _Val;
	}

	unsafe internal static std.tuple_int_ref* InitIntMapKeyTuple(std.tuple_int_ref* this_0, int* _This_arg)
	{
		*(int*)this_0 = (int)_This_arg;
		return this_0;
	}

	unsafe internal static std.tuple_int_ref* hhy(std.tuple_int_ref* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// A red node whose links point at the head, keyed by the int the tuple refers to, with its
	/// value word zeroed.
	/// </summary>
	unsafe internal static std.vl* IntMapNewNode(std.vn* this_0, std.piecewise_construct_t* _Tag, std.tuple_int_ref* _Val1, std.tuple_empty* _Val2)
	{
		std.vl* _Pnode;
		_Pnode = IntMapAllocateNodes((std.vt*)this_0, (uint)1);
		*(int*)_Pnode = *(int*)this_0;
		*(int*)((byte*)_Pnode + 4) = *(int*)this_0;
		*(int*)((byte*)_Pnode + 8) = *(int*)this_0;
		*(sbyte*)((byte*)_Pnode + 12) = 0;
		*(sbyte*)((byte*)_Pnode + 13) = 0;
		*(int*)((byte*)_Pnode + 16) = *IntMapKeyTupleGet(_Val1);
		*(int*)((byte*)_Pnode + 20) = 0;
		return _Pnode;
	}

	/// <summary>
	/// Links _Newnode in by its key, next to _Where when the hint fits, else by a search from the
	/// root, then rebalances. When the key is already present the new node is freed and result
	/// holds the existing node.
	/// </summary>
	unsafe internal static std.vd* IntMapInsertNode(std.vi* this_0, std.vd* result, std.ve _Where, std.vh* _Val, std.vl* _Newnode)
	{
		byte* head;
		byte* where;
		byte* _Next;
		byte* _Trynode;
		int* key;
		bool _Addleft;
		head = (byte*)*(int*)this_0;
		where = (byte*)*(int*)&_Where;
		key = IntMapValueKey(this_0, _Val);
		if (*(int*)((byte*)this_0 + 4) == 0)
		{
			*(int*)result = InsertAt(this_0, true, head, (byte*)_Newnode);
			return result;
		}
		if ((int)where == *(int*)head)
		{
			if (IntMapKeyLess(this_0, key, IntMapNodeKey(this_0, (std.vl*)where)))
			{
				*(int*)result = InsertAt(this_0, true, where, (byte*)_Newnode);
				return result;
			}
		}
		else if (where == head)
		{
			_Next = (byte*)*(int*)(head + 8);
			if (IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)_Next), key))
			{
				*(int*)result = InsertAt(this_0, false, _Next, (byte*)_Newnode);
				return result;
			}
		}
		else if (IntMapKeyLess(this_0, key, IntMapNodeKey(this_0, (std.vl*)where)) && IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)(_Next = Step(where, false))), key))
		{
			if (*((byte*)*(int*)(_Next + 8) + 13) != 0)
			{
				*(int*)result = InsertAt(this_0, false, _Next, (byte*)_Newnode);
			}
			else
			{
				*(int*)result = InsertAt(this_0, true, where, (byte*)_Newnode);
			}
			return result;
		}
		else if (IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)where), key) && ((_Next = Step(where, true)) == head || IntMapKeyLess(this_0, key, IntMapNodeKey(this_0, (std.vl*)_Next))))
		{
			if (*((byte*)*(int*)(where + 8) + 13) != 0)
			{
				*(int*)result = InsertAt(this_0, false, where, (byte*)_Newnode);
			}
			else
			{
				*(int*)result = InsertAt(this_0, true, _Next, (byte*)_Newnode);
			}
			return result;
		}
		_Addleft = true;
		where = head;
		_Trynode = (byte*)*(int*)(head + 4);
		while (*(_Trynode + 13) == 0)
		{
			where = _Trynode;
			_Addleft = IntMapKeyLess(this_0, key, IntMapNodeKey(this_0, (std.vl*)_Trynode));
			_Trynode = (byte*)*(int*)(_Trynode + (_Addleft ? 0 : 8));
		}
		_Next = where;
		if (_Addleft)
		{
			if ((int)where == *(int*)head)
			{
				*(int*)result = InsertAt(this_0, true, where, (byte*)_Newnode);
				return result;
			}
			_Next = Step(where, false);
		}
		if (IntMapKeyLess(this_0, IntMapNodeKey(this_0, (std.vl*)_Next), key))
		{
			*(int*)result = InsertAt(this_0, _Addleft, where, (byte*)_Newnode);
			return result;
		}
		IntMapDiscardNode(this_0, _Newnode);
		*(int*)result = (int)_Next;
		return result;

		static byte* Step(byte* node, bool forward)
		{
			std.vk it;
			*(int*)&it = (int)node;
			if (forward)
			{
				IncrementBaseIntMapIterator(&it);
			}
			else
			{
				DecrementBaseIntMapIterator(&it);
			}
			return (byte*)*(int*)&it;
		}

		// Moves the child at offset down of w into w's place; w becomes its child at offset up.
		static void Rotate(byte* head, byte* w, int down, int up)
		{
			byte* p = (byte*)*(int*)(w + down);
			byte* inner = (byte*)*(int*)(p + up);
			byte* parent = (byte*)*(int*)(w + 4);
			*(int*)(w + down) = (int)inner;
			if (*(inner + 13) == 0)
			{
				*(int*)(inner + 4) = (int)w;
			}
			*(int*)(p + 4) = (int)parent;
			if (parent == head)
			{
				*(int*)(head + 4) = (int)p;
			}
			else if (*(int*)parent == (int)w)
			{
				*(int*)parent = (int)p;
			}
			else
			{
				*(int*)(parent + 8) = (int)p;
			}
			*(int*)(p + up) = (int)w;
			*(int*)(w + 4) = (int)p;
		}

		static int InsertAt(std.vi* tree, bool addLeft, byte* at, byte* node)
		{
			byte* head = (byte*)*(int*)tree;
			byte* pnode;
			byte* gp;
			byte* uncle;
			int side;
			*(int*)((byte*)tree + 4) += 1;
			*(int*)(node + 4) = (int)at;
			if (at == head)
			{
				*(int*)(head + 4) = (int)node;
				*(int*)head = (int)node;
				*(int*)(head + 8) = (int)node;
			}
			else if (addLeft)
			{
				*(int*)at = (int)node;
				if (*(int*)head == (int)at)
				{
					*(int*)head = (int)node;
				}
			}
			else
			{
				*(int*)(at + 8) = (int)node;
				if (*(int*)(head + 8) == (int)at)
				{
					*(int*)(head + 8) = (int)node;
				}
			}
			pnode = node;
			while (*((byte*)*(int*)(pnode + 4) + 12) == 0)
			{
				gp = (byte*)*(int*)((byte*)*(int*)(pnode + 4) + 4);
				side = *(int*)(pnode + 4) == *(int*)gp ? 0 : 8;
				uncle = (byte*)*(int*)(gp + 8 - side);
				if (*(uncle + 12) == 0)
				{
					*((byte*)*(int*)(pnode + 4) + 12) = 1;
					*(uncle + 12) = 1;
					*(gp + 12) = 0;
					pnode = gp;
				}
				else
				{
					if (*(int*)((byte*)*(int*)(pnode + 4) + 8 - side) == (int)pnode)
					{
						pnode = (byte*)*(int*)(pnode + 4);
						Rotate(head, pnode, 8 - side, side);
					}
					*((byte*)*(int*)(pnode + 4) + 12) = 1;
					gp = (byte*)*(int*)((byte*)*(int*)(pnode + 4) + 4);
					*(gp + 12) = 0;
					Rotate(head, gp, side, 8 - side);
				}
			}
			*((byte*)*(int*)(head + 4) + 12) = 1;
			return (int)node;
		}
	}

	unsafe internal static std.vd* hib(std.vd* _Val)
	{
		return _Val;
	}

	unsafe internal static std.ve* DecrementConstIntMapIterator(std.ve* this_0)
	{
		DecrementBaseIntMapIterator((std.vk*)this_0);
		return this_0;
	}

	unsafe internal static void IntMapFreeNode(std.vn* this_0, std.vl* _Pnode)
	{
		DeallocateBytes(_Pnode, (uint)1, (uint)24);
	}

	unsafe internal static void IntMapDiscardNode(std.vi* this_0, std.vl* _Newnode)
	{
		DeallocateBytes(_Newnode, (uint)1, (uint)24);
	}

	/// <summary>
	/// Steps to the in-order predecessor. The end (head) node moves to the rightmost node, and the
	/// first node moves to the head.
	/// </summary>
	unsafe internal static std.vk* DecrementBaseIntMapIterator(std.vk* this_0)
	{
		byte* _Ptr;
		byte* _Pnode;
		_Ptr = (byte*)*(int*)this_0;
		if (*(_Ptr + 13) != 0)
		{
			_Ptr = (byte*)*(int*)(_Ptr + 8);
		}
		else if (*((byte*)*(int*)_Ptr + 13) == 0)
		{
			_Ptr = (byte*)*(int*)_Ptr;
			while (*((byte*)*(int*)(_Ptr + 8) + 13) == 0)
			{
				_Ptr = (byte*)*(int*)(_Ptr + 8);
			}
		}
		else
		{
			while (*((_Pnode = (byte*)*(int*)(_Ptr + 4)) + 13) == 0 && (int)_Ptr == *(int*)_Pnode)
			{
				_Ptr = _Pnode;
			}
			_Ptr = _Pnode;
		}
		*(int*)this_0 = (int)_Ptr;
		return this_0;
	}

	unsafe internal static std._Tuple_val_int_ref* hih(std._Tuple_val_int_ref* this_0, int* _Arg)
	{
		*(int*)this_0 = (int)_Arg;
		return this_0;
	}

	unsafe internal static std.vh* hij(std.vh* _Val)
	{
		return _Val;
	}

	unsafe internal static std.vd* DecrementIntMapIterator(std.vd* this_0)
	{
		DecrementBaseIntMapIterator((std.vk*)this_0);
		return this_0;
	}

	/// <summary>
	/// Fixed element limit: 178956970 * 24 = 4294967280, the largest multiple of the 24-byte node
	/// size that fits in 32 bits.
	/// </summary>
	unsafe internal static uint IntMapMaxSize(std.vi* this_0)
	{
		return (uint)178956970;
	}

	unsafe internal static uint IntMapAllocatorMaxSize(std.vt* this_0, std._Nil _Tag)
	{
		return (uint)178956970;
	}

	unsafe internal static std.vt* IntMapAllocatorRef(std.vn* this_0)
	{
		return (std.vt*)this_0;
	}

	unsafe internal static std.vt* IntMapAllocPairAllocatorRef(std.vs* this_0)
	{
		return (std.vt*)this_0;
	}

	unsafe internal static uint IntMapTraitsMaxSize(std.vu* _Al)
	{
		return (uint)178956970;
	}

	unsafe internal static uint IntMapNodeAllocatorMaxSize(std.vu* this_0)
	{
		return (uint)178956970;
	}

	unsafe internal static std.vl* his(std.vi* this_0, std.vl* _Node, std.vh* __unnamed001)
	{
		return _Node;
	}

	unsafe internal static std.tuple_int_ref* hix(std.tuple_int_ref* _Val)
	{
		return _Val;
	}

	unsafe internal static int* IntMapKeyTupleGet(std.tuple_int_ref* _Tuple)
	{
		return (int*)*(int*)_Tuple;
	}

	unsafe internal static char* wcsrchr(char* _String, [MarshalAs(UnmanagedType.U2)] char _C)
	{
		return lvd(_String, _C);
	}

	/// <summary>
	/// True when any bit of dwFunction is set in the mask at offset 12. With mask 0x2, dwFunction
	/// 0x6 gives true and 0x4 gives false. A dwFunction of zero always gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool CameraDependentHasFunction(CFFCameraDependent* this_0, uint dwFunction)
	{
		int supported;
		if (0 == (*(int*)((byte*)this_0 + 12) & dwFunction))
		{
			supported = 0;
		}
		else
		{
			supported = 1;
		}
		return supported != 0;
	}

	/// <summary>
	/// Hashes the text from index h up to its terminator. The terminator itself hashes to 5381.
	/// Each earlier character multiplies the hash of the rest by 33 and XORs itself in. The
	/// recursion reaches the end before any character is folded in, so characters are applied from
	/// last to first. Its depth equals the remaining length.
	/// </summary>
	unsafe internal static ulong to_int(sbyte* s, uint h)
	{
		long hash;
		if (0 == *(sbyte*)((uint)h + (byte*)s))
		{
			hash = 5381L;
		}
		else
		{
			ulong value;
			value = to_int(s, h + (uint)1) * 33UL;
			// The character is read as sbyte, so bytes above 127 sign-extend and flip the upper
			// bits of the 64-bit result. For "A" alone: 5381 * 33 = 177573, and 177573 ^ 65 =
			// 177636.
			hash = (*(sbyte*)((uint)h + (byte*)s)) ^ (long)value;
		}
		return (ulong)hash;
	}

	unsafe internal static CFFCamera* GlobalCamera()
	{
		return g_pFFCamera;
	}

	unsafe internal static CFFCamera* get_camera_inf()
	{
		return GlobalCamera();
	}

	/// <summary>
	/// Increments the counter at offset 20 under the lock at offset 24. The returned value is taken
	/// while the lock is held, so each caller gets the number its own increment produced.
	/// </summary>
	unsafe internal static int CameraDataNextFrameNumber(CCameraData* this_0)
	{
		int result;
		CCameraData* _guard;
		_guard = (CCameraData*)((byte*)this_0 + 24);
		EnterLock((BrilanixLRCriticalSection*)_guard);
		result = *(int*)((byte*)this_0 + 20) + 1;
		int szValue;
		szValue = result;
		*(int*)((byte*)this_0 + 20) = result;
		LeaveLock((BrilanixLRCriticalSection*)_guard);
		return szValue;
	}

	/// <summary>
	/// Frees the buffer at offset 0 through DeleteArray only when it is nonzero, then clears it, so a
	/// repeated call skips DeleteArray. The four words after it are zeroed in every case.
	/// </summary>
	unsafe internal static void CameraDataFreeBuffer(CCameraData* this_0)
	{
		uint value;
		value = (uint)*(int*)this_0;
		if (value != 0)
		{
			DeleteArray((void*)value);
			*(int*)this_0 = 0;
		}
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)((byte*)this_0 + 8) = 0;
		*(int*)((byte*)this_0 + 12) = 0;
		*(int*)((byte*)this_0 + 16) = 0;
	}

	unsafe internal static byte* CameraDataBuffer(CCameraData* this_0)
	{
		return (byte*)*(int*)this_0;
	}

	unsafe internal static uint CameraDataLength(CCameraData* this_0)
	{
		return (uint)*(int*)((byte*)this_0 + 4);
	}

	/// <summary>
	/// Claims the flag at offset 60 under the lock at offset 64. It returns 1 and sets the flag
	/// when the flag was not 1, and returns 0 when it was already 1. Only CameraEndExclusive clears the flag, so
	/// each call that returned 1 needs one CameraEndExclusive.
	/// </summary>
	unsafe internal static int CameraTryExclusive(CFFCamera* this_0)
	{
		int result;
		CFFCamera* _guard;
		result = 1;
		_guard = (CFFCamera*)((byte*)this_0 + 64);
		EnterLock((BrilanixLRCriticalSection*)_guard);
		if (1 == *(int*)((byte*)this_0 + 60))
		{
			result = 0;
		}
		else
		{
			*(int*)((byte*)this_0 + 60) = 1;
		}
		LeaveLock((BrilanixLRCriticalSection*)_guard);
		return result;
	}

	unsafe internal static void CameraEndExclusive(CFFCamera* this_0)
	{
		CFFCamera* _guard;
		_guard = (CFFCamera*)((byte*)this_0 + 64);
		EnterLock((BrilanixLRCriticalSection*)_guard);
		*(int*)((byte*)this_0 + 60) = 0;
		LeaveLock((BrilanixLRCriticalSection*)_guard);
	}

	/// <summary>
	/// Returns 3 when KeepsRawOnCard is nonzero, otherwise 1.
	/// </summary>
	unsafe internal static int hlc(CFFCamera* this_0)
	{
		int result;
		int mode;
		result = 1;
		if (0 == KeepsRawOnCard(this_0))
		{
			mode = result;
		}
		else
		{
			mode = 3;
		}
		result = mode;
		return result;
	}

	/// <summary>
	/// Returns 4 when KeepsJpegOnCard is nonzero, otherwise 2.
	/// </summary>
	unsafe internal static int hld(CFFCamera* this_0)
	{
		int result;
		int mode;
		result = 2;
		if (0 == KeepsJpegOnCard(this_0))
		{
			mode = result;
		}
		else
		{
			mode = 4;
		}
		result = mode;
		return result;
	}

	/// <summary>
	/// Only a stored value of exactly 1 counts; any other nonzero value gives 0.
	/// </summary>
	unsafe internal static int IsBodyPriority(CFFCamera* this_0)
	{
		return 1 == *(int*)((byte*)this_0 + 2200) ? 1 : 0;
	}

	/// <summary>
	/// Inverse of CameraSeries: 1 when CameraSeries returns 0, and 0 otherwise.
	/// </summary>
	unsafe internal static int IsCurrentSeries(CFFCamera* this_0)
	{
		int result;
		if (0 == CameraSeries(this_0))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Reports whether zoomValue passes a limit that depends on HasFineZoomSteps. When HasFineZoomSteps is nonzero the value
	/// must be above 130; otherwise it must be 160 or more. The first test is strict and the second
	/// inclusive, so 130 gives 0 under HasFineZoomSteps while 160 gives 1 without it.
	/// </summary>
	unsafe internal static int IsMagnifiedZoom(CFFCamera* this_0, int zoomValue)
	{
		if (0 != HasFineZoomSteps(this_0))
		{
			return zoomValue > 130 ? 1 : 0;
		}
		int result;
		if (zoomValue < 160)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Orders two values by their position in capsNameValues, not by numeric value, and returns
	/// true when left's entry comes earlier. Entries are 32 bytes apart with the value at offset 4.
	/// A value missing from the table gets index capsNum, so unknown values sort after every known
	/// one and two unknowns compare equal. With capsNum of zero or less both indexes stay 0 and the
	/// result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool compare_common(int* left, int* right, CapsNameValue* capsNameValues, int capsNum)
	{
		int i;
		int j;
		i = 0;
		if (0 < capsNum)
		{
			int value;
			value = *left;
			CapsNameValue* capsValue_ = (CapsNameValue*)((byte*)capsNameValues + 4);
			while (*(int*)capsValue_ != value)
			{
				i = i + 1;
				capsValue_ = (CapsNameValue*)((byte*)capsValue_ + 32);
				if (i >= capsNum) break;
			}
		}
		j = 0;
		if (0 < capsNum)
		{
			int value_0;
			value_0 = *right;
			CapsNameValue* capsValue_0 = (CapsNameValue*)((byte*)capsNameValues + 4);
			while (*(int*)capsValue_0 != value_0)
			{
				j = j + 1;
				capsValue_0 = (CapsNameValue*)((byte*)capsValue_0 + 32);
				if (j >= capsNum) break;
			}
		}
		return i < j;
	}

	/// <summary>
	/// Fills the string at offset 8 of each entry from the name pointer at offset 0. Entries are 32
	/// bytes apart. The table must end with an entry whose name pointer is zero, and that entry is
	/// not touched. An empty name is stored with length 0.
	/// </summary>
	unsafe internal static void FillCapsNames(CapsNameValue* pNameValues)
	{
		int index = 0;
		if (*(int*)pNameValues != 0)
		{
			CapsNameValue* entry = pNameValues;
			do
			{
				sbyte* name = (sbyte*)*(int*)entry;
				uint length = 0;
				if (*name != 0)
				{
					sbyte* end = name;
					do
					{
						end++;
					}
					while (*end != 0);
					length = (uint)(end - name);
				}
				AssignStringPart((std.basic_string_char*)((byte*)entry + 8), name, length);
				index = index + 1;
				entry = (CapsNameValue*)((byte*)pNameValues + index * 32);
			}
			while (*(int*)entry != 0);
		}
	}

	unsafe internal static CapsNameValue* CopyCapsNameValue(CapsNameValue* this_0, CapsNameValue* other)
	{
		*(int*)this_0 = *(int*)other;
		*(int*)((byte*)this_0 + 4) = *(int*)((byte*)other + 4);
		CopyConstructString((std.basic_string_char*)((byte*)this_0 + 8), (std.basic_string_char*)((byte*)other + 8));
		return this_0;
	}

	unsafe internal static void SetCopyrightInfo(CFFCamera* this_0, char* copyright1, char* copyright2, char* comment)
	{
	}

	unsafe internal static CapsNameValue* lve(CapsNameValue* this_0, CapsNameValue* other)
	{
		*(int*)this_0 = *(int*)other;
		*(int*)((byte*)this_0 + 4) = *(int*)((byte*)other + 4);
		CopyConstructString((std.basic_string_char*)((byte*)this_0 + 8), (std.basic_string_char*)((byte*)other + 8));
		return this_0;
	}

	unsafe internal static int CameraBusyStatus(CFFCamera* this_0)
	{
		return *(int*)((byte*)this_0 + 4196);
	}

	unsafe internal static void SetCameraBusyStatus(CFFCamera* this_0, int status)
	{
		*(int*)((byte*)this_0 + 4196) = status;
	}

	/// <summary>
	/// Copies the word at 3852 to 3876, and the five words from 3900 through 3916 to 3880 through
	/// 3896, keeping their order.
	/// </summary>
	unsafe internal static void KeepFocusSetting(CFFCamera* this_0)
	{
		*(int*)((byte*)this_0 + 3876) = *(int*)((byte*)this_0 + 3852);
		*(int*)((byte*)this_0 + 3880) = *(int*)((byte*)this_0 + 3900);
		*(int*)((byte*)this_0 + 3884) = *(int*)((byte*)this_0 + 3904);
		*(int*)((byte*)this_0 + 3888) = *(int*)((byte*)this_0 + 3908);
		*(int*)((byte*)this_0 + 3892) = *(int*)((byte*)this_0 + 3912);
		*(int*)((byte*)this_0 + 3896) = *(int*)((byte*)this_0 + 3916);
	}

	/// <summary>
	/// Backup and restore both go through BackupOrRestoreCameraSettings and differ only in the function code passed.
	/// </summary>
	unsafe internal static void BackupCameraSettings(CFFCamera* this_0, backupCsType type)
	{
		BackupOrRestoreCameraSettings(this_0, CFFCamera.eCSFunc.Backup, type);
	}

	unsafe internal static void RestoreCameraSettings(CFFCamera* this_0, backupCsType type)
	{
		BackupOrRestoreCameraSettings(this_0, CFFCamera.eCSFunc.Restore, type);
	}

	unsafe internal static void CloseCamera(CFFCamera* this_0)
	{
		CloseCameraHandle(*(int*)((byte*)this_0 + 4192));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool CameraSettingsFailed(CFFCamera* this_0)
	{
		return *(byte*)((byte*)this_0 + 4200) != 0;
	}

	/// <summary>
	/// The one camera object of the program, created at its start; GlobalCamera returns it.
	/// </summary>
	internal static unsafe CFFCamera* g_pFFCamera;

	/// <summary>
	/// The event types that a registered handler receives: a body connected, disconnected, an
	/// image captured, a property changed.
	/// </summary>
	internal const int CameraEventConnected = 100;
	internal const int CameraEventDisconnected = 101;
	internal const int CameraEventImageCaptured = 102;
	internal const int CameraEventPropertyChanged = 103;

	private static readonly List<Tuple<IntPtr, IntPtr, uint>> cameraHandlers = new List<Tuple<IntPtr, IntPtr, uint>>();

	/// <summary>The folder that captured images are written to.</summary>
	internal static string cameraSaveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "tether_dravonor");

	/// <summary>
	/// Builds the camera object: its lock, and a session on the port that a body is plugged
	/// into (the handle at 4192). The body's events reach the registered handlers.
	/// </summary>
	unsafe internal static CFFCamera* NewCamera()
	{
		CFFCamera* this_0 = (CFFCamera*)@new((uint)sizeof(CFFCamera));
		InitLock((BrilanixLRCriticalSection*)((byte*)this_0 + 64));
		int handle = CameraBody.Open();
		*(int*)((byte*)this_0 + 4192) = handle;
		*(byte*)this_0 = 1;
		CameraBody body = CameraBody.Of(handle);
		if (body != null)
		{
			IntPtr camera = (IntPtr)this_0;
			body.Notify += (evt, shot, prop) => SendCameraEvent((CFFCamera*)camera, evt, shot, prop);
			if (body.Connected)
				UpdateCameraState(this_0, body);
		}
		return this_0;
	}

	unsafe private static CameraBody BodyOf(CFFCamera* this_0)
	{
		if (this_0 == null)
			return null;
		CameraBody body = CameraBody.Of(*(int*)((byte*)this_0 + 4192));
		return body != null && body.Connected ? body : null;
	}

	/// <summary>
	/// Reads what the program keeps of the body: the priority mode at 2200 and the function mask
	/// of the model at 100 (the dependent part at 88).
	/// </summary>
	unsafe private static void UpdateCameraState(CFFCamera* this_0, CameraBody body)
	{
		foreach (KeyValuePair<string, int> kept in cameraKeptProperties)
			UpdateCameraState(this_0, body, kept.Key);
		*(uint*)((byte*)this_0 + 100) = body.Kind.Functions;
	}

	/// <summary>
	/// The properties whose values the camera object keeps, at these offsets: the priority mode,
	/// the image stabilisation mode (m_cameraInfo.m_ISMode), the focus mode
	/// (M_PLIVESetting.u32FocusMode) and the focus area's size.
	/// </summary>
	private static readonly Dictionary<string, int> cameraKeptProperties = new Dictionary<string, int>
	{
		{ BodyProp.PriorityMode, 2200 }, { "ISMode", 2048 }, { "FocusMode", 3852 }, { "FocusAreaSize", 3864 },
	};

	unsafe private static void UpdateCameraState(CFFCamera* this_0, CameraBody body, string prop)
	{
		int offset;
		if (cameraKeptProperties.TryGetValue(prop, out offset) && body.Allowed(prop) != null)
			*(int*)((byte*)this_0 + offset) = body.Get(prop);
	}

	unsafe private static void SendCameraEvent(CFFCamera* this_0, BodyEvent evt, int shot, string prop)
	{
		int eventType;
		switch (evt)
		{
			case BodyEvent.Connected:
				UpdateCameraState(this_0, CameraBody.Of(*(int*)((byte*)this_0 + 4192)));
				eventType = CameraEventConnected;
				break;
			case BodyEvent.Disconnected:
				eventType = CameraEventDisconnected;
				break;
			case BodyEvent.ImageCaptured:
				SaveCapturedImage(CameraBody.Of(*(int*)((byte*)this_0 + 4192)), shot);
				eventType = CameraEventImageCaptured;
				break;
			default:
				UpdateCameraState(this_0, CameraBody.Of(*(int*)((byte*)this_0 + 4192)), prop);
				if (prop == BodyProp.ShutterButton)
					OnShutterButton(this_0);
				eventType = CameraEventPropertyChanged;
				break;
		}
		FollowCameraEvent(this_0, eventType);
		Tuple<IntPtr, IntPtr, uint>[] handlers;
		lock (cameraHandlers)
			handlers = cameraHandlers.FindAll(h => h.Item1 == (IntPtr)this_0).ToArray();
		foreach (Tuple<IntPtr, IntPtr, uint> handler in handlers)
			((delegate* unmanaged[Cdecl]<void*, int, uint, int>)handler.Item2)(this_0, eventType, handler.Item3);
	}

	/// <summary>
	/// Registers a handler, a function pointer taking (camera, event type, userParam).
	/// </summary>
	unsafe internal static void AddCameraEventHandler(CFFCamera* this_0, void* callback, uint userParam)
	{
		lock (cameraHandlers)
			cameraHandlers.Add(Tuple.Create((IntPtr)this_0, (IntPtr)callback, userParam));
	}

	/// <summary>
	/// Removes a handler that AddCameraEventHandler registered; one that is not there is ignored.
	/// </summary>
	unsafe internal static void RemoveCameraEventHandler(CFFCamera* this_0, void* callback)
	{
		lock (cameraHandlers)
			cameraHandlers.RemoveAll(h => h.Item1 == (IntPtr)this_0 && h.Item2 == (IntPtr)callback);
	}

	/// <summary>
	/// 1 while a body is connected, otherwise 0.
	/// </summary>
	unsafe internal static int IsCameraConnected(CFFCamera* this_0)
	{
		return BodyOf(this_0) != null ? 1 : 0;
	}

	/// <summary>
	/// The series of the connected model: 0 for the current one, which offers every function.
	/// </summary>
	unsafe internal static int CameraSeries(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Kind.Series : 0;
	}

	/// <summary>
	/// 1 while the body shoots movies, when focus areas and magnified zoom do not apply.
	/// </summary>
	unsafe internal static int CameraMovieMode(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Get(BodyProp.MovieMode) : 0;
	}

	/// <summary>
	/// 1 while the lens is set to manual focus on its own switch, otherwise 0.
	/// </summary>
	unsafe internal static int IsLensManualFocus(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Get(BodyProp.LensManualFocus) : 0;
	}

	/// <summary>
	/// 1 when the model has a focus limiter (function 0x80), otherwise 0.
	/// </summary>
	unsafe internal static int HasFocusLimiter(CFFCamera* this_0)
	{
		return CameraHasFunction(this_0, 0x80u);
	}

	/// <summary>
	/// The body's shutter button: 0 released, 1 pressed halfway, 2 pressed fully (0 without a body).
	/// </summary>
	unsafe internal static int ShutterButtonState(CFFCamera* this_0)
	{
		int state = CameraGet(this_0, BodyProp.ShutterButton);
		return state < 0 ? 0 : state;
	}

	/// <summary>The last state of each watched camera's shutter button.</summary>
	private static readonly Dictionary<IntPtr, int> shutterButtons = new Dictionary<IntPtr, int>();

	unsafe private static void WatchShutterButton(CFFCamera* this_0)
	{
		if (this_0 == null)
		{
			return;
		}

		lock (shutterButtons)
		{
			if (shutterButtons.ContainsKey((IntPtr)this_0))
			{
				return;
			}

			shutterButtons[(IntPtr)this_0] = ShutterButtonState(this_0);
		}
	}

	/// <summary>
	/// On a watched camera, a change of the shutter button is told to the sequential controls
	/// (NotifyControlChanged); a change to a full press is a shot (ShutterPressed).
	/// </summary>
	unsafe private static void OnShutterButton(CFFCamera* this_0)
	{
		int state = ShutterButtonState(this_0);
		int previous;

		lock (shutterButtons)
		{
			if (!shutterButtons.TryGetValue((IntPtr)this_0, out previous))
			{
				return;
			}
			shutterButtons[(IntPtr)this_0] = state;
		}

		if (state == previous)
		{
			return;
		}

		if (state == 2)
		{
			ShutterPressed(SharedCtrlCamera());
		}

		IntPtr[] controls;

		lock (sequentialControls)
		{
			controls = sequentialControls.ToArray();
		}

		foreach (IntPtr control in controls)
		{
			NotifyControlChanged((FFTBase*)control);
		}
	}

	/// <summary>
	/// 1 when the model magnifies live view in finer steps, so that zooming starts at 130.
	/// </summary>
	unsafe internal static int HasFineZoomSteps(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null && body.Kind.HighMagnification ? 1 : 0;
	}

	/// <summary>
	/// 1 when the model offers the function bit dwFunction, otherwise 0.
	/// </summary>
	unsafe internal static int CameraHasFunction(CFFCamera* this_0, uint dwFunction)
	{
		return BodyOf(this_0) != null && CameraDependentHasFunction((CFFCameraDependent*)((byte*)this_0 + 88), dwFunction) ? 1 : 0;
	}

	/// <summary>
	/// The priority mode: 1 when the body's own controls lead, 2 when the computer does. A
	/// nonzero bUpdate reads it from the body again; otherwise the value kept at 2200 is returned.
	/// Without a body the result is 0.
	/// </summary>
	unsafe internal static int CameraPriorityMode(CFFCamera* this_0, int bUpdate)
	{
		CameraBody body = BodyOf(this_0);
		if (body == null)
			return 0;
		if (bUpdate != 0)
			*(int*)((byte*)this_0 + 2200) = body.Get(BodyProp.PriorityMode);
		return *(int*)((byte*)this_0 + 2200);
	}

	/// <summary>
	/// A property of the connected body (the names are BodyProp's), or -1 without a body.
	/// </summary>
	unsafe internal static int CameraGet(CFFCamera* this_0, string prop)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Get(prop) : -1;
	}

	/// <summary>
	/// Sets a property of the body: 0, or 1 without a body, 2 for a value that it does not allow.
	/// </summary>
	unsafe internal static int CameraSet(CFFCamera* this_0, string prop, int value)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Set(prop, value) : 1;
	}

	/// <summary>
	/// The values that the body allows for a property, into caps (none without a body).
	/// </summary>
	unsafe internal static void CameraAllowed(CFFCamera* this_0, string prop, CrCapability* caps)
	{
		CameraBody body = BodyOf(this_0);
		int[] allowed = body?.Allowed(prop) ?? new int[0];
		caps->count = Math.Min(allowed.Length, 64);
		for (int i = 0; i < caps->count; i++)
			caps->values[i] = allowed[i];
	}

	/// <summary>
	/// 1 when the body keeps the RAW file on its card (media record 2), otherwise 0.
	/// </summary>
	unsafe internal static int KeepsRawOnCard(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null && body.Get(BodyProp.MediaRecord) == 2 ? 1 : 0;
	}

	/// <summary>
	/// 1 when the body keeps the JPEG file on its card (media record 3), otherwise 0.
	/// </summary>
	unsafe internal static int KeepsJpegOnCard(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null && body.Get(BodyProp.MediaRecord) == 3 ? 1 : 0;
	}

	/// <summary>
	/// Sends a command to the camera. 105 begins exclusive use of the camera, waiting while
	/// another holder has it (the flag of CameraTryExclusive), and 106 ends it (CameraEndExclusive). 0x200E turns the
	/// body's focus check over. Returns 0, or 1 for a command the camera does not know.
	/// </summary>
	unsafe internal static int SendCameraCommand(CFFCamera* this_0, int command)
	{
		switch (command)
		{
			case 105:
				while (CameraTryExclusive(this_0) == 0)
					System.Threading.Thread.Sleep(10);
				return 0;
			case 106:
				CameraEndExclusive(this_0);
				return 0;
			case 0x200E:
				return SetFocusCheck(this_0, IsFocusCheckOff(this_0));
			default:
				return 1;
		}
	}

	/// <summary>
	/// The number of card slots the setup panel works with: 2 with a connected body, else 0.
	/// </summary>
	unsafe internal static int CardSlotCount(CFFCamera* this_0)
	{
		return BodyOf(this_0) != null ? 2 : 0;
	}

	/// <summary>
	/// Fills the device information: product name at 0, firmware at 256, added information at
	/// 512. Returns 0, or 1 without a body.
	/// </summary>
	unsafe internal static int GetCameraDeviceInfo(CFFCamera* this_0, XSDK_DeviceInformation* deviceInfo)
	{
		CameraBody body = BodyOf(this_0);
		if (body == null)
			return 1;
		CopyNarrow((sbyte*)deviceInfo, body.Kind.Product);
		CopyNarrow((sbyte*)deviceInfo + 256, body.Kind.Firmware);
		CopyNarrow(deviceInfo->addinfo, "series " + body.Kind.Series);
		return 0;
	}

	unsafe private static void CopyNarrow(sbyte* dest, string text)
	{
		int i = 0;
		for (; i < text.Length && i < 255; i++)
			dest[i] = (sbyte)text[i];
		dest[i] = 0;
	}

	/// <summary>
	/// Shows (1) or hides (0) the focus frame in the body's live view. Returns 0 or the body's error.
	/// </summary>
	unsafe internal static int ShowFocusFrame(CFFCamera* this_0, int bShow)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Set(BodyProp.AFFrame, bShow) : 1;
	}

	/// <summary>
	/// Turns the body's focus check (magnified live view) on (1) or off (0). Returns 0 or the
	/// body's error.
	/// </summary>
	unsafe internal static int SetFocusCheck(CFFCamera* this_0, int bOn)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Set(BodyProp.FocusCheck, bOn) : 1;
	}

	/// <summary>
	/// 1 while the body's focus check is off, as it is when the body refused to magnify.
	/// </summary>
	unsafe internal static int IsFocusCheckOff(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body == null || body.Get(BodyProp.FocusCheck) == 0 ? 1 : 0;
	}

	/// <summary>
	/// Sets how a click on the live view works on the body (0 focus point, 1 cut-out). Returns 0
	/// or the body's error.
	/// </summary>
	unsafe internal static int SetClickMode(CFFCamera* this_0, int mode)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Set(BodyProp.ClickMode, mode) : 1;
	}

	/// <summary>
	/// Sets the zoom of the body's live-view image. With bWait the call returns once the body
	/// has taken it or timeout milliseconds passed. Returns 0 on success, else the body's error
	/// (0x102 on time-out).
	/// </summary>
	unsafe internal static uint SetLiveViewZoom(CFFCamera* this_0, int zoom, bool bWait, bool bNotify, int timeout)
	{
		CameraBody body = BodyOf(this_0);
		if (body == null)
			return 1;
		uint result = (uint)body.Set(BodyProp.LiveViewZoom, zoom);
		if (result == 0 && bWait && body.Get(BodyProp.LiveViewZoom) != zoom)
			result = 0x102;
		return result;
	}

	/// <summary>
	/// Reads the zoom of the body's live-view image into *pZoom. Returns 0, or 1 without a body.
	/// </summary>
	unsafe internal static int GetLiveViewZoom(CFFCamera* this_0, int* pZoom)
	{
		CameraBody body = BodyOf(this_0);
		if (body == null)
			return 1;
		*pZoom = body.Get(BodyProp.LiveViewZoom);
		return 0;
	}

	/// <summary>
	/// Waits up to timeout milliseconds for exclusive use of the camera to end. Returns 0 when it
	/// is free (the live view can go on as it was), 0x102 when it stayed taken.
	/// </summary>
	unsafe internal static int WaitForCameraFree(CFFCamera* this_0, int timeout)
	{
		for (int waited = 0; ; waited += 10)
		{
			if (CameraTryExclusive(this_0) != 0)
			{
				CameraEndExclusive(this_0);
				return 0;
			}
			if (waited >= timeout)
				return 0x102;
			System.Threading.Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Sets the size of the live-view frames the body sends (1 large, 2 medium, 3 small). Returns
	/// 0 or the body's error.
	/// </summary>
	unsafe internal static int SetLiveViewSize(CFFCamera* this_0, int sizeMode)
	{
		CameraBody body = BodyOf(this_0);
		return body != null ? body.Set(BodyProp.LiveViewSize, sizeMode) : 1;
	}

	/// <summary>
	/// The shots taken, and the shots taken plus those the card still holds.
	/// </summary>
	unsafe internal static void GetShotCounts(CFFCamera* this_0, int* plShootNum, int* plTotalNum)
	{
		CameraBody body = BodyOf(this_0);
		*plShootNum = body != null ? body.Get(BodyProp.ShotsTaken) : 0;
		*plTotalNum = body != null ? *plShootNum + body.Get(BodyProp.ShotsRemaining) : 0;
	}

	/// <summary>
	/// The card's folders: their number and the current one's index. With pFolderInfo, the folder
	/// at lPriorityIndex is written there (its number at 0 and name at 4). Returns 0, or 1
	/// without a body or for an index out of range.
	/// </summary>
	unsafe internal static int GetFolderInfo(CFFCamera* this_0, int* plNumFolders, int* plCurrentFolderIndex, int lPriorityIndex, _SDK_FOLDER_INFO* pFolderInfo)
	{
		CameraBody body = BodyOf(this_0);
		if (body == null)
			return 1;
		*plNumFolders = body.Folders.Count;
		*plCurrentFolderIndex = body.Get(BodyProp.CurrentFolder);
		if (pFolderInfo != null)
		{
			if (lPriorityIndex < 0 || lPriorityIndex >= body.Folders.Count)
				return 1;
			string name = body.Folders[lPriorityIndex];
			*(int*)pFolderInfo = int.Parse(name.Substring(0, 3));
			CopyNarrow((sbyte*)pFolderInfo + 4, name);
		}
		return 0;
	}

	/// <summary>
	/// Saves the body's settings to the backup file, or restores them from it. The result, 0 or 1
	/// on failure, is kept at 4200.
	/// </summary>
	unsafe internal static void BackupOrRestoreCameraSettings(CFFCamera* this_0, CFFCamera.eCSFunc func, backupCsType type)
	{
		CameraBody body = BodyOf(this_0);
		bool done = body != null && (func == CFFCamera.eCSFunc.Backup ? body.SaveSettings(cameraBackupFile) : body.LoadSettings(cameraBackupFile));
		*(byte*)((byte*)this_0 + 4200) = done ? (byte)0 : (byte)1;
	}

	/// <summary>The file that BackupOrRestoreCameraSettings saves the settings to and restores them from.</summary>
	internal static string cameraBackupFile;

	/// <summary>
	/// Ends the session with the body.
	/// </summary>
	internal static void CloseCameraHandle(int hCamera)
	{
		CameraBody.Close(hCamera);
	}

	/// <summary>
	/// Takes a picture; the image reaches cameraSaveFolder through the captured event. Returns the
	/// file's path, or null without a body.
	/// </summary>
	unsafe internal static string ReleaseShutter(CFFCamera* this_0)
	{
		CameraBody body = BodyOf(this_0);
		return body != null && body.Release() != 0 ? cameraLastImage : null;
	}

	/// <summary>The file that the last captured image was written to.</summary>
	internal static string cameraLastImage;

	/// <summary>
	/// Downloads a captured image from the body into cameraSaveFolder, under the first number from
	/// the shot's on whose file does not exist yet, so that no earlier picture is overwritten.
	/// </summary>
	private static void SaveCapturedImage(CameraBody body, int shot)
	{
		Directory.CreateDirectory(cameraSaveFolder);
		string path;
		for (int number = shot; File.Exists(path = Path.Combine(cameraSaveFolder, string.Format("IMG_{0:D4}.JPG", number))); number++)
		{
		}
		File.WriteAllBytes(path, body.LastImage);
		cameraLastImage = path;
	}

	/// <summary>
	/// Releases a frame's data: frees its buffer (CameraDataFreeBuffer), its lock at 24, and the object itself.
	/// </summary>
	unsafe internal static void DeleteCameraData(CCameraData* this_0)
	{
		CameraDataFreeBuffer(this_0);
		DeleteLock((BrilanixLRCriticalSection*)((byte*)this_0 + 24));
		delete((void*)this_0, (uint)sizeof(CCameraData));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstEventCallbackIteratorNotEqual(std._Vector_const_iterator_EventCallbackInfo* _Left, std._Vector_const_iterator_EventCallbackInfo* _Right)
	{
		return !(*(int*)_Left == *(int*)_Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstEventCallbackIteratorEqual(std._Vector_const_iterator_EventCallbackInfo* _Left, std._Vector_const_iterator_EventCallbackInfo* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	unsafe internal static EventCallbackInfo* EventCallbackIteratorValue(std._Vector_iterator_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo*)*(int*)this_0;
	}

	unsafe internal static EventCallbackInfo* EventCallbackIteratorPointer(std._Vector_iterator_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo*)*(int*)this_0;
	}

	unsafe internal static std.xj* RqIteratorValue(std.xi* this_0)
	{
		return (std.xj*)(*(int*)this_0 + (uint)16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool hsq(std.xe* _Left, std.xe* _Right)
	{
		return !(*(int*)_Left == *(int*)_Right);
	}

	unsafe internal static uint RqSize(std.xk* this_0)
	{
		return (uint)*(int*)((byte*)this_0 + 4);
	}

	unsafe internal static std.xi* RqEnd(std.xk* this_0, std.xi* result)
	{
		*(int*)result = *(int*)this_0;
		return result;
	}

	/// <summary>
	/// Element count from the byte distance between the end at offset 4 and the start at offset 0,
	/// using 12-byte elements: 36 bytes apart gives 3.
	/// </summary>
	unsafe internal static uint EventCallbackVectorSize(std.vector_EventCallbackInfo* this_0)
	{
		return (uint)((*(int*)((byte*)this_0 + 4) - *(int*)this_0) / 12);
	}

	unsafe internal static std._Vector_iterator_EventCallbackInfo* EventCallbackVectorEnd(std.vector_EventCallbackInfo* this_0, std._Vector_iterator_EventCallbackInfo* result)
	{
		*(int*)result = *(int*)((byte*)this_0 + 4);
		return result;
	}

	unsafe internal static std._Vector_iterator_EventCallbackInfo* EventCallbackVectorBegin(std.vector_EventCallbackInfo* this_0, std._Vector_iterator_EventCallbackInfo* result)
	{
		*(int*)result = *(int*)this_0;
		return result;
	}

	unsafe internal static void DestroyEventCallbackVector(std.vector_EventCallbackInfo* this_0)
	{
		FreeEventCallbackVector(this_0);
	}

	unsafe internal static std.vector_EventCallbackInfo* InitEventCallbackVector(std.vector_EventCallbackInfo* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)((byte*)this_0 + 8) = 0;
		return this_0;
	}

	/// <summary>
	/// Frees the storage of capacity (end - first) / 12 elements and clears the three words. The
	/// elements need no destruction.
	/// </summary>
	unsafe internal static void FreeEventCallbackVector(std.vector_EventCallbackInfo* this_0)
	{
		int first;
		first = *(int*)this_0;
		if (first != 0)
		{
			DeallocateBytes((void*)first, (uint)((*(int*)((byte*)this_0 + 8) - first) / 12), (uint)12);
			*(int*)this_0 = 0;
			*(int*)((byte*)this_0 + 4) = 0;
			*(int*)((byte*)this_0 + 8) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StringSetIteratorNotEqual(std._Tree_const_iterator_string* _Left, std._Tree_const_iterator_string* _Right)
	{
		return !(*(int*)_Left == *(int*)_Right);
	}

	unsafe internal static std.basic_string_char* StringSetIteratorValue(std._Tree_const_iterator_string* this_0)
	{
		return (std.basic_string_char*)(*(int*)this_0 + (uint)16);
	}

	/// <summary>
	/// Empty exactly when the size at offset 4 is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StringSetEmpty(std._Tree_string* this_0)
	{
		return *(int*)((byte*)this_0 + 4) == 0;
	}

	unsafe internal static std._Tree_const_iterator_string* StringSetEnd(std._Tree_string* this_0, std._Tree_const_iterator_string* result)
	{
		*(int*)result = *(int*)this_0;
		return result;
	}

	unsafe internal static std.set_string* AssignStringSet(std.set_string* this_0, std.set_string* _Right)
	{
		AssignStringSetTree((std._Tree_string*)this_0, (std._Tree_string*)_Right);
		return this_0;
	}

	/// <summary>
	/// Copy assignment of a set of strings (40-byte nodes, string at 16): every node of this set is
	/// freed, then _Right's tree is copied node by node with the same shape and colours.
	/// </summary>
	unsafe internal static std._Tree_string* AssignStringSetTree(std._Tree_string* this_0, std._Tree_string* _Right)
	{
		byte* head;
		byte* root;
		byte* node;
		if (this_0 == _Right)
		{
			return this_0;
		}
		head = (byte*)*(int*)this_0;
		Erase((byte*)*(int*)(head + 4));
		*(int*)(head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)(head + 8) = (int)head;
		*(int*)((byte*)this_0 + 4) = 0;
		root = Copy((byte*)*(int*)(*(int*)_Right + 4), head, head);
		*(int*)(head + 4) = (int)root;
		*(int*)((byte*)this_0 + 4) = *(int*)((byte*)_Right + 4);
		if (*(root + 13) == 0)
		{
			node = root;
			while (*((byte*)*(int*)node + 13) == 0)
			{
				node = (byte*)*(int*)node;
			}
			*(int*)head = (int)node;
			node = root;
			while (*((byte*)*(int*)(node + 8) + 13) == 0)
			{
				node = (byte*)*(int*)(node + 8);
			}
			*(int*)(head + 8) = (int)node;
		}
		return this_0;

		static void Erase(byte* node)
		{
			byte* next;
			while (*(node + 13) == 0)
			{
				Erase((byte*)*(int*)(node + 8));
				next = (byte*)*(int*)node;
				ResetString((std.basic_string_char*)(node + 16), true, (uint)0);
				DeallocateBytes(node, (uint)1, (uint)40);
				node = next;
			}
		}

		static byte* Copy(byte* src, byte* parent, byte* head)
		{
			byte* node;
			if (*(src + 13) != 0)
			{
				return head;
			}
			node = (byte*)AllocateBytes((uint)1, (uint)40, true);
			*(int*)node = (int)head;
			*(int*)(node + 8) = (int)head;
			*(int*)(node + 4) = (int)parent;
			*(node + 12) = *(src + 12);
			*(node + 13) = 0;
			CopyConstructString((std.basic_string_char*)(node + 16), (std.basic_string_char*)(src + 16));
			*(int*)node = (int)Copy((byte*)*(int*)src, node, head);
			*(int*)(node + 8) = (int)Copy((byte*)*(int*)(src + 8), node, head);
			return node;
		}
	}

	unsafe internal static std.set_string* InitStringSet(std.set_string* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)this_0 = StringSetNewHead((std._Tree_comp_alloc_string*)this_0);
		return this_0;
	}

	/// <summary>
	/// Head node of the set of strings: 40 bytes like its nodes, links to itself, black, nil.
	/// </summary>
	unsafe internal static int StringSetNewHead(std._Tree_comp_alloc_string* this_0)
	{
		byte* _Pnode;
		_Pnode = (byte*)AllocateBytes((uint)1, (uint)40, true);
		*(int*)_Pnode = (int)_Pnode;
		*(int*)(_Pnode + 4) = (int)_Pnode;
		*(int*)(_Pnode + 8) = (int)_Pnode;
		*(_Pnode + 12) = 1;
		*(_Pnode + 13) = 1;
		return (int)_Pnode;
	}

	unsafe internal static std.qe* htn(std.qe* this_0)
	{
		gil((std.qq*)this_0);
		return this_0;
	}

	/// <summary>
	/// Base constructor: the pointer word starts null, as in ggt.
	/// </summary>
	unsafe internal static std.qq* gil(std.qq* this_0)
	{
		*(int*)this_0 = 0;
		return this_0;
	}

	unsafe internal static std.qe* ggt(std.qe* this_0)
	{
		*(int*)this_0 = 0;
		return this_0;
	}

	unsafe internal static rq* InitRq(rq* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)this_0 = RqNewHead((std.xw*)this_0);
		return this_0;
	}

	/// <summary>
	/// Head node for the 24-byte xq nodes: links to itself, black, nil.
	/// </summary>
	unsafe internal static int RqNewHead(std.xw* this_0)
	{
		byte* _Pnode;
		_Pnode = (byte*)AllocateBytes((uint)1, (uint)24, true);
		*(int*)_Pnode = (int)_Pnode;
		*(int*)(_Pnode + 4) = (int)_Pnode;
		*(int*)(_Pnode + 8) = (int)_Pnode;
		*(_Pnode + 12) = 1;
		*(_Pnode + 13) = 1;
		return (int)_Pnode;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool IntVectorIteratorNotEqual(std._Vector_const_iterator_int* _Left, std._Vector_const_iterator_int* _Right)
	{
		return !(*(int*)_Left == *(int*)_Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool IntVectorIteratorEqual(std._Vector_const_iterator_int* _Left, std._Vector_const_iterator_int* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	unsafe internal static int* htu(std._Vector_iterator_int* this_0)
	{
		return (int*)*(int*)this_0;
	}

	unsafe internal static int* IntVectorData(std.vector_int* this_0)
	{
		return (int*)*(int*)this_0;
	}

	/// <summary>
	/// Address of element _Pos among 4-byte ints. _Pos is not checked against any size.
	/// </summary>
	unsafe internal static int* IntVectorAt(std.vector_int* this_0, uint _Pos)
	{
		return (int*)((int)(_Pos * 4) + *(int*)this_0);
	}

	unsafe internal static std.xd* hty(std.xd* this_0, std.basic_string_char* _First_arg, std.basic_string_char* _Last_arg)
	{
		*(int*)this_0 = (int)_First_arg;
		*(int*)((byte*)this_0 + 4) = (int)_Last_arg;
		return this_0;
	}

	unsafe internal static std.chrono.jn* hua(std.chrono.jn* this_0)
	{
		*(long*)this_0 = 0L;
		return this_0;
	}

	unsafe internal static long hub(std.chrono.jo* this_0)
	{
		return *(long*)this_0;
	}

	unsafe internal static long huc(std.chrono.kw* this_0)
	{
		return *(long*)this_0;
	}

	unsafe internal static long hud(std.chrono.ky* this_0)
	{
		return *(long*)this_0;
	}

	unsafe internal static std._Vector_iterator_string* StringVectorEnd(std.vector_string* this_0, std._Vector_iterator_string* result)
	{
		*(int*)result = *(int*)((byte*)this_0 + 4);
		return result;
	}

	unsafe internal static std._Vector_iterator_string* StringVectorBegin(std.vector_string* this_0, std._Vector_iterator_string* result)
	{
		*(int*)result = *(int*)this_0;
		return result;
	}

	/// <summary>
	/// Measures the text up to its terminator and passes that length to the four-argument FindCString. An
	/// empty string passes length 0.
	/// </summary>
	unsafe internal static uint FindCString(std.basic_string_char* this_0, sbyte* _Ptr, uint _Off)
	{
		uint length = 0;
		if (*_Ptr != 0)
		{
			sbyte* end = _Ptr;
			do
			{
				end++;
			}
			while (*end != 0);
			length = (uint)(end - _Ptr);
		}
		return FindCString(this_0, _Ptr, _Off, length);
	}

	unsafe internal static uint FindCString(std.basic_string_char* this_0, sbyte* _Ptr, uint _Off, uint _Count)
	{
		return FindStringChars(this_0, _Ptr, _Off, _Count);
	}

	unsafe internal static std.basic_string_char* hug(std.basic_string_char* _Val)
	{
		return _Val;
	}

	unsafe internal static std.xj* huh(std.xj* _Val)
	{
		return _Val;
	}

	unsafe internal static EventCallbackInfo* hui(EventCallbackInfo* _Val)
	{
		return _Val;
	}

	unsafe internal static std.xq* BaseRqIteratorNode(std.xp* this_0)
	{
		return (std.xq*)*(int*)this_0;
	}

	unsafe internal static void CompatibleConstEventCallbackIterators(std._Vector_const_iterator_EventCallbackInfo* this_0, std._Vector_const_iterator_EventCallbackInfo* _Right)
	{
	}

	unsafe internal static EventCallbackInfo* ConstEventCallbackIteratorValue(std._Vector_const_iterator_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo*)*(int*)this_0;
	}

	/// <summary>
	/// Steps to the next 12-byte element, the same stride EventCallbackVectorSize divides by.
	/// </summary>
	unsafe internal static std._Vector_iterator_EventCallbackInfo* IncrementEventCallbackIterator(std._Vector_iterator_EventCallbackInfo* this_0)
	{
		*(int*)this_0 = *(int*)this_0 + 12;
		return this_0;
	}

	unsafe internal static std._Vector_iterator_EventCallbackInfo* InitEventCallbackIterator(std._Vector_iterator_EventCallbackInfo* this_0, EventCallbackInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)this_0 = (int)_Parg;
		return this_0;
	}

	unsafe internal static EventCallbackInfo** EventCallbackVectorEndOfStorage(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo**)((byte*)this_0 + 8);
	}

	unsafe internal static EventCallbackInfo** EventCallbackVectorLast(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo**)((byte*)this_0 + 4);
	}

	unsafe internal static EventCallbackInfo** EventCallbackVectorLastRef(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo**)((byte*)this_0 + 4);
	}

	unsafe internal static EventCallbackInfo** EventCallbackVectorFirst(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo**)this_0;
	}

	unsafe internal static EventCallbackInfo** EventCallbackVectorFirstRef(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (EventCallbackInfo**)this_0;
	}

	unsafe internal static std._Vector_val_EventCallbackInfo* EventCallbackVectorPair(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (std._Vector_val_EventCallbackInfo*)this_0;
	}

	unsafe internal static std._Wrap_alloc_EventCallbackInfo* EventCallbackVectorAllocator(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		return (std._Wrap_alloc_EventCallbackInfo*)this_0;
	}

	unsafe internal static std._Vector_alloc_EventCallbackInfo* InitEventCallbackVectorData(std._Vector_alloc_EventCallbackInfo* this_0)
	{
		*(int*)this_0 = 0;
		*(int*)((byte*)this_0 + 4) = 0;
		*(int*)((byte*)this_0 + 8) = 0;
		return this_0;
	}

	unsafe internal static std.xi* IncrementRqIterator(std.xi* this_0)
	{
		IncrementBaseRqIterator((std.xp*)this_0);
		return this_0;
	}

	/// <summary>
	/// The xq nodes are tree nodes (the iterator's value sits at 16), so this is the same in-order
	/// step as IncrementBaseIntMapIterator.
	/// </summary>
	unsafe internal static std.xp* IncrementBaseRqIterator(std.xp* this_0)
	{
		IncrementBaseIntMapIterator((std.vk*)this_0);
		return this_0;
	}

	unsafe internal static std.xj* RqIteratorPointer(std.xi* this_0)
	{
		return (std.xj*)(*(int*)this_0 + (uint)16);
	}

	unsafe internal static std.xi* InitRqIterator(std.xi* this_0, std.xq* _Pnode, std.xv* _Plist)
	{
		*(int*)this_0 = (int)_Pnode;
		return this_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool huv(std.xe* _Left, std.xe* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	unsafe internal static uint* RqSizeField(std.xw* this_0)
	{
		return (uint*)((byte*)this_0 + 4);
	}

	unsafe internal static std.xq** RqHeadField(std.xw* this_0)
	{
		return (std.xq**)this_0;
	}
}
