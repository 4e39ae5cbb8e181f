/*
 * Mirrors the native layer's C++ library objects as fixed-size blittable structs, and does one
 * string operation directly on that memory. Nearly every type here is an opaque block that gives
 * only a byte size, so a field of that type keeps the members after it at their native offsets.
 * basic_string_char is the one type with fields. basic_string_char_replace reads them to pick
 * inline or heap text. It edits in place when the result fits the capacity, and otherwise builds
 * the text in a buffer from Module1.AllocateChars and hands the old heap buffer to
 * Module1.DeallocateChars.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The C++ standard library types of the native layer, in their 32-bit layout. A string is 24
/// bytes: its text inline (capacity under 16) or a heap pointer at 0, the size at 16 and the
/// capacity at 20.
/// </summary>
internal static class std
{
	// Tags, allocators and comparators: empty.
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Container_base0 { }
	/// <summary>
	/// Size 1 matches C++, where an empty class still occupies one byte, so an embedded tag,
	/// allocator or comparator takes the same room on both sides.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _General_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Nil { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _One_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Really_trivial_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Zero_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct piecewise_construct_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct true_type { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct false_type { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct cg { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct tuple_empty { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_Tree_node_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_Tree_node_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_string { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct er { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_char { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qv { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_Tree_node_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_Tree_node_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct less_int { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct vt { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct vu { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Wrap_alloc_EventCallbackInfo { }
	// One pointer: iterators, container bases, tuples of one reference.
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_FFTWinObject { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_iterator_FFTWinObject { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_const_iterator_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_unchecked_const_iterator_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_iterator_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _String_iterator_char { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_iterator_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_iterator_string { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_iterator_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct qe { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_const_iterator_string { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_const_iterator_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_iterator_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tree_unchecked_const_iterator_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ud { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ue { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct uf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ug { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct vd { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ve { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct vk { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tuple_int_ref { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Tuple_val_int_ref { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_const_iterator_EventCallbackInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xe { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Vector_iterator_EventCallbackInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xi { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xp { }
	// Two words: trees and lists (head node, size), pairs, exception_ptr.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct map_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pair_const_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_comp_alloc_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Compressed_pair_less_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_val_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Compressed_pair_Tree_val_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pair_Tree_iterator_int_int_bool { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct exception_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct set_string { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qq { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_string { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_comp_alloc_string { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct map_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tn { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_val_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Tree_comp_alloc_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Compressed_pair_AgLuaTELess_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Compressed_pair_Tree_val_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ua { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vg { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vh { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vi { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vm { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vn { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vp { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vs { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vv { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct xd { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct xk { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct xv { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct xw { }
	// Three pointers: vectors (first, last, end of storage).
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_FFTWinObject { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_FFTWinObject { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_val_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Compressed_pair_Vector_val_SeqFileInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_string { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_string { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_val_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Compressed_pair_Vector_val_string { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_val_string { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Compressed_pair_Vector_val_CapInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct allocator_string { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_int { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_val_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Compressed_pair_Vector_val_PropertyAttr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct vector_EventCallbackInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_alloc_EventCallbackInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Vector_val_EventCallbackInfo { }
	// Stream base and facets, reached through pointers only.
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ios_base { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct codecvt_char_char_Mbstatet { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct codecvt_base { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ctype_char { }
	// Tree and list nodes (links at 0, 4, 8, flags at 12 and 13, value at 16), wide strings, positions.
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Tree_node_int_int { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Tree_node_AgLuaTE_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct vl { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct xq { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct basic_string_wchar_t { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ea { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct eb { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ee { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ef { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct xj { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct fpos_Mbstatet { }
	/// <summary>
	/// The stream types are opaque blocks of their whole native size, so a struct holding one by
	/// value reserves exactly that room.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct basic_streambuf_char { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct basic_stringbuf_char { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct basic_ios_char { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct basic_filebuf_char { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct basic_ostream_char { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct basic_istream_char { }
	[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct basic_iostream_char { }
	[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct basic_stringstream_char { }

	/// <summary>
	/// Explicit offsets make mmem and mchnum overlap: mmem spans all 24 bytes, and mchnum names its
	/// bytes 16 to 19, which _Bxty itself leaves unnamed.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct basic_string_char
	{
		[FieldOffset(0)] internal _Bxty mmem;
		/// <summary>
		/// The character count without the terminating zero; replace keeps text[mchnum] equal to 0.
		/// </summary>
		[FieldOffset(16)] internal uint mchnum;

		/// <summary>
		/// _Bxty is 24 bytes rather than 16 so that cap can sit at offset 20, past the size that
		/// the outer struct places at 16.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 24)]
		internal struct _Bxty
		{
			/// <summary>
			/// buf and _ptr share offset 0: up to 15 characters plus a zero live inline in buf,
			/// while a longer text's address fills the first 4 bytes instead; cap tells which
			/// reading holds.
			/// </summary>
			[FieldOffset(0)] internal fixed sbyte buf[16];
			/// <summary>
			/// Kept as uint rather than a pointer so the slot stays 4 bytes wide; ptr turns it back
			/// into an address.
			/// </summary>
			[FieldOffset(0)] private uint _ptr;
			/// <summary>
			/// The capacity in characters, not counting the terminator: below 16 the text is in
			/// buf, 16 or more it is at ptr.
			/// </summary>
			[FieldOffset(20)] internal uint cap;
			/// <summary>The heap text, held in the 32-bit slot at 0.</summary>
			internal sbyte* ptr => (sbyte*)_ptr;
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ei
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ej
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct locale
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Locimp { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct facet { }
		[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct id { }
	}

	internal static class chrono
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct jn { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct jo { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct kw { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ky { }
	}

	internal static class str
	{
		/// <summary>
		/// size_t(-1) of the 32-bit layout, the value std::string uses for no position or up to the
		/// end.
		/// </summary>
		internal const uint npos = uint.MaxValue;
	}

	/// <summary>
	/// std::string::replace(pos, count, right, rpos, rcount): the count characters at pos (fewer
	/// at the end) become rcount characters of right from rpos (fewer at its end). A position past
	/// either end is an error. The text grows by half again when it needs more room.
	/// </summary>
	internal static unsafe basic_string_char* basic_string_char_replace(basic_string_char* str, uint pos, uint count, basic_string_char* right, uint rpos, uint rcount)
	{
		uint size = str->mchnum;
		uint rsize = right->mchnum;
		// A position equal to the size is allowed and means the end: with size 5, pos 5 appends,
		// while pos 6 throws. Counts are not checked here; they are clamped below.
		if (pos > size || rpos > rsize)
			throw new System.ArgumentOutOfRangeException(pos > size ? "pos" : "rpos", "invalid string position");
		// Example: size 10, pos 7, count 5 leaves count 3, the characters up to the end; size -
		// pos cannot wrap because pos <= size was checked.
		if (count > size - pos)
			count = size - pos;
		// Same for the source: rsize 4, rpos 1 and rcount npos give rcount 3.
		if (rcount > rsize - rpos)
			rcount = rsize - rpos;
		// Rejects a result length of 0xFFFFFFFE or more, tested before the addition so that
		// newSize is not computed from a wrapped sum; size - count is safe since count was
		// clamped.
		if (size - count >= 0xFFFFFFFEu - rcount)
			throw new System.ArgumentException("string too long");

		// The replacement is copied first: it may lie in the text that is about to move.
		byte[] part = new byte[rcount];
		// The source is chosen by right's own capacity, as the two strings may differ in storage.
		sbyte* source = right->mmem.cap >= 16u ? right->mmem.ptr : right->mmem.buf;
		for (uint i = 0; i < rcount; i++)
			part[i] = (byte)source[rpos + i];

		// A capacity below 15 is read as 15, the inline room of 16 bytes less the terminator, so a
		// string whose cap slot is still 0 works as an empty inline one.
		uint capacity = str->mmem.cap < 15u ? 15u : str->mmem.cap;
		uint newSize = size - count + rcount;
		sbyte* text = capacity >= 16u ? str->mmem.ptr : str->mmem.buf;
		fixed (byte* replacement = part)
		{
			// The result fits, so the edit is done in the current storage without allocating.
			// Example: "abcdef", pos 1, count 2 and 3 replacement characters give newSize 7, which
			// is within 15.
			if (newSize <= capacity)
			{
				// The tail after the removed part, with its terminator (+1), moves to where the
				// replacement will end. This must come before the replacement copy, or a
				// replacement longer than count would overwrite tail characters not yet moved. In
				// the example, "def" and its zero go from index 3 to index 4.
				Module1.memmove(text + pos + rcount, text + pos + count, size - pos - count + 1);
				Module1.memmove(text + pos, replacement, rcount);
				// Writes back the normalised capacity, so a cap below 15 becomes 15 after an
				// in-place edit.
				str->mmem.cap = capacity;
			}
			else
			{
				// Or-ing 15 sets the low four bits: newSize 40 gives 47, a buffer of 48 bytes.
				// newSize exceeds capacity here, so it is at least 16 and this gives at least 31.
				uint newCapacity = newSize | 15u;
				// When the rounded size is under about one and a half times the old capacity, the
				// old capacity plus its half is used instead, capped at 0xFFFFFFFE. Capacity 47
				// and newSize 50: 50 | 15 = 63, 47/2 = 23 > 63/3 = 21, so newCapacity is 70. From
				// inline 15 to newSize 20: 7 > 31/3 = 10 fails, so 31 stays.
				if (capacity / 2 > newCapacity / 3)
					newCapacity = capacity <= 0xFFFFFFFEu - capacity / 2 ? capacity + capacity / 2 : 0xFFFFFFFEu;
				// One byte more than the capacity, for the terminator; str is passed as the
				// allocator argument, whose type allocator_char is empty.
				sbyte* grown = Module1.AllocateChars((allocator_char*)str, newCapacity + 1);
				// The new text is assembled from the head before pos, the saved replacement and
				// the tail after the removed part, while the old text is still intact. The tail
				// goes without its terminator, which the write after the branch supplies.
				Module1.memmove(grown, text, pos);
				Module1.memmove(grown + pos, replacement, rcount);
				Module1.memmove(grown + pos + rcount, text + pos + count, size - pos - count);
				// Only a heap buffer is freed, with capacity + 1 bytes, the count this method
				// allocates for a capacity; an inline buf is part of the string itself. The next
				// line stores grown's address in the 32-bit slot at offset 0 that _ptr reads.
				if (capacity >= 16u)
					Module1.DeallocateChars((allocator_char*)str, text, capacity + 1);
				*(int*)str = (int)grown;
				// At least 31, so later reads take ptr rather than buf.
				str->mmem.cap = newCapacity;
				// text follows the new buffer so that the terminator below lands there and not in
				// the freed one.
				text = grown;
			}
		}
		str->mchnum = newSize;
		// Needed for the grown buffer, whose tail was copied without a zero; in place it rewrites
		// the zero the tail move already put there.
		text[newSize] = 0;
		// The same pointer comes back, as std::string::replace returns the string itself.
		return str;
	}
}
