internal partial class Module1
{
	/// <summary>
	/// The list keeps three 32-bit pointers in a row: the first element at offset 0, one past the
	/// last element at offset 4, and the end of the reserved storage at offset 8. This returns the
	/// address of the second slot, the one-past-the-last pointer.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr** AttrVectorLast(std._Vector_alloc_PropertyAttr* self)
	{
		return (PropertyRegister.PropertyAttr**)((byte*)self + 4);
	}

	/// <summary>
	/// The first-element pointer sits at offset 0, so the list's own address doubles as the address
	/// of that slot.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr** AttrVectorFirst(std._Vector_alloc_PropertyAttr* self)
	{
		return (PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe PropertyRegister.PropertyAttr** AttrVectorFirstRef(std._Vector_alloc_PropertyAttr* self)
	{
		return (PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe std._Vector_val_PropertyAttr* AttrVectorValues(std._Vector_alloc_PropertyAttr* self)
	{
		return (std._Vector_val_PropertyAttr*)self;
	}

	internal static unsafe std._Wrap_alloc_PropertyAttr* AttrVectorAllocator(std._Vector_alloc_PropertyAttr* self)
	{
		return (std._Wrap_alloc_PropertyAttr*)self;
	}

	internal static unsafe void gti(std._Vector_alloc_PropertyAttr* self)
	{
	}

	/// <summary>
	/// Setting all three pointer words to 0 gives an empty list with no storage.
	/// AttrVectorFreeStorage, AttrVectorCapacity and AttrVectorUnusedCapacity all read that state
	/// as zero elements.
	/// </summary>
	internal static unsafe std._Vector_alloc_PropertyAttr* InitAttrVectorData(std._Vector_alloc_PropertyAttr* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe void gtk(std.vector_PropertyAttr* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last)
	{
	}

	/// <summary>
	/// Releases the whole reserved block, not just the used part. The element count handed to
	/// DeallocateBytes is the capacity: end of storage minus first, divided by the 20-byte element
	/// size. Example: first at 1000 and end at 1100 release 5 elements of 20 bytes. Afterwards all
	/// three words are 0, so a second call does nothing.
	/// </summary>
	internal static unsafe void AttrVectorFreeStorage(std.vector_PropertyAttr* self)
	{
		uint _Old = (uint)((int*)self)[0];
		// A list without storage has a null first pointer, and there is nothing to release.
		if (_Old != 0)
		{
			DeallocateBytes((void*)_Old, (uint)((((int*)self)[2] - (int)_Old) / 20), 20u);
			((int*)self)[0] = 0;
			((int*)self)[1] = 0;
			((int*)self)[2] = 0;
		}
	}

	/// <summary>
	/// True only for an address in the half-open range from the first element up to, but not
	/// including, the one-past-the-last pointer. An address equal to that pointer gives false. An
	/// empty list, where both words are 0, gives false for every address.
	/// </summary>
	internal static unsafe bool AttrVectorContains(std.vector_PropertyAttr* self, PropertyRegister.PropertyAttr* _Ptr)
	{
		uint _Address = (uint)_Ptr;
		return !(_Address >= ((uint*)self)[1]) && !(((uint*)self)[0] > _Address);
	}

	internal static unsafe void gto(std.vector_PropertyAttr* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last)
	{
	}

	internal static unsafe std._Vector_val_PropertyAttr* AttrVectorPairValues(std._Compressed_pair_Vector_val_PropertyAttr* self)
	{
		return (std._Vector_val_PropertyAttr*)self;
	}

	internal static unsafe std._Wrap_alloc_PropertyAttr* AttrVectorPairAllocator(std._Compressed_pair_Vector_val_PropertyAttr* self)
	{
		return (std._Wrap_alloc_PropertyAttr*)self;
	}

	internal static unsafe void gtr(std._Vector_const_iterator_PropertyAttr* self, std._Vector_const_iterator_PropertyAttr* _Right)
	{
	}

	/// <summary>
	/// Steps one element forward by adding the 20-byte element size to the stored address; nothing
	/// compares the result with the list's end.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_PropertyAttr* IncrementAttrIterator(std._Vector_const_iterator_PropertyAttr* self)
	{
		((int*)self)[0] += 20;
		return self;
	}

	/// <summary>
	/// The iterator is nothing but the element address kept in its first word.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* AttrIteratorValue(std._Vector_const_iterator_PropertyAttr* self)
	{
		return *(PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe std._Vector_const_iterator_PropertyAttr* InitAttrIterator(std._Vector_const_iterator_PropertyAttr* self, PropertyRegister.PropertyAttr* _Parg, std._Container_base0* _Pvector)
	{
		*(PropertyRegister.PropertyAttr**)self = _Parg;
		return self;
	}

	/// <summary>
	/// Releases _Count elements of 20 bytes each through DeallocateBytes; the count has to match
	/// the one used when the block was allocated.
	/// </summary>
	internal static unsafe void DeallocateAttrs(std._Wrap_alloc_PropertyAttr* self, PropertyRegister.PropertyAttr* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 20u);
	}

	internal static unsafe std._Vector_val_PropertyAttr* AttrVectorValuesRef(std._Vector_alloc_PropertyAttr* self)
	{
		return (std._Vector_val_PropertyAttr*)self;
	}

	/// <summary>
	/// Proposes one and a half times the current capacity, but never less than _Count. Example:
	/// capacity 10 gives half 5 and a proposal of 15; with _Count 12 the result is 15, and with
	/// _Count 20 it is 20. An empty list has capacity 0, so the proposal is 0 and _Count alone
	/// decides.
	/// </summary>
	internal static unsafe uint CalculateAttrGrowth(std.vector_PropertyAttr* self, uint _Count)
	{
		uint newCapacity;
		uint oldCapacity = (uint)((((int*)self)[2] - ((int*)self)[0]) / 20);
		uint halfCapacity = oldCapacity >> 1;
		// Subtracting the half from the limit before comparing keeps halfCapacity + oldCapacity
		// from passing 214748364. When it would pass, the proposal becomes 0, so the max with
		// _Count below returns _Count itself.
		newCapacity = 214748364u - halfCapacity < oldCapacity ? 0u : halfCapacity + oldCapacity;
		uint minimumCapacity = _Count;
		newCapacity = newCapacity < minimumCapacity ? minimumCapacity : newCapacity;
		return newCapacity;
	}

	internal static unsafe uint AttrVectorMaxSize(std.vector_PropertyAttr* self)
	{
		// Fixed maximum element count for these 20-byte-element lists. CalculateAttrGrowth's growth guard compares
		// against this same value.
		return 214748364u;
	}

	/// <summary>
	/// Free slots left before a reallocation is needed: end of storage minus one past the last,
	/// divided by the 20-byte element size.
	/// </summary>
	internal static unsafe uint AttrVectorUnusedCapacity(std.vector_PropertyAttr* self)
	{
		return (uint)((((int*)self)[2] - ((int*)self)[1]) / 20);
	}

	internal static unsafe std._Vector_val_PropertyAttr* AttrVectorPairValuesRef(std._Compressed_pair_Vector_val_PropertyAttr* self)
	{
		return (std._Vector_val_PropertyAttr*)self;
	}

	/// <summary>
	/// Returns the same fixed limit as AttrVectorMaxSize.
	/// </summary>
	internal static unsafe uint gub(std._Wrap_alloc_PropertyAttr* self, std._Nil _Al)
	{
		return 214748364u;
	}

	/// <summary>
	/// Asks AllocateBytes for _Count elements of 20 bytes each; the block must later go back
	/// through DeallocateAttrs or DeallocateBytes with the same count and size.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* AllocateAttrs(std._Wrap_alloc_PropertyAttr* self, uint _Count)
	{
		return (PropertyRegister.PropertyAttr*)AllocateBytes(_Count, 20u, true);
	}

	/// <summary>
	/// The third pointer word, at offset 8, marks the end of the reserved storage; capacity and
	/// unused-capacity math both read it.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr** AttrVectorEndOfStorage(std._Vector_alloc_PropertyAttr* self)
	{
		return (PropertyRegister.PropertyAttr**)((byte*)self + 8);
	}

	internal static unsafe std._Wrap_alloc_PropertyAttr* AttrVectorAllocatorRef(std._Vector_alloc_PropertyAttr* self)
	{
		return (std._Wrap_alloc_PropertyAttr*)self;
	}

	/// <summary>
	/// Counts reserved slots, used or not: end of storage minus first, divided by 20. An empty list
	/// with all words 0 reports 0.
	/// </summary>
	internal static unsafe uint AttrVectorCapacity(std.vector_PropertyAttr* self)
	{
		return (uint)((((int*)self)[2] - ((int*)self)[0]) / 20);
	}

	/// <summary>
	/// Releases memory exactly as DeallocateAttrs does, _Count elements of 20 bytes.
	/// </summary>
	internal static unsafe void gue(std.allocator_PropertyAttr* self, PropertyRegister.PropertyAttr* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 20u);
	}

	internal static unsafe std._Wrap_alloc_PropertyAttr* AttrVectorPairAllocatorRef(std._Compressed_pair_Vector_val_PropertyAttr* self)
	{
		return (std._Wrap_alloc_PropertyAttr*)self;
	}

	/// <summary>
	/// Returns the same fixed limit as AttrVectorMaxSize.
	/// </summary>
	internal static unsafe uint guf(std.allocator_PropertyAttr* _Al)
	{
		return 214748364u;
	}

	/// <summary>
	/// Allocates exactly as AllocateAttrs does, _Count elements of 20 bytes.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* gug(std.allocator_PropertyAttr* self, uint _Count)
	{
		return (PropertyRegister.PropertyAttr*)AllocateBytes(_Count, 20u, true);
	}

	/// <summary>
	/// Returns the same fixed limit as AttrVectorMaxSize.
	/// </summary>
	internal static unsafe uint guh(std.allocator_PropertyAttr* self)
	{
		return 214748364u;
	}

	internal static unsafe PropertyRegister.PropertyAttr* gui(PropertyRegister.PropertyAttr* _Val)
	{
		return _Val;
	}

	internal static unsafe PropertyRegister.PropertyAttr* guj(PropertyRegister.PropertyAttr* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe PropertyRegister.PropertyAttr* guk(PropertyRegister.PropertyAttr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes the three pointer words, the same empty state that InitAttrVectorData produces.
	/// </summary>
	internal static unsafe std._Compressed_pair_Vector_val_PropertyAttr* InitAttrVectorPair(std._Compressed_pair_Vector_val_PropertyAttr* self, std._Zero_then_variadic_args_t _Vals)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe void gun(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, std._Wrap_alloc_PropertyAttr* _Al)
	{
	}

	/// <summary>
	/// Copies the elements in [_First, _Last) to _Ptr as raw bytes with memmove, so the source and
	/// destination may overlap. The result is one past the last copied element at the destination.
	/// Example: 3 elements span 60 bytes, so the result is _Ptr plus 60. An empty range copies
	/// nothing and returns _Ptr.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* guo(std.vector_PropertyAttr* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Ptr)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Ptr, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Ptr + _Count);
	}

	/// <summary>
	/// Zeroes the three pointer words, the same empty state that InitAttrVectorData produces.
	/// </summary>
	internal static unsafe std._Vector_val_PropertyAttr* InitAttrVectorValues(std._Vector_val_PropertyAttr* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe std._Wrap_alloc_PropertyAttr* guq(std._Wrap_alloc_PropertyAttr* self)
	{
		return self;
	}

	internal static unsafe std.allocator_PropertyAttr* gur(std.allocator_PropertyAttr* self)
	{
		return self;
	}

	internal static unsafe void gut(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, std._Wrap_alloc_PropertyAttr* _Al, std.true_type _Unguarded)
	{
	}

	/// <summary>
	/// Moves the bytes of [_First, _Last) to _Dest exactly as guo does and returns the end of the
	/// copy.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* guu(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std._Wrap_alloc_PropertyAttr* _Al)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	internal static unsafe PropertyRegister.PropertyAttr* guw(PropertyRegister.PropertyAttr* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Moves the bytes of [_First, _Last) to _Dest exactly as guo does and returns the end of the
	/// copy.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* gux(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std._Wrap_alloc_PropertyAttr* _Al)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	/// <summary>
	/// Stores _Src into the slot at _Dest and returns that slot.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr** guy(PropertyRegister.PropertyAttr** _Dest, PropertyRegister.PropertyAttr* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* guz(std._Really_trivial_ptr_iterator_tag* _Strategy, PropertyRegister.PropertyAttr** _First, PropertyRegister.PropertyAttr** _Last)
	{
		return _Strategy;
	}

	/// <summary>
	/// Moves the bytes of [_First, _Last) to _Dest exactly as guo does and returns the end of the
	/// copy.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* gva(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std._Wrap_alloc_PropertyAttr* _Al, std._Really_trivial_ptr_iterator_tag _Strategy, std.true_type _Unguarded)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	/// <summary>
	/// Moves the bytes of [_First, _Last) to _Dest exactly as guo does and returns the end of the
	/// copy.
	/// </summary>
	internal static unsafe PropertyRegister.PropertyAttr* gvb(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	/// <summary>
	/// Every element keeps its type tag in its second 32-bit word, which is also the word each
	/// less-than function compares first.
	/// </summary>
	internal static unsafe AgLuaTableElementType AgLuaElementType(AgLuaTE* self)
	{
		return (AgLuaTableElementType)((int*)self)[1];
	}

	internal static unsafe double AgLuaElementNumberValue(AgLuaTE* self)
	{
		return 0d;
	}

	/// <summary>
	/// A number element stores its double at offset 8, right after the 8-byte header of two words.
	/// </summary>
	internal static unsafe double AgLuaNumberValue(AgLuaTENumber* self)
	{
		return *(double*)((byte*)self + 8);
	}

	internal static unsafe void gvl(AgLuaTE* self, std.basic_ostream_char* _Stream)
	{
	}

	internal static unsafe bool gvm(AgLuaTE* self, AgLuaTE* _Rhs)
	{
		return false;
	}

	/// <summary>
	/// Returns how many wide characters _count narrow bytes need, plus one. MultiByteToWideChar
	/// with a null destination and a size of 0 reports the needed length without writing anything.
	/// Counts above INT_MAX are refused because the call takes an int. A zero result counts as
	/// failure only when there was input: empty input gives 0, and this returns 1.
	/// </summary>
	internal static unsafe uint MeasureNarrowToWide(sbyte* _str, uint _count)
	{
		if (_count > 2147483647u)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		uint _size = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
		if (_size == 0 && _count != 0)
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// The extra 1 reserves room for the terminating null that ConvertNarrowToWide writes.
		return _size + 1u;
	}

	/// <summary>
	/// Converts into _dest, which holds _size wide characters, then writes a terminator right after
	/// the converted text. Example: five narrow characters measured as 6 convert to 5 characters,
	/// and _dest[5] becomes '\0'.
	/// </summary>
	internal static unsafe void ConvertNarrowToWide(char* _dest, uint _size, sbyte* _src, uint _count)
	{
		if (_size > 2147483647u || _count > 2147483647u)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		uint _converted = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);
		// A result that fills the whole buffer leaves no slot for the terminator, so it is treated
		// as failure. Zero converted characters are accepted only when _size is 1, which is the
		// empty-input case from MeasureNarrowToWide.
		if (_converted >= _size || (_converted == 0 && _size != 1))
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		_dest[_converted] = '\0';
	}

	/// <summary>
	/// Builds a managed string from _count narrow bytes. It measures first, then allocates a wide
	/// buffer of that size, converts into it, and copies the text out without the terminator. The
	/// finally block releases the buffer whether the conversion succeeds or throws. Example: an
	/// empty input measures 1, converts 0 characters, and gives the empty string.
	/// </summary>
	internal static unsafe string NarrowToManagedString(sbyte* _from_object, uint _count)
	{
		uint _size = MeasureNarrowToWide(_from_object, _count);
		if (_size > 2147483647u || _size == 0)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		// The buffer slot is a full pointer wide, because InitWideBuffer stores a whole pointer in it.
		long _Slot = 0;
		msclr.interop.details.tk* _wchar_buf = (msclr.interop.details.tk*)&_Slot;
		InitWideBuffer(_wchar_buf, _size);
		try
		{
			// A null buffer is reported as InsufficientMemoryException before any conversion
			// writes through it.
			if (WideBufferGet(_wchar_buf) == null)
			{
				throw new System.InsufficientMemoryException();
			}
			ConvertNarrowToWide(WideBufferGet(_wchar_buf), _size, _from_object, _count);
			// The length is _size - 1, which leaves out the terminator that ConvertNarrowToWide
			// wrote into the last slot.
			return new string(WideBufferGet(_wchar_buf), 0, (int)_size - 1);
		}
		finally
		{
			DestroyWideBuffer(_wchar_buf);
		}
	}

	/// <summary>
	/// AgLuaKeyLess uses this for every tag other than 2 to 5. Elements of different types order by
	/// tag value. Two elements with the same tag are never less than each other, so the tree treats
	/// all of them as a single key.
	/// </summary>
	internal static unsafe bool AgLuaNilLess(AgLuaTENil* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		return false;
	}

	/// <summary>
	/// Sets up the header with tag 3, builds an empty string at offset 8, then assigns _Value into
	/// it.
	/// </summary>
	internal static unsafe AgLuaTEString* InitAgLuaString(AgLuaTEString* self, std.basic_string_char* _Value)
	{
		// Word 0 stands for the table of virtual functions, which nothing here reads; word 1 is
		// the type tag.
		((int*)self)[0] = 0;
		((int*)self)[1] = 3;
		// In the string at offset 8, the fifth word holds the size and the sixth the capacity.
		// Size 0, capacity 15 and a zero first byte make an empty string held in its own 16-byte
		// inline buffer, ready for AssignString to fill.
		std.basic_string_char* _Str = (std.basic_string_char*)((byte*)self + 8);
		((int*)_Str)[4] = 0;
		((int*)_Str)[5] = 15;
		*(sbyte*)_Str = 0;
		AssignString(_Str, _Value);
		return self;
	}

	/// <summary>
	/// Returns a new 32-byte string element holding a copy of this element's string; the caller
	/// gets the only pointer to it.
	/// </summary>
	internal static unsafe AgLuaTE* AgLuaStringClone(AgLuaTEString* self)
	{
		// Memory is allocated before construction. If InitAgLuaString throws, the finally block frees it so it
		// is not leaked. A null allocation gives a null result instead of a construction.
		AgLuaTEString* _Mem = (AgLuaTEString*)@new(32u);
		bool _Constructed = false;
		AgLuaTEString* _Ret;
		try
		{
			_Ret = _Mem != null ? InitAgLuaString(_Mem, (std.basic_string_char*)((byte*)self + 8)) : null;
			_Constructed = true;
		}
		finally
		{
			if (!_Constructed)
			{
				delete((void*)_Mem, 32u);
			}
		}
		return (AgLuaTE*)_Ret;
	}

	/// <summary>
	/// Reads each size from word 4 and each capacity from word 5. A capacity of 16 or more means
	/// word 0 points to heap text; otherwise the text lies inline at the start. Example: "ab"
	/// against "abc" compares 2 equal bytes, then the shorter left side gives -1.
	/// </summary>
	internal static unsafe int StringCompare(std.basic_string_char* self, std.basic_string_char* _Right)
	{
		uint _Left_size = ((uint*)self)[4];
		uint _Right_size = ((uint*)_Right)[4];
		sbyte* _Left_ptr = ((uint*)self)[5] >= 16u ? (sbyte*)*(int*)self : (sbyte*)self;
		sbyte* _Right_ptr = ((uint*)_Right)[5] >= 16u ? (sbyte*)*(int*)_Right : (sbyte*)_Right;
		// The common prefix decides first; a string that is a prefix of the other sorts first.
		int _Ans = NarrowCompare(_Left_ptr, _Right_ptr, _Left_size < _Right_size ? _Left_size : _Right_size);
		if (_Ans != 0)
		{
			return _Ans;
		}
		return _Left_size < _Right_size ? -1 : (_Left_size > _Right_size ? 1 : 0);
	}

	/// <summary>
	/// Elements of different types order by tag, as in AgLuaNilLess, so any number (tag 2) sorts
	/// before every string (tag 3).
	/// </summary>
	internal static unsafe bool AgLuaStringLess(AgLuaTEString* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		if (_RhsType != 3)
		{
			return false;
		}
		// Same-type strings are ordered by the result of StringCompare on the strings stored at offset 8.
		return StringCompare((std.basic_string_char*)((byte*)self + 8), (std.basic_string_char*)((byte*)_Rhs + 8)) < 0;
	}

	/// <summary>
	/// Once both tags are 2, numbers order by their doubles at offset 8. The tag test before that
	/// puts every number ahead of strings, data and tables, whose tags are larger. Example: a
	/// number holding 7.5 is less than any string.
	/// </summary>
	internal static unsafe bool AgLuaNumberLess(AgLuaTENumber* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		if (_RhsType != 2)
		{
			return false;
		}
		return *(double*)((byte*)self + 8) < *(double*)((byte*)_Rhs + 8);
	}

	/// <summary>
	/// A data element is 16 bytes: a two-word header with tag 4, then the two values at offsets 8
	/// and 12.
	/// </summary>
	internal static unsafe AgLuaTEData* InitAgLuaData(AgLuaTEData* self, int _Val1, int _Val2)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 4;
		((int*)self)[2] = _Val1;
		((int*)self)[3] = _Val2;
		return self;
	}

	/// <summary>
	/// Returns a new 16-byte data element with both values copied from this one; the caller gets
	/// the only pointer to it.
	/// </summary>
	internal static unsafe AgLuaTE* AgLuaDataClone(AgLuaTEData* self)
	{
		// Same pattern as the string copy: a 16-byte block is freed if InitAgLuaData throws, and a null
		// allocation yields null.
		AgLuaTEData* _Mem = (AgLuaTEData*)@new(16u);
		bool _Constructed = false;
		AgLuaTEData* _Ret;
		try
		{
			_Ret = _Mem != null ? InitAgLuaData(_Mem, ((int*)self)[2], ((int*)self)[3]) : null;
			_Constructed = true;
		}
		finally
		{
			if (!_Constructed)
			{
				delete((void*)_Mem, 16u);
			}
		}
		return (AgLuaTE*)_Ret;
	}

	/// <summary>
	/// Two data elements compare by their first value only, read as unsigned. Elements that differ
	/// only in the second value are therefore the same key, and the tree keeps just one of them.
	/// Example: first values 1 and 0xFFFFFFFF compare as 1 &lt; 4294967295, so the first is less.
	/// </summary>
	internal static unsafe bool AgLuaDataLess(AgLuaTEData* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		return _RhsType == 4 ? ((uint*)self)[2] < ((uint*)_Rhs)[2] : false;
	}

	/// <summary>
	/// Tables compare by their own addresses. Two tables are the same key only when they are the
	/// same object, and their order follows where they lie in memory, not what they hold.
	/// </summary>
	internal static unsafe bool AgLuaTableLess(AgLuaTETable* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		return _RhsType == 5 ? (byte*)self < (byte*)_Rhs : false;
	}

	internal static unsafe sbyte* NarrowBufferRelease(msclr.interop.details.tj* self)
	{
		// Hands the buffer to the caller and clears the field. The later release in DestroyNarrowBuffer then frees
		// nothing of it, and the caller owns the memory.
		sbyte* _Ptr = *(sbyte**)self;
		*(sbyte**)self = null;
		return _Ptr;
	}

	internal static unsafe sbyte* NarrowBufferGet(msclr.interop.details.tj* self)
	{
		return *(sbyte**)self;
	}

	/// <summary>
	/// Frees the array held in the first word with DeleteArray; after NarrowBufferRelease that word
	/// holds null.
	/// </summary>
	internal static unsafe void DestroyNarrowBuffer(msclr.interop.details.tj* self)
	{
		DeleteArray(*(void**)self);
	}

	/// <summary>
	/// Stores a new array of _size bytes in the first word, which NarrowBufferGet and
	/// NarrowBufferRelease read later.
	/// </summary>
	internal static unsafe msclr.interop.details.tj* InitNarrowBuffer(msclr.interop.details.tj* self, uint _size)
	{
		*(sbyte**)self = (sbyte*)NewArray(_size);
		return self;
	}

	internal static unsafe char* WideBufferGet(msclr.interop.details.tk* self)
	{
		return *(char**)self;
	}

	internal static unsafe void DestroyWideBuffer(msclr.interop.details.tk* self)
	{
		DeleteArray(*(void**)self);
	}

	/// <summary>
	/// Allocates room for _size two-byte characters. Doubling a count above 2147483647 would wrap
	/// around, so the byte count is clamped to uint.MaxValue instead of shrinking to a small size.
	/// Example: 6 characters ask for 12 bytes.
	/// </summary>
	internal static unsafe msclr.interop.details.tk* InitWideBuffer(msclr.interop.details.tk* self, uint _size)
	{
		uint _Bytes;
		if (_size <= 2147483647)
		{
			_Bytes = _size << 1;
		}
		else
		{
			_Bytes = uint.MaxValue;
		}
		*(char**)self = (char*)NewArray(_Bytes);
		return self;
	}

	/// <summary>
	/// The iterator holds a node address. The value part starts 16 bytes into the node, after the
	/// links at 0, 4 and 8 and the color and nil bytes at 12 and 13.
	/// </summary>
	internal static unsafe std.tn* AgLuaIteratorValue(std._Tree_iterator_AgLuaTE_ptr* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	/// <summary>
	/// Iterators differ exactly when they hold different node addresses; the end position is the
	/// head node.
	/// </summary>
	internal static unsafe bool AgLuaConstIteratorNotEqual(std._Tree_const_iterator_AgLuaTE_ptr* self, std._Tree_const_iterator_AgLuaTE_ptr* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe std.tn* AgLuaConstIteratorValue(std._Tree_const_iterator_AgLuaTE_ptr* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe std.tn* AgLuaConstIteratorValueRef(std._Tree_const_iterator_AgLuaTE_ptr* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	/// <summary>
	/// A default iterator holds a null node and must be given a real node before it is read or
	/// moved.
	/// </summary>
	internal static unsafe std._Tree_const_iterator_AgLuaTE_ptr* InitAgLuaConstIterator(std._Tree_const_iterator_AgLuaTE_ptr* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The tree's element count is kept in its second word; the first word points to the head node.
	/// </summary>
	internal static unsafe uint AgLuaTreeSize(std._Tree_AgLuaTE_ptr* self)
	{
		return (uint)((int*)self)[1];
	}

	/// <summary>
	/// The end position is the head node itself, which searches also return when no node qualifies.
	/// </summary>
	internal static unsafe std._Tree_const_iterator_AgLuaTE_ptr* AgLuaTreeEnd(std._Tree_AgLuaTE_ptr* self, std._Tree_const_iterator_AgLuaTE_ptr* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* AgLuaTreeEnd(std._Tree_AgLuaTE_ptr* self, std._Tree_iterator_AgLuaTE_ptr* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	/// <summary>
	/// The size starts at 0, and the head from AgLuaTreeBuyHead goes into the first word. The
	/// result is an empty map whose root, leftmost and rightmost links all point back at the head.
	/// </summary>
	internal static unsafe std.map_AgLuaTE_ptr* InitAgLuaMap(std.map_AgLuaTE_ptr* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)AgLuaTreeBuyHead((std._Tree_comp_alloc_AgLuaTE_ptr*)self);
		return self;
	}

	/// <summary>
	/// Changes the length to _Newsize, filling any added characters with zero bytes.
	/// </summary>
	internal static unsafe void StringResize(std.basic_string_char* self, uint _Newsize)
	{
		StringResize(self, _Newsize, (sbyte)0);
	}

	internal static unsafe void StringResize(std.basic_string_char* self, uint _Newsize, sbyte _Ch)
	{
		uint _Oldsize = ((uint*)self)[4];
		uint _Oldres = ((uint*)self)[5];
		// The buffer holds capacity plus one bytes, room for the terminator, so any size up to the
		// capacity fits without reallocating.
		if (_Newsize > _Oldres)
		{
			if (_Newsize > 4294967294u)
			{
				throw new System.ArgumentOutOfRangeException("_Newsize", "string too long");
			}
			// Grows to the size rounded up to 16n-1, or by half the old capacity when that is more.
			uint _Newres = _Newsize | 15u;
			// Rounding up fails only when _Newsize | 15 reaches 4294967295; in that case the exact
			// size is used as the new capacity.
			if (_Newres > 4294967294u)
			{
				_Newres = _Newsize;
			}
			else if (_Oldres / 2 > _Newres / 3)
			{
				// Example: capacity 100 and new size 101 round to 111, and 50 is more than 37, so
				// the capacity becomes 150. Capacity 15 and new size 20 round to 31, and 7 is not
				// more than 10, so 31 stays. The guard keeps the sum from passing 4294967294.
				_Newres = _Oldres <= 4294967294u - _Oldres / 2 ? _Oldres + _Oldres / 2 : 4294967294u;
			}
			// One byte more than the capacity is allocated, room for the terminator.
			sbyte* _Newptr = AllocateChars((std.allocator_char*)self, _Newres + 1u);
			// Old text comes from the heap pointer in word 0 when the old capacity is 16 or more,
			// and from the inline buffer otherwise. Only the heap case is freed afterwards.
			sbyte* _Oldptr = _Oldres >= 16u ? (sbyte*)*(int*)self : (sbyte*)self;
			memmove(_Newptr, _Oldptr, _Oldsize);
			if (_Oldres >= 16u)
			{
				DeallocateChars((std.allocator_char*)self, _Oldptr, _Oldres + 1u);
			}
			*(int*)self = (int)_Newptr;
			((uint*)self)[5] = _Newres;
		}
		// The text pointer is read again because the capacity may have just changed from inline to
		// heap storage.
		sbyte* _Ptr = ((uint*)self)[5] >= 16u ? (sbyte*)*(int*)self : (sbyte*)self;
		// Only positions from the old size up to the new size are filled. When shrinking, the loop
		// runs zero times and the terminator alone cuts the text.
		for (uint _Idx = _Oldsize; _Idx < _Newsize; ++_Idx)
		{
			_Ptr[_Idx] = _Ch;
		}
		((uint*)self)[4] = _Newsize;
		_Ptr[_Newsize] = 0;
	}

	internal static unsafe std.tn* gxz(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std.tn* gya(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaBaseIteratorNode(std._Tree_unchecked_const_iterator_AgLuaTE_ptr* self)
	{
		return *(std._Tree_node_AgLuaTE_ptr**)self;
	}

	internal static unsafe std._Tree_unchecked_const_iterator_AgLuaTE_ptr* InitAgLuaBaseIterator(std._Tree_unchecked_const_iterator_AgLuaTE_ptr* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.tn* AgLuaIteratorValueRef(std._Tree_iterator_AgLuaTE_ptr* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* InitAgLuaIterator(std._Tree_iterator_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode, std._Tree_val_AgLuaTE_ptr* _Plist)
	{
		*(std._Tree_node_AgLuaTE_ptr**)self = _Pnode;
		return self;
	}

	internal static unsafe bool AgLuaConstIteratorEqual(std._Tree_const_iterator_AgLuaTE_ptr* self, std._Tree_const_iterator_AgLuaTE_ptr* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Moves the iterator back to the previous key in order, using the same node walk as
	/// DecrementAgLuaBaseIterator.
	/// </summary>
	internal static unsafe std._Tree_const_iterator_AgLuaTE_ptr* DecrementAgLuaConstIterator(std._Tree_const_iterator_AgLuaTE_ptr* self)
	{
		DecrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)self);
		return self;
	}

	/// <summary>
	/// Moves to the in-order predecessor. From the end position it goes to the rightmost node. From
	/// a node with a left subtree it goes to that subtree's rightmost node. Otherwise it climbs
	/// past every ancestor reached from the left. Stepping back from the leftmost node climbs to
	/// the head, which yields the end position.
	/// </summary>
	internal static unsafe std._Tree_unchecked_const_iterator_AgLuaTE_ptr* DecrementAgLuaBaseIterator(std._Tree_unchecked_const_iterator_AgLuaTE_ptr* self)
	{
		std._Tree_node_AgLuaTE_ptr* _Ptr = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		if (*AgLuaNodeIsNil(_Ptr) != 0)
		{
			// Stepping back from the end lands on the rightmost node.
			_Ptr = AgLuaLink(_Ptr, 8);
		}
		else if (*AgLuaNodeIsNil(AgLuaLink(_Ptr, 0)) == 0)
		{
			_Ptr = AgLuaLink(_Ptr, 0);
			while (*AgLuaNodeIsNil(AgLuaLink(_Ptr, 8)) == 0)
			{
				_Ptr = AgLuaLink(_Ptr, 8);
			}
		}
		else
		{
			std._Tree_node_AgLuaTE_ptr* _Pnode;
			// The climb stops at the first ancestor reached from its right child, or at the head
			// when the start was the leftmost node.
			while (*AgLuaNodeIsNil(_Pnode = AgLuaLink(_Ptr, 4)) == 0 && _Ptr == AgLuaLink(_Pnode, 0))
			{
				_Ptr = _Pnode;
			}
			_Ptr = _Pnode;
		}
		*(int*)self = (int)_Ptr;
		return self;
	}

	internal static unsafe std._Tree_const_iterator_AgLuaTE_ptr* InitAgLuaConstIterator(std._Tree_const_iterator_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode, std._Tree_val_AgLuaTE_ptr* _Plist)
	{
		*(std._Tree_node_AgLuaTE_ptr**)self = _Pnode;
		return self;
	}

	internal static unsafe std.tn* AgLuaNodeValue(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std.tn*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// Tree nodes are 24 bytes each, so _Count nodes are released as _Count blocks of 24.
	/// </summary>
	internal static unsafe void DeallocateAgLuaNodes(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 24u);
	}

	/// <summary>
	/// The element count is the tree's second word, at offset 4.
	/// </summary>
	internal static unsafe uint* AgLuaTreeSizeField(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (uint*)((byte*)self + 4);
	}

	internal static unsafe uint* AgLuaTreeSizeFieldRef(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (uint*)((byte*)self + 4);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaTreeHead(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Tree_node_AgLuaTE_ptr**)self;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaTreeHeadRef(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Tree_node_AgLuaTE_ptr**)self;
	}

	internal static unsafe std._Tree_val_AgLuaTE_ptr* AgLuaTreeValues(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Tree_val_AgLuaTE_ptr* AgLuaTreeValuesRef(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Wrap_alloc_Tree_node_AgLuaTE_ptr* AgLuaTreeAllocator(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Wrap_alloc_Tree_node_AgLuaTE_ptr*)self;
	}

	internal static unsafe AgLuaTELess* AgLuaTreeComparator(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (AgLuaTELess*)self;
	}

	/// <summary>
	/// Frees only the head node. Every node below it must already be released, for example by
	/// calling AgLuaTreeEraseSubtree on the root.
	/// </summary>
	internal static unsafe void AgLuaTreeFreeHead(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		DeallocateBytes(*(void**)self, 1u, 24u);
	}

	internal static unsafe std.tn* AgLuaNodeValueRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std.tn*)((byte*)_Pnode + 16);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeRight(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)((byte*)_Pnode + 8);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeParent(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)((byte*)_Pnode + 4);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeLeft(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)_Pnode;
	}

	internal static unsafe sbyte* AgLuaNodeIsNil(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		// The byte at offset 13 marks a sentinel node, as tested in AgLuaTreeEraseSubtree.
		return (sbyte*)((byte*)_Pnode + 13);
	}

	/// <summary>
	/// In the color byte, 0 means red and 1 black, as AgLuaBuyNode and AgLuaTreeBuyHead set it and
	/// AgLuaInsertAt tests it.
	/// </summary>
	internal static unsafe sbyte* AgLuaNodeColor(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// The key is the first word of the value part at offset 16; the mapped word follows at offset
	/// 20.
	/// </summary>
	internal static unsafe AgLuaTE** AgLuaTreeNodeKey(std._Tree_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (AgLuaTE**)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// The head's parent link, at offset 4, holds the root; in an empty tree it points back at the
	/// head.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaTreeRoot(std._Tree_AgLuaTE_ptr* self)
	{
		return (std._Tree_node_AgLuaTE_ptr**)(*(byte**)self + 4);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaTreeRightmost(std._Tree_AgLuaTE_ptr* self)
	{
		return (std._Tree_node_AgLuaTE_ptr**)(*(byte**)self + 8);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaTreeLeftmost(std._Tree_AgLuaTE_ptr* self)
	{
		// The head's left slot at offset 0 holds the leftmost node, so the head address itself
		// serves as that slot's address.
		return (std._Tree_node_AgLuaTE_ptr**)*(void**)self;
	}

	/// <summary>
	/// Finds the first node whose key is not less than *_Keyval by descending from the root. A key
	/// less than the sought one sends the search right; any other key is remembered and sends it
	/// left. Example: with keys 1, 3 and 5, a search for 4 returns the node for 5, and a search for
	/// 3 returns the node for 3.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaTreeLowerBoundNode(std._Tree_AgLuaTE_ptr* self, AgLuaTE** _Keyval)
	{
		AgLuaTE* _Key = (AgLuaTE*)*(int*)_Keyval;
		std._Tree_node_AgLuaTE_ptr* _Wherenode = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		std._Tree_node_AgLuaTE_ptr* _Pnode = AgLuaLink(_Wherenode, 4);
		// The head, the end position, is the answer when every key is less than the one sought.
		while (*AgLuaNodeIsNil(_Pnode) == 0)
		{
			if (AgLuaKeyLess(AgLuaNodeKey(_Pnode), _Key))
			{
				_Pnode = AgLuaLink(_Pnode, 8);
			}
			else
			{
				_Wherenode = _Pnode;
				_Pnode = AgLuaLink(_Pnode, 0);
			}
		}
		return _Wherenode;
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* AgLuaTreeLowerBound(std._Tree_AgLuaTE_ptr* self, std._Tree_iterator_AgLuaTE_ptr* _Result, AgLuaTE** _Keyval)
	{
		*(int*)_Result = (int)AgLuaTreeLowerBoundNode(self, _Keyval);
		return _Result;
	}

	/// <summary>
	/// Starts the same empty tree as InitAgLuaMap: a count of 0 and a freshly bought head.
	/// </summary>
	internal static unsafe std._Tree_AgLuaTE_ptr* InitAgLuaTree(std._Tree_AgLuaTE_ptr* self, AgLuaTELess* _Parg)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)AgLuaTreeBuyHead((std._Tree_comp_alloc_AgLuaTE_ptr*)self);
		return self;
	}

	internal static unsafe std._Tree_unchecked_const_iterator_AgLuaTE_ptr* InitAgLuaBaseIterator(std._Tree_unchecked_const_iterator_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode, std._Tree_val_AgLuaTE_ptr* _Plist)
	{
		*(std._Tree_node_AgLuaTE_ptr**)self = _Pnode;
		return self;
	}

	internal static unsafe std._Compressed_pair_Tree_val_AgLuaTE_ptr* gzg(std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* self)
	{
		return (std._Compressed_pair_Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Compressed_pair_Tree_val_AgLuaTE_ptr* lun(std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* self)
	{
		return (std._Compressed_pair_Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe AgLuaTELess* gzh(std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* self)
	{
		return (AgLuaTELess*)self;
	}

	internal static unsafe std._Tree_val_AgLuaTE_ptr* gzi(std._Compressed_pair_Tree_val_AgLuaTE_ptr* self)
	{
		return (std._Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Tree_val_AgLuaTE_ptr* lup(std._Compressed_pair_Tree_val_AgLuaTE_ptr* self)
	{
		return (std._Tree_val_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Wrap_alloc_Tree_node_AgLuaTE_ptr* gzj(std._Compressed_pair_Tree_val_AgLuaTE_ptr* self)
	{
		return (std._Wrap_alloc_Tree_node_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeRightRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)((byte*)_Pnode + 8);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeParentRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)((byte*)_Pnode + 4);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** AgLuaNodeLeftRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (std._Tree_node_AgLuaTE_ptr**)_Pnode;
	}

	internal static unsafe sbyte* AgLuaNodeIsNilRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal static unsafe sbyte* AgLuaNodeColorRef(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal static unsafe void gzr(std.allocator_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 24u);
	}

	internal static unsafe void gzs(std._Tree_comp_alloc_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		DeallocateBytes((void*)_Pnode, 1u, 24u);
	}

	/// <summary>
	/// Starts the same empty tree as InitAgLuaMap: a count of 0 and a freshly bought head.
	/// </summary>
	internal static unsafe std._Tree_comp_alloc_AgLuaTE_ptr* InitAgLuaTreeBase(std._Tree_comp_alloc_AgLuaTE_ptr* self, AgLuaTELess* _Parg)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)AgLuaTreeBuyHead(self);
		return self;
	}

	internal static unsafe AgLuaTE** AgLuaTreeValueKey(std._Tree_AgLuaTE_ptr* self, std.tn* _Val)
	{
		return (AgLuaTE**)_Val;
	}

	/// <summary>
	/// Overwrites the head pointer with a new head; whatever head was there before is not freed.
	/// </summary>
	internal static unsafe void AgLuaTreeCreateHead(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		((int*)self)[0] = (int)AgLuaTreeBuyHead(self);
	}

	/// <summary>
	/// A lone head that links to itself on all three sides, is black and is flagged nil stands for
	/// an empty tree. The root reached through its parent link is the head itself, so every descent
	/// loop stops at once, and begin equals end.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaTreeBuyHead(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		std._Tree_node_AgLuaTE_ptr* _Pnode = AllocateAgLuaNodes(AgLuaTreeAllocator(self), 1u);
		AgLuaSetLink(_Pnode, 0, _Pnode);
		AgLuaSetLink(_Pnode, 4, _Pnode);
		AgLuaSetLink(_Pnode, 8, _Pnode);
		*AgLuaNodeColor(_Pnode) = 1;
		*AgLuaNodeIsNil(_Pnode) = 1;
		return _Pnode;
	}

	/// <summary>
	/// Frees every node in the subtree under _Rootnode. The right child's subtree goes recursively,
	/// then the node itself, then the loop moves on to the left child, so recursion depth grows
	/// only with right links. Only the 24-byte nodes are released; the elements their keys point to
	/// are left alone. Passing the head, or any nil node, frees nothing.
	/// </summary>
	internal static unsafe void AgLuaTreeEraseSubtree(std._Tree_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Rootnode)
	{
		std._Tree_node_AgLuaTE_ptr* _Pnode = _Rootnode;
		if (*((sbyte*)_Rootnode + 13) == 0)
		{
			do
			{
				AgLuaTreeEraseSubtree(self, *(std._Tree_node_AgLuaTE_ptr**)((byte*)_Pnode + 8));
				// The left link is read before the node is freed, because after DeallocateBytes
				// the node's memory can no longer be read.
				_Pnode = *(std._Tree_node_AgLuaTE_ptr**)_Pnode;
				DeallocateBytes((void*)_Rootnode, 1u, 24u);
				_Rootnode = _Pnode;
			}
			while (*((sbyte*)_Pnode + 13) == 0);
		}
	}

	/// <summary>
	/// Each node is 24 bytes: three links, the color and nil bytes, then the key and the mapped
	/// value.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr* AllocateAgLuaNodes(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, uint _Count)
	{
		return (std._Tree_node_AgLuaTE_ptr*)AllocateBytes(_Count, 24u, true);
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr* haa(std.allocator_Tree_node_AgLuaTE_ptr* self, uint _Count)
	{
		return (std._Tree_node_AgLuaTE_ptr*)AllocateBytes(_Count, 24u, true);
	}

	internal static unsafe std.tn* hab(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe void hac(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, std.tn* _Ptr)
	{
	}

	/// <summary>
	/// Fills _Result with two node words: the lower bound and the upper bound for the key.
	/// </summary>
	internal static unsafe std.ua* AgLuaMapEqualRange(std.map_AgLuaTE_ptr* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		AgLuaMapEqualRangeNodes(self, _Result, _Keyval);
		return _Result;
	}

	internal static unsafe std.ua* AgLuaMapEqualRangeRef(std.map_AgLuaTE_ptr* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		AgLuaMapEqualRangeNodesRef(self, _Result, _Keyval);
		return _Result;
	}

	/// <summary>
	/// Finds both bounds, reusing the first descent where it can. Example: with keys 1, 3 and 5,
	/// key 3 gives the nodes for 3 and 5, key 4 gives 5 and 5, and key 6 gives the head twice, an
	/// empty range at the end.
	/// </summary>
	internal static unsafe std.ua* AgLuaMapEqualRangeNodes(std.map_AgLuaTE_ptr* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		AgLuaTE* _Key = (AgLuaTE*)*(int*)_Keyval;
		std._Tree_node_AgLuaTE_ptr* _Head = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		std._Tree_node_AgLuaTE_ptr* _Pnode = AgLuaLink(_Head, 4);
		std._Tree_node_AgLuaTE_ptr* _Lonode = _Head;
		std._Tree_node_AgLuaTE_ptr* _Hinode = _Head;
		while (*AgLuaNodeIsNil(_Pnode) == 0)
		{
			if (AgLuaKeyLess(AgLuaNodeKey(_Pnode), _Key))
			{
				_Pnode = AgLuaLink(_Pnode, 8);
			}
			else
			{
				// While descending for the lower bound, the first node met with a greater key is
				// kept as the starting upper bound. Only the first is taken, because _Hinode stops
				// being the head after it.
				if (*AgLuaNodeIsNil(_Hinode) != 0 && AgLuaKeyLess(_Key, AgLuaNodeKey(_Pnode)))
				{
					_Hinode = _Pnode;
				}
				_Lonode = _Pnode;
				_Pnode = AgLuaLink(_Pnode, 0);
			}
		}
		// The upper bound is searched on below the first greater node met, or from the root.
		_Pnode = *AgLuaNodeIsNil(_Hinode) != 0 ? AgLuaLink(_Head, 4) : AgLuaLink(_Hinode, 0);
		while (*AgLuaNodeIsNil(_Pnode) == 0)
		{
			// The upper bound is the first node whose key is greater than the sought key; nodes
			// with an equal key send the search right.
			if (AgLuaKeyLess(_Key, AgLuaNodeKey(_Pnode)))
			{
				_Hinode = _Pnode;
				_Pnode = AgLuaLink(_Pnode, 0);
			}
			else
			{
				_Pnode = AgLuaLink(_Pnode, 8);
			}
		}
		((int*)_Result)[0] = (int)_Lonode;
		((int*)_Result)[1] = (int)_Hinode;
		return _Result;
	}

	internal static unsafe std.ua* AgLuaMapEqualRangeNodesRef(std.map_AgLuaTE_ptr* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		return AgLuaMapEqualRangeNodes(self, _Result, _Keyval);
	}

	internal static unsafe AgLuaTE** hae(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tn* haf(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** hah(std._Tree_node_AgLuaTE_ptr** _Val)
	{
		return _Val;
	}

	internal static unsafe void hai(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr** _Ptr)
	{
	}

	internal static unsafe std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* haj(std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* self, std._One_then_variadic_args_t _Fake, AgLuaTELess* _Val1, std._Zero_then_variadic_args_t* _Vals2)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe AgLuaTE** AgLuaValueKey(std.tn* _Val)
	{
		return (AgLuaTE**)_Val;
	}

	/// <summary>
	/// Copies the node pointer from _Src only into a non-null destination; with a null _Ptr the
	/// call does nothing.
	/// </summary>
	internal static unsafe void hal(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr** _Ptr, std._Tree_node_AgLuaTE_ptr** _Src)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Src;
		}
	}

	internal static unsafe AgLuaTELess* AgLuaTreeComparatorRef(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (AgLuaTELess*)self;
	}

	internal static unsafe AgLuaTELess* luo(std._Compressed_pair_AgLuaTELess_AgLuaTE_ptr* self)
	{
		return (AgLuaTELess*)self;
	}

	internal static unsafe void han(std.allocator_Tree_node_AgLuaTE_ptr* _Al, std.tn* _Ptr)
	{
	}

	internal static unsafe void haq(std.allocator_Tree_node_AgLuaTE_ptr* _Al, std._Tree_node_AgLuaTE_ptr** _Ptr)
	{
	}

	internal static unsafe AgLuaTELess* har(AgLuaTELess* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Compressed_pair_Tree_val_AgLuaTE_ptr* has(std._Compressed_pair_Tree_val_AgLuaTE_ptr* self, std._Zero_then_variadic_args_t _Vals)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr** hat(std._Tree_node_AgLuaTE_ptr** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the node pointer from _Src only into a non-null destination; with a null _Ptr the
	/// call does nothing.
	/// </summary>
	internal static unsafe void hau(std.allocator_Tree_node_AgLuaTE_ptr* _Al, std._Tree_node_AgLuaTE_ptr** _Ptr, std._Tree_node_AgLuaTE_ptr** _Src)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Src;
		}
	}

	internal static unsafe std._Tree_val_AgLuaTE_ptr* InitAgLuaTreeValues(std._Tree_val_AgLuaTE_ptr* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe std._Wrap_alloc_Tree_node_AgLuaTE_ptr* haw(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self)
	{
		return self;
	}

	internal static unsafe std.allocator_Tree_node_AgLuaTE_ptr* hax(std.allocator_Tree_node_AgLuaTE_ptr* self)
	{
		return self;
	}

	internal static unsafe void hay(std.allocator_Tree_node_AgLuaTE_ptr* self, std.tn* _Ptr)
	{
	}

	internal static unsafe AgLuaTE** haz(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the address of the key pointer, not the key itself; AgLuaKeyTupleGet reads it back.
	/// </summary>
	internal static unsafe std.ud* InitAgLuaKeyTuple(std.ud* self, AgLuaTE** _Keyval_0)
	{
		*(AgLuaTE***)self = _Keyval_0;
		return self;
	}

	/// <summary>
	/// Builds the node through AgLuaBuyNode with the key taken from the tuple and a mapped value of
	/// 0; the piecewise and empty-tuple arguments are not read.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaTreeBuyKeyNode(std._Tree_comp_alloc_AgLuaTE_ptr* self, std.piecewise_construct_t* _Piecewise, std.ud* _Keyval, std.tuple_empty* _Tuple)
	{
		return AgLuaBuyNode(self, AgLuaKeyTupleGet(_Keyval));
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* AgLuaTreeEmplaceHint(std._Tree_AgLuaTE_ptr* self, std._Tree_iterator_AgLuaTE_ptr* _Result, std._Tree_const_iterator_AgLuaTE_ptr _Where, std.piecewise_construct_t* _Piecewise, std.ud* _Keyval, std.tuple_empty* _Tuple)
	{
		// The node is built with key and value before being linked in. AgLuaTreeInsertHint receives both the node
		// and its value part at offset 16.
		std._Tree_node_AgLuaTE_ptr* _Newnode = AgLuaTreeBuyKeyNode((std._Tree_comp_alloc_AgLuaTE_ptr*)self, _Piecewise, _Keyval, _Tuple);
		// If an equal key already exists, AgLuaTreeInsertHint frees the new node, and _Result
		// points at the existing node instead.
		AgLuaTreeInsertHint(self, _Result, _Where, (std.tn*)((byte*)_Newnode + 16), _Newnode);
		return _Result;
	}

	/// <summary>
	/// Links _Newnode into the tree, using _Where as a hint, unless a node with an equal key
	/// already exists. _Result receives the node that holds the key afterwards, new or old, so keys
	/// stay unique under AgLuaKeyLess.
	/// </summary>
	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* AgLuaTreeInsertHint(std._Tree_AgLuaTE_ptr* self, std._Tree_iterator_AgLuaTE_ptr* _Result, std._Tree_const_iterator_AgLuaTE_ptr _Where, std.tn* _Val, std._Tree_node_AgLuaTE_ptr* _Newnode)
	{
		std._Tree_node_AgLuaTE_ptr* _Head = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		std._Tree_node_AgLuaTE_ptr* _Wherenode = (std._Tree_node_AgLuaTE_ptr*)*(int*)&_Where;
		AgLuaTE* _Key = (AgLuaTE*)*(int*)_Val;
		std._Tree_node_AgLuaTE_ptr* _Node = null;
		// The hint is used when the key fits just before or just after it; otherwise the position
		// is searched from the root.
		if (((int*)self)[1] == 0)
		{
			// An empty tree takes the node straight under the head as its root.
			_Node = AgLuaInsertAt(self, true, _Head, _Newnode);
		}
		else if (_Wherenode == AgLuaLink(_Head, 0))
		{
			// A hint at the leftmost node is used only for a key less than that node's key; the
			// new node becomes its left child.
			if (AgLuaKeyLess(_Key, AgLuaNodeKey(_Wherenode)))
			{
				_Node = AgLuaInsertAt(self, true, _Wherenode, _Newnode);
			}
		}
		else if (_Wherenode == _Head)
		{
			// A hint at the end position is used only for a key greater than the rightmost key;
			// the new node becomes the rightmost node's right child.
			if (AgLuaKeyLess(AgLuaNodeKey(AgLuaLink(_Head, 8)), _Key))
			{
				_Node = AgLuaInsertAt(self, false, AgLuaLink(_Head, 8), _Newnode);
			}
		}
		else
		{
			// For a hint in the middle, its neighbours are found by stepping a copy of the node
			// address back and forward with the base iterator functions.
			int _Next = (int)_Wherenode;
			DecrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)&_Next);
			std._Tree_node_AgLuaTE_ptr* _Prev = (std._Tree_node_AgLuaTE_ptr*)_Next;
			_Next = (int)_Wherenode;
			IncrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)&_Next);
			std._Tree_node_AgLuaTE_ptr* _Succ = (std._Tree_node_AgLuaTE_ptr*)_Next;
			// Key between the predecessor and the hint. Of two neighbours, either the predecessor
			// has no right child or the hint has no left child, and that free slot takes the node.
			// Example: predecessor 3, hint 5, key 4.
			if (AgLuaKeyLess(_Key, AgLuaNodeKey(_Wherenode)) && AgLuaKeyLess(AgLuaNodeKey(_Prev), _Key))
			{
				_Node = *AgLuaNodeIsNil(AgLuaLink(_Prev, 8)) != 0 ? AgLuaInsertAt(self, false, _Prev, _Newnode) : AgLuaInsertAt(self, true, _Wherenode, _Newnode);
			}
			else if (AgLuaKeyLess(AgLuaNodeKey(_Wherenode), _Key) && (*AgLuaNodeIsNil(_Succ) != 0 || AgLuaKeyLess(_Key, AgLuaNodeKey(_Succ))))
			{
				// Key after the hint and before its successor, or after the hint when it is the
				// last node: the same neighbour rule picks the hint's free right slot or the
				// successor's left slot.
				_Node = *AgLuaNodeIsNil(AgLuaLink(_Wherenode, 8)) != 0 ? AgLuaInsertAt(self, false, _Wherenode, _Newnode) : AgLuaInsertAt(self, true, _Succ, _Newnode);
			}
		}
		if (_Node == null)
		{
			// Without a usable hint, the position is searched from the root. Equal keys go right,
			// so _Parent ends as the node under which the new key would hang.
			std._Tree_node_AgLuaTE_ptr* _Trynode = AgLuaLink(_Head, 4);
			std._Tree_node_AgLuaTE_ptr* _Parent = _Head;
			bool _Addleft = true;
			while (*AgLuaNodeIsNil(_Trynode) == 0)
			{
				_Parent = _Trynode;
				_Addleft = AgLuaKeyLess(_Key, AgLuaNodeKey(_Trynode));
				_Trynode = AgLuaLink(_Trynode, _Addleft ? 0 : 8);
			}
			int _Pos = (int)_Parent;
			// A left slot under the leftmost node has no predecessor to compare with, so the key
			// is new.
			if (_Addleft && _Parent == AgLuaLink(_Head, 0))
			{
				_Node = AgLuaInsertAt(self, true, _Parent, _Newnode);
			}
			else
			{
				// The only node that could equal the key is the in-order predecessor of the slot:
				// the parent when going right, or the node before the parent when going left.
				// Example: keys 1, 3 and 5 with 3 at the root. Inserting 3 goes right to 5, then
				// left, steps back to 3, and finds 3 not less than 3.
				if (_Addleft)
				{
					DecrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)&_Pos);
				}
				if (AgLuaKeyLess(AgLuaNodeKey((std._Tree_node_AgLuaTE_ptr*)_Pos), _Key))
				{
					_Node = AgLuaInsertAt(self, _Addleft, _Parent, _Newnode);
				}
				else
				{
					// An equal key is already present: the new node is released and the position
					// of the existing one is returned.
					AgLuaTreeFreeNode(self, _Newnode);
					_Node = (std._Tree_node_AgLuaTE_ptr*)_Pos;
				}
			}
		}
		*(int*)_Result = (int)_Node;
		return _Result;
	}

	/// <summary>
	/// Links _Newnode as the left or right child of _Wherenode (the head for an empty tree), counts
	/// it, and restores the red-black rules by recoloring and rotating up the tree.
	/// </summary>
	private static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaInsertAt(std._Tree_AgLuaTE_ptr* self, bool _Addleft, std._Tree_node_AgLuaTE_ptr* _Wherenode, std._Tree_node_AgLuaTE_ptr* _Newnode)
	{
		std._Tree_node_AgLuaTE_ptr* _Head = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		((int*)self)[1]++;
		// The count was raised just before linking. AgLuaBuyNode already pointed the new node's
		// left and right links at the head, so it arrives as a leaf.
		AgLuaSetLink(_Newnode, 4, _Wherenode);
		if (_Wherenode == _Head)
		{
			// The first node becomes root, leftmost and rightmost at once.
			AgLuaSetLink(_Head, 4, _Newnode);
			AgLuaSetLink(_Head, 0, _Newnode);
			AgLuaSetLink(_Head, 8, _Newnode);
		}
		else if (_Addleft)
		{
			AgLuaSetLink(_Wherenode, 0, _Newnode);
			// Updating the head's leftmost and rightmost links here lets begin, end and the hint
			// checks in AgLuaTreeInsertHint run without a walk.
			if (_Wherenode == AgLuaLink(_Head, 0))
			{
				AgLuaSetLink(_Head, 0, _Newnode);
			}
		}
		else
		{
			AgLuaSetLink(_Wherenode, 8, _Newnode);
			if (_Wherenode == AgLuaLink(_Head, 8))
			{
				AgLuaSetLink(_Head, 8, _Newnode);
			}
		}
		// A red node under a red parent breaks the coloring rules. The loop runs until the parent
		// is black, and the head is black, so it also stops once the root is reached.
		for (std._Tree_node_AgLuaTE_ptr* _Pnode = _Newnode; *AgLuaNodeColor(AgLuaLink(_Pnode, 4)) == 0; )
		{
			std._Tree_node_AgLuaTE_ptr* _Parent = AgLuaLink(_Pnode, 4);
			std._Tree_node_AgLuaTE_ptr* _Grand = AgLuaLink(_Parent, 4);
			// _Near is the link on the parent's own side of the grandparent, _Far the other one.
			int _Near = _Parent == AgLuaLink(_Grand, 0) ? 0 : 8;
			int _Far = 8 - _Near;
			std._Tree_node_AgLuaTE_ptr* _Uncle = AgLuaLink(_Grand, _Far);
			// A red uncle: parent and uncle turn black and the grandparent red, which moves any
			// conflict two levels up. A black uncle, which includes a missing one since that link
			// holds the black head, ends the loop with one or two rotations.
			if (*AgLuaNodeColor(_Uncle) == 0)
			{
				*AgLuaNodeColor(_Parent) = 1;
				*AgLuaNodeColor(_Uncle) = 1;
				*AgLuaNodeColor(_Grand) = 0;
				_Pnode = _Grand;
			}
			else
			{
				// An inner grandchild is first rotated into the outer position, so the single
				// rotation at the grandparent can finish the repair.
				if (_Pnode == AgLuaLink(_Parent, _Far))
				{
					_Pnode = _Parent;
					AgLuaRotate(self, _Pnode, _Near, _Far);
				}
				*AgLuaNodeColor(AgLuaLink(_Pnode, 4)) = 1;
				*AgLuaNodeColor(AgLuaLink(AgLuaLink(_Pnode, 4), 4)) = 0;
				AgLuaRotate(self, AgLuaLink(AgLuaLink(_Pnode, 4), 4), _Far, _Near);
			}
		}
		*AgLuaNodeColor(AgLuaLink(_Head, 4)) = 1;
		return _Newnode;
	}

	/// <summary>
	/// Moves the child behind link _Far up into _Wherenode's place: _Near 0 and _Far 8 rotate left,
	/// _Near 8 and _Far 0 rotate right.
	/// </summary>
	private static unsafe void AgLuaRotate(std._Tree_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Wherenode, int _Near, int _Far)
	{
		std._Tree_node_AgLuaTE_ptr* _Head = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		std._Tree_node_AgLuaTE_ptr* _Pnode = AgLuaLink(_Wherenode, _Far);
		AgLuaSetLink(_Wherenode, _Far, AgLuaLink(_Pnode, _Near));
		// The moved subtree may be the head standing for a missing child. The head's parent link
		// holds the root and must keep it.
		if (*AgLuaNodeIsNil(AgLuaLink(_Pnode, _Near)) == 0)
		{
			AgLuaSetLink(AgLuaLink(_Pnode, _Near), 4, _Wherenode);
		}
		std._Tree_node_AgLuaTE_ptr* _Parent = AgLuaLink(_Wherenode, 4);
		AgLuaSetLink(_Pnode, 4, _Parent);
		// When the rotated node was the root, the head's parent link must follow the node that
		// replaces it.
		if (_Wherenode == AgLuaLink(_Head, 4))
		{
			AgLuaSetLink(_Head, 4, _Pnode);
		}
		else if (_Wherenode == AgLuaLink(_Parent, 0))
		{
			AgLuaSetLink(_Parent, 0, _Pnode);
		}
		else
		{
			AgLuaSetLink(_Parent, 8, _Pnode);
		}
		// Last, the old node becomes the near child of the node that moved up, and takes it as its
		// parent.
		AgLuaSetLink(_Pnode, _Near, _Wherenode);
		AgLuaSetLink(_Wherenode, 4, _Pnode);
	}

	/// <summary>
	/// Buys a red node whose left, parent and right links are the head, holding the key and a zero
	/// mapped value.
	/// </summary>
	private static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaBuyNode(std._Tree_comp_alloc_AgLuaTE_ptr* self, AgLuaTE** _Keyval)
	{
		std._Tree_node_AgLuaTE_ptr* _Head = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		std._Tree_node_AgLuaTE_ptr* _Pnode = AllocateAgLuaNodes(AgLuaTreeAllocator(self), 1u);
		AgLuaSetLink(_Pnode, 0, _Head);
		AgLuaSetLink(_Pnode, 4, _Head);
		AgLuaSetLink(_Pnode, 8, _Head);
		*AgLuaNodeColor(_Pnode) = 0;
		*AgLuaNodeIsNil(_Pnode) = 0;
		*(int*)((byte*)_Pnode + 16) = *(int*)_Keyval;
		*(int*)((byte*)_Pnode + 20) = 0;
		return _Pnode;
	}

	/// <summary>The node pointer in the 32-bit link slot at _Offset: 0 left, 4 parent, 8 right.</summary>
	private static unsafe std._Tree_node_AgLuaTE_ptr* AgLuaLink(std._Tree_node_AgLuaTE_ptr* _Pnode, int _Offset)
	{
		return (std._Tree_node_AgLuaTE_ptr*)*(int*)((byte*)_Pnode + _Offset);
	}

	/// <summary>
	/// Stores a node address in a link slot as a 32-bit integer, the same form AgLuaLink reads.
	/// </summary>
	private static unsafe void AgLuaSetLink(std._Tree_node_AgLuaTE_ptr* _Pnode, int _Offset, std._Tree_node_AgLuaTE_ptr* _Value)
	{
		*(int*)((byte*)_Pnode + _Offset) = (int)_Value;
	}

	/// <summary>
	/// Reads the key pointer stored at offset 16 of the node.
	/// </summary>
	private static unsafe AgLuaTE* AgLuaNodeKey(std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		return (AgLuaTE*)*(int*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// The key order of the element tree: the left element's own less-than, picked by its type tag
	/// (2 number, 3 string, 4 data, 5 table; any other tag orders by tag alone).
	/// </summary>
	private static unsafe bool AgLuaKeyLess(AgLuaTE* _Left, AgLuaTE* _Right)
	{
		switch (((int*)_Left)[1])
		{
			case 2:
				return AgLuaNumberLess((AgLuaTENumber*)_Left, _Right);
			case 3:
				return AgLuaStringLess((AgLuaTEString*)_Left, _Right);
			case 4:
				return AgLuaDataLess((AgLuaTEData*)_Left, _Right);
			case 5:
				return AgLuaTableLess((AgLuaTETable*)_Left, _Right);
			default:
				return AgLuaNilLess((AgLuaTENil*)_Left, _Right);
		}
	}

	internal static unsafe AgLuaTE** hbe(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the address of the key pointer in the first word, as InitAgLuaKeyTuple does; hcx
	/// reads it back.
	/// </summary>
	internal static unsafe std.ue* hbf(std.ue* self, AgLuaTE** _Keyval_0)
	{
		*(AgLuaTE***)self = _Keyval_0;
		return self;
	}

	/// <summary>
	/// Builds the node the same way as AgLuaTreeBuyKeyNode, taking the key pointer address from the
	/// tuple's first word.
	/// </summary>
	internal static unsafe std._Tree_node_AgLuaTE_ptr* hbr(std._Tree_comp_alloc_AgLuaTE_ptr* self, std.piecewise_construct_t* _Piecewise, std.ue* _Keyval, std.tuple_empty* _Tuple)
	{
		return AgLuaBuyNode(self, hcx(_Keyval));
	}

	/// <summary>
	/// Same steps as AgLuaTreeEmplaceHint. On an equal key the new node is freed, and _Result
	/// points at the existing node.
	/// </summary>
	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* hbg(std._Tree_AgLuaTE_ptr* self, std._Tree_iterator_AgLuaTE_ptr* _Result, std._Tree_const_iterator_AgLuaTE_ptr _Where, std.piecewise_construct_t* _Piecewise, std.ue* _Keyval, std.tuple_empty* _Tuple)
	{
		std._Tree_node_AgLuaTE_ptr* _Newnode = hbr((std._Tree_comp_alloc_AgLuaTE_ptr*)self, _Piecewise, _Keyval, _Tuple);
		AgLuaTreeInsertHint(self, _Result, _Where, (std.tn*)((byte*)_Newnode + 16), _Newnode);
		return _Result;
	}

	internal static unsafe void hbh(std.allocator_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr** _Ptr)
	{
	}

	/// <summary>
	/// Copies the node pointer from _Src only into a non-null destination; with a null _Ptr the
	/// call does nothing.
	/// </summary>
	internal static unsafe void hbi(std.allocator_Tree_node_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr** _Ptr, std._Tree_node_AgLuaTE_ptr** _Src)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Src;
		}
	}

	internal static unsafe std.ud* hbj(std.ud* self, AgLuaTE** _This_arg)
	{
		*(AgLuaTE***)self = _This_arg;
		return self;
	}

	internal static unsafe std.ud* hbk(std.ud* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* hbn(std._Tree_iterator_AgLuaTE_ptr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* hbo(std._Tree_iterator_AgLuaTE_ptr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ue* hbp(std.ue* self, AgLuaTE** _This_arg)
	{
		*(AgLuaTE***)self = _This_arg;
		return self;
	}

	internal static unsafe std.ue* hbq(std.ue* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Tree_const_iterator_AgLuaTE_ptr* IncrementAgLuaConstIterator(std._Tree_const_iterator_AgLuaTE_ptr* self)
	{
		IncrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)self);
		return self;
	}

	/// <summary>
	/// Moves to the in-order successor: the leftmost node of the right subtree when there is one,
	/// otherwise the first ancestor reached from its left side. From the rightmost node the climb
	/// ends at the head. Example: with keys 1, 3 and 5 and 3 at the root, 1 steps to 3, 3 to 5, and
	/// 5 to the end.
	/// </summary>
	internal static unsafe std._Tree_unchecked_const_iterator_AgLuaTE_ptr* IncrementAgLuaBaseIterator(std._Tree_unchecked_const_iterator_AgLuaTE_ptr* self)
	{
		std._Tree_node_AgLuaTE_ptr* _Ptr = (std._Tree_node_AgLuaTE_ptr*)*(int*)self;
		// The end position stays where it is.
		if (*AgLuaNodeIsNil(_Ptr) == 0)
		{
			std._Tree_node_AgLuaTE_ptr* _Pnode = AgLuaLink(_Ptr, 8);
			if (*AgLuaNodeIsNil(_Pnode) == 0)
			{
				while (*AgLuaNodeIsNil(AgLuaLink(_Pnode, 0)) == 0)
				{
					_Pnode = AgLuaLink(_Pnode, 0);
				}
				_Ptr = _Pnode;
			}
			else
			{
				// The climb passes every ancestor reached from its right child and stops at the
				// first one reached from the left, or at the head.
				while (*AgLuaNodeIsNil(_Pnode = AgLuaLink(_Ptr, 4)) == 0 && _Ptr == AgLuaLink(_Pnode, 8))
				{
					_Ptr = _Pnode;
				}
				_Ptr = _Pnode;
			}
			*(int*)self = (int)_Ptr;
		}
		return self;
	}

	internal static unsafe void hbt(std._Tree_comp_alloc_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Pnode)
	{
		DeallocateBytes((void*)_Pnode, 1u, 24u);
	}

	/// <summary>
	/// Frees one 24-byte node without touching any links or the count. AgLuaTreeInsertHint uses it
	/// only for a node that was never linked in.
	/// </summary>
	internal static unsafe void AgLuaTreeFreeNode(std._Tree_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Newnode)
	{
		DeallocateBytes((void*)_Newnode, 1u, 24u);
	}

	internal static unsafe std.uf* hbx(std.uf* self, AgLuaTE** _Arg)
	{
		*(AgLuaTE***)self = _Arg;
		return self;
	}

	internal static unsafe std.tn* hbz(std.tn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ug* hcc(std.ug* self, AgLuaTE** _Arg)
	{
		*(AgLuaTE***)self = _Arg;
		return self;
	}

	internal static unsafe std._Tree_iterator_AgLuaTE_ptr* IncrementAgLuaIterator(std._Tree_iterator_AgLuaTE_ptr* self)
	{
		IncrementAgLuaBaseIterator((std._Tree_unchecked_const_iterator_AgLuaTE_ptr*)self);
		return self;
	}

	/// <summary>
	/// Returns the same fixed limit as hcg, hch and hci.
	/// </summary>
	internal static unsafe uint AgLuaTreeMaxSize(std._Tree_AgLuaTE_ptr* self)
	{
		return 178956970u;
	}

	internal static unsafe uint hcg(std._Wrap_alloc_Tree_node_AgLuaTE_ptr* self, std._Nil _Al)
	{
		return 178956970u;
	}

	internal static unsafe std._Wrap_alloc_Tree_node_AgLuaTE_ptr* AgLuaTreeAllocatorRef(std._Tree_comp_alloc_AgLuaTE_ptr* self)
	{
		return (std._Wrap_alloc_Tree_node_AgLuaTE_ptr*)self;
	}

	internal static unsafe std._Wrap_alloc_Tree_node_AgLuaTE_ptr* luq(std._Compressed_pair_Tree_val_AgLuaTE_ptr* self)
	{
		return (std._Wrap_alloc_Tree_node_AgLuaTE_ptr*)self;
	}

	internal static unsafe uint hch(std.allocator_Tree_node_AgLuaTE_ptr* _Al)
	{
		return 178956970u;
	}

	internal static unsafe uint hci(std.allocator_Tree_node_AgLuaTE_ptr* self)
	{
		return 178956970u;
	}

	internal static unsafe std._Tree_node_AgLuaTE_ptr* hck(std._Tree_AgLuaTE_ptr* self, std._Tree_node_AgLuaTE_ptr* _Node, std.tn* _Val)
	{
		return _Node;
	}

	internal static unsafe std.ud* hcu(std.ud* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the key pointer address that InitAgLuaKeyTuple or hbj stored in the tuple's first
	/// word.
	/// </summary>
	internal static unsafe AgLuaTE** AgLuaKeyTupleGet(std.ud* _Tuple)
	{
		return *(AgLuaTE***)_Tuple;
	}

	internal static unsafe std.ue* hcw(std.ue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the key pointer address that hbf or hbp stored in the tuple's first word.
	/// </summary>
	internal static unsafe AgLuaTE** hcx(std.ue* _Tuple)
	{
		return *(AgLuaTE***)_Tuple;
	}

	internal static unsafe AgLuaTE** hcy(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Runs the base stream buffer destructor on the object; nothing else is released here.
	/// </summary>
	internal static unsafe void DestroyByteStreamBuf(bytestreambuf* self)
	{
		basic_streambuf_dtor((std.basic_streambuf_char*)self);
	}
}
