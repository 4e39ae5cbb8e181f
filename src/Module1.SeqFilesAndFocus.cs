using System;

partial class Module1
{
    /// <summary>
    /// Switches reading to the single byte stored at offset 60. The previous read pointers are
    /// first saved at offsets 80 and 84 so FileBufResetBack can bring them back.
    /// </summary>
    unsafe internal static void FileBufSetBack(std.basic_filebuf_char *e)
    {
        sbyte *g = (sbyte *)e + 60;
        // Saving is skipped when the one-byte area is already in use. Saving then would overwrite
        // the earlier pointers with ones into the byte itself, and FileBufResetBack could never restore them.
        if (basic_streambuf_eback((std.basic_streambuf_char *)e) != g)
        {
            *(sbyte **)((byte *)e + 80) = basic_streambuf_eback((std.basic_streambuf_char *)e);
            *(sbyte **)((byte *)e + 84) = basic_streambuf_egptr((std.basic_streambuf_char *)e);
        }
        basic_streambuf_setg((std.basic_streambuf_char *)e, g, g, g + 1);
    }
    /// <summary>
    /// Undoes FileBufSetBack. It acts only while reading still points into the byte at offset 60; otherwise
    /// the saved pointers are stale and are left unused.
    /// </summary>
    unsafe internal static void FileBufResetBack(std.basic_filebuf_char *e)
    {
        if (basic_streambuf_eback((std.basic_streambuf_char *)e) == (sbyte *)e + 60)
        {
            sbyte *x = *(sbyte **)((byte *)e + 80);
            // Begin and current both return to the saved position at offset 80, and the saved end
            // comes from offset 84.
            basic_streambuf_setg((std.basic_streambuf_char *)e, x, x, *(sbyte **)((byte *)e + 84));
        }
    }
    unsafe internal static void FileBufInitConverter(std.basic_filebuf_char *e, std.codecvt_char_char_Mbstatet *_Newpcvt)
    {
        // When codecvt_base_always_noconv reports true for the new converter, the slot at offset 56 is cleared and basic_streambuf_Init is
        // not called.
        if (codecvt_base_always_noconv((std.codecvt_base *)_Newpcvt))
        {
            *(std.codecvt_char_char_Mbstatet **)((byte *)e + 56) = null;
        }
        else
        {
            *(std.codecvt_char_char_Mbstatet **)((byte *)e + 56) = _Newpcvt;
            basic_streambuf_Init((std.basic_streambuf_char *)e);
        }
    }
    unsafe internal static long StreamSeekPosition(std.fpos_Mbstatet *e)
    {
        return *(long *)((byte *)e + 8);
    }
    unsafe internal static std._Vector_val_SeqFileInfo *SeqFileVectorPairValues(std._Compressed_pair_Vector_val_SeqFileInfo *e)
    {
        return (std._Vector_val_SeqFileInfo *)e;
    }
    unsafe internal static std._Wrap_alloc_SeqFileInfo *SeqFileVectorPairAllocator(std._Compressed_pair_Vector_val_SeqFileInfo *e)
    {
        return (std._Wrap_alloc_SeqFileInfo *)e;
    }
    unsafe internal static void CompatibleSeqFileIterators(std._Vector_const_iterator_SeqFileInfo *e, std._Vector_const_iterator_SeqFileInfo *A_0)
    {
    }
    /// <summary>
    /// Steps to the next record; records are 48 bytes apart.
    /// </summary>
    unsafe internal static std._Vector_const_iterator_SeqFileInfo *IncrementConstSeqFileIterator(std._Vector_const_iterator_SeqFileInfo *e)
    {
        *(byte **)e = *(byte **)e + 48;
        return e;
    }
    unsafe internal static SeqFileInfo *ConstSeqFileIteratorValue(std._Vector_const_iterator_SeqFileInfo *e)
    {
        return *(SeqFileInfo **)e;
    }
    unsafe internal static std._Vector_const_iterator_SeqFileInfo *InitConstSeqFileIterator(std._Vector_const_iterator_SeqFileInfo *e, SeqFileInfo *_Parg, std._Container_base0 *_Pvector)
    {
        *(SeqFileInfo **)e = _Parg;
        return e;
    }
    /// <summary>
    /// Frees _Count records of 48 bytes each, so _Count must match the count they were allocated
    /// with.
    /// </summary>
    unsafe internal static void SeqFileVectorAllocatorDeallocate(std._Wrap_alloc_SeqFileInfo *e, SeqFileInfo *_Ptr, uint _Count)
    {
        DeallocateBytes((void *)_Ptr, _Count, 48u);
    }
    unsafe internal static std._Vector_val_SeqFileInfo *SeqFileVectorValues(std._Vector_alloc_SeqFileInfo *e)
    {
        return (std._Vector_val_SeqFileInfo *)e;
    }
    unsafe internal static void DestroySeqFileVectorData(std._Vector_alloc_SeqFileInfo *e)
    {
    }
    unsafe internal static uint CalculateSeqFileGrowth(std.vector_SeqFileInfo *e, uint _Count)
    {
        // This is capacity, not size: offset 8 is the end of storage, offset 0 the first record,
        // and records are 48 bytes apart.
        uint _Size = (uint)((*(byte **)((byte *)e + 8) - *(byte **)e) / 48);
        uint _Grown = _Size >> 1;
        uint _Tmp;
        // Growth is half again the current capacity, so 10 records grow to 15. If that would pass
        // the 89478485 cap, the result is 0 and the next step replaces it with the requested
        // count.
        if (89478485u - _Grown < _Size)
        {
            _Tmp = 0;
        }
        else
        {
            _Tmp = _Grown + _Size;
        }
        _Grown = _Tmp;
        uint _Tmp_1;
        // The requested count wins when it is larger, so growing 10 records for a request of 20
        // gives 20, not 15.
        if (_Tmp >= _Count)
        {
            _Tmp_1 = _Grown;
        }
        else
        {
            _Tmp_1 = _Count;
        }
        _Grown = _Tmp_1;
        return _Grown;
    }
    unsafe internal static uint SeqFileVectorMaxSize(std.vector_SeqFileInfo *e)
    {
        // 89478485 is the largest record count whose byte size still fits in 32 bits: 89478485 *
        // 48 = 4294967280.
        return (89478485u);
    }
    unsafe internal static uint SeqFileVectorUnusedCapacity(std.vector_SeqFileInfo *e)
    {
        // This is spare room: the end of storage at offset 8 minus the last used record at offset
        // 4, in 48-byte records.
        return (uint)((*(byte **)((byte *)e + 8) - *(byte **)((byte *)e + 4)) / 48);
    }
    unsafe internal static uint *EbCapacityField(std.eb *e)
    {
        return (uint *)((byte *)e + 20);
    }
    unsafe internal static std._Vector_val_SeqFileInfo *SeqFileVectorPairValuesRef(std._Compressed_pair_Vector_val_SeqFileInfo *e)
    {
        return (std._Vector_val_SeqFileInfo *)e;
    }
    unsafe internal static uint SeqFileVectorAllocatorMaxSize(std._Wrap_alloc_SeqFileInfo *e, std._Nil A_0)
    {
        return (89478485u);
    }
    /// <summary>
    /// Allocates room for _Count records of 48 bytes.
    /// </summary>
    unsafe internal static SeqFileInfo *SeqFileVectorAllocatorAllocate(std._Wrap_alloc_SeqFileInfo *e, uint _Count)
    {
        return (SeqFileInfo *)AllocateBytes(_Count, 48u, true);
    }
    unsafe internal static SeqFileInfo **SeqFileVectorEndOfStorage(std._Vector_alloc_SeqFileInfo *e)
    {
        return (SeqFileInfo **)((byte *)e + 8);
    }
    unsafe internal static std._Wrap_alloc_SeqFileInfo *SeqFileVectorAllocator(std._Vector_alloc_SeqFileInfo *e)
    {
        return (std._Wrap_alloc_SeqFileInfo *)e;
    }
    /// <summary>
    /// Capacity in records, from offset 0 to the end of storage at offset 8.
    /// </summary>
    unsafe internal static uint SeqFileVectorCapacity(std.vector_SeqFileInfo *e)
    {
        return (uint)((*(byte **)((byte *)e + 8) - *(byte **)e) / 48);
    }
    unsafe internal static void SeqFileAllocatorDeallocate(std.allocator_SeqFileInfo *e, SeqFileInfo *_Ptr, uint _Count)
    {
        DeallocateBytes((void *)_Ptr, _Count, 48u);
    }
    unsafe internal static std._Wrap_alloc_SeqFileInfo *SeqFileVectorPairAllocatorRef(std._Compressed_pair_Vector_val_SeqFileInfo *e)
    {
        return (std._Wrap_alloc_SeqFileInfo *)e;
    }
    unsafe internal static uint SeqFileAllocatorTraitsMaxSize(std.allocator_SeqFileInfo *_Al)
    {
        return (89478485u);
    }
    unsafe internal static SeqFileInfo *SeqFileAllocatorAllocate(std.allocator_SeqFileInfo *e, uint _Count)
    {
        return (SeqFileInfo *)AllocateBytes(_Count, 48u, true);
    }
    unsafe internal static uint SeqFileAllocatorMaxSize(std.allocator_SeqFileInfo *e)
    {
        return (89478485u);
    }
    unsafe internal static std.basic_istream_char *ReadWordRef(std.basic_istream_char *_Istr, std.basic_string_char *_Str)
    {
        return ReadWord(_Istr, _Str);
    }
    /// <summary>
    /// Reads one word into _Str: the sentry skips leading white space, then characters are appended
    /// until white space, end of file, or the field width, which is then reset to 0. Reading
    /// nothing sets failbit. basic_ios is a virtual base, found through the vbtable at offset 0.
    /// </summary>
    unsafe internal static std.basic_istream_char *ReadWord(std.basic_istream_char *_Istr, std.basic_string_char *_Str)
    {
        std.basic_ios_char *_Ios = (std.basic_ios_char *)((byte *)_Istr + *(int *)(*(int *)_Istr + 4));
        int _State = 0;
        bool _Changed = false;
        // The sentry holds the buffer's lock (vtable slots 1 and 2) until the stream state is set.
        std.basic_streambuf_char *_Lockbuf = basic_ios_rdbuf(_Ios);
        if (_Lockbuf != null)
        {
            ((delegate* unmanaged[Thiscall]<std.basic_streambuf_char *, void>)(void *)*(int *)(*(int *)_Lockbuf + 4))(_Lockbuf);
        }
        try
        {
            if (basic_istream_Ipfx(_Istr, false))
            {
                std.ctype_char *_Ctype_fac = ReadWordCtype((std.ios_base *)_Ios);
                *(uint *)((byte *)_Str + 16) = 0;
                *(*(uint *)((byte *)_Str + 20) >= 16u ? (sbyte *)*(int *)_Str : (sbyte *)_Str) = 0;
                try
                {
                    long _Width = ios_base_width((std.ios_base *)_Ios);
                    uint _Size = 0 < _Width && (uint)_Width < 4294967294u ? (uint)_Width : 4294967294u;
                    int _Meta = basic_streambuf_sgetc(basic_ios_rdbuf(_Ios));
                    for (; 0 < _Size; --_Size, _Meta = basic_streambuf_snextc(basic_ios_rdbuf(_Ios)))
                    {
                        if (_Meta == -1)
                        {
                            _State |= 1;
                            break;
                        }
                        // 72 is ctype_base::space.
                        if (ctype_is(_Ctype_fac, 72, (sbyte)_Meta))
                        {
                            break;
                        }
                        AppendOperator(_Str, (sbyte)_Meta);
                        _Changed = true;
                    }
                }
                catch
                {
                    // badbit goes into the state at offset 8; the exception leaves only when the
                    // exception mask at offset 12 asks for badbit.
                    *(int *)((byte *)_Ios + 8) |= 4;
                    if ((*(int *)((byte *)_Ios + 12) & 4) != 0)
                    {
                        throw;
                    }
                }
            }
            ios_base_width((std.ios_base *)_Ios, 0L);
            if (!_Changed)
            {
                _State |= 2;
            }
            basic_ios_setstate(_Ios, _State, false);
        }
        finally
        {
            if (_Lockbuf != null)
            {
                ((delegate* unmanaged[Thiscall]<std.basic_streambuf_char *, void>)(void *)*(int *)(*(int *)_Lockbuf + 8))(_Lockbuf);
            }
        }
        return _Istr;
    }
    private static readonly object ReadWordCtypeLock = new object();
    private static int ReadWordCtypeFacet;
    /// <summary>
    /// use_facet of the char ctype for the stream's locale. The facet is made once by _Getcat and
    /// kept for the life of the process; the locale copy from getloc is released again.
    /// </summary>
    unsafe private static std.ctype_char *ReadWordCtype(std.ios_base *_Ios)
    {
        std.locale _Loc;
        ios_base_getloc(_Ios, &_Loc);
        try
        {
            lock (ReadWordCtypeLock)
            {
                if (ReadWordCtypeFacet == 0)
                {
                    std.locale.facet *_Psave = null;
                    if (ctype_Getcat(&_Psave, &_Loc) == uint.MaxValue)
                    {
                        throw new InvalidCastException("bad cast");
                    }
                    ReadWordCtypeFacet = (int)_Psave;
                }
            }
        }
        finally
        {
            // ~locale: the count at offset 4 drops, and at 0 the scalar deleting destructor
            // (vtable slot 0, flag 1) frees the implementation.
            std.locale._Locimp *_Imp = (std.locale._Locimp *)*(int *)&_Loc;
            if (_Imp != null && System.Threading.Interlocked.Decrement(ref *(int *)((byte *)_Imp + 4)) == 0)
            {
                ((delegate* unmanaged[Thiscall]<std.locale._Locimp *, uint, void *>)(void *)*(int *)*(int *)_Imp)(_Imp, 1u);
            }
        }
        return (std.ctype_char *)ReadWordCtypeFacet;
    }
    /// <summary>
    /// Copies the 48-byte records in [_First, _Last) to _Dest and returns the end of what was
    /// written. An empty range returns _Dest untouched. Each record holds two strings, at offsets 0
    /// and 24.
    /// </summary>
    unsafe internal static SeqFileInfo *CopySeqFileRange(SeqFileInfo *_First, SeqFileInfo *_Last, SeqFileInfo *_Dest)
    {
        SeqFileInfo *_Next = _Dest;
        SeqFileInfo *_Next1 = _First;
        if (_First != _Last)
        {
            // This is the byte distance from destination to source, so _Next + _Off lands on the
            // source record matching _Next. It holds only while both cursors advance by the same
            // 48 bytes.
            int _Off = (int)((byte *)_First - (byte *)_Dest);
            do
            {
                CopyConstructString((std.basic_string_char *)_Next, (std.basic_string_char *)_Next1);
                CopyConstructString((std.basic_string_char *)((byte *)_Next + 24), (std.basic_string_char *)((byte *)_Next + _Off + 24));
                _Next = (SeqFileInfo *)((byte *)_Next + 48);
                _Next1 = (SeqFileInfo *)((byte *)_Next1 + 48);
            }
            while (_Next1 != _Last);
        }
        return _Next;
    }
    unsafe internal static SeqFileInfo *kwv(SeqFileInfo *_Val)
    {
        return _Val;
    }
    unsafe internal static SeqFileInfo *kww(SeqFileInfo *_Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Copy-constructs the record at _Ptr from *_Val: the strings at 0 and 24. If the second copy
    /// throws, the first is destroyed again.
    /// </summary>
    unsafe internal static SeqFileInfo *CopyConstructSeqFileInfo(SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        CopyConstructString((std.basic_string_char *)_Ptr, (std.basic_string_char *)_Val);
        try
        {
            CopyConstructString((std.basic_string_char *)((byte *)_Ptr + 24), (std.basic_string_char *)((byte *)_Val + 24));
        }
        catch
        {
            ResetString((std.basic_string_char *)_Ptr, true, 0u);
            throw;
        }
        return _Ptr;
    }
    /// <summary>
    /// Builds a copy of *_Val in place at _Ptr. A null slot is skipped and counts as success.
    /// </summary>
    unsafe internal static void SeqFileVectorAllocatorConstructCopy(std._Wrap_alloc_SeqFileInfo *e, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            // Runs only when CopyConstructSeqFileInfo threw. The slot is passed to delete and the exception keeps
            // going.
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static void kwy(std._Wrap_alloc_SeqFileInfo *e, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static SeqFileInfo *kxa(SeqFileInfo *_Val)
    {
        return _Val;
    }
    /// <summary>
    /// All three pointers at 0 mean an empty vector with no storage.
    /// </summary>
    unsafe internal static std._Compressed_pair_Vector_val_SeqFileInfo *InitSeqFileVectorPair(std._Compressed_pair_Vector_val_SeqFileInfo *e, std._Zero_then_variadic_args_t A_0)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(int *)((byte *)e + 8) = 0;
        return e;
    }
    /// <summary>
    /// Calls DestroySeqFileInfo on every record in [_First, _Last) in order, stepping 48 bytes. An empty range
    /// does nothing.
    /// </summary>
    unsafe internal static void DestroySeqFileRange(SeqFileInfo *_First, SeqFileInfo *_Last, std._Wrap_alloc_SeqFileInfo *_Al)
    {
        SeqFileInfo *_Next = _First;
        if (_First != _Last)
        {
            do
            {
                DestroySeqFileInfo(_Next, 0u);
                _Next = (SeqFileInfo *)((byte *)_Next + 48);
            }
            while (_Next != _Last);
        }
    }
    unsafe internal static SeqFileInfo *SeqFileVectorMoveRange(std.vector_SeqFileInfo *e, SeqFileInfo *_First, SeqFileInfo *_Last, SeqFileInfo *_Ptr)
    {
        return MoveSeqFileRange(_First, _Last, _Ptr, (std._Wrap_alloc_SeqFileInfo *)e);
    }
    /// <summary>
    /// Moves the records in [_First, _Last) into the raw storage at _Ptr and returns the end of
    /// what was built. If a move throws, the records built so far are destroyed again.
    /// </summary>
    unsafe internal static SeqFileInfo *MoveSeqFileRange(SeqFileInfo *_First, SeqFileInfo *_Last, SeqFileInfo *_Ptr, std._Wrap_alloc_SeqFileInfo *_Al)
    {
        SeqFileInfo *_Next = _Ptr;
        try
        {
            for (; _First != _Last; _First = (SeqFileInfo *)((byte *)_First + 48))
            {
                SeqFileVectorAllocatorConstructMove(_Al, _Next, _First);
                _Next = (SeqFileInfo *)((byte *)_Next + 48);
            }
        }
        catch
        {
            DestroySeqFileRange(_Ptr, _Next, _Al);
            throw;
        }
        return _Next;
    }
    unsafe internal static std._Vector_val_SeqFileInfo *InitSeqFileVectorValues(std._Vector_val_SeqFileInfo *e)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(int *)((byte *)e + 8) = 0;
        return e;
    }
    unsafe internal static std._Wrap_alloc_SeqFileInfo *kxf(std._Wrap_alloc_SeqFileInfo *e)
    {
        return e;
    }
    unsafe internal static std.basic_string_char *InsertString(std.basic_string_char *e, uint _Off, std.basic_string_char *_Right)
    {
        return InsertString(e, _Off, _Right, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Inserts at _Off up to _Count characters of _Right taken from _Roff. Growth follows the
    /// string rule: the new size rounded up to 15 mod 16, or half again the old capacity if that
    /// is more. _Right may be this same string.
    /// </summary>
    unsafe internal static std.basic_string_char *InsertString(std.basic_string_char *e, uint _Off, std.basic_string_char *_Right, uint _Roff, uint _Count)
    {
        uint _Mysize = *(uint *)((byte *)e + 16);
        uint _Rsize = *(uint *)((byte *)_Right + 16);
        if (_Mysize < _Off || _Rsize < _Roff)
        {
            fixed (byte *_Msg = System.Text.Encoding.ASCII.GetBytes("invalid string position\0"))
            {
                _Xout_of_range((sbyte *)_Msg);
            }
        }
        if (_Rsize - _Roff < _Count)
        {
            _Count = _Rsize - _Roff;
        }
        if (uint.MaxValue - _Mysize <= _Count)
        {
            fixed (byte *_Msg = System.Text.Encoding.ASCII.GetBytes("string too long\0"))
            {
                _Xlength_error((sbyte *)_Msg);
            }
        }
        if (_Count == 0)
        {
            return e;
        }
        uint _Num = _Mysize + _Count;
        uint _Myres = *(uint *)((byte *)e + 20);
        if (_Myres < _Num)
        {
            uint _Newres = _Num | 15u;
            if (_Newres < 16u)
            {
                // Only a zeroed, never constructed string gets here: its text stays inline.
                *(uint *)((byte *)e + 20) = 15u;
            }
            else
            {
                if (4294967294u < _Newres)
                {
                    _Newres = _Num;
                }
                else if (_Myres / 2 > _Newres / 3)
                {
                    _Newres = _Myres <= 4294967294u - _Myres / 2 ? _Myres + _Myres / 2 : 4294967294u;
                }
                sbyte *_Ptr = AllocateChars((std.allocator_char *)e, _Newres + 1);
                sbyte *_Old = _Myres >= 16u ? (sbyte *)*(int *)e : (sbyte *)e;
                memmove(_Ptr, _Old, _Mysize + 1);
                if (_Myres >= 16u)
                {
                    DeallocateChars((std.allocator_char *)e, _Old, _Myres + 1);
                }
                *(int *)e = (int)_Ptr;
                *(uint *)((byte *)e + 20) = _Newres;
            }
        }
        sbyte *_Data = *(uint *)((byte *)e + 20) >= 16u ? (sbyte *)*(int *)e : (sbyte *)e;
        memmove(_Data + _Off + _Count, _Data + _Off, _Mysize - _Off);
        if (e != _Right)
        {
            sbyte *_Src = *(uint *)((byte *)_Right + 20) >= 16u ? (sbyte *)*(int *)_Right : (sbyte *)_Right;
            memmove(_Data + _Off, _Src + _Roff, _Count);
        }
        else if (_Roff + _Count <= _Off)
        {
            memmove(_Data + _Off, _Data + _Roff, _Count);
        }
        else if (_Off <= _Roff)
        {
            memmove(_Data + _Off, _Data + _Roff + _Count, _Count);
        }
        else
        {
            // The hole split the source: its front stayed put, its back moved up by _Count.
            uint _Front = _Off - _Roff;
            memmove(_Data + _Off, _Data + _Roff, _Front);
            memmove(_Data + _Off + _Front, _Data + _Off + _Count, _Count - _Front);
        }
        *(uint *)((byte *)e + 16) = _Num;
        _Data[_Num] = 0;
        return e;
    }
    unsafe internal static std.allocator_SeqFileInfo *kxg(std.allocator_SeqFileInfo *e)
    {
        return e;
    }
    unsafe internal static SeqFileInfo *CopySeqFileRangeTagged(SeqFileInfo *_First, SeqFileInfo *_Last, SeqFileInfo *_Dest, std._General_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                CopyConstructString((std.basic_string_char *)_Dest, (std.basic_string_char *)_First);
                CopyConstructString((std.basic_string_char *)((byte *)_Dest + 24), (std.basic_string_char *)((byte *)_First + 24));
                _Dest = (SeqFileInfo *)((byte *)_Dest + 48);
                _First = (SeqFileInfo *)((byte *)_First + 48);
            }
            while (_First != _Last);
        }
        return _Dest;
    }
    unsafe internal static SeqFileInfo *kxj(SeqFileInfo *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void SeqFileAllocatorTraitsConstructCopy(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static SeqFileInfo *kxl(SeqFileInfo *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void kxm(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static void kxn(SeqFileInfo *_First, SeqFileInfo *_Last, std._Wrap_alloc_SeqFileInfo *_Al, std.false_type __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                DestroySeqFileInfo(_First, 0u);
                _First = (SeqFileInfo *)((byte *)_First + 48);
            }
            while (_First != _Last);
        }
    }
    unsafe internal static SeqFileInfo *ConstructSeqFileInfoAt(SeqFileInfo *_Next, SeqFileInfo *_Val)
    {
        CopyConstructString((std.basic_string_char *)_Next, (std.basic_string_char *)_Val);
        CopyConstructString((std.basic_string_char *)((byte *)_Next + 24), (std.basic_string_char *)((byte *)_Val + 24));
        return _Next;
    }
    unsafe internal static SeqFileInfo *kxq(SeqFileInfo *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void kxr(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static void kxs(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr, SeqFileInfo *_Val)
    {
        SeqFileInfo *_Tmp = _Ptr;
        bool _Ok = false;
        try
        {
            if (_Ptr == null)
            {
                _Ok = true;
            }
            else
            {
                CopyConstructSeqFileInfo(_Ptr, _Val);
                _Ok = true;
            }
        }
        finally
        {
            if (!_Ok)
            {
                delete((void *)_Tmp, (void *)_Ptr);
            }
        }
    }
    unsafe internal static void SeqFileVectorAllocatorDestroy(std._Wrap_alloc_SeqFileInfo *e, SeqFileInfo *_Ptr)
    {
        DestroySeqFileInfo(_Ptr, 0u);
    }
    unsafe internal static SeqFileInfo *kxu(SeqFileInfo *_Src)
    {
        return _Src;
    }
    unsafe internal static SeqFileInfo **kxw(SeqFileInfo **_Dest, SeqFileInfo *_Src)
    {
        *_Dest = _Src;
        return _Dest;
    }
    unsafe internal static void SeqFileAllocatorTraitsDestroy(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr)
    {
        DestroySeqFileInfo(_Ptr, 0u);
    }
    unsafe internal static void SeqFileAllocatorDestroy(std.allocator_SeqFileInfo *e, SeqFileInfo *_Ptr)
    {
        DestroySeqFileInfo(_Ptr, 0u);
    }
    /// <summary>
    /// Destroys the record: the string at 24, then the one at 0. Bit 0 of _Flags also frees the
    /// record itself.
    /// </summary>
    unsafe internal static void *DestroySeqFileInfo(SeqFileInfo *_Ptr, uint _Flags)
    {
        ResetString((std.basic_string_char *)((byte *)_Ptr + 24), true, 0u);
        ResetString((std.basic_string_char *)_Ptr, true, 0u);
        if ((_Flags & 1u) != 0)
        {
            delete((void *)_Ptr);
        }
        return _Ptr;
    }
    unsafe internal static void SeqFileVectorAllocatorConstructMove(std._Wrap_alloc_SeqFileInfo *e, SeqFileInfo *_Ptr, SeqFileInfo *_Other)
    {
        if (_Ptr != null)
        {
            MoveConstructSeqFileInfo(_Ptr, _Other);
        }
    }
    /// <summary>
    /// Move-constructs the record at _Ptr from *_Other; both strings of _Other are left empty.
    /// </summary>
    unsafe internal static SeqFileInfo *MoveConstructSeqFileInfo(SeqFileInfo *_Ptr, SeqFileInfo *_Other)
    {
        MoveString((std.basic_string_char *)_Ptr, (std.basic_string_char *)_Other);
        MoveString((std.basic_string_char *)((byte *)_Ptr + 24), (std.basic_string_char *)((byte *)_Other + 24));
        return _Ptr;
    }
    unsafe internal static SeqFileInfo *kyc(SeqFileInfo *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void SeqFileAllocatorTraitsConstructMove(std.allocator_SeqFileInfo *_Al, SeqFileInfo *_Ptr, SeqFileInfo *_Other)
    {
        if (_Ptr != null)
        {
            MoveConstructSeqFileInfo(_Ptr, _Other);
        }
    }
    unsafe internal static void SeqFileAllocatorConstructMove(std.allocator_SeqFileInfo *e, SeqFileInfo *_Ptr, SeqFileInfo *_Other)
    {
        if (_Ptr != null)
        {
            MoveConstructSeqFileInfo(_Ptr, _Other);
        }
    }
    internal static int abs(int _X)
    {
        return Math.Abs(_X);
    }
    /// <summary>
    /// A null pointer behind _from_object gives null; otherwise the text is read up to its first
    /// zero char. _from_object itself must not be null.
    /// </summary>
    unsafe internal static string ToManagedStringRef(char **_from_object)
    {
        char *_ptr = *_from_object;
        if (_ptr == null)
        {
            return null;
        }
        string str = new string(_ptr);
        return str;
    }
    /// <summary>
    /// Reads the same byte at offset 376 as OverlayIsShown, so the two always agree.
    /// </summary>
    unsafe internal static bool OverlayShown(FFTCtrlOverlaySetting *_this)
    {
        return *((byte *)_this + 376) != 0;
    }
    unsafe internal static sbyte *OverlayImagePath(FFTCtrlOverlaySetting *_this)
    {
        return (sbyte *)((byte *)_this + 116);
    }
    unsafe internal static int OverlayOpacity(FFTCtrlOverlaySetting *_this)
    {
        return *(int *)((byte *)_this + 380);
    }
    unsafe internal static int OverlayScale(FFTCtrlOverlaySetting *_this)
    {
        return *(int *)((byte *)_this + 384);
    }
    unsafe internal static int OverlayRotation(FFTCtrlOverlaySetting *_this)
    {
        return *(int *)((byte *)_this + 388);
    }
    unsafe internal static int OverlayHorizontalShift(FFTCtrlOverlaySetting *_this)
    {
        return *(int *)((byte *)_this + 392);
    }
    unsafe internal static int OverlayVerticalShift(FFTCtrlOverlaySetting *_this)
    {
        return *(int *)((byte *)_this + 396);
    }
    unsafe internal static bool OverlayCenterMarkShown(FFTCtrlOverlaySetting *_this)
    {
        return *((byte *)_this + 400) != 0;
    }
    unsafe internal static bool GuidelineShown(FFTCtrlGuideline *_this)
    {
        return *((byte *)_this + 116) != 0;
    }
    unsafe internal static int kys(FFTCtrlCamera *_this)
    {
        return *(int *)((byte *)_this + 144);
    }
    unsafe internal static void kyt(FFTCtrlCamera *_this, int bEnable)
    {
        *(int *)((byte *)_this + 144) = bEnable;
    }
    unsafe internal static bool kyu(FFTCtrlCamera *_this)
    {
        return *((byte *)_this + 648) != 0;
    }
    unsafe internal static bool kyv(FFTCtrlCamera *_this)
    {
        return *((byte *)_this + 649) != 0;
    }
    // FFTCtrlCamera, the shooting control: the controller that the body's shutter button goes
    // to at 116 (0 for plain shooting), and what is being shot at 120: 0 nothing, 1 a bracket
    // sequence, 2 a time-lapse, 3 a movie.
    unsafe private static FFTCtrlCamera *g_pFFTCtrlCamera;
    /// <summary>
    /// The shooting control of the program, made on first use.
    /// </summary>
    unsafe internal static FFTCtrlCamera *SharedCtrlCamera()
    {
        if (g_pFFTCtrlCamera == null)
        {
            FFTCtrlCamera *ctrl = (FFTCtrlCamera *)@new((uint)sizeof(FFTCtrlCamera));
            InitControl((FFTBase *)ctrl);
            g_pFFTCtrlCamera = ctrl;
        }
        return g_pFFTCtrlCamera;
    }
    unsafe internal static FFTCtrlCamera *is_device_inf()
    {
        return SharedCtrlCamera();
    }
    /// <summary>
    /// Hands the body's shutter button to a controller (a sequence or time-lapse control), or back
    /// to plain shooting with null.
    /// </summary>
    unsafe internal static void SetShutterController(FFTCtrlCamera *_this, FFTController *controller)
    {
        *(int *)((IntPtr)_this + 116) = (int)controller;
    }
    /// <summary>
    /// The shutter was pressed fully: the controller that holds it (SetShutterController) shoots its bracket series
    /// (SequentialStartBracket), or starts its time-lapse (TimelapseStart) unless one is being shot; without a controller one
    /// picture is taken, unless a series is being shot.
    /// </summary>
    unsafe internal static void ShutterPressed(FFTCtrlCamera *_this)
    {
        int controller = *(int *)((byte *)_this + 116);
        IntPtr[] controls;
        lock (sequentialControls)
        {
            controls = sequentialControls.ToArray();
        }
        foreach (IntPtr control in controls)
        {
            FFTCtrlSequentialShooting *sequence = (FFTCtrlSequentialShooting *)control;
            FFTCtrlTimelapse *timelapse = SequentialTimelapse(sequence);
            if (controller == (int)sequence)
            {
                SequentialStartBracket(sequence);
                return;
            }
            if (controller == (int)timelapse)
            {
                if (TimelapseIsOn(timelapse) && IsShootingTimelapse(_this) == 0)
                {
                    TimelapseStart(timelapse);
                }
                return;
            }
        }
        if (IsShootingBracket(_this) == 0 && IsShootingTimelapse(_this) == 0)
        {
            ReleaseShutter(GlobalCamera());
        }
    }
    /// <summary>
    /// Records what is being shot (0 when shooting ended) and tells the control's handler.
    /// </summary>
    unsafe internal static void SetShootingState(FFTCtrlCamera *_this, int state)
    {
        *(int *)((IntPtr)_this + 120) = state;
        SendControlEvent((FFTBase *)_this, 2, state, null);
    }
    /// <summary>1 while a bracket sequence is being shot.</summary>
    unsafe internal static uint IsShootingBracket(FFTCtrlCamera *_this)
    {
        return *(int *)((IntPtr)_this + 120) == 1 ? 1u : 0u;
    }
    /// <summary>1 while a time-lapse is being shot.</summary>
    unsafe internal static uint IsShootingTimelapse(FFTCtrlCamera *_this)
    {
        return *(int *)((IntPtr)_this + 120) == 2 ? 1u : 0u;
    }
    /// <summary>1 while a movie is being recorded.</summary>
    unsafe internal static uint IsRecordingMovie(FFTCtrlCamera *_this)
    {
        return *(int *)((IntPtr)_this + 120) == 3 ? 1u : 0u;
    }
    /// <summary>1 while a bracket sequence is being shot.</summary>
    unsafe internal static int is_OnlyShooting(FFTCtrlCamera *_this)
    {
        return (int)IsShootingBracket(_this);
    }
    /// <summary>1 while a movie is being recorded.</summary>
    unsafe internal static int is_OneTouchShooting(FFTCtrlCamera *_this)
    {
        return (int)IsRecordingMovie(_this);
    }
    /// <summary>1 while a time-lapse is being shot.</summary>
    unsafe internal static int is_Remocon_Running(FFTCtrlCamera *_this)
    {
        return (int)IsShootingTimelapse(_this);
    }
    // FFTCtrlCamera, the shooting control: the white balance shift.
    /// <summary>
    /// Makes a shooting control of its own over the program's camera, for a dialog that releases
    /// it with DeleteControl.
    /// </summary>
    unsafe internal static FFTCtrlCamera *NewCtrlCamera()
    {
        FFTCtrlCamera *ctrl = (FFTCtrlCamera *)@new((uint)sizeof(FFTCtrlCamera));
        InitControl((FFTBase *)ctrl);
        return ctrl;
    }
    /// <summary>
    /// Sets the white balance shift of red and blue (-9..9). Returns 0, 1 without a body, 2 for a
    /// shift the body does not allow (nothing is then changed).
    /// </summary>
    unsafe internal static int WBShiftSet(FFTCtrlCamera *_this, int r, int b)
    {
        CFFCamera *camera = (CFFCamera *)*(int *)((IntPtr)_this + 44);
        int oldR = CameraGet(camera, BodyProp.WBShiftR);
        int result = CameraSet(camera, BodyProp.WBShiftR, r);
        if (result == 0)
        {
            result = CameraSet(camera, BodyProp.WBShiftB, b);
            if (result != 0)
            {
                CameraSet(camera, BodyProp.WBShiftR, oldR);
            }
        }
        return result;
    }
    /// <summary>
    /// The white balance shift of red and blue; 0 and 0 without a body.
    /// </summary>
    unsafe internal static void WBShiftGet(FFTCtrlCamera *_this, int *r, int *b)
    {
        CFFCamera *camera = (CFFCamera *)*(int *)((IntPtr)_this + 44);
        bool connected = IsCameraConnected(camera) != 0;
        *r = connected ? CameraGet(camera, BodyProp.WBShiftR) : 0;
        *b = connected ? CameraGet(camera, BodyProp.WBShiftB) : 0;
    }
    unsafe internal static void AFAreaSetWidth(FFTCtrlAFArea *_this, float width)
    {
        *(float *)((byte *)_this + 116) = width;
    }
    /// <summary>
    /// These flags sit past the first 1048576 bytes of the object, so _this must point to the full
    /// object.
    /// </summary>
    unsafe internal static bool kyx(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048805) != 0;
    }
    unsafe internal static void kyy(FFTCtrlLiveview *_this, int width)
    {
        *(int *)((byte *)_this + 1048840) = width;
    }
    unsafe internal static bool LiveviewWhiteBlackWarnOn(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048807) != 0;
    }
    unsafe internal static bool LiveviewHasOverlayImage(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048808) != 0;
    }
    unsafe internal static bool LiveviewGridOn(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048809) != 0;
    }
    /// <summary>
    /// Stores exactly 1 or 0, matching LiveviewGridOn, which treats any non-zero byte as true.
    /// </summary>
    unsafe internal static void LiveviewSetGridOn(FFTCtrlLiveview *_this, bool value)
    {
        *((byte *)_this + 1048809) = value ? (byte)1 : (byte)0;
    }
    unsafe internal static bool LiveviewCenterMarkOn(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048810) != 0;
    }
    unsafe internal static bool kze(FFTCtrlLiveview *_this)
    {
        return *((byte *)_this + 1048812) != 0;
    }
    /// <summary>
    /// Both words start at 0, so the count at offset 4 is empty before KindMapNewHead supplies the head node
    /// stored at offset 0.
    /// </summary>
    unsafe internal static std.map_int_int *InitKindMap(std.map_int_int *e)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(std._Tree_node_int_int **)e = KindMapNewHead((std._Tree_comp_alloc_int_int *)e);
        return e;
    }
    unsafe internal static std._Tree_node_int_int *BaseKindMapIteratorNode(std._Tree_unchecked_const_iterator_int_int *e)
    {
        return *(std._Tree_node_int_int **)e;
    }
    unsafe internal static std.pair_const_int_int *KindMapIteratorValue(std._Tree_iterator_int_int *e)
    {
        return (std.pair_const_int_int *)(*(byte **)e + 16);
    }
    /// <summary>
    /// Iterators are equal only when they hold the same node pointer.
    /// </summary>
    unsafe internal static bool KindMapIteratorEqual(std._Tree_const_iterator_int_int *e, std._Tree_const_iterator_int_int *_Right)
    {
        return *(int *)e == *(int *)_Right;
    }
    unsafe internal static std.less_int *KindMapCompare(std._Tree_comp_alloc_int_int *e)
    {
        return (std.less_int *)e;
    }
    unsafe internal static void KindMapFreeHead(std._Tree_comp_alloc_int_int *e)
    {
        DeallocateBytes(*(void **)e, 1u, 24u);
    }
    unsafe internal static int *KindMapNodeKey(std._Tree_int_int *e, std._Tree_node_int_int *_Pnode)
    {
        return (int *)((byte *)_Pnode + 16);
    }
    unsafe internal static std._Tree_iterator_int_int *KindMapLowerBound(std._Tree_int_int *e, std._Tree_iterator_int_int *_WhereArg, int *_Keyval)
    {
        *(std._Tree_node_int_int **)_WhereArg = KindMapLowerBoundNode(e, _Keyval);
        return _WhereArg;
    }
    /// <summary>
    /// The first node whose key is not less than *_Keyval, or the head node when there is none.
    /// </summary>
    unsafe internal static std._Tree_node_int_int *KindMapLowerBoundNode(std._Tree_int_int *e, int *_Keyval)
    {
        std._Tree_node_int_int *_Wherenode = (std._Tree_node_int_int *)*(int *)e;
        std._Tree_node_int_int *_Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Wherenode + 4);
        while (*((sbyte *)_Pnode + 13) == 0)
        {
            if (KindMapKeyLess(e, KindMapNodeKey(e, _Pnode), _Keyval))
            {
                _Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + 8);
            }
            else
            {
                _Wherenode = _Pnode;
                _Pnode = (std._Tree_node_int_int *)*(int *)_Pnode;
            }
        }
        return _Wherenode;
    }
    unsafe internal static std._Tree_iterator_int_int *KindMapEnd(std._Tree_int_int *e, std._Tree_iterator_int_int *_WhereArg)
    {
        *(int *)_WhereArg = *(int *)e;
        return _WhereArg;
    }
    unsafe internal static std._Tree_int_int *InitKindMapTree(std._Tree_int_int *e, std.less_int *_Parg)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(std._Tree_node_int_int **)e = KindMapNewHead((std._Tree_comp_alloc_int_int *)e);
        return e;
    }
    unsafe internal static std.pair_const_int_int *kzw(std.pair_const_int_int *_Val)
    {
        return _Val;
    }
    unsafe internal static std.less_int *KindMapPairCompare(std._Compressed_pair_less_int_int *e)
    {
        return (std.less_int *)e;
    }
    unsafe internal static std.pair_const_int_int *KindMapIteratorPointer(std._Tree_iterator_int_int *e)
    {
        return (std.pair_const_int_int *)(*(byte **)e + 16);
    }
    unsafe internal static std._Tree_iterator_int_int *InitKindMapIterator(std._Tree_iterator_int_int *e, std._Tree_node_int_int *_Pnode, std._Tree_val_int_int *_Plist)
    {
        *(std._Tree_node_int_int **)e = _Pnode;
        return e;
    }
    unsafe internal static std._Tree_node_int_int **KindMapHeadField(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Tree_node_int_int **)e;
    }
    unsafe internal static std._Tree_val_int_int *KindMapData(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Tree_val_int_int *)e;
    }
    /// <summary>
    /// Nodes are freed one at a time, 24 bytes each.
    /// </summary>
    unsafe internal static void KindMapFreeNode(std._Tree_comp_alloc_int_int *e, std._Tree_node_int_int *_Pnode)
    {
        DeallocateBytes((void *)_Pnode, 1u, 24u);
    }
    unsafe internal static std._Tree_comp_alloc_int_int *InitKindMapBase(std._Tree_comp_alloc_int_int *e, std.less_int *_Parg)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        *(std._Tree_node_int_int **)e = KindMapNewHead(e);
        return e;
    }
    /// <summary>
    /// A new head node: its left, parent and right links point to itself, black, and marked nil.
    /// </summary>
    unsafe internal static std._Tree_node_int_int *KindMapNewHead(std._Tree_comp_alloc_int_int *e)
    {
        std._Tree_node_int_int *_Pnode = KindMapAllocatorAllocate(KindMapAllocator(e), 1u);
        *(int *)_Pnode = (int)_Pnode;
        *(int *)((byte *)_Pnode + 4) = (int)_Pnode;
        *(int *)((byte *)_Pnode + 8) = (int)_Pnode;
        *((byte *)_Pnode + 12) = 1;
        *((byte *)_Pnode + 13) = 1;
        return _Pnode;
    }
    unsafe internal static std.pair_const_int_int *KindMapNodeValue(std._Tree_node_int_int *_Pnode)
    {
        return (std.pair_const_int_int *)((byte *)_Pnode + 16);
    }
    unsafe internal static int *KindMapValueKey(std._Tree_int_int *e, std.pair_const_int_int *_Val)
    {
        return (int *)_Val;
    }
    unsafe internal static std._Compressed_pair_Tree_val_int_int *KindMapPairAllocPair(std._Compressed_pair_less_int_int *e)
    {
        return (std._Compressed_pair_Tree_val_int_int *)e;
    }
    unsafe internal static std._Tree_val_int_int *KindMapAllocPairData(std._Compressed_pair_Tree_val_int_int *e)
    {
        return (std._Tree_val_int_int *)e;
    }
    unsafe internal static bool KindMapIteratorNotEqual(std._Tree_const_iterator_int_int *e, std._Tree_const_iterator_int_int *_Right)
    {
        return *(int *)e != *(int *)_Right;
    }
    unsafe internal static std.pair_const_int_int *KindMapConstIteratorValue(std._Tree_const_iterator_int_int *e)
    {
        return (std.pair_const_int_int *)(*(byte **)e + 16);
    }
    unsafe internal static std._Tree_const_iterator_int_int *InitConstKindMapIterator(std._Tree_const_iterator_int_int *e, std._Tree_node_int_int *_Pnode, std._Tree_val_int_int *_Plist)
    {
        *(std._Tree_node_int_int **)e = _Pnode;
        return e;
    }
    unsafe internal static std.pair_const_int_int *KindMapNodeValueRef(std._Tree_node_int_int *_Pnode)
    {
        return (std.pair_const_int_int *)((byte *)_Pnode + 16);
    }
    unsafe internal static void KindMapAllocatorDeallocate(std._Wrap_alloc_Tree_node_int_int *e, std._Tree_node_int_int *_Ptr, uint _Count)
    {
        DeallocateBytes((void *)_Ptr, _Count, 24u);
    }
    unsafe internal static std._Wrap_alloc_Tree_node_int_int *KindMapAllocator(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Wrap_alloc_Tree_node_int_int *)e;
    }
    unsafe internal static void KindMapInitHead(std._Tree_comp_alloc_int_int *e)
    {
        *(std._Tree_node_int_int **)e = KindMapNewHead(e);
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeRight(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)((byte *)_Pnode + 8);
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeParent(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)((byte *)_Pnode + 4);
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeLeft(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)_Pnode;
    }
    unsafe internal static std._Tree_node_int_int **KindMapLeftmost(std._Tree_int_int *e)
    {
        return (std._Tree_node_int_int **)(*(byte **)e);
    }
    unsafe internal static std._Tree_unchecked_const_iterator_int_int *InitBaseKindMapIterator(std._Tree_unchecked_const_iterator_int_int *e, std._Tree_node_int_int *_Pnode, std._Tree_val_int_int *_Plist)
    {
        *(std._Tree_node_int_int **)e = _Pnode;
        return e;
    }
    unsafe internal static std._Wrap_alloc_Tree_node_int_int *KindMapAllocPairAllocator(std._Compressed_pair_Tree_val_int_int *e)
    {
        return (std._Wrap_alloc_Tree_node_int_int *)e;
    }
    unsafe internal static std._Tree_const_iterator_int_int *IncrementConstKindMapIterator(std._Tree_const_iterator_int_int *e)
    {
        IncrementBaseKindMapIterator((std._Tree_unchecked_const_iterator_int_int *)e);
        return e;
    }
    /// <summary>
    /// Steps to the in-order successor. The head node (end) does not move.
    /// </summary>
    unsafe internal static std._Tree_unchecked_const_iterator_int_int *IncrementBaseKindMapIterator(std._Tree_unchecked_const_iterator_int_int *e)
    {
        std._Tree_node_int_int *_Ptr = (std._Tree_node_int_int *)*(int *)e;
        if (*((sbyte *)_Ptr + 13) != 0)
        {
            return e;
        }
        std._Tree_node_int_int *_Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Ptr + 8);
        if (*((sbyte *)_Pnode + 13) == 0)
        {
            while (*((sbyte *)*(int *)_Pnode + 13) == 0)
            {
                _Pnode = (std._Tree_node_int_int *)*(int *)_Pnode;
            }
        }
        else
        {
            while (*((sbyte *)(_Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Ptr + 4)) + 13) == 0 && _Ptr == (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + 8))
            {
                _Ptr = _Pnode;
            }
        }
        *(int *)e = (int)_Pnode;
        return e;
    }
    /// <summary>
    /// Steps to the in-order predecessor. From the head node (end) it goes to the rightmost node.
    /// </summary>
    unsafe internal static std._Tree_unchecked_const_iterator_int_int *DecrementBaseKindMapIterator(std._Tree_unchecked_const_iterator_int_int *e)
    {
        std._Tree_node_int_int *_Ptr = (std._Tree_node_int_int *)*(int *)e;
        std._Tree_node_int_int *_Pnode;
        if (*((sbyte *)_Ptr + 13) != 0)
        {
            _Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Ptr + 8);
        }
        else if (*((sbyte *)*(int *)_Ptr + 13) == 0)
        {
            _Pnode = (std._Tree_node_int_int *)*(int *)_Ptr;
            while (*((sbyte *)*(int *)((byte *)_Pnode + 8) + 13) == 0)
            {
                _Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + 8);
            }
        }
        else
        {
            while (*((sbyte *)(_Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Ptr + 4)) + 13) == 0 && _Ptr == (std._Tree_node_int_int *)*(int *)_Pnode)
            {
                _Ptr = _Pnode;
            }
        }
        *(int *)e = (int)_Pnode;
        return e;
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeRightRef(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)((byte *)_Pnode + 8);
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeParentRef(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)((byte *)_Pnode + 4);
    }
    unsafe internal static std._Tree_node_int_int **KindMapNodeLeftRef(std._Tree_node_int_int *_Pnode)
    {
        return (std._Tree_node_int_int **)_Pnode;
    }
    unsafe internal static void KindNodeAllocatorDeallocate(std.allocator_Tree_node_int_int *e, std._Tree_node_int_int *_Ptr, uint _Count)
    {
        DeallocateBytes((void *)_Ptr, _Count, 24u);
    }
    unsafe internal static uint *KindMapSizeField(std._Tree_comp_alloc_int_int *e)
    {
        return (uint *)((byte *)e + 4);
    }
    unsafe internal static std._Tree_node_int_int **KindMapHeadFieldRef(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Tree_node_int_int **)e;
    }
    /// <summary>
    /// Offset 13 is the byte that KindMapEraseSubtree treats as the stop marker.
    /// </summary>
    unsafe internal static sbyte *KindMapNodeIsNil(std._Tree_node_int_int *_Pnode)
    {
        return (sbyte *)((byte *)_Pnode + 13);
    }
    unsafe internal static sbyte *KindMapNodeColor(std._Tree_node_int_int *_Pnode)
    {
        return (sbyte *)((byte *)_Pnode + 12);
    }
    unsafe internal static std._Tree_node_int_int **KindMapRoot(std._Tree_int_int *e)
    {
        return (std._Tree_node_int_int **)(*(byte **)e + 4);
    }
    unsafe internal static std._Tree_node_int_int **KindMapRightmost(std._Tree_int_int *e)
    {
        return (std._Tree_node_int_int **)(*(byte **)e + 8);
    }
    /// <summary>
    /// Frees a whole subtree of 24-byte nodes. A non-zero byte at offset 13 marks the stopping
    /// node, which is never freed here.
    /// </summary>
    unsafe internal static void KindMapEraseSubtree(std._Tree_int_int *e, std._Tree_node_int_int *_Rootnode)
    {
        std._Tree_node_int_int *_Tree = _Rootnode;
        if (*((sbyte *)_Rootnode + 13) == 0)
        {
            do
            {
                // Recurses into the link at offset 8 but walks the link at offset 0 in a loop, so
                // stack depth grows only with chains of offset-8 links.
                KindMapEraseSubtree(e, (std._Tree_node_int_int *)*(int *)((byte *)_Tree + 8));
                // The next node is read before the current one is freed. Swapping these two lines
                // would read freed memory.
                _Tree = (std._Tree_node_int_int *)*(int *)_Tree;
                DeallocateBytes((void *)_Rootnode, 1u, 24u);
                _Rootnode = _Tree;
            }
            while (*((sbyte *)_Tree + 13) == 0);
        }
    }
    unsafe internal static sbyte *KindMapNodeIsNilRef(std._Tree_node_int_int *_Pnode)
    {
        return (sbyte *)((byte *)_Pnode + 13);
    }
    unsafe internal static sbyte *KindMapNodeColorRef(std._Tree_node_int_int *_Pnode)
    {
        return (sbyte *)((byte *)_Pnode + 12);
    }
    unsafe internal static std._Tree_node_int_int *KindMapAllocatorAllocate(std._Wrap_alloc_Tree_node_int_int *e, uint _Count)
    {
        return (std._Tree_node_int_int *)AllocateBytes(_Count, 24u, true);
    }
    unsafe internal static std._Tree_val_int_int *KindMapDataRef(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Tree_val_int_int *)e;
    }
    unsafe internal static std._Compressed_pair_Tree_val_int_int *KindMapPairAllocPairRef(std._Compressed_pair_less_int_int *e)
    {
        return (std._Compressed_pair_Tree_val_int_int *)e;
    }
    unsafe internal static std._Tree_val_int_int *KindMapAllocPairDataRef(std._Compressed_pair_Tree_val_int_int *e)
    {
        return (std._Tree_val_int_int *)e;
    }
    unsafe internal static std._Tree_node_int_int *KindNodeAllocatorAllocate(std.allocator_Tree_node_int_int *e, uint _Count)
    {
        return (std._Tree_node_int_int *)AllocateBytes(_Count, 24u, true);
    }
    unsafe internal static string ToManagedString(char *_from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        string str = new string(_from_object);
        return str;
    }
    /// <summary>
    /// Narrow text is measured up to its first zero byte and that length goes to NarrowToManagedString. For example,
    /// "ab" followed by a zero byte passes 2, and the terminator is not included. Null input gives
    /// null, not an empty string.
    /// </summary>
    unsafe internal static string ToManagedString(sbyte *_from_object)
    {
        if (_from_object == null)
        {
            return null;
        }
        sbyte *_end = _from_object;
        while (*_end != 0)
        {
            _end = _end + 1;
        }
        string str = NarrowToManagedString(_from_object, (uint)(_end - _from_object));
        return str;
    }
    /// <summary>
    /// Fills an 8-byte pair: the kind as an int key at offset 0 and the value at offset 4. Nodes
    /// carry this pair at offset 16.
    /// </summary>
    unsafe internal static std.pair_const_int_int *InitKindMapEntry(std.pair_const_int_int *e, FFTKind *_Val1, int *_Val2)
    {
        *(int *)e = *(int *)_Val1;
        *(int *)((byte *)e + 4) = *_Val2;
        return e;
    }
    unsafe internal static std.pair_Tree_iterator_int_int_bool *KindMapInsert(std._Tree_int_int *e, std.pair_Tree_iterator_int_int_bool *_Newnode, std.pair_const_int_int *_Val)
    {
        std._Nil _Leavealone = new std._Nil();
        KindMapInsertUnique(e, _Newnode, false, _Val, _Leavealone);
        return _Newnode;
    }
    /// <summary>
    /// Inserts _Val unless its key is already there. _Result gets the node holding the key and
    /// whether it was inserted. _Leftish sends an equal key left while searching; a _Nil _Node
    /// means the node is bought from _Val only when it is inserted.
    /// </summary>
    unsafe internal static std.pair_Tree_iterator_int_int_bool *KindMapInsertUnique(std._Tree_int_int *e, std.pair_Tree_iterator_int_int_bool *_Result, bool _Leftish, std.pair_const_int_int *_Val, std._Nil _Node)
    {
        std._Tree_node_int_int *_Head = (std._Tree_node_int_int *)*(int *)e;
        std._Tree_node_int_int *_Trynode = (std._Tree_node_int_int *)*(int *)((byte *)_Head + 4);
        std._Tree_node_int_int *_Wherenode = _Head;
        bool _Addleft = true;
        while (*((sbyte *)_Trynode + 13) == 0)
        {
            _Wherenode = _Trynode;
            _Addleft = _Leftish ? !KindMapKeyLess(e, KindMapNodeKey(e, _Trynode), KindMapValueKey(e, _Val)) : KindMapKeyLess(e, KindMapValueKey(e, _Val), KindMapNodeKey(e, _Trynode));
            _Trynode = (std._Tree_node_int_int *)*(int *)((byte *)_Trynode + (_Addleft ? 0 : 8));
        }
        // The key is new when the node before the insertion place (if any) has a smaller key.
        if (!_Addleft || _Wherenode != (std._Tree_node_int_int *)*(int *)_Head)
        {
            std._Tree_iterator_int_int _Where;
            *(int *)&_Where = (int)_Wherenode;
            if (_Addleft)
            {
                DecrementKindMapIterator(&_Where);
            }
            if (!KindMapKeyLess(e, KindMapNodeKey(e, (std._Tree_node_int_int *)*(int *)&_Where), KindMapValueKey(e, _Val)))
            {
                *(int *)_Result = *(int *)&_Where;
                *((byte *)_Result + 4) = 0;
                return _Result;
            }
        }
        if (KindMapMaxSize(e) - 1u <= *(uint *)((byte *)e + 4))
        {
            fixed (byte *_Msg = System.Text.Encoding.ASCII.GetBytes("map/set<T> too long\0"))
            {
                _Xlength_error((sbyte *)_Msg);
            }
        }
        std._Tree_node_int_int *_Newnode = KindMapNewNodeIfNil(e, _Node, _Val);
        *(uint *)((byte *)e + 4) += 1u;
        *(int *)((byte *)_Newnode + 4) = (int)_Wherenode;
        if (_Wherenode == _Head)
        {
            *(int *)_Head = (int)_Newnode;
            *(int *)((byte *)_Head + 4) = (int)_Newnode;
            *(int *)((byte *)_Head + 8) = (int)_Newnode;
        }
        else if (_Addleft)
        {
            *(int *)_Wherenode = (int)_Newnode;
            if (_Wherenode == (std._Tree_node_int_int *)*(int *)_Head)
            {
                *(int *)_Head = (int)_Newnode;
            }
        }
        else
        {
            *(int *)((byte *)_Wherenode + 8) = (int)_Newnode;
            if (_Wherenode == (std._Tree_node_int_int *)*(int *)((byte *)_Head + 8))
            {
                *(int *)((byte *)_Head + 8) = (int)_Newnode;
            }
        }
        std._Tree_node_int_int *_Pnode = _Newnode;
        std._Tree_node_int_int *_Parent;
        while (*((byte *)(_Parent = (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + 4)) + 12) == 0)
        {
            std._Tree_node_int_int *_Grand = (std._Tree_node_int_int *)*(int *)((byte *)_Parent + 4);
            bool _Leftside = _Parent == (std._Tree_node_int_int *)*(int *)_Grand;
            std._Tree_node_int_int *_Uncle = (std._Tree_node_int_int *)*(int *)((byte *)_Grand + (_Leftside ? 8 : 0));
            if (*((byte *)_Uncle + 12) == 0)
            {
                // Red parent and red uncle: both turn black and the red moves up to the grandparent.
                *((byte *)_Parent + 12) = 1;
                *((byte *)_Uncle + 12) = 1;
                *((byte *)_Grand + 12) = 0;
                _Pnode = _Grand;
            }
            else
            {
                if (_Pnode == (std._Tree_node_int_int *)*(int *)((byte *)_Parent + (_Leftside ? 8 : 0)))
                {
                    _Pnode = _Parent;
                    KindMapInsertRotate(e, _Pnode, _Leftside);
                }
                _Parent = (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + 4);
                _Grand = (std._Tree_node_int_int *)*(int *)((byte *)_Parent + 4);
                *((byte *)_Parent + 12) = 1;
                *((byte *)_Grand + 12) = 0;
                KindMapInsertRotate(e, _Grand, !_Leftside);
            }
        }
        *((byte *)*(int *)((byte *)_Head + 4) + 12) = 1;
        *(int *)_Result = (int)_Newnode;
        *((byte *)_Result + 4) = 1;
        return _Result;
    }
    /// <summary>
    /// Rotates at _Wherenode: with _Toleft its right child rises into its place, otherwise its
    /// left child does.
    /// </summary>
    unsafe private static void KindMapInsertRotate(std._Tree_int_int *e, std._Tree_node_int_int *_Wherenode, bool _Toleft)
    {
        int _Up = _Toleft ? 8 : 0;
        int _Down = 8 - _Up;
        std._Tree_node_int_int *_Head = (std._Tree_node_int_int *)*(int *)e;
        std._Tree_node_int_int *_Pnode = (std._Tree_node_int_int *)*(int *)((byte *)_Wherenode + _Up);
        std._Tree_node_int_int *_Inner = (std._Tree_node_int_int *)*(int *)((byte *)_Pnode + _Down);
        *(int *)((byte *)_Wherenode + _Up) = (int)_Inner;
        if (*((sbyte *)_Inner + 13) == 0)
        {
            *(int *)((byte *)_Inner + 4) = (int)_Wherenode;
        }
        std._Tree_node_int_int *_Parent = (std._Tree_node_int_int *)*(int *)((byte *)_Wherenode + 4);
        *(int *)((byte *)_Pnode + 4) = (int)_Parent;
        if (_Wherenode == (std._Tree_node_int_int *)*(int *)((byte *)_Head + 4))
        {
            *(int *)((byte *)_Head + 4) = (int)_Pnode;
        }
        else if (_Wherenode == (std._Tree_node_int_int *)*(int *)_Parent)
        {
            *(int *)_Parent = (int)_Pnode;
        }
        else
        {
            *(int *)((byte *)_Parent + 8) = (int)_Pnode;
        }
        *(int *)((byte *)_Pnode + _Down) = (int)_Wherenode;
        *(int *)((byte *)_Wherenode + 4) = (int)_Pnode;
    }
    // FFTContainerDetailSettings, the list of setting kinds that the camera offers: the camera at
    // 44, the map of FFTKind to each kind's control (0 until one is attached) at 48, the
    // container's handler at 96 and 100.

    /// <summary>
    /// Builds the container over the program's camera and fills it with what the camera offers.
    /// </summary>
    unsafe internal static FFTContainerDetailSettings *InitDetailSettings(FFTContainerDetailSettings *e)
    {
        *(int *)((byte *)e + 44) = (int)GlobalCamera();
        InitKindMap((std.map_int_int *)((byte *)e + 48));
        *(int *)((byte *)e + 96) = 0;
        *(int *)((byte *)e + 100) = 0;
        DetailSettingsRebuild((FFTContainerDataSource *)e);
        return e;
    }

    /// <summary>
    /// The setting kinds and the function of the model that each needs (0: every connected model).
    /// </summary>
    private static readonly int[,] detailSettingKinds =
    {
        { (int)FFTKind.FFT_field_244, 0 }, { (int)FFTKind.FFT_field_232, 0 }, { (int)FFTKind.FFT_field_488, 0x10 },
        { (int)FFTKind.FFT_field_251, 0x20 }, { (int)FFTKind.FFT_field_247, 0 }, { (int)FFTKind.FFT_field_248, 0x40 },
        { (int)FFTKind.FFT_field_249, 0 }, { (int)FFTKind.FFT_field_252, 0 }, { (int)FFTKind.FFT_field_246, 0 },
    };

    /// <summary>
    /// Makes the list again from the camera: empty without a connected body, else every kind whose
    /// function the model offers. The controls already attached to kinds that stay are kept. The
    /// container's handler is told.
    /// </summary>
    unsafe internal static void DetailSettingsRebuild(FFTContainerDataSource *e)
    {
        std._Tree_int_int *map = (std._Tree_int_int *)((byte *)e + 48);
        CFFCamera *camera = (CFFCamera *)*(int *)((byte *)e + 44);
        var kept = new System.Collections.Generic.Dictionary<int, int>();
        std._Tree_node_int_int *head = (std._Tree_node_int_int *)*(int *)map;
        for (std._Tree_node_int_int *node = (std._Tree_node_int_int *)*(int *)head; node != head; )
        {
            kept[*(int *)((byte *)node + 16)] = *(int *)((byte *)node + 20);
            std._Tree_unchecked_const_iterator_int_int it;
            *(int *)&it = (int)node;
            IncrementBaseKindMapIterator(&it);
            node = (std._Tree_node_int_int *)*(int *)&it;
        }
        KindMapEraseSubtree(map, (std._Tree_node_int_int *)*(int *)((byte *)head + 4));
        *(int *)head = (int)head;
        *(int *)((byte *)head + 4) = (int)head;
        *(int *)((byte *)head + 8) = (int)head;
        *(int *)((byte *)map + 4) = 0;
        if (IsCameraConnected(camera) != 0)
        {
            for (int i = 0; i < detailSettingKinds.GetLength(0); i++)
            {
                if (detailSettingKinds[i, 1] != 0 && CameraHasFunction(camera, (uint)detailSettingKinds[i, 1]) == 0)
                {
                    continue;
                }
                FFTKind kind = (FFTKind)detailSettingKinds[i, 0];
                int control;
                kept.TryGetValue((int)kind, out control);
                std.pair_const_int_int pair;
                std.pair_Tree_iterator_int_int_bool result;
                InitKindMapEntry(&pair, &kind, &control);
                KindMapInsert(map, &result, &pair);
            }
        }
        SendControlEvent((FFTBase *)e, 1, *(int *)((byte *)map + 4), null);
    }

    /// <summary>
    /// The slot of a setting kind in the list (the control attached to it), or null when the camera
    /// does not offer it.
    /// </summary>
    unsafe internal static int *search_kvL(FFTContainerDataSource *e, FFTKind kind)
    {
        std._Tree_int_int *map = (std._Tree_int_int *)((byte *)e + 48);
        int key = (int)kind;
        std._Tree_node_int_int *node = KindMapLowerBoundNode(map, &key);
        if (node == (std._Tree_node_int_int *)*(int *)map || *(int *)((byte *)node + 16) != key)
        {
            return null;
        }
        return (int *)((byte *)node + 20);
    }

    unsafe internal static std.pair_const_int_int *lcc(std.pair_const_int_int *_Val)
    {
        return _Val;
    }
    unsafe internal static std._Tree_node_int_int **lcd(std._Tree_node_int_int **_Arg)
    {
        return _Arg;
    }
    unsafe internal static void KindMapAllocatorDestroyLink(std._Wrap_alloc_Tree_node_int_int *e, std._Tree_node_int_int **_Ptr)
    {
    }
    unsafe internal static std._Compressed_pair_less_int_int *InitKindMapPair(std._Compressed_pair_less_int_int *e, std._One_then_variadic_args_t __unnamed000, std.less_int *_Val1, std._Zero_then_variadic_args_t *_Val2)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        return e;
    }
    unsafe internal static int *KindMapPairKey(std.pair_const_int_int *_Val)
    {
        return (int *)_Val;
    }
    unsafe internal static void KindMapAllocatorDestroyValue(std._Wrap_alloc_Tree_node_int_int *e, std.pair_const_int_int *_Ptr)
    {
    }
    /// <summary>
    /// A null target is skipped; otherwise the pointer is copied over.
    /// </summary>
    unsafe internal static void KindMapAllocatorConstructLink(std._Wrap_alloc_Tree_node_int_int *e, std._Tree_node_int_int **_Ptr, std._Tree_node_int_int **_Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    /// <summary>
    /// Keys are ordered by plain int less-than, so keys equal as ints compare neither way.
    /// </summary>
    unsafe internal static bool KindMapKeyLess(std._Tree_int_int *e, int *_Left, int *_Right)
    {
        return *_Left < *_Right;
    }
    unsafe internal static std.less_int *KindMapCompareRef(std._Tree_comp_alloc_int_int *e)
    {
        return (std.less_int *)e;
    }
    unsafe internal static std.less_int *KindMapPairCompareRef(std._Compressed_pair_less_int_int *e)
    {
        return (std.less_int *)e;
    }
    unsafe internal static FFTKind *lck(FFTKind *_Arg)
    {
        return _Arg;
    }
    unsafe internal static int *lcl(int *_Arg)
    {
        return _Arg;
    }
    unsafe internal static std.pair_const_int_int *lcm(std.pair_const_int_int *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void KindNodeAllocatorTraitsDestroyLink(std.allocator_Tree_node_int_int *_Al, std._Tree_node_int_int **_Ptr)
    {
    }
    unsafe internal static std._Compressed_pair_Tree_val_int_int *InitKindMapAllocPair(std._Compressed_pair_Tree_val_int_int *e, std._Zero_then_variadic_args_t A_0)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        return e;
    }
    unsafe internal static void KindNodeAllocatorTraitsDestroyValue(std.allocator_Tree_node_int_int *_Al, std.pair_const_int_int *_Ptr)
    {
    }
    unsafe internal static std._Tree_node_int_int **lcr(std._Tree_node_int_int **_Arg)
    {
        return _Arg;
    }
    unsafe internal static void KindNodeAllocatorTraitsConstructLink(std.allocator_Tree_node_int_int *_Al, std._Tree_node_int_int **_Ptr, std._Tree_node_int_int **_Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    unsafe internal static std._Tree_iterator_int_int *DecrementKindMapIterator(std._Tree_iterator_int_int *e)
    {
        DecrementBaseKindMapIterator((std._Tree_unchecked_const_iterator_int_int *)e);
        return e;
    }
    unsafe internal static std._Tree_val_int_int *InitKindMapData(std._Tree_val_int_int *e)
    {
        *(int *)e = 0;
        *(int *)((byte *)e + 4) = 0;
        return e;
    }
    unsafe internal static std._Wrap_alloc_Tree_node_int_int *lcv(std._Wrap_alloc_Tree_node_int_int *e)
    {
        return e;
    }
    unsafe internal static void lcw(std._Tree_int_int *e, std._Nil A_0)
    {
    }
    unsafe internal static std._Tree_const_iterator_int_int *DecrementConstKindMapIterator(std._Tree_const_iterator_int_int *e)
    {
        DecrementBaseKindMapIterator((std._Tree_unchecked_const_iterator_int_int *)e);
        return e;
    }
    unsafe internal static std.allocator_Tree_node_int_int *lcy(std.allocator_Tree_node_int_int *e)
    {
        return e;
    }
    unsafe internal static void KindNodeAllocatorDestroyLink(std.allocator_Tree_node_int_int *e, std._Tree_node_int_int **_Ptr)
    {
    }
    unsafe internal static void KindNodeAllocatorDestroyValue(std.allocator_Tree_node_int_int *e, std.pair_const_int_int *_Ptr)
    {
    }
    unsafe internal static void KindNodeAllocatorConstructLink(std.allocator_Tree_node_int_int *e, std._Tree_node_int_int **_Ptr, std._Tree_node_int_int **_Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    unsafe internal static uint KindMapMaxSize(std._Tree_int_int *e)
    {
        // 178956970 is the largest node count whose byte size still fits in 32 bits: 178956970 *
        // 24 = 4294967280.
        return (178956970u);
    }
    unsafe internal static uint KindMapAllocatorMaxSize(std._Wrap_alloc_Tree_node_int_int *e, std._Nil A_0)
    {
        return (178956970u);
    }
    unsafe internal static std._Wrap_alloc_Tree_node_int_int *KindMapAllocatorRef(std._Tree_comp_alloc_int_int *e)
    {
        return (std._Wrap_alloc_Tree_node_int_int *)e;
    }
    unsafe internal static std._Wrap_alloc_Tree_node_int_int *KindMapAllocPairAllocatorRef(std._Compressed_pair_Tree_val_int_int *e)
    {
        return (std._Wrap_alloc_Tree_node_int_int *)e;
    }
    unsafe internal static uint KindNodeAllocatorTraitsMaxSize(std.allocator_Tree_node_int_int *_Al)
    {
        return (178956970u);
    }
    unsafe internal static uint KindNodeAllocatorMaxSize(std.allocator_Tree_node_int_int *e)
    {
        return (178956970u);
    }
    unsafe internal static std._Tree_node_int_int *KindMapNewNodeIfNil(std._Tree_int_int *e, std._Nil __unnamed000, std.pair_const_int_int *_Val)
    {
        return KindMapNewNode((std._Tree_comp_alloc_int_int *)e, _Val);
    }
    /// <summary>
    /// A new red node holding a copy of the pair *_Val at offset 16, its links pointing to the head.
    /// </summary>
    unsafe internal static std._Tree_node_int_int *KindMapNewNode(std._Tree_comp_alloc_int_int *e, std.pair_const_int_int *_Val)
    {
        std._Tree_node_int_int *_Pnode = KindMapAllocatorAllocate(KindMapAllocator(e), 1u);
        int _Head = *(int *)e;
        *(int *)_Pnode = _Head;
        *(int *)((byte *)_Pnode + 4) = _Head;
        *(int *)((byte *)_Pnode + 8) = _Head;
        *((byte *)_Pnode + 12) = 0;
        *((byte *)_Pnode + 13) = 0;
        *(int *)((byte *)_Pnode + 16) = *(int *)_Val;
        *(int *)((byte *)_Pnode + 20) = *(int *)((byte *)_Val + 4);
        return _Pnode;
    }
    unsafe internal static std._Tree_iterator_int_int *ldl(std._Tree_iterator_int_int *_Arg)
    {
        return _Arg;
    }
    unsafe internal static std._Tree_iterator_int_int *ldm(std._Tree_iterator_int_int *_Arg)
    {
        return _Arg;
    }
    unsafe internal static void ldo(std._Tree_comp_alloc_int_int *e, std._Tree_node_int_int *_Pnode)
    {
        DeallocateBytes((void *)_Pnode, 1u, 24u);
    }
    unsafe internal static std._Vector_const_iterator_int *IntVectorEnd(std.vector_int *e, std._Vector_const_iterator_int *_Curpos)
    {
        *(int *)_Curpos = *(int *)((byte *)e + 4);
        return _Curpos;
    }
    unsafe internal static std._Vector_const_iterator_int *IntVectorBegin(std.vector_int *e, std._Vector_const_iterator_int *_Curpos)
    {
        *(int *)_Curpos = *(int *)e;
        return _Curpos;
    }
    /// <summary>
    /// The returned tm lives in a C runtime buffer that the next call overwrites, so copy it before
    /// calling again.
    /// </summary>
    unsafe internal static tm *LocalTimeRef(long *_Time)
    {
        return _localtime64(_Time);
    }
    /// <summary>
    /// Returns seconds since 1970 as a 64-bit value. When _Time is not null, the same value is also
    /// stored there.
    /// </summary>
    unsafe internal static long UnixTime(long *_Time)
    {
        return _time64(_Time);
    }
    /// <summary>
    /// Application.Exit asks every message loop to finish and then returns; the process ends once
    /// those loops unwind.
    /// </summary>
    internal static void ShutdownCallback()
    {
        System.Windows.Forms.Application.Exit();
    }
    unsafe internal static bool OverlayIsShown(FFTCtrlOverlaySetting *_this)
    {
        return *((byte *)_this + 376) != 0;
    }
    unsafe internal static bool WhiteBlackWarnShown(FFTCtrlWhiteBlackWarn *_this)
    {
        return *((byte *)_this + 116) != 0;
    }
    unsafe internal static bool FocusAreaIsOn(FFTCtrlFocusSetting *_this)
    {
        return *((byte *)_this + 116) != 0;
    }
    // FFTCtrlFocusSetting, the focus settings: the camera at 44, the focus area's state at 116 (1
    // while the computer places the area in live view). The AF mode is the area's type: 32771 (wide)
    // has no size; a zone's size is its width in points (3, 5 or 7), a single point's 1 to 5. The
    // track bar goes from 1 to 5.
    /// <summary>
    /// Set while a focus area is being turned on on its own thread; the panel keeps its box
    /// checked meanwhile.
    /// </summary>
    internal static volatile bool FocusAreaTurningOn;
    internal const int FocusAreaZone = 32770;
    internal const int FocusAreaWide = 32771;
    /// <summary>
    /// Makes the focus settings over the program's camera, with the area as the body has it, and
    /// attaches them to the live view.
    /// </summary>
    unsafe internal static FFTCtrlFocusSetting *NewFocusSetting()
    {
        FFTCtrlFocusSetting *e = (FFTCtrlFocusSetting *)@new((uint)sizeof(FFTCtrlFocusSetting));
        InitControl((FFTBase *)e);
        e->isFocusAreaOn = CameraGet(e->sdkHandle, BodyProp.FocusArea) == 1;
        LiveviewAttachFocusSetting(SharedLiveview(), e);
        return e;
    }
    /// <summary>
    /// The focus mode the camera keeps (1 manual, 2 single AF, 3 continuous AF, 4 zone AF).
    /// </summary>
    unsafe internal static int FocusModeGet(FFTCtrlFocusSetting *_this)
    {
        return _this->sdkHandle->M_PLIVESetting.u32FocusMode;
    }
    /// <summary>
    /// The focus area's type, the AF mode of the body; -1 without a body.
    /// </summary>
    unsafe internal static int AFModeGet(FFTCtrlFocusSetting *_this)
    {
        return CameraGet(_this->sdkHandle, BodyProp.AFMode);
    }
    /// <summary>
    /// Sets a focus setting of the body and, when it took it, tells the handler to update.
    /// Returns 0, 1 without a body, 2 for a value the body does not allow.
    /// </summary>
    unsafe private static int FocusSettingSet(FFTCtrlFocusSetting *_this, string prop, int value)
    {
        int result = CameraSet(_this->sdkHandle, prop, value);
        if (result == 0)
        {
            NotifyControlChanged((FFTBase *)_this);
        }
        return result;
    }
    unsafe internal static int FocusModeSet(FFTCtrlFocusSetting *_this, uint focusMode)
    {
        return FocusSettingSet(_this, BodyProp.FocusMode, (int)focusMode);
    }
    /// <summary>
    /// Sets the AF mode. The area's size is carried over to the new type at the same track bar
    /// position (a single point of 2 becomes a zone of 3).
    /// </summary>
    unsafe internal static int AFModeSet(FFTCtrlFocusSetting *_this, uint afMode)
    {
        int oldType = AFModeGet(_this);
        int result = CameraSet(_this->sdkHandle, BodyProp.AFMode, (int)afMode);
        if (result == 0)
        {
            int size = FocusAreaSizeGet(_this);
            int fitted = FocusAreaSizeFromPosition(_this, (int)afMode, FocusTrackBarPosition(_this, oldType, size));
            if (fitted != size)
            {
                CameraSet(_this->sdkHandle, BodyProp.FocusAreaSize, fitted);
            }
            NotifyControlChanged((FFTBase *)_this);
        }
        return result;
    }
    unsafe internal static int FocusPointsSet(FFTCtrlFocusSetting *_this, uint focusPoints)
    {
        return FocusSettingSet(_this, BodyProp.FocusPoints, (int)focusPoints);
    }
    unsafe internal static int EyeDetectionSet(FFTCtrlFocusSetting *_this, uint eyeDetection)
    {
        return FocusSettingSet(_this, BodyProp.EyeDetection, (int)eyeDetection);
    }
    unsafe internal static int FaceDetectionSet(FFTCtrlFocusSetting *_this, uint faceDetection)
    {
        return FocusSettingSet(_this, BodyProp.FaceDetection, (int)faceDetection);
    }
    unsafe internal static int FocusLimiterSet(FFTCtrlFocusSetting *_this, uint focusLimiter)
    {
        return FocusSettingSet(_this, BodyProp.FocusLimiter, (int)focusLimiter);
    }
    unsafe internal static int FocusAreaSizeSet(FFTCtrlFocusSetting *_this, int focusSize)
    {
        return FocusSettingSet(_this, BodyProp.FocusAreaSize, focusSize);
    }
    /// <summary>
    /// The focus area's size that the camera keeps.
    /// </summary>
    unsafe internal static int FocusAreaSizeGet(FFTCtrlFocusSetting *_this)
    {
        return _this->sdkHandle->M_PLIVESetting.u32FocusAreaSize;
    }
    /// <summary>
    /// The size for a track bar position (clamped to 1..5) and an area type: the position itself
    /// for a single point, 3, 5 or 7 for a zone (1-2, 3, 4-5), and the current size for a wide
    /// area, which has none.
    /// </summary>
    unsafe internal static int FocusAreaSizeFromPosition(FFTCtrlFocusSetting *_this, int focusAreaType, int trackBarValue)
    {
        if (focusAreaType == FocusAreaWide)
        {
            return FocusAreaSizeGet(_this);
        }
        int position = Math.Max(1, Math.Min(5, trackBarValue));
        if (focusAreaType == FocusAreaZone)
        {
            return position <= 2 ? 3 : position == 3 ? 5 : 7;
        }
        return position;
    }
    /// <summary>
    /// The track bar position (1..5) that shows a size of an area type; the inverse of FocusAreaSizeFromPosition.
    /// </summary>
    unsafe internal static int FocusTrackBarPosition(FFTCtrlFocusSetting *_this, int focusAreaType, int focusSize)
    {
        if (focusAreaType == FocusAreaZone)
        {
            return focusSize <= 3 ? 1 : focusSize <= 5 ? 3 : 5;
        }
        return Math.Max(1, Math.Min(5, focusSize));
    }
    /// <summary>
    /// Turns the focus area on: the focus mode is kept (KeepFocusSetting) and switched from manual to single
    /// AF, the body's area and focus frame are turned on. Does nothing when the area is on already.
    /// Returns 0, or the body's error (the area then stays off).
    /// </summary>
    unsafe internal static int FocusAreaTurnOn(FFTCtrlFocusSetting *_this)
    {
        if (_this->isFocusAreaOn)
        {
            return 0;
        }
        CFFCamera *camera = _this->sdkHandle;
        if (IsCameraConnected(camera) == 0)
        {
            return 1;
        }
        KeepFocusSetting(camera);
        int result = FocusModeGet(_this) == 1 ? CameraSet(camera, BodyProp.FocusMode, 2) : 0;
        if (result == 0)
        {
            result = CameraSet(camera, BodyProp.FocusArea, 1);
        }
        if (result == 0)
        {
            result = ShowFocusFrame(camera, 1);
        }
        _this->isFocusAreaOn = result == 0;
        NotifyControlChanged((FFTBase *)_this);
        return result;
    }
    /// <summary>
    /// Turns the focus area off and gives back the focus mode that FocusAreaTurnOn kept. Does nothing when the
    /// area is off. Returns 0, or the body's error.
    /// </summary>
    unsafe internal static int FocusAreaTurnOff(FFTCtrlFocusSetting *_this)
    {
        if (!_this->isFocusAreaOn)
        {
            return 0;
        }
        CFFCamera *camera = _this->sdkHandle;
        _this->isFocusAreaOn = false;
        int result = CameraSet(camera, BodyProp.FocusArea, 0);
        int kept = *(int *)((byte *)camera + 3876);
        if (result == 0 && kept != 0 && kept != FocusModeGet(_this))
        {
            result = CameraSet(camera, BodyProp.FocusMode, kept);
        }
        NotifyControlChanged((FFTBase *)_this);
        return result;
    }
    /// <summary>
    /// An index below 0, or at or past the item count, clears the selection to -1 instead of
    /// throwing.
    /// </summary>
    internal static void SelectComboBoxIndex(System.Windows.Forms.ComboBox cmb, int index)
    {
        if (index >= 0 && cmb.Items.Count > index)
        {
            // The setter is reached only when the selected entry actually changes.
            if (cmb.SelectedIndex != index)
            {
                cmb.SelectedIndex = index;
            }
        }
        else
        {
            cmb.SelectedIndex = -1;
        }
    }
    /// <summary>
    /// s must be a Control, and its Tag must be null or a boxed int; anything else throws
    /// InvalidCastException. A null Tag yields -1.
    /// </summary>
    internal static int ControlTagId(object s)
    {
        System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)s;
        return ctrl.Tag == null ? -1 : (int)ctrl.Tag;
    }
    internal static int get_CompID(object s)
    {
        return ControlTagId(s);
    }
}
