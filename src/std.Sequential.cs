/// <summary>
/// The string members of std that the sequential shooting panel uses.
/// </summary>
internal static partial class std
{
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
