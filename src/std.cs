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
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _General_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Nil { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _One_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Really_trivial_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Zero_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct piecewise_construct_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bb { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bh { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct cg { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct jb { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct aqb { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct aqe { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct asm { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct asn { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct el { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct en { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct er { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct et { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qv { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ss { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct sv { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct tv { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct tz { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct vo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct vt { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct vu { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct xt { }
	// One pointer: iterators, container bases, tuples of one reference.
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct akb { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct akc { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct apq { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct asa { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct asd { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct asf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct bc { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ct { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cu { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jg { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct py { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct qe { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct qu { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct rf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct sl { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct th { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct tl { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ts { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ud { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ue { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct uf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ug { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct vd { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ve { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct vk { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct vz { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct wa { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct wj { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xe { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xh { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xi { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct xp { }
	// Two words: trees and lists (head node, size), pairs, exception_ptr.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aru { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct asc { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct asg { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ash { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct asj { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ask { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct asl { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct aso { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct exception_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qd { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qq { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qz { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct rh { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ti { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tn { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tp { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tu { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tw { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tx { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ty { }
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
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct akd { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct akf { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct apw { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct apz { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct aqa { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct aqd { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cv { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ek { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ep { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct eq { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ew { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ex { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ey { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct fl { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct qb { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct sn { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct sq { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct sr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct su { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct xg { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct xr { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct xs { }
	// Stream base and facets, reached through pointers only.
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ios_base { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct cy { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct codecvt_base { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct cm { }
	// Tree and list nodes (links at 0, 4, 8, flags at 12 and 13, value at 16), wide strings, positions.
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct tt { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct vl { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct xq { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct cq { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ea { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct eb { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ee { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ef { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct xj { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct dn { }
	[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct ds { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct dm { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct dt { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct apx { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct dq { }
	[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct dr { }
	[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct dp { }
	[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct cs { }

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct ch
	{
		[FieldOffset(0)] internal _Bxty mmem;
		[FieldOffset(16)] internal uint mchnum;

		[StructLayout(LayoutKind.Explicit, Size = 24)]
		internal struct _Bxty
		{
			[FieldOffset(0)] internal fixed sbyte buf[16];
			[FieldOffset(0)] private uint _ptr;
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
		internal const uint npos = uint.MaxValue;
	}

	/// <summary>
	/// std::string::replace(pos, count, right, rpos, rcount): the count characters at pos (fewer
	/// at the end) become rcount characters of right from rpos (fewer at its end). A position past
	/// either end is an error. The text grows by half again when it needs more room.
	/// </summary>
	internal static unsafe ch* basic_string_char_replace(ch* str, uint pos, uint count, ch* right, uint rpos, uint rcount)
	{
		uint size = str->mchnum;
		uint rsize = right->mchnum;
		if (pos > size || rpos > rsize)
			throw new System.ArgumentOutOfRangeException(pos > size ? "pos" : "rpos", "invalid string position");
		if (count > size - pos)
			count = size - pos;
		if (rcount > rsize - rpos)
			rcount = rsize - rpos;
		if (size - count >= 0xFFFFFFFEu - rcount)
			throw new System.ArgumentException("string too long");

		// The replacement is copied first: it may lie in the text that is about to move.
		byte[] part = new byte[rcount];
		sbyte* source = right->mmem.cap >= 16u ? right->mmem.ptr : right->mmem.buf;
		for (uint i = 0; i < rcount; i++)
			part[i] = (byte)source[rpos + i];

		uint capacity = str->mmem.cap < 15u ? 15u : str->mmem.cap;
		uint newSize = size - count + rcount;
		sbyte* text = capacity >= 16u ? str->mmem.ptr : str->mmem.buf;
		fixed (byte* replacement = part)
		{
			if (newSize <= capacity)
			{
				Module1.memmove(text + pos + rcount, text + pos + count, size - pos - count + 1);
				Module1.memmove(text + pos, replacement, rcount);
				str->mmem.cap = capacity;
			}
			else
			{
				uint newCapacity = newSize | 15u;
				if (capacity / 2 > newCapacity / 3)
					newCapacity = capacity <= 0xFFFFFFFEu - capacity / 2 ? capacity + capacity / 2 : 0xFFFFFFFEu;
				sbyte* grown = Module1.AllocateChars((et*)str, newCapacity + 1);
				Module1.memmove(grown, text, pos);
				Module1.memmove(grown + pos, replacement, rcount);
				Module1.memmove(grown + pos + rcount, text + pos + count, size - pos - count);
				if (capacity >= 16u)
					Module1.DeallocateChars((et*)str, text, capacity + 1);
				*(int*)str = (int)grown;
				str->mmem.cap = newCapacity;
				text = grown;
			}
		}
		str->mchnum = newSize;
		text[newSize] = 0;
		return str;
	}
}
