internal partial class Module1 {
	/// <summary>
	/// Converts the character count to bytes by shifting left one place, since each char is two
	/// bytes. memmove allows the two ranges to overlap.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N) => (char*)memmove(_S1, _S2, _N << 1);
	internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self) => __ExceptionPtrDestroy(self);
	internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs) {
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}
	/// <summary>
	/// Placement form: returns the given address unchanged and allocates nothing, so _Size is not
	/// used.
	/// </summary>
	internal static unsafe void* @new(uint _Size, void* _Where) => _Where;
	internal static unsafe void delete(void* block, void* where) {
	}
	/// <summary>
	/// Steps two bytes at a time until a zero unit and returns the distance in characters, without
	/// the terminator. For "ab" followed by a zero, the byte distance 4 is shifted down to 2; an
	/// empty string gives 0.
	/// </summary>
	internal static unsafe uint WideLength(char* _First) {
		char* cpy = _First;
		if (*((short*)cpy) != 0)
			do {
				cpy = (char*)((byte*)cpy + 2);
			} while (*((short*)cpy) != 0);
		return (uint)(int)((byte*)cpy - (byte*)_First >> 1);
	}
	/// <summary>
	/// A zero count returns the destination without touching either pointer, so a null source is
	/// accepted when nothing is to be copied.
	/// </summary>
	internal static unsafe char* WideMove(char* _First1, char* _First2, uint _Count) => _Count == 0 ? _First1 : wmemmove(_First1, _First2, _Count);
	internal static unsafe void WideAssign(char* _Left, char* _Right) => *((short*)_Left) = *((short*)_Right);
	/// <summary>
	/// Compares as unsigned bytes, so 0x80 sorts above 0x41. Returns -1 or 1 at the first differing
	/// byte, and 0 when _Count is zero or all bytes match. It does not stop at a zero byte.
	/// </summary>
	internal static unsafe int NarrowCompare(sbyte* _First1, sbyte* _First2, uint _Count) {
		if (_Count == 0)
			return 0;
		for (;;) {
			byte left = *(byte*)_First1;
			byte right = *(byte*)_First2;
			if (left < right)
				return -1;
			if (left > right)
				return 1;
			if (--_Count == 0)
				return 0;
			++_First1;
			++_First2;
		}
	}
	/// <summary>
	/// Counts bytes up to the first zero byte, which is not included.
	/// </summary>
	internal static unsafe uint NarrowLength(sbyte* _First) {
		sbyte* cpy = _First;
		if (*((byte*)_First) != 0)
			do {
				++cpy;
			} while (*((byte*)cpy) != 0);
		return (uint)(int)(cpy - _First);
	}
	/// <summary>
	/// Unlike WideMove, this always calls memmove, even for a zero count.
	/// </summary>
	internal static unsafe sbyte* NarrowMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		memmove(_First1, _First2, _Count);

		return _First1;
	}
	internal static unsafe void NarrowAssign(sbyte* _Left, sbyte* _Right) => *_Left = *_Right;
	internal static unsafe bool NarrowEqual(sbyte* _Left, sbyte* _Right) => (byte)(*_Left == *_Right ? 1 : 0) != 0;
	/// <summary>
	/// Keeps only the low byte.
	/// </summary>
	internal static unsafe sbyte ToCharType(int* _Meta) => (sbyte)*_Meta;
	/// <summary>
	/// Widens through an unsigned byte, so a byte of 0xFF becomes 255 and cannot be mistaken for
	/// the -1 end-of-file value that CharTraitsEof returns.
	/// </summary>
	internal static unsafe int ToIntType(sbyte* _Ch) => (byte)*_Ch;
	internal static unsafe bool IntTypeEqual(int* _Left, int* _Right) => *_Left == *_Right;
	/// <summary>
	/// Maps the end-of-file value -1 to 0 and leaves every other value as it is.
	/// </summary>
	internal static unsafe int CharTraitsNotEof(int* _Meta) {
		int meta = *_Meta;
		return meta != -1 ? meta : 0;
	}
	internal static int CharTraitsEof() => -1;
	internal static unsafe void OrphanAll(std._Container_base0* self) {
	}
	internal static unsafe void SwapAll(std._Container_base0* self, std._Container_base0* other) {
	}
	internal static unsafe void AdoptContainer(std._Iterator_base0* self, void* parent) {
	}
	/// <summary>
	/// Clears the first word of the destination instead of taking the other's; the other is not
	/// read.
	/// </summary>
	internal static unsafe std._Container_base12* CopyContainerBase(std._Container_base12* self, std._Container_base12* other) {
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// Copies the parent's first word into the iterator. A null parent leaves the iterator
	/// unchanged.
	/// </summary>
	internal static unsafe void AdoptParentChain(std._Iterator_base12* self, std._Container_base12* _Parent) {
		if (_Parent != null)
			*(int*)self = *(int*)_Parent;
	}
	/// <summary>
	/// Returns storage for _Count items of _Sz bytes, or null for a zero count. A product past
	/// uint.MaxValue raises a bad-allocation error. When asked for, blocks of 4096 bytes or more
	/// are over-allocated and returned on a 32-byte boundary, with the real block address stored
	/// just before them.
	/// </summary>
	internal static unsafe void* AllocateBytes(uint _Count, uint _Sz, bool _Try_aligned_allocation) {
		if (_Count == 0)
			return null;
		// Dividing keeps the check itself from overflowing. With _Sz of 40, any count above
		// 107374182 fails.
		if (uint.MaxValue / _Sz < _Count)
			_Xbad_alloc();
		uint _Total_bytes = unchecked(_Count * _Sz);
		void* result;
		if (_Try_aligned_allocation && 4096u <= _Total_bytes) {
			// The 35 bytes of slack are 31 for rounding up to a multiple of 32 plus 4 for the
			// stored address. The wrap-around test catches totals near uint.MaxValue.
			uint _Block_size = unchecked(_Total_bytes + 35);
			if (_Block_size <= _Total_bytes)
				_Xbad_alloc();
			void* block = @new(_Block_size);
			if (block == null)
				_invalid_parameter_noinfo_noreturn();
			// Adding 35 and clearing the low five bits gives a 32-aligned address at least 4 bytes
			// into the block. A block at 0x1004 gives 0x1020, and 0x1004 is stored at 0x101C, 28
			// bytes in.
			result = (void*)(unchecked((uint)(nuint)block + 35u) & 4294967264u);
			*((int*)result - 1) = (int)(nuint)block;
		} else {
			result = @new(_Total_bytes);
			if (result == null)
				_invalid_parameter_noinfo_noreturn();
		}
		return result;
	}
	/// <summary>
	/// Undoes AllocateBytes. The byte total decides whether the pointer was aligned, so the count
	/// and size passed here must be the ones used to allocate. A count that puts the total on the
	/// other side of 4096 bytes would unwrap, or not unwrap, the wrong address.
	/// </summary>
	internal static unsafe void DeallocateBytes(void* _Ptr, uint _Count, uint _Sz) {
		if (_Count > uint.MaxValue / _Sz)
			_invalid_parameter_noinfo_noreturn();
		if (4096u <= _Count * _Sz) {
			// An aligned block is on a 32-byte boundary, with its stored base 4 to 35 bytes below
			// it, the range AllocateBytes can produce. Anything else is reported as an invalid
			// parameter.
			if ((0x1F & (nint)_Ptr) != 0)
				_invalid_parameter_noinfo_noreturn();
			var base_ptr = (void*)(uint)*((int*)_Ptr - 1);
			if ((nuint)base_ptr >= (nuint)_Ptr)
				_invalid_parameter_noinfo_noreturn();
			uint adjust = (uint)((byte*)_Ptr - (byte*)base_ptr);
			if (4 > adjust)
				_invalid_parameter_noinfo_noreturn();
			if (adjust > 0x23)
				_invalid_parameter_noinfo_noreturn();
			// The stored base is the address the allocator returned, so it is the one freed.
			_Ptr = base_ptr;
		}
		delete(_Ptr);
	}
	internal static unsafe std.cg* CopyTag(std.cg* self, std.cg* other) => self;
	/// <summary>
	/// The caps info is handled as a bare record vector.
	/// </summary>
	internal static unsafe void InitCapsInfo(CCapsInfo* self) => InitCapVector((std.vector_CapInfo*)self);
	/// <summary>
	/// Starts from an empty vector before copying, since the destination holds no valid storage
	/// yet. A null source leaves it empty.
	/// </summary>
	internal static unsafe void CopyCapsInfo(CCapsInfo* self, CCapsInfo* source) {
		InitCapVector((std.vector_CapInfo*)self);
		if (source != null)
			AssignCapVector((std.vector_CapInfo*)self, (std.vector_CapInfo*)source);
	}
	/// <summary>
	/// Copy assignment. The records are copied as plain bytes; new storage, of exactly the source's
	/// size, is taken only when the current capacity is too small.
	/// </summary>
	internal static unsafe std.vector_CapInfo* AssignCapVector(std.vector_CapInfo* self, std.vector_CapInfo* _Right) {
		// Self-assignment changes nothing. Otherwise the size is taken from _Right before self is
		// touched.
		if ((nint)self != (nint)_Right) {
			uint count = CapVectorSize(_Right);
			if (count > CapVectorCapacity(self)) {
				// The old storage is freed before the length check, so a count over the limit
				// leaves self empty when the error is raised.
				FreeCapVectorStorage(self);
				// 107374182 is uint.MaxValue divided by the 40-byte record size.
				if (107374182u < count)
					RaiseStdError(false, "vector<T> too long");
				// Capacity becomes exactly count: the end-of-storage pointer is storage plus count
				// times 40.
				CapInfo* storage = AllocateCaps((std._Wrap_alloc_CapInfo*)self, count);
				*(int*)self = (int)storage;
				*((int*)self + 2) = (int)storage + (int)(count * 40);
			}
			// Copies into self's storage, which now has room for count records. The last pointer
			// is then set to first plus count records, which shrinks or grows the size to match
			// _Right.
			if (count != 0)
				memmove((void*)*(int*)self, (void*)*(int*)_Right, count * 40);
			*((int*)self + 1) = *(int*)self + (int)(count * 40);
		}
		return self;
	}
	/// <summary>
	/// Process-wide handles, written only by the setters below and read back by the getters.
	/// </summary>
	internal static unsafe HINSTANCE__* g_hInstance;
	internal static unsafe HWND__* g_hMainWnd;
	internal static unsafe void SetAppInstance(HINSTANCE__* hInstance) => g_hInstance = hInstance;
	internal static unsafe HINSTANCE__* GetAppInstance() => g_hInstance;
	internal static unsafe void SetMainWindowHandle(HWND__* hWnd) => g_hMainWnd = hWnd;
	internal static unsafe HWND__* GetMainWindowHandle() => g_hMainWnd;
	/// <summary>
	/// Converts the narrow text of src to wide text in dest through a temporary array. Code page 0
	/// is the system ANSI code page, and src is read up to its zero terminator.
	/// </summary>
	internal static unsafe void widen(std.basic_string_char* src, std.basic_string_wchar_t* dest) {
		// Size plus one for the terminator. The byte count doubles it, saturating at uint.MaxValue
		// when doubling would overflow.
		uint length = (uint)(*((int*)src + 4) + 1);
		uint byteCount;
		if (length <= 0x7FFFFFFFu)
			byteCount = length << 1;
		else
			byteCount = uint.MaxValue;
		var dest_base = (char*)NewArray(byteCount);
		int sourceLength = *((int*)src + 4);
		sbyte* _SrcCh;
		// A capacity of 16 or more means the first word points to heap text. Below that, the text
		// is stored inline in the string object.
		if ((uint)*((int*)src + 5) >= 16u)
			_SrcCh = (sbyte*)*(int*)src;
		else
			_SrcCh = (sbyte*)src;
		// The output limit is counted in wide characters and includes the terminator, matching the
		// buffer of size plus one.
		MultiByteToWideChar(0u, 0u, _SrcCh, -1, dest_base, sourceLength + 1);
		// The copy stops at the first zero, so dest gets the converted text without the
		// terminator. The temporary array is freed afterward.
		AssignWideChars(dest, dest_base, WideLength(dest_base));
		DeleteArray(dest_base);
	}
	/// <summary>
	/// Wraps a Win32 critical section. InitLock must run before any EnterLock, each EnterLock pairs
	/// with a LeaveLock on the same thread, and DeleteLock ends its use.
	/// </summary>
	internal static unsafe BrilanixLRCriticalSection* InitLock(BrilanixLRCriticalSection* self) {
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return self;
	}
	internal static unsafe void DeleteLock(BrilanixLRCriticalSection* self) => DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
	internal static unsafe void EnterLock(BrilanixLRCriticalSection* self) => EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	internal static unsafe void LeaveLock(BrilanixLRCriticalSection* self) => LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
	internal static unsafe void DestroyCapsInfo(CCapsInfo* self) => FreeCapVectorStorage((std.vector_CapInfo*)self);
	/// <summary>
	/// Frees the record storage, sized by the current capacity, and nulls all three pointers so a
	/// second call does nothing. Records are not destroyed one by one.
	/// </summary>
	internal static unsafe void FreeCapVectorStorage(std.vector_CapInfo* self) {
		if (*(int*)self != 0) {
			// The capacity is read here, before the pointers it is derived from are cleared.
			DeallocateCaps((std._Wrap_alloc_CapInfo*)self, (CapInfo*)*(int*)self, CapVectorCapacity(self));
			*(int*)self = 0;
			*((int*)self + 1) = 0;
			*((int*)self + 2) = 0;
		}
	}
	/// <summary>
	/// Picks heap or inline text of addPath by its capacity, as every string routine here does.
	/// </summary>
	internal static unsafe void AppendPath(std.basic_string_char* path, std.basic_string_char* addPath) => AppendPath(path, ((uint)*((int*)addPath + 5) >= 16u) ? (sbyte*)*(int*)addPath : (sbyte*)addPath);
	/// <summary>
	/// Adds a backslash separator unless the path already ends with one, then appends addPath up to
	/// its zero byte. C:\dir with a.txt becomes C:\dir\a.txt.
	/// </summary>
	internal static unsafe void AppendPath(std.basic_string_char* path, sbyte* addPath) {
		int length = *((int*)path + 4);
		sbyte* _SrcCh;
		if ((uint)*((int*)path + 5) >= 16u)
			_SrcCh = (sbyte*)*(int*)path;
		else
			_SrcCh = (sbyte*)path;
		// The path's last character is found from its stored size.
		if (*(_SrcCh + length - 1) != '\\')
			AppendChars(path, 1u, (sbyte)'\\');
		AppendChars(path, addPath, NarrowLength(addPath));
	}
	/// <summary>
	/// Moves from the pointer passed to the part 96 bytes in, destroys the stream from there, and
	/// destroys its basic_ios base last.
	/// </summary>
	internal static unsafe void DestroyStreamBase(std.basic_stringstream_char* self) {
		std.basic_stringstream_char* ptr = (std.basic_stringstream_char*)((byte*)self + 96);
		DestroyStringStream(ptr);
		basic_ios_dtor((std.basic_ios_char*)ptr);
	}
	/// <summary>
	/// The stream's destructor, reached through its virtual base at 96: the string buffer member
	/// at 24 is freed and destroyed, then the input/output stream base, whose own virtual base
	/// sits 24 bytes into it, so both are found 72 bytes before the pointer passed.
	/// </summary>
	internal static unsafe void DestroyStringStream(std.basic_stringstream_char* self) {
		std.basic_stringbuf_char* buffer = (std.basic_stringbuf_char*)((byte*)self - 72);
		// The finally block makes sure the input/output stream base is destroyed even if freeing
		// the buffer throws.
		try {
			FreeStreamBuffer(buffer);
			basic_streambuf_dtor((std.basic_streambuf_char*)buffer);
		} finally {
			basic_iostream_dtor((std.basic_iostream_char*)((byte*)self - 72));
		}
	}
	/// <summary>
	/// Iterators are bare element addresses, so comparing them compares addresses.
	/// </summary>
	internal static unsafe bool CapIteratorNotEqual(std._Vector_const_iterator_CapInfo* self, std._Vector_const_iterator_CapInfo* _Right) => *(int*)self != *(int*)_Right;
	internal static unsafe CapInfo* CapIteratorValue(std._Vector_iterator_CapInfo* self) => (CapInfo*)*(int*)self;
	/// <summary>
	/// A null address is the singular iterator.
	/// </summary>
	internal static unsafe std._Vector_iterator_CapInfo* InitCapIterator(std._Vector_iterator_CapInfo* self) {
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// Appends a copy of *_Val and only then advances the last pointer by one 40-byte record. When
	/// _Val points into this vector, its index is kept first, because growing may move the records
	/// and leave _Val pointing into freed storage. The source is then found again from the index.
	/// </summary>
	internal static unsafe void PushBackCap(std.vector_CapInfo* self, CapInfo* _Val) {
		int last = *((int*)self + 1);
		if ((nuint)_Val < (uint)last && (uint)*(int*)self <= (nuint)_Val) {
			// A record at first+80 gives index 2. After growth, the source is the new first plus
			// 80.
			nint index = ((nint)_Val - *(int*)self) / 40;
			if (last == *((int*)self + 2))
				GrowCapVector(self, 1u);
			CapInfo* place = (CapInfo*)*((int*)self + 1);
			CapInfo* source = (CapInfo*)(index * 40 + *(int*)self);
			// If the copy fails, the exception is passed on after the placement delete, and the
			// size stays unchanged.
			try {
				if (place != null)
					CopyCap(place, source);
			} catch {
				delete(place, place);
				throw;
			}
		} else {
			if (last == *((int*)self + 2))
				GrowCapVector(self, 1u);
			CapInfo* place = (CapInfo*)*((int*)self + 1);
			try {
				if (place != null)
					CopyCap(place, _Val);
			} catch {
				delete(place, place);
				throw;
			}
		}
		*((int*)self + 1) = *((int*)self + 1) + 40;
	}
	/// <summary>
	/// Makes room for _Count more records, moving them to new storage grown by CalculateCapGrowth.
	/// </summary>
	internal static unsafe void GrowCapVector(std.vector_CapInfo* self, uint _Count) {
		// Returns at once when the spare capacity already holds _Count more, so the storage does
		// not move.
		uint size = CapVectorSize(self);
		if (CapVectorCapacity(self) - size >= _Count)
			return;
		// Written as a subtraction so that size + _Count cannot overflow before the comparison.
		if (107374182u - size < _Count)
			RaiseStdError(false, "vector<T> too long");
		uint capacity = CalculateCapGrowth(self, size + _Count);
		CapInfo* storage = AllocateCaps((std._Wrap_alloc_CapInfo*)self, capacity);
		// Records move as raw bytes.
		if (size != 0)
			memmove(storage, (void*)*(int*)self, size * 40);
		// The old block is freed with the old capacity, which can still be derived because the
		// pointers are replaced only afterward.
		if (*(int*)self != 0)
			DeallocateCaps((std._Wrap_alloc_CapInfo*)self, (CapInfo*)*(int*)self, CapVectorCapacity(self));
		*(int*)self = (int)storage;
		*((int*)self + 1) = (int)storage + (int)(size * 40);
		*((int*)self + 2) = (int)storage + (int)(capacity * 40);
	}
	/// <summary>
	/// Copies the 40-byte record as raw bytes.
	/// </summary>
	internal static unsafe CapInfo* CopyCap(CapInfo* self, CapInfo* _Right) {
		memmove(self, _Right, 40u);
		return self;
	}
	internal static unsafe std._Vector_iterator_CapInfo* CapVectorEnd(std.vector_CapInfo* self, std._Vector_iterator_CapInfo* result) {
		*(int*)result = *((int*)self + 1);
		return result;
	}
	internal static unsafe std._Vector_iterator_CapInfo* CapVectorBegin(std.vector_CapInfo* self, std._Vector_iterator_CapInfo* result) {
		*(int*)result = *(int*)self;
		return result;
	}
	internal static unsafe void DestroyCapVector(std.vector_CapInfo* self) => FreeCapVectorStorage(self);
	/// <summary>
	/// All three pointers null means size and capacity are both 0 and no storage is owned.
	/// </summary>
	internal static unsafe std.vector_CapInfo* InitCapVector(std.vector_CapInfo* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	/// <summary>
	/// Uses the same scheme as PushBackCap, for 24-byte strings. A source inside this vector is
	/// kept by index across growth, since the move leaves its old address invalid.
	/// </summary>
	internal static unsafe void PushBackString(std.vector_string* self, std.basic_string_char* _Val) {
		int last = *((int*)self + 1);
		if ((nuint)_Val < (uint)last && (uint)*(int*)self <= (nuint)_Val) {
			nint index = ((nint)_Val - *(int*)self) / 24;
			if (last == *((int*)self + 2))
				GrowStringVector(self, 1u);
			std.basic_string_char* place = (std.basic_string_char*)*((int*)self + 1);
			std.basic_string_char* source = (std.basic_string_char*)(index * 24 + *(int*)self);
			try {
				if (place != null)
					CopyConstructString(place, source);
			} catch {
				delete(place, place);
				throw;
			}
		} else {
			if (last == *((int*)self + 2))
				GrowStringVector(self, 1u);
			// Any other source is copy-constructed straight into the first free slot.
			ConstructStringAt((std.allocator_string*)self, *((int*)self + 1), _Val);
		}
		*((int*)self + 1) = *((int*)self + 1) + 24;
	}
	internal static unsafe void DestroyStringVector(std.vector_string* self) => FreeStringVectorStorage(self);
	/// <summary>
	/// Destroys each string, which frees any heap text, then frees the array by its capacity and
	/// nulls the pointers.
	/// </summary>
	internal static unsafe void FreeStringVectorStorage(std.vector_string* self) {
		int first = *(int*)self;
		if (first != 0) {
			for (int item = first; item != *((int*)self + 1); item += 24)
				ResetString((std.basic_string_char*)item, true, 0u);
			DeallocateStrings((std._Wrap_alloc_string*)self, (std.basic_string_char*)first, (uint)((*((int*)self + 2) - first) / 24));
			*(int*)self = 0;
			*((int*)self + 1) = 0;
			*((int*)self + 2) = 0;
		}
	}
	/// <summary>
	/// Makes room for _Count more strings: capacity grows by half again (or to the needed count),
	/// and the strings are moved, so heap text changes owner without being copied.
	/// </summary>
	internal static unsafe void GrowStringVector(std.vector_string* self, uint _Count) {
		int first = *(int*)self;
		uint size = (uint)((*((int*)self + 1) - first) / 24);
		uint capacity = (uint)((*((int*)self + 2) - first) / 24);
		if (capacity - size >= _Count)
			return;
		// 178956970 is uint.MaxValue divided by the 24-byte string size.
		if (178956970u - size < _Count)
			RaiseStdError(false, "vector<T> too long");
		// Adds half the capacity, or gives 0 when that would pass the limit; the next step raises
		// it to what is needed. Capacity 4 with size 4 and _Count 1 grows to 6, and capacity 0
		// grows to 1.
		uint grown = 178956970u - (capacity >> 1) < capacity ? 0u : capacity + (capacity >> 1);
		if (grown < size + _Count)
			grown = size + _Count;
		var storage = (std.basic_string_char*)AllocateBytes(grown, 24u, true);
		for (uint i = 0; i < size; i++)
			MoveString((std.basic_string_char*)((byte*)storage + i * 24), (std.basic_string_char*)(first + (int)(i * 24)));
		if (first != 0)
			DeallocateStrings((std._Wrap_alloc_string*)self, (std.basic_string_char*)first, capacity);
		*(int*)self = (int)storage;
		*((int*)self + 1) = (int)storage + (int)(size * 24);
		*((int*)self + 2) = (int)storage + (int)(grown * 24);
	}
	/// <summary>
	/// A null address constructs nothing.
	/// </summary>
	internal static unsafe void ConstructStringAt(std.allocator_string* self, int _Ptr, std.basic_string_char* _Val) {
		var place = (std.basic_string_char*)_Ptr;
		if (place != null)
			CopyConstructString(place, _Val);
	}
	/// <summary>
	/// Copy construction: the place becomes an empty short string, then takes the whole of _Right.
	/// </summary>
	internal static unsafe std.basic_string_char* CopyConstructString(std.basic_string_char* self, std.basic_string_char* _Right) {
		*((int*)self + 5) = 15;
		*((int*)self + 4) = 0;
		*(sbyte*)self = 0;
		AssignStringPart(self, _Right, 0u, uint.MaxValue);
		return self;
	}
	/// <summary>
	/// Takes _Right's three pointers and nulls them, so _Right is left empty and owns nothing.
	/// Storage that self held before is not freed here.
	/// </summary>
	internal static unsafe std.vector_string* MoveStringVector(std.vector_string* self, std.vector_string* _Right) {
		*(int*)self = *(int*)_Right;
		*((int*)self + 1) = *((int*)_Right + 1);
		*((int*)self + 2) = *((int*)_Right + 2);
		*(int*)_Right = 0;
		*((int*)_Right + 1) = 0;
		*((int*)_Right + 2) = 0;
		return self;
	}
	internal static unsafe std.vector_string* InitStringVector(std.vector_string* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	/// <summary>
	/// The size sits at the same offset as in the narrow string.
	/// </summary>
	internal static unsafe uint WideSize(std.basic_string_wchar_t* self) => (uint)*((int*)self + 4);
	/// <summary>
	/// Measures _Ptr up to its zero unit, then assigns that many characters.
	/// </summary>
	internal static unsafe std.basic_string_wchar_t* AssignWideOperator(std.basic_string_wchar_t* self, char* _Ptr) {
		if (*((short*)_Ptr) == 0)
			return AssignWideChars(self, _Ptr, 0u);
		var cpy = _Ptr;
		do {
			cpy = (char*)((byte*)cpy + 2);
		} while (*((short*)cpy) != 0);
		return AssignWideChars(self, _Ptr, (uint)(int)((nint)((byte*)cpy - (byte*)_Ptr) >> 1));
	}
	/// <summary>
	/// Wide text in place while the capacity is under 8, the small capacity being 7 characters. A
	/// source inside the string is moved within it.
	/// </summary>
	internal static unsafe std.basic_string_wchar_t* AssignWideChars(std.basic_string_wchar_t* self, char* _Ptr, uint _Count) {
		// Offsets match the narrow string: size at 16, capacity at 20.
		uint size = (uint)*((int*)self + 4);
		uint capacity = (uint)*((int*)self + 5);
		char* text = (capacity >= 8u) ? (char*)*(int*)self : (char*)self;
		if (_Ptr != null && text <= _Ptr && _Ptr < text + size) {
			// A count running past the end is clamped to the characters left from the source
			// position.
			if (size - (uint)(_Ptr - text) < _Count)
				_Count = size - (uint)(_Ptr - text);
		} else if (capacity < _Count) {
			if (0x7FFFFFFEu < _Count)
				RaiseStdError(false, "string too long");
			if (_Count < 8u) {
				// Only a zeroed, never constructed string gets here: its text stays inline.
				*((int*)self + 5) = 7;
			} else {
				// Rounds up to one below a multiple of 8, so 10 becomes 15.
				uint newCapacity = _Count | 7u;
				if (0x7FFFFFFEu < newCapacity)
					newCapacity = _Count;
				else if (capacity / 2 > newCapacity / 3)
					newCapacity = (capacity <= 0x7FFFFFFEu - capacity / 2) ? capacity + capacity / 2 : 0x7FFFFFFEu;
				// Allocates one more unit for the terminator. The old text is freed without being
				// copied, since the assignment replaces it.
				var storage = (char*)AllocateBytes(newCapacity + 1, 2u, true);
				if (capacity >= 8u)
					DeallocateBytes(text, capacity + 1, 2u);
				*(int*)self = (int)storage;
				*((int*)self + 5) = (int)newCapacity;
				text = storage;
			}
		}
		// memmove copes with a source inside the same text. The size is set and the zero
		// terminator written afterward.
		WideMove(text, _Ptr, _Count);
		*((int*)self + 4) = (int)_Count;
		*((short*)(text + _Count)) = 0;
		return self;
	}
	/// <summary>
	/// Measures the C string _Ptr, then searches for it from _Off.
	/// </summary>
	internal static unsafe uint FindString(std.basic_string_char* self, sbyte* _Ptr, uint _Off) {
		if (*_Ptr == 0)
			return FindStringChars(self, _Ptr, _Off, 0u);
		var cpy = _Ptr;
		do {
			++cpy;
		} while (*cpy != 0);
		return FindStringChars(self, _Ptr, _Off, (uint)(int)(cpy - _Ptr));
	}
	/// <summary>
	/// Uses _Right's stored size, so zero bytes inside it are part of the pattern.
	/// </summary>
	internal static unsafe uint FindString(std.basic_string_char* self, std.basic_string_char* _Right, uint _Off) => FindStringChars(self, ((uint)*((int*)_Right + 5) >= 16u) ? (sbyte*)*(int*)_Right : (sbyte*)_Right, _Off, (uint)*((int*)_Right + 4));
	/// <summary>
	/// Returns the first position at or after _Off where the _Count bytes at _Ptr occur, or
	/// uint.MaxValue. An empty pattern is found at _Off itself while _Off is within the string.
	/// </summary>
	internal static unsafe uint FindStringChars(std.basic_string_char* self, sbyte* _Ptr, uint _Off, uint _Count) {
		uint size = (uint)*((int*)self + 4);
		if (_Count == 0 && _Off <= size)
			return _Off;
		// Searches only while the pattern fits between _Off and the end, screening each candidate
		// by its first byte before the full compare. Looking for "ca" in "abcabc" from 0 stops at
		// 2.
		if (_Off < size && _Count <= size - _Off) {
			sbyte* text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
			sbyte* last = text + (size - _Count);
			for (sbyte* at = text + _Off; at <= last; at++)
				if (*at == *_Ptr && NarrowCompare(at, _Ptr, _Count) == 0)
					return (uint)(at - text);
		}
		return uint.MaxValue;
	}
	/// <summary>
	/// Size and length read the same field.
	/// </summary>
	internal static unsafe uint StringSize(std.basic_string_char* self) => (uint)*((int*)self + 4);
	internal static unsafe uint StringLength(std.basic_string_char* self) => (uint)*((int*)self + 4);
	internal static unsafe std.basic_string_char* AppendCString(std.basic_string_char* self, sbyte* _Ptr) => AppendChars(self, _Ptr, NarrowLength(_Ptr));
	internal static unsafe std.basic_string_char* AppendOperator(std.basic_string_char* self, sbyte _Ch) => AppendChars(self, 1u, _Ch);
	internal static unsafe std.basic_string_char* AppendOperator(std.basic_string_char* self, sbyte* _Ptr) => AppendChars(self, _Ptr, NarrowLength(_Ptr));
	internal static unsafe std.basic_string_char* AssignOperator(std.basic_string_char* self, sbyte* _Ptr) => AssignStringPart(self, _Ptr, NarrowLength(_Ptr));
	/// <summary>
	/// Self-assignment leaves the string as it is.
	/// </summary>
	internal static unsafe std.basic_string_char* AssignOperator(std.basic_string_char* _Left, std.basic_string_char* _Right) {
		if ((nint)_Left != (nint)_Right)
			AssignStringPart(_Left, _Right, 0u, uint.MaxValue);
		return _Left;
	}
	/// <summary>
	/// Appends _Count copies of _Ch.
	/// </summary>
	internal static unsafe std.basic_string_char* AppendChars(std.basic_string_char* self, uint _Count, sbyte _Ch) {
		uint size = (uint)*((int*)self + 4);
		// The test uses <=, so the new size must stay below uint.MaxValue.
		if (uint.MaxValue - size <= _Count)
			RaiseStdError(false, "string too long");
		// A zero count changes nothing. Otherwise GrowString keeps the text, and the text is
		// looked up again because it may have moved.
		if (_Count != 0 && GrowString(self, size + _Count)) {
			sbyte* text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
			for (uint i = 0; i < _Count; i++)
				text[size + i] = _Ch;
			*((int*)self + 4) = (int)(size + _Count);
			text[size + _Count] = 0;
		}
		return self;
	}
	/// <summary>
	/// A source inside the string is kept as an offset, since growing may move the text.
	/// </summary>
	internal static unsafe std.basic_string_char* AppendChars(std.basic_string_char* self, sbyte* _Ptr, uint _Count) {
		uint size = (uint)*((int*)self + 4);
		sbyte* text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
		// -1 marks a source outside the string; a value of 0 or more is its offset.
		long inside = -1;
		if (_Ptr != null && text <= _Ptr && _Ptr < text + size) {
			inside = _Ptr - text;
			if (size - (uint)inside < _Count)
				_Count = size - (uint)inside;
		}
		if (uint.MaxValue - size <= _Count)
			RaiseStdError(false, "string too long");
		if (_Count != 0 && GrowString(self, size + _Count)) {
			text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
			// The source address is rebuilt from the offset inside the possibly moved text.
			memmove(text + size, (inside >= 0) ? text + inside : _Ptr, _Count);
			*((int*)self + 4) = (int)(size + _Count);
			text[size + _Count] = 0;
		}
		return self;
	}
	/// <summary>
	/// Assigns _Count bytes from _Ptr. A source inside this string goes as an offset to the
	/// overload below, which moves that part within the string.
	/// </summary>
	internal static unsafe std.basic_string_char* AssignStringPart(std.basic_string_char* self, sbyte* _Ptr, uint _Count) {
		sbyte* text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
		if (_Ptr != null && text <= _Ptr && _Ptr < text + *((int*)self + 4))
			return AssignStringPart(self, self, (uint)(_Ptr - text), _Count);
		// GrowString keeps the old text, but for a zero count it empties the string and returns
		// false.
		if (GrowString(self, _Count)) {
			text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
			memmove(text, _Ptr, _Count);
			*((int*)self + 4) = (int)_Count;
			text[_Count] = 0;
		}
		return self;
	}
	/// <summary>
	/// Assigns up to _Count characters of _Right from _Roff; a position past its end is an error.
	/// Assigning from itself keeps just that part, moved to the front.
	/// </summary>
	internal static unsafe std.basic_string_char* AssignStringPart(std.basic_string_char* self, std.basic_string_char* _Right, uint _Roff, uint _Count) {
		// Clamping example: size 10, _Roff 4 and count uint.MaxValue give 6 characters.
		uint size = (uint)*((int*)_Right + 4);
		if (size < _Roff)
			RaiseStdError(true, "invalid string position");
		if (size - _Roff < _Count)
			_Count = size - _Roff;
		sbyte* source = ((uint)*((int*)_Right + 5) >= 16u) ? (sbyte*)*(int*)_Right : (sbyte*)_Right;
		// Assigning from itself never needs more room, since the part is no longer than the
		// string.
		if ((nint)self == (nint)_Right || GrowString(self, _Count)) {
			sbyte* text = ((uint)*((int*)self + 5) >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self;
			memmove(text, source + _Roff, _Count);
			*((int*)self + 4) = (int)_Count;
			text[_Count] = 0;
		}
		return self;
	}
	/// <summary>
	/// Frees heap text when _Built, keeping its first _Newsize characters, and leaves a short string
	/// of that length.
	/// </summary>
	internal static unsafe void ResetString(std.basic_string_char* self, bool _Built, uint _Newsize) {
		// With _Built false the heap text is not freed; MoveString uses this after handing the
		// text to another string.
		uint capacity = (uint)*((int*)self + 5);
		if (_Built && capacity >= 16u) {
			var text = (sbyte*)*(int*)self;
			if (_Newsize != 0)
				memmove(self, text, _Newsize);
			DeallocateChars((std.allocator_char*)self, text, capacity + 1);
		}
		*((int*)self + 5) = 15;
		*((int*)self + 4) = (int)_Newsize;
		*((sbyte*)self + _Newsize) = 0;
	}
	/// <summary>
	/// Makes room for _Newsize characters, keeping the text. The new capacity is _Newsize with its
	/// low four bits set, or half again the old capacity when that is larger. An empty request
	/// empties the string. Returns whether _Newsize is nonzero.
	/// </summary>
	private static unsafe bool GrowString(std.basic_string_char* self, uint _Newsize) {
		// The limit is one below uint.MaxValue, so capacity + 1 for the terminator cannot wrap.
		if (0xFFFFFFFEu < _Newsize)
			RaiseStdError(false, "string too long");
		uint capacity = (uint)*((int*)self + 5);
		uint size = (uint)*((int*)self + 4);
		if (capacity < _Newsize) {
			// Rounds up to one below a multiple of 16, so 20 becomes 31.
			uint newCapacity = _Newsize | 15u;
			if (newCapacity < 16u) {
				// Only a zeroed, never constructed string gets here: its text stays inline.
				*((int*)self + 5) = 15;
				return true;
			}
			// When rounding would pass the limit, the exact request is used. Otherwise half again
			// the old capacity wins when it is larger: capacity 40 with a request of 41 rounds to
			// 47, and since 20 > 15 the result is 60.
			if (0xFFFFFFFEu < newCapacity)
				newCapacity = _Newsize;
			else if (capacity / 2 > newCapacity / 3)
				newCapacity = (capacity <= 0xFFFFFFFEu - capacity / 2) ? capacity + capacity / 2 : 0xFFFFFFFEu;
			// Allocates one more byte for the terminator.
			sbyte* text = AllocateChars((std.allocator_char*)self, newCapacity + 1);
			// The old text is copied before ResetString frees it. The string is then pointed at
			// the new block and keeps its old size.
			if (size != 0)
				memmove(text, (capacity >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self, size);
			ResetString(self, true, 0u);
			*(int*)self = (int)text;
			*((int*)self + 5) = (int)newCapacity;
			*((int*)self + 4) = (int)size;
			text[size] = 0;
		} else if (_Newsize == 0) {
			*((int*)self + 4) = 0;
			*((capacity >= 16u) ? (sbyte*)*(int*)self : (sbyte*)self) = 0;
		}
		// A false result tells callers there is nothing to copy.
		return _Newsize != 0;
	}
	/// <summary>
	/// Raises the standard library's length error, or its out-of-range error, with an ASCII message.
	/// </summary>
	private static unsafe void RaiseStdError(bool outOfRange, string message) {
		// The message becomes zero-terminated ASCII bytes, pinned while the native raiser reads
		// them.
		fixed (byte* text = System.Text.Encoding.ASCII.GetBytes(message + "\0")) {
			if (outOfRange)
				_Xout_of_range((sbyte*)text);
			else
				_Xlength_error((sbyte*)text);
		}
	}
	/// <summary>
	/// Left's own heap text is freed first; it then takes _Right's text, leaving _Right an empty
	/// string.
	/// </summary>
	internal static unsafe std.basic_string_char* MoveAssignString(std.basic_string_char* _Left, std.basic_string_char* _Right) {
		if ((nint)_Left != (nint)_Right) {
			ResetString(_Left, true, 0u);
			MoveString(_Left, _Right);
		}
		return _Left;
	}
	/// <summary>
	/// Returns the next unread byte as 0 to 255 without consuming it, or -1. The word at 56 holds
	/// the furthest written position. When no unread bytes remain, flag 4 in the word at 60 is
	/// clear and a put area exists, the read end moves up to that mark so the written bytes become
	/// readable.
	/// </summary>
	internal static unsafe int StringBufUnderflow(std.basic_stringbuf_char* self) {
		std.basic_streambuf_char* buffer = (std.basic_streambuf_char*)self;
		if (basic_streambuf_gptr(buffer) == null)
			return -1;
		if ((nuint)basic_streambuf_gptr(buffer) < (nuint)basic_streambuf_egptr(buffer))
			return (byte)*basic_streambuf_gptr(buffer);
		if ((*((int*)self + 15) & 4) == 0 && basic_streambuf_pptr(buffer) != null) {
			if ((nuint)basic_streambuf_pptr(buffer) > (nuint)basic_streambuf_gptr(buffer) || (uint)*((int*)self + 14) > (nuint)basic_streambuf_gptr(buffer)) {
				// The mark is first raised to the current write position.
				if ((uint)*((int*)self + 14) < (nuint)basic_streambuf_pptr(buffer))
					*((int*)self + 14) = (int)basic_streambuf_pptr(buffer);
				basic_streambuf_setg(buffer, basic_streambuf_eback(buffer), basic_streambuf_gptr(buffer), (sbyte*)*((int*)self + 14));
				return (byte)*basic_streambuf_gptr(buffer);
			}
		}
		return -1;
	}
	/// <summary>
	/// Steps the read position back one byte. If _Meta is not -1 and differs from the byte before,
	/// the step is refused when flag 2 in the word at 60 is set; otherwise that byte is replaced
	/// with _Meta.
	/// </summary>
	internal static unsafe int StringBufPutBackFail(std.basic_stringbuf_char* self, int _Meta) {
		std.basic_streambuf_char* buffer = (std.basic_streambuf_char*)self;
		if (basic_streambuf_gptr(buffer) != null && (nuint)basic_streambuf_gptr(buffer) > (nuint)basic_streambuf_eback(buffer)) {
			if (-1 != _Meta) {
				sbyte* previous = basic_streambuf_gptr(buffer) - 1;
				if ((sbyte)_Meta != *previous && (*((int*)self + 15) & 2) != 0)
					return -1;
			}
			basic_streambuf_gbump(buffer, -1);
			if (-1 != _Meta)
				*basic_streambuf_gptr(buffer) = (sbyte)_Meta;
			// Putting back -1 succeeds with 0, matching CharTraitsNotEof.
			return _Meta == -1 ? 0 : _Meta;
		}
		return -1;
	}
	internal static unsafe void DestroyEa(std.ea* self) {
	}
	internal static unsafe void DestroyEb(std.eb* self) {
	}
	internal static unsafe void DestroyEe(std.ee* self) {
	}
	internal static unsafe void DestroyEf(std.ef* self) {
	}
	internal static unsafe void DestroyEi(std.ei* self) {
	}
	internal static unsafe void DestroyEj(std.ej* self) {
	}
	/// <summary>
	/// Vector pointer fields: first at 0, last at 4, end of storage at 8.
	/// </summary>
	internal static unsafe std.basic_string_char** StringVectorEndOfStorage(std._Vector_alloc_string* self) => (std.basic_string_char**)((nint)self + 8);
	internal static unsafe std.basic_string_char** StringVectorLast(std._Vector_alloc_string* self) => (std.basic_string_char**)((nint)self + 4);
	internal static unsafe std.basic_string_char** StringVectorFirst(std._Vector_alloc_string* self) => (std.basic_string_char**)self;
	internal static unsafe std._Wrap_alloc_string* StringVectorAllocator(std._Vector_alloc_string* self) => (std._Wrap_alloc_string*)self;
	internal static unsafe std._Vector_alloc_string* InitStringVectorData(std._Vector_alloc_string* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	internal static unsafe bool ConstCapIteratorEqual(std._Vector_const_iterator_CapInfo* self, std._Vector_const_iterator_CapInfo* _Right) => (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
	internal static unsafe CapInfo* ConstCapIteratorValue(std._Vector_const_iterator_CapInfo* self) => (CapInfo*)*(int*)self;
	internal static unsafe std._Vector_const_iterator_CapInfo* InitConstCapIterator(std._Vector_const_iterator_CapInfo* self) {
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// Moves to the next 40-byte record.
	/// </summary>
	internal static unsafe std._Vector_iterator_CapInfo* IncrementCapIterator(std._Vector_iterator_CapInfo* self) {
		*(int*)self += 40;
		return self;
	}
	/// <summary>
	/// _Pvector is not used; the iterator holds only the record address.
	/// </summary>
	internal static unsafe std._Vector_iterator_CapInfo* InitCapIterator(std._Vector_iterator_CapInfo* self, CapInfo* _Parg, std._Container_base0* _Pvector) {
		*(int*)self = (int)_Parg;
		return self;
	}
	internal static unsafe void DeallocateCaps(std._Wrap_alloc_CapInfo* _Al, CapInfo* _Ptr, uint _Count) => DeallocateBytes(_Ptr, _Count, 40u);
	internal static unsafe CapInfo** CapVectorEndOfStorage(std._Vector_alloc_CapInfo* self) => (CapInfo**)((nint)self + 8);
	internal static unsafe CapInfo** CapVectorLast(std._Vector_alloc_CapInfo* self) => (CapInfo**)((nint)self + 4);
	internal static unsafe CapInfo** CapVectorLastRef(std._Vector_alloc_CapInfo* self) => (CapInfo**)((nint)self + 4);
	internal static unsafe CapInfo** CapVectorFirst(std._Vector_alloc_CapInfo* self) => (CapInfo**)self;
	internal static unsafe CapInfo** CapVectorFirstRef(std._Vector_alloc_CapInfo* self) => (CapInfo**)self;
	internal static unsafe std._Vector_val_CapInfo* CapVectorPair(std._Vector_alloc_CapInfo* self) => (std._Vector_val_CapInfo*)self;
	internal static unsafe std._Wrap_alloc_CapInfo* CapVectorAllocator(std._Vector_alloc_CapInfo* self) => (std._Wrap_alloc_CapInfo*)self;
	internal static unsafe std._Wrap_alloc_CapInfo* CapVectorAllocatorRef(std._Vector_alloc_CapInfo* self) => (std._Wrap_alloc_CapInfo*)self;
	internal static unsafe void DestroyCapVectorData(std._Vector_alloc_CapInfo* self) {
	}
	internal static unsafe void InitCapVectorDataWith(std._Vector_alloc_CapInfo* self, std._Wrap_alloc_CapInfo* _Al) {
	}
	internal static unsafe std._Vector_alloc_CapInfo* InitCapVectorData(std._Vector_alloc_CapInfo* self) {
		*(int*)self = 0;
		*((int*)self + 1) = 0;
		*((int*)self + 2) = 0;
		return self;
	}
	internal static unsafe void OrphanCapRange(std.vector_CapInfo* self, CapInfo* first, CapInfo* last) {
	}
	/// <summary>
	/// True only for an address in [first, last), so the end of storage is excluded.
	/// </summary>
	internal static unsafe bool CapVectorContains(std.vector_CapInfo* self, CapInfo* _Ptr) {
		if ((nuint)_Ptr < (uint)*((int*)self + 1) && (uint)*(int*)self <= (nuint)_Ptr)
			return true;
		else
			return false;
	}
	internal static unsafe bool CapVectorEmpty(std.vector_CapInfo* self) => *(int*)self == *((int*)self + 1);
	/// <summary>
	/// Byte spans divided by the 40-byte record size.
	/// </summary>
	internal static unsafe uint CapVectorSize(std.vector_CapInfo* self) => (uint)((*((int*)self + 1) - *(int*)self) / 40);
	internal static unsafe uint CapVectorCapacity(std.vector_CapInfo* self) => (uint)((*((int*)self + 2) - *(int*)self) / 40);
	internal static unsafe void OrphanStringRange(std.vector_string* self, std.basic_string_char* first, std.basic_string_char* last) {
	}
	internal static unsafe bool StringVectorContains(std.vector_string* self, std.basic_string_char* _Ptr) {
		if ((nuint)_Ptr < (uint)*((int*)self + 1) && (uint)*(int*)self <= (nuint)_Ptr)
			return true;
		else
			return false;
	}
	/// <summary>
	/// Same ownership transfer as MoveStringVector.
	/// </summary>
	internal static unsafe void MoveStringVectorData(std.vector_string* self, std.vector_string* _Right, std.true_type unused) {
		*(int*)self = *(int*)_Right;
		*((int*)self + 1) = *((int*)_Right + 1);
		*((int*)self + 2) = *((int*)_Right + 2);
		*(int*)_Right = 0;
		*((int*)_Right + 1) = 0;
		*((int*)_Right + 2) = 0;
	}
	internal static unsafe void DestroyEiBuffer(std.ei._Bxty* self) {
	}
	internal static unsafe uint* EaSizeField(std.ea* self) => (uint*)((byte*)self + 16);
	internal static unsafe void DestroyEjBuffer(std.ej._Bxty* self) {
	}
	internal static unsafe std.er* SelectAllocator(std.er* self, std.er* source, std._Nil unused) => source;
	internal static unsafe uint* EbSizeField(std.eb* self) => (uint*)((byte*)self + 16);
	internal static unsafe std.er* EbAllocator(std.eb* self) => (std.er*)self;
	internal static unsafe std.er* EbAllocatorRef(std.eb* self) => (std.er*)self;
	internal static unsafe void InitEb(std.eb* self, std.er* _Al) {
	}
	internal static unsafe void InitEbAllocator(std.eb* self, std.er* _Al) {
	}
	internal static unsafe std.basic_string_wchar_t* AssignWideCString(std.basic_string_wchar_t* self, char* _Ptr) => AssignWideChars(self, _Ptr, WideLength(_Ptr));
	internal static unsafe std.allocator_char* StringAllocator(std.basic_string_char* self, std.allocator_char* _Dest) => _Dest;
	/// <summary>
	/// Returns the address just past the last character, in heap or inline text.
	/// </summary>
	internal static unsafe std._String_iterator_char* StringEnd(std.basic_string_char* self, std._String_iterator_char* _Dest) {
		sbyte* data;
		if ((uint)*((int*)self + 5) >= 16u)
			data = (sbyte*)*(int*)self;
		else
			data = (sbyte*)self;
		*(int*)_Dest = (int)(data + *((int*)self + 4));
		return _Dest;
	}
	internal static unsafe std._String_iterator_char* StringBegin(std.basic_string_char* self, std._String_iterator_char* _Dest) {
		sbyte* data;
		if ((uint)*((int*)self + 5) >= 16u)
			data = (sbyte*)*(int*)self;
		else
			data = (sbyte*)self;
		*(int*)_Dest = (int)data;
		return _Dest;
	}
	internal static unsafe std.basic_string_char* AssignString(std.basic_string_char* self, sbyte* _Ptr) => AssignStringPart(self, _Ptr, NarrowLength(_Ptr));
	internal static unsafe std.basic_string_char* AssignString(std.basic_string_char* self, std.basic_string_char* _Right) => AssignStringPart(self, _Right, 0u, uint.MaxValue);
	/// <summary>
	/// Moves _Right into self, treating self as raw, unowned storage. Inline text is copied with
	/// its terminator, while heap text changes owner by pointer and _Right's pointer is cleared.
	/// Size and capacity are copied, and _Right becomes an empty inline string without anything
	/// being freed.
	/// </summary>
	internal static unsafe void MoveString(std.basic_string_char* self, std.basic_string_char* _Right) {
		if ((uint)*((int*)_Right + 5) < 16u) {
			uint count = (uint)(*((int*)_Right + 4) + 1);
			if (count != 0)
				memmove(self, _Right, count);
		} else {
			if (self != null)
				*(int*)self = *(int*)_Right;
			*(int*)_Right = 0;
		}
		*((int*)self + 4) = *((int*)_Right + 4);
		*((int*)self + 5) = *((int*)_Right + 5);
		ResetString(_Right, false, 0u);
	}
	/// <summary>
	/// Bit 1 in the word at 60 marks buffer storage that must be freed. Its size runs from the
	/// start of the get area to the end of the put area, or to the end of the get area when there
	/// is no put area. Afterward all pointers, the write mark and that bit are cleared.
	/// </summary>
	internal static unsafe void FreeStreamBuffer(std.basic_stringbuf_char* self) {
		std.basic_streambuf_char* buffer = (std.basic_streambuf_char*)self;
		if ((*((int*)self + 15) & 1) != 0) {
			sbyte* end = (basic_streambuf_pptr(buffer) != null) ? basic_streambuf_epptr(buffer) : basic_streambuf_egptr(buffer);
			uint size = (uint)(end - basic_streambuf_eback(buffer));
			DeallocateBytes(basic_streambuf_eback(buffer), size, 1u);
		}
		basic_streambuf_setg(buffer, null, null, null);
		basic_streambuf_setp(buffer, null, null);
		*((int*)self + 14) = 0;
		*((int*)self + 15) &= -2;
	}
	/// <summary>
	/// Character buffers also take the aligned path, so strings of 4096 bytes or more get 32-byte
	/// alignment. Callers pass capacity plus one for both allocating and freeing.
	/// </summary>
	internal static unsafe sbyte* AllocateChars(std.allocator_char* self, uint _Count) => (sbyte*)AllocateBytes(_Count, 1u, true);
	internal static unsafe void DeallocateChars(std.allocator_char* self, sbyte* _Ptr, uint _Count) => DeallocateBytes(_Ptr, _Count, 1u);
	/// <summary>
	/// The position is the sum of the two 64-bit fields.
	/// </summary>
	internal static unsafe long StreamPosition(std.fpos_Mbstatet* self) => *((long*)self + 1) + *(long*)self;
	internal static unsafe std._Wrap_alloc_string* StringVectorAllocatorOf(std._Compressed_pair_Vector_val_string* self) => (std._Wrap_alloc_string*)self;
	internal static unsafe void DeallocateStrings(std._Wrap_alloc_string* self, std.basic_string_char* _Ptr, uint _Count) => DeallocateBytes(_Ptr, _Count, 0x18u);
	internal static unsafe std.basic_string_char** StringVectorLastRef(std._Vector_alloc_string* self) => (std.basic_string_char**)((nint)self + 4);
	internal static unsafe std.basic_string_char** StringVectorFirstRef(std._Vector_alloc_string* self) => (std.basic_string_char**)self;
	internal static unsafe std._Vector_val_string* StringVectorPair(std._Vector_alloc_string* self) => (std._Vector_val_string*)self;
	internal static unsafe void CopyStringVectorData(std._Vector_alloc_string* self, std._Vector_alloc_string* _Right) {
	}
	internal static unsafe void DestroyStringVectorData(std._Vector_alloc_string* self) {
	}
	internal static unsafe std._Vector_val_CapInfo* EyPair(std._Compressed_pair_Vector_val_CapInfo* self) => (std._Vector_val_CapInfo*)self;
	internal static unsafe std._Wrap_alloc_CapInfo* EyAllocator(std._Compressed_pair_Vector_val_CapInfo* self) => (std._Wrap_alloc_CapInfo*)self;
	internal static unsafe std._Wrap_alloc_CapInfo* EyAllocatorRef(std._Compressed_pair_Vector_val_CapInfo* self) => (std._Wrap_alloc_CapInfo*)self;
	internal static unsafe void CompatibleConstCapIterators(std._Vector_const_iterator_CapInfo* self, std._Vector_const_iterator_CapInfo* other) {
	}
	internal static unsafe std._Vector_const_iterator_CapInfo* IncrementConstCapIterator(std._Vector_const_iterator_CapInfo* self) {
		*(int*)self += 40;
		return self;
	}
	internal static unsafe std._Vector_const_iterator_CapInfo* InitConstCapIterator(std._Vector_const_iterator_CapInfo* self, CapInfo* _Parg, std._Container_base0* _Pvector) {
		*(int*)self = (int)_Parg;
		return self;
	}
	internal static unsafe CapInfo* AllocateCaps(std._Wrap_alloc_CapInfo* self, uint _Count) => (CapInfo*)AllocateBytes(_Count, 40u, true);
	internal static unsafe CapInfo** CapVectorEndOfStorageRef(std._Vector_alloc_CapInfo* self) => (CapInfo**)((nint)self + 8);
	internal static unsafe std._Vector_val_CapInfo* CapVectorPairRef(std._Vector_alloc_CapInfo* self) => (std._Vector_val_CapInfo*)self;
	/// <summary>
	/// Grows to half again the capacity, or to the needed count if that is larger. Capacity 10
	/// gives 15, while a need of 20 gives 20.
	/// </summary>
	internal static unsafe uint CalculateCapGrowth(std.vector_CapInfo* self, uint _Count) {
		var capacity = (uint)((*((int*)self + 2) - *(int*)self) / 40);
		var calc = capacity >> 1;
		unchecked {
			uint new_capacity;
			// Growth past the limit of 107374182 records gives 0, which the next step raises to
			// _Count.
			if (107374182u - calc < capacity)
				new_capacity = 0;
			else
				new_capacity = calc + capacity;
			if (new_capacity < _Count)
				new_capacity = _Count;
			return new_capacity;
		}
	}
}
