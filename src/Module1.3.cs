internal partial class Module1
{
	internal static unsafe PropertyRegister.PropertyAttr** lub(std.sq* self)
	{
		return (PropertyRegister.PropertyAttr**)((byte*)self + 4);
	}

	internal static unsafe PropertyRegister.PropertyAttr** gtf(std.sq* self)
	{
		return (PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe PropertyRegister.PropertyAttr** luc(std.sq* self)
	{
		return (PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe std.sr* gtg(std.sq* self)
	{
		return (std.sr*)self;
	}

	internal static unsafe std.ss* gth(std.sq* self)
	{
		return (std.ss*)self;
	}

	internal static unsafe void gti(std.sq* self)
	{
	}

	internal static unsafe std.sq* gtj(std.sq* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe void gtk(std.sn* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last)
	{
	}

	internal static unsafe void gtl(std.sn* self)
	{
		uint _Old = (uint)((int*)self)[0];
		if (_Old != 0)
		{
			// The slot count passed to the release is the capacity, (end of storage - first) / 20.
			// For example, 200 bytes gives 10 slots of 20 bytes. An empty list (first is null)
			// skips the release.
			DeallocateBytes((void*)_Old, (uint)((((int*)self)[2] - (int)_Old) / 20), 20u);
			((int*)self)[0] = 0;
			((int*)self)[1] = 0;
			((int*)self)[2] = 0;
		}
	}

	internal static unsafe bool gtn(std.sn* self, PropertyRegister.PropertyAttr* _Ptr)
	{
		uint _Address = (uint)_Ptr;
		// This is a half-open range test, first <= ptr < last. A pointer equal to last is outside,
		// so an end position does not count as inside the elements.
		return !(_Address >= ((uint*)self)[1]) && !(((uint*)self)[0] > _Address);
	}

	internal static unsafe void gto(std.sn* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last)
	{
	}

	internal static unsafe std.sr* gtp(std.su* self)
	{
		return (std.sr*)self;
	}

	internal static unsafe std.ss* gtq(std.su* self)
	{
		return (std.ss*)self;
	}

	internal static unsafe void gtr(std.sl* self, std.sl* _Right)
	{
	}

	internal static unsafe std.sl* gts(std.sl* self)
	{
		((int*)self)[0] += 20;
		return self;
	}

	internal static unsafe PropertyRegister.PropertyAttr* gtt(std.sl* self)
	{
		return *(PropertyRegister.PropertyAttr**)self;
	}

	internal static unsafe std.sl* gtu(std.sl* self, PropertyRegister.PropertyAttr* _Parg, std._Container_base0* _Pvector)
	{
		*(PropertyRegister.PropertyAttr**)self = _Parg;
		return self;
	}

	internal static unsafe void gtv(std.ss* self, PropertyRegister.PropertyAttr* _Ptr, uint _Count)
	{
		// Releases a block of _Count 20-byte elements. The count must match the one used when it
		// was allocated.
		DeallocateBytes((void*)_Ptr, _Count, 20u);
	}

	internal static unsafe std.sr* lud(std.sq* self)
	{
		return (std.sr*)self;
	}

	internal static unsafe uint gty(std.sn* self, uint _Count)
	{
		uint newCapacity;
		uint oldCapacity = (uint)((((int*)self)[2] - ((int*)self)[0]) / 20);
		uint halfCapacity = oldCapacity >> 1;
		// Grows by half the current capacity, e.g. 10 slots become 15. If adding the half would
		// pass the fixed cap, this yields 0, so the requested count decides alone.
		newCapacity = 214748364u - halfCapacity < oldCapacity ? 0u : halfCapacity + oldCapacity;
		uint minimumCapacity = _Count;
		// The result is never below the requested count. With 10 slots and a request for 20, this
		// returns 20, not 15.
		newCapacity = newCapacity < minimumCapacity ? minimumCapacity : newCapacity;
		return newCapacity;
	}

	internal static unsafe uint gtz(std.sn* self)
	{
		// Fixed maximum element count for these 20-byte-element lists. gty's growth guard compares
		// against this same value.
		return 214748364u;
	}

	internal static unsafe uint gua(std.sn* self)
	{
		// Unused capacity is the number of 20-byte slots between the last element and the end of
		// storage.
		return (uint)((((int*)self)[2] - ((int*)self)[1]) / 20);
	}

	internal static unsafe std.sr* luf(std.su* self)
	{
		return (std.sr*)self;
	}

	internal static unsafe uint gub(std.ss* self, std._Nil _Al)
	{
		return 214748364u;
	}

	internal static unsafe PropertyRegister.PropertyAttr* guc(std.ss* self, uint _Count)
	{
		return (PropertyRegister.PropertyAttr*)AllocateBytes(_Count, 20u, true);
	}

	internal static unsafe PropertyRegister.PropertyAttr** lua(std.sq* self)
	{
		return (PropertyRegister.PropertyAttr**)((byte*)self + 8);
	}

	internal static unsafe std.ss* lue(std.sq* self)
	{
		return (std.ss*)self;
	}

	internal static unsafe uint gud(std.sn* self)
	{
		// Capacity is in 20-byte elements. For example, 100 bytes of storage gives 5.
		return (uint)((((int*)self)[2] - ((int*)self)[0]) / 20);
	}

	internal static unsafe void gue(std.sv* self, PropertyRegister.PropertyAttr* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 20u);
	}

	internal static unsafe std.ss* lug(std.su* self)
	{
		return (std.ss*)self;
	}

	internal static unsafe uint guf(std.sv* _Al)
	{
		return 214748364u;
	}

	internal static unsafe PropertyRegister.PropertyAttr* gug(std.sv* self, uint _Count)
	{
		return (PropertyRegister.PropertyAttr*)AllocateBytes(_Count, 20u, true);
	}

	internal static unsafe uint guh(std.sv* self)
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

	internal static unsafe std.su* gum(std.su* self, std._Zero_then_variadic_args_t _Vals)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe void gun(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, std.ss* _Al)
	{
	}

	internal static unsafe PropertyRegister.PropertyAttr* guo(std.sn* self, PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Ptr)
	{
		// The count is in bytes, not elements. Three 20-byte elements move 60 bytes.
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		// memmove is used because source and destination may overlap when elements shift inside
		// one buffer.
		memmove((void*)_Ptr, (void*)_First, _Count);
		// Returns one past the last written element, so calls can be chained.
		return (PropertyRegister.PropertyAttr*)((byte*)_Ptr + _Count);
	}

	internal static unsafe std.sr* gup(std.sr* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		return self;
	}

	internal static unsafe std.ss* guq(std.ss* self)
	{
		return self;
	}

	internal static unsafe std.sv* gur(std.sv* self)
	{
		return self;
	}

	internal static unsafe void gut(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, std.ss* _Al, std.bb _Unguarded)
	{
	}

	internal static unsafe PropertyRegister.PropertyAttr* guu(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std.ss* _Al)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	internal static unsafe PropertyRegister.PropertyAttr* guw(PropertyRegister.PropertyAttr* _Src)
	{
		return _Src;
	}

	internal static unsafe PropertyRegister.PropertyAttr* gux(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std.ss* _Al)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	internal static unsafe PropertyRegister.PropertyAttr** guy(PropertyRegister.PropertyAttr** _Dest, PropertyRegister.PropertyAttr* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* guz(std._Really_trivial_ptr_iterator_tag* _Strategy, PropertyRegister.PropertyAttr** _First, PropertyRegister.PropertyAttr** _Last)
	{
		return _Strategy;
	}

	internal static unsafe PropertyRegister.PropertyAttr* gva(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest, std.ss* _Al, std._Really_trivial_ptr_iterator_tag _Strategy, std.bb _Unguarded)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	internal static unsafe PropertyRegister.PropertyAttr* gvb(PropertyRegister.PropertyAttr* _First, PropertyRegister.PropertyAttr* _Last, PropertyRegister.PropertyAttr* _Dest)
	{
		uint _Count = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, _Count);
		return (PropertyRegister.PropertyAttr*)((byte*)_Dest + _Count);
	}

	internal static unsafe AgLuaTableElementType gvc(AgLuaTE* self)
	{
		return (AgLuaTableElementType)((int*)self)[1];
	}

	internal static unsafe double gve(AgLuaTE* self)
	{
		return 0d;
	}

	internal static unsafe double gvg(AgLuaTENumber* self)
	{
		return *(double*)((byte*)self + 8);
	}

	internal static unsafe void gvl(AgLuaTE* self, std.dq* _Stream)
	{
	}

	internal static unsafe bool gvm(AgLuaTE* self, AgLuaTE* _Rhs)
	{
		return false;
	}

	internal static unsafe uint gvp(sbyte* _str, uint _count)
	{
		// This is rejected before the cast to int in the call below, which would turn larger
		// counts negative.
		if (_count > 2147483647u)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		// With a null buffer and size 0, the call only measures the wide-character length needed.
		uint _size = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
		// A zero result is an error only for non-empty input. An empty string measures 0 and still
		// returns 1.
		if (_size == 0 && _count != 0)
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// The extra 1 reserves room for the terminating null that gvq writes.
		return _size + 1u;
	}

	internal static unsafe void gvq(char* _dest, uint _size, sbyte* _src, uint _count)
	{
		// Both sizes are cast to int in the call below, so values above int max are rejected
		// first.
		if (_size > 2147483647u || _count > 2147483647u)
		{
			throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		uint _converted = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);
		// There must be room left for the terminator, so filling the whole buffer is treated as
		// failure. Zero converted is allowed only when the buffer holds just the terminator, which
		// is the empty-string case.
		if (_converted >= _size || (_converted == 0 && _size != 1))
		{
			throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// The conversion does not add a terminator for a counted input, so one is written here.
		_dest[_converted] = '\0';
	}

	internal static unsafe bool gwb(AgLuaTENil* self, AgLuaTE* _Rhs)
	{
		// The type tag is the second int of each element. Elements of different types are ordered
		// by this tag, so every element of a lower tag sorts before every element of a higher one.
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		// Two elements with the same tag in this class compare equal, so neither is less than the
		// other.
		return false;
	}

	internal static unsafe AgLuaTE* gwf(AgLuaTEString* self)
	{
		// Memory is allocated before construction. If gwc throws, the finally block frees it so it
		// is not leaked. A null allocation gives a null result instead of a construction.
		AgLuaTEString* _Mem = (AgLuaTEString*)@new(32u);
		bool _Constructed = false;
		AgLuaTEString* _Ret;
		try
		{
			_Ret = _Mem != null ? gwc(_Mem, (std.ch*)((byte*)self + 8)) : null;
			// The flag is set only after construction returns, so the finally block frees the
			// memory only on an exception.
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

	internal static unsafe bool gwh(AgLuaTEString* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		// Only tag 3 carries the string compared below. For any other equal tag, the result is
		// "not less".
		if (_RhsType != 3)
		{
			return false;
		}
		// Same-type strings are ordered by the result of fkz on the strings stored at offset 8.
		return fkz((std.ch*)((byte*)self + 8), (std.ch*)((byte*)_Rhs + 8)) < 0;
	}

	internal static unsafe bool gwn(AgLuaTENumber* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		// Only tag 2 carries the double at offset 8. NaN compares false both ways here.
		if (_RhsType != 2)
		{
			return false;
		}
		return *(double*)((byte*)self + 8) < *(double*)((byte*)_Rhs + 8);
	}

	internal static unsafe AgLuaTE* gwr(AgLuaTEData* self)
	{
		// Same pattern as the string copy: a 16-byte block is freed if gwo throws, and a null
		// allocation yields null.
		AgLuaTEData* _Mem = (AgLuaTEData*)@new(16u);
		bool _Constructed = false;
		AgLuaTEData* _Ret;
		try
		{
			_Ret = _Mem != null ? gwo(_Mem, ((int*)self)[2], ((int*)self)[3]) : null;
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

	internal static unsafe bool gwt(AgLuaTEData* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		// Same-type data elements are ordered by the unsigned value in the third int.
		return _RhsType == 4 ? ((uint*)self)[2] < ((uint*)_Rhs)[2] : false;
	}

	internal static unsafe bool gxa(AgLuaTETable* self, AgLuaTE* _Rhs)
	{
		int _RhsType = ((int*)_Rhs)[1];
		int _LhsType = ((int*)self)[1];
		if (_RhsType != _LhsType)
		{
			return _LhsType < _RhsType;
		}
		// Same-type tables have no content order and are ordered by address. This is stable only
		// while the objects stay where they are.
		return _RhsType == 5 ? (byte*)self < (byte*)_Rhs : false;
	}

	internal static unsafe sbyte* gxd(msclr.interop.details.tj* self)
	{
		// Hands the buffer to the caller and clears the field. The later release in gxf then frees
		// nothing of it, and the caller owns the memory.
		sbyte* _Ptr = *(sbyte**)self;
		*(sbyte**)self = null;
		return _Ptr;
	}

	internal static unsafe sbyte* gxe(msclr.interop.details.tj* self)
	{
		return *(sbyte**)self;
	}

	internal static unsafe void gxf(msclr.interop.details.tj* self)
	{
		llz(*(void**)self);
	}

	internal static unsafe msclr.interop.details.tj* gxg(msclr.interop.details.tj* self, uint _size)
	{
		*(sbyte**)self = (sbyte*)llv(_size);
		return self;
	}

	internal static unsafe char* gxh(msclr.interop.details.tk* self)
	{
		return *(char**)self;
	}

	internal static unsafe void gxi(msclr.interop.details.tk* self)
	{
		llz(*(void**)self);
	}

	internal static unsafe msclr.interop.details.tk* gxj(msclr.interop.details.tk* self, uint _size)
	{
		uint _Bytes;
		// Converts a character count to bytes at 2 per character. Counts above int max would
		// overflow the shift, so the byte count saturates to uint max instead.
		if (_size <= 2147483647)
		{
			_Bytes = _size << 1;
		}
		else
		{
			_Bytes = uint.MaxValue;
		}
		*(char**)self = (char*)llv(_Bytes);
		return self;
	}

	internal static unsafe std.tn* gxk(std.tl* self)
	{
		// Node values start at offset 16, after three link pointers and the two flag bytes at 12
		// and 13.
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe bool gxl(std.th* self, std.th* _Right)
	{
		// Positions compare by the node address alone.
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe std.tn* gxn(std.th* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe std.tn* gxo(std.th* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe std.th* gxp(std.th* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe uint gxs(std.tp* self)
	{
		return (uint)((int*)self)[1];
	}

	internal static unsafe std.th* gxt(std.tp* self, std.th* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe std.tl* gxt(std.tp* self, std.tl* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe std.ti* gxx(std.ti* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)gzx((std.tw*)self);
		return self;
	}

	internal static unsafe void gxy(std.ch* self, uint _Newsize)
	{
		gxy(self, _Newsize, (sbyte)0);
	}

	internal static unsafe std.tn* gxz(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std.tn* gya(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std.tt* gyb(std.ts* self)
	{
		return *(std.tt**)self;
	}

	internal static unsafe std.ts* gyc(std.ts* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.tn* gyd(std.tl* self)
	{
		return (std.tn*)(*(byte**)self + 16);
	}

	internal static unsafe std.tl* gye(std.tl* self, std.tt* _Pnode, std.tu* _Plist)
	{
		*(std.tt**)self = _Pnode;
		return self;
	}

	internal static unsafe bool gyf(std.th* self, std.th* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe std.th* gxm(std.th* self)
	{
		gzf((std.ts*)self);
		return self;
	}

	internal static unsafe std.th* gxp(std.th* self, std.tt* _Pnode, std.tu* _Plist)
	{
		*(std.tt**)self = _Pnode;
		return self;
	}

	internal static unsafe std.tn* gyg(std.tt* _Pnode)
	{
		return (std.tn*)((byte*)_Pnode + 16);
	}

	internal static unsafe void gyh(std.tv* self, std.tt* _Ptr, uint _Count)
	{
		// Tree nodes are 24 bytes. The count must match the allocation.
		DeallocateBytes((void*)_Ptr, _Count, 24u);
	}

	internal static unsafe uint* gyi(std.tw* self)
	{
		return (uint*)((byte*)self + 4);
	}

	internal static unsafe uint* lui(std.tw* self)
	{
		return (uint*)((byte*)self + 4);
	}

	internal static unsafe std.tt** gyj(std.tw* self)
	{
		return (std.tt**)self;
	}

	internal static unsafe std.tt** luj(std.tw* self)
	{
		return (std.tt**)self;
	}

	internal static unsafe std.tu* gyk(std.tw* self)
	{
		return (std.tu*)self;
	}

	internal static unsafe std.tu* luk(std.tw* self)
	{
		return (std.tu*)self;
	}

	internal static unsafe std.tv* gyl(std.tw* self)
	{
		return (std.tv*)self;
	}

	internal static unsafe ltalte* gym(std.tw* self)
	{
		return (ltalte*)self;
	}

	internal static unsafe void gyn(std.tw* self)
	{
		// Frees the single head node stored in the first field.
		DeallocateBytes(*(void**)self, 1u, 24u);
	}

	internal static unsafe std.tn* gyq(std.tt* _Pnode)
	{
		return (std.tn*)((byte*)_Pnode + 16);
	}

	internal static unsafe std.tt** gyr(std.tt* _Pnode)
	{
		return (std.tt**)((byte*)_Pnode + 8);
	}

	internal static unsafe std.tt** gys(std.tt* _Pnode)
	{
		return (std.tt**)((byte*)_Pnode + 4);
	}

	internal static unsafe std.tt** gyt(std.tt* _Pnode)
	{
		return (std.tt**)_Pnode;
	}

	internal static unsafe sbyte* gyu(std.tt* _Pnode)
	{
		// The byte at offset 13 marks a sentinel node, as tested in gzy.
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal static unsafe sbyte* gyv(std.tt* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal static unsafe AgLuaTE** gyw(std.tp* self, std.tt* _Pnode)
	{
		return (AgLuaTE**)((byte*)_Pnode + 16);
	}

	internal static unsafe std.tt** gyz(std.tp* self)
	{
		return (std.tt**)(*(byte**)self + 4);
	}

	internal static unsafe std.tt** gza(std.tp* self)
	{
		return (std.tt**)(*(byte**)self + 8);
	}

	internal static unsafe std.tt** gzc(std.tp* self)
	{
		return (std.tt**)*(void**)self;
	}

	internal static unsafe std.tl* gzd(std.tp* self, std.tl* _Result, AgLuaTE** _Keyval)
	{
		*(int*)_Result = (int)hag(self, _Keyval);
		return _Result;
	}

	internal static unsafe std.tp* gze(std.tp* self, ltalte* _Parg)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)gzx((std.tw*)self);
		return self;
	}

	internal static unsafe std.ts* gyc(std.ts* self, std.tt* _Pnode, std.tu* _Plist)
	{
		*(std.tt**)self = _Pnode;
		return self;
	}

	internal static unsafe std.ty* gzg(std.tx* self)
	{
		return (std.ty*)self;
	}

	internal static unsafe std.ty* lun(std.tx* self)
	{
		return (std.ty*)self;
	}

	internal static unsafe ltalte* gzh(std.tx* self)
	{
		return (ltalte*)self;
	}

	internal static unsafe std.tu* gzi(std.ty* self)
	{
		return (std.tu*)self;
	}

	internal static unsafe std.tu* lup(std.ty* self)
	{
		return (std.tu*)self;
	}

	internal static unsafe std.tv* gzj(std.ty* self)
	{
		return (std.tv*)self;
	}

	internal static unsafe std.tt** gzm(std.tt* _Pnode)
	{
		return (std.tt**)((byte*)_Pnode + 8);
	}

	internal static unsafe std.tt** gzn(std.tt* _Pnode)
	{
		return (std.tt**)((byte*)_Pnode + 4);
	}

	internal static unsafe std.tt** gzo(std.tt* _Pnode)
	{
		return (std.tt**)_Pnode;
	}

	internal static unsafe sbyte* gzp(std.tt* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal static unsafe sbyte* gzq(std.tt* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal static unsafe void gzr(std.tz* self, std.tt* _Ptr, uint _Count)
	{
		DeallocateBytes((void*)_Ptr, _Count, 24u);
	}

	internal static unsafe void gzs(std.tw* self, std.tt* _Pnode)
	{
		DeallocateBytes((void*)_Pnode, 1u, 24u);
	}

	internal static unsafe std.tw* gzt(std.tw* self, ltalte* _Parg)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = (int)gzx(self);
		return self;
	}

	internal static unsafe AgLuaTE** gzu(std.tp* self, std.tn* _Val)
	{
		return (AgLuaTE**)_Val;
	}

	internal static unsafe void gzv(std.tw* self)
	{
		((int*)self)[0] = (int)gzx(self);
	}

	internal static unsafe void gzy(std.tp* self, std.tt* _Rootnode)
	{
		std.tt* _Pnode = _Rootnode;
		// The byte at offset 13 of a node is nonzero for the sentinel that ends each branch, so a
		// sentinel root means an empty subtree and nothing is freed.
		if (*((sbyte*)_Rootnode + 13) == 0)
		{
			do
			{
				// Frees the subtree behind the pointer at offset 8 recursively first. The loop
				// then walks the first pointer, so recursion depth follows only one direction of
				// the tree.
				gzy(self, *(std.tt**)((byte*)_Pnode + 8));
				// The next node is read before the current one is freed, because its links are
				// gone after the release.
				_Pnode = *(std.tt**)_Pnode;
				DeallocateBytes((void*)_Rootnode, 1u, 24u);
				_Rootnode = _Pnode;
			}
			while (*((sbyte*)_Pnode + 13) == 0);
		}
	}

	internal static unsafe std.tt* gzz(std.tv* self, uint _Count)
	{
		return (std.tt*)AllocateBytes(_Count, 24u, true);
	}

	internal static unsafe std.tt* haa(std.tz* self, uint _Count)
	{
		return (std.tt*)AllocateBytes(_Count, 24u, true);
	}

	internal static unsafe std.tn* hab(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe void hac(std.tv* self, std.tn* _Ptr)
	{
	}

	internal static unsafe std.ua* had(std.ti* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		hao(self, _Result, _Keyval);
		return _Result;
	}

	internal static unsafe std.ua* lur(std.ti* self, std.ua* _Result, AgLuaTE** _Keyval)
	{
		hap(self, _Result, _Keyval);
		return _Result;
	}

	internal static unsafe AgLuaTE** hae(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tn* haf(std.tn* _Val)
	{
		return _Val;
	}

	internal static unsafe std.tt** hah(std.tt** _Val)
	{
		return _Val;
	}

	internal static unsafe void hai(std.tv* self, std.tt** _Ptr)
	{
	}

	internal static unsafe std.tx* haj(std.tx* self, std._One_then_variadic_args_t _Fake, ltalte* _Val1, std._Zero_then_variadic_args_t* _Vals2)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe AgLuaTE** hak(std.tn* _Val)
	{
		return (AgLuaTE**)_Val;
	}

	internal static unsafe void hal(std.tv* self, std.tt** _Ptr, std.tt** _Src)
	{
		// A null destination is skipped, so nothing is written through it.
		if (_Ptr != null)
		{
			*_Ptr = *_Src;
		}
	}

	internal static unsafe ltalte* lum(std.tw* self)
	{
		return (ltalte*)self;
	}

	internal static unsafe ltalte* luo(std.tx* self)
	{
		return (ltalte*)self;
	}

	internal static unsafe void han(std.tz* _Al, std.tn* _Ptr)
	{
	}

	internal static unsafe void haq(std.tz* _Al, std.tt** _Ptr)
	{
	}

	internal static unsafe ltalte* har(ltalte* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ty* has(std.ty* self, std._Zero_then_variadic_args_t _Vals)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe std.tt** hat(std.tt** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void hau(std.tz* _Al, std.tt** _Ptr, std.tt** _Src)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Src;
		}
	}

	internal static unsafe std.tu* hav(std.tu* self)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		return self;
	}

	internal static unsafe std.tv* haw(std.tv* self)
	{
		return self;
	}

	internal static unsafe std.tz* hax(std.tz* self)
	{
		return self;
	}

	internal static unsafe void hay(std.tz* self, std.tn* _Ptr)
	{
	}

	internal static unsafe AgLuaTE** haz(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ud* hba(std.ud* self, AgLuaTE** _Keyval_0)
	{
		*(AgLuaTE***)self = _Keyval_0;
		return self;
	}

	internal static unsafe std.tl* hbb(std.tp* self, std.tl* _Result, std.th _Where, std.piecewise_construct_t* _Piecewise, std.ud* _Keyval, std.jb* _Tuple)
	{
		// The node is built with key and value before being linked in. hbm receives both the node
		// and its value part at offset 16.
		std.tt* _Newnode = hbl((std.tw*)self, _Piecewise, _Keyval, _Tuple);
		hbm(self, _Result, _Where, (std.tn*)((byte*)_Newnode + 16), _Newnode);
		return _Result;
	}

	internal static unsafe AgLuaTE** hbe(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ue* hbf(std.ue* self, AgLuaTE** _Keyval_0)
	{
		*(AgLuaTE***)self = _Keyval_0;
		return self;
	}

	internal static unsafe std.tl* hbg(std.tp* self, std.tl* _Result, std.th _Where, std.piecewise_construct_t* _Piecewise, std.ue* _Keyval, std.jb* _Tuple)
	{
		std.tt* _Newnode = hbr((std.tw*)self, _Piecewise, _Keyval, _Tuple);
		hbm(self, _Result, _Where, (std.tn*)((byte*)_Newnode + 16), _Newnode);
		return _Result;
	}

	internal static unsafe void hbh(std.tz* self, std.tt** _Ptr)
	{
	}

	internal static unsafe void hbi(std.tz* self, std.tt** _Ptr, std.tt** _Src)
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

	internal static unsafe std.tl* hbn(std.tl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tl* hbo(std.tl* _Arg)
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

	internal static unsafe std.th* hbs(std.th* self)
	{
		hbw((std.ts*)self);
		return self;
	}

	internal static unsafe void hbt(std.tw* self, std.tt* _Pnode)
	{
		DeallocateBytes((void*)_Pnode, 1u, 24u);
	}

	internal static unsafe void hbv(std.tp* self, std.tt* _Newnode)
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

	internal static unsafe std.tl* hce(std.tl* self)
	{
		hbw((std.ts*)self);
		return self;
	}

	internal static unsafe uint hcf(std.tp* self)
	{
		// Fixed maximum node count for the 24-byte tree nodes.
		return 178956970u;
	}

	internal static unsafe uint hcg(std.tv* self, std._Nil _Al)
	{
		return 178956970u;
	}

	internal static unsafe std.tv* lul(std.tw* self)
	{
		return (std.tv*)self;
	}

	internal static unsafe std.tv* luq(std.ty* self)
	{
		return (std.tv*)self;
	}

	internal static unsafe uint hch(std.tz* _Al)
	{
		return 178956970u;
	}

	internal static unsafe uint hci(std.tz* self)
	{
		return 178956970u;
	}

	internal static unsafe std.tt* hck(std.tp* self, std.tt* _Node, std.tn* _Val)
	{
		return _Node;
	}

	internal static unsafe std.ud* hcu(std.ud* _Arg)
	{
		return _Arg;
	}

	internal static unsafe AgLuaTE** hcv(std.ud* _Tuple)
	{
		return *(AgLuaTE***)_Tuple;
	}

	internal static unsafe std.ue* hcw(std.ue* _Arg)
	{
		return _Arg;
	}

	internal static unsafe AgLuaTE** hcx(std.ue* _Tuple)
	{
		return *(AgLuaTE***)_Tuple;
	}

	internal static unsafe AgLuaTE** hcy(AgLuaTE** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void hdb(bytestreambuf* self)
	{
		lkz((std.ds*)self);
	}
}
