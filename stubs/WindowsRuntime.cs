// Stand-in for the Windows and C runtime calls that the native layer makes at run time
// (KERNEL32, the C runtime, VCRUNTIME140, MSVCP140), written in C# for Mono on Linux. Native
// blocks come from one region mapped below 2 GB, since the native code keeps pointers in 32-bit
// slots; locks, mutexes and waits run on .NET monitors.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
	[DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
	private static extern unsafe void* sys_mmap(void* addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	private const uint RegionSize = 512u << 20;
	private const uint BlockHeader = 16u;
	private static readonly object heapLock = new object();
	private static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();
	private static unsafe byte* heapNext;
	private static unsafe byte* heapEnd;

	/// <summary>
	/// Maps the region, read-write and reserved lazily, at the first free address from 256 MB
	/// upward that the kernel grants, and refuses any place at or above 2 GB.
	/// </summary>
	private static unsafe void MapRegion()
	{
		for (ulong hint = 0x10000000; hint + RegionSize <= 0x80000000; hint += 0x10000000)
		{
			// PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE.
			byte* p = (byte*)sys_mmap((void*)hint, (UIntPtr)RegionSize, 3, 0x02 | 0x20 | 0x4000 | 0x100000, -1, IntPtr.Zero);
			if (p == (byte*)-1)
				continue;
			if ((ulong)p + RegionSize <= 0x80000000)
			{
				heapNext = p;
				heapEnd = p + RegionSize;
				return;
			}
		}
		throw new OutOfMemoryException("no native memory below 2 GB");
	}

	/// <summary>
	/// operator new: a zeroed block below 2 GB, 16-byte aligned. Freed blocks are kept by rounded
	/// size and handed out again first.
	/// </summary>
	internal static unsafe void* @new(uint _Size)
	{
		uint size = (Math.Max(_Size, 1u) + 15u) & ~15u;
		byte* block;
		lock (heapLock)
		{
			if (freeBlocks.TryGetValue(size, out Stack<IntPtr> reuse) && reuse.Count > 0)
			{
				block = (byte*)reuse.Pop();
			}
			else
			{
				if (heapNext == null)
					MapRegion();
				if ((ulong)(heapEnd - heapNext) < size + BlockHeader)
					throw new OutOfMemoryException("native region exhausted");
				block = heapNext + BlockHeader;
				*(uint*)(block - BlockHeader) = size;
				heapNext += size + BlockHeader;
			}
		}
		for (ulong* p = (ulong*)block, end = (ulong*)(block + size); p < end; p++)
			*p = 0;
		return block;
	}

	/// <summary>operator delete: the block is kept for the next request of its size.</summary>
	internal static unsafe void delete(void* p0)
	{
		if (p0 == null)
			return;
		uint size = *(uint*)((byte*)p0 - BlockHeader);
		lock (heapLock)
		{
			if (!freeBlocks.TryGetValue(size, out Stack<IntPtr> list))
				freeBlocks[size] = list = new Stack<IntPtr>();
			list.Push((IntPtr)p0);
		}
	}

	internal static unsafe void delete(void* p0, uint p1) => delete(p0);

	/// <summary>operator new[].</summary>
	internal static unsafe void* NewArray(uint p0) => @new(p0);

	/// <summary>operator delete[].</summary>
	internal static unsafe void DeleteArray(void* p0) => delete(p0);

	internal static unsafe void DeleteArray(void* p0, uint p1) => delete(p0);

	/// <summary>
	/// Copies p2 bytes. Ranges that overlap are copied a byte at a time, from the end when p0 lies
	/// above p1; others in one block copy (a live-view frame is a megabyte).
	/// </summary>
	internal static unsafe void* memmove(void* p0, void* p1, uint p2)
	{
		byte* dest = (byte*)p0, src = (byte*)p1;
		if (dest > src && dest < src + p2)
		{
			for (uint i = p2; i > 0; i--)
				dest[i - 1] = src[i - 1];
		}
		else if (src > dest && src < dest + p2)
		{
			for (uint i = 0; i < p2; i++)
				dest[i] = src[i];
		}
		else
		{
			Buffer.MemoryCopy(src, dest, p2, p2);
		}
		return p0;
	}

	/// <summary>_invalid_parameter_noinfo_noreturn: the runtime ends the call with an error.</summary>
	internal static void _invalid_parameter_noinfo_noreturn() => throw new InvalidOperationException("invalid parameter passed to a C runtime function");

	/// <summary>std::_Xbad_alloc: a size that cannot be allocated.</summary>
	internal static void _Xbad_alloc() => throw new OutOfMemoryException("bad allocation");

	internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1)
	{
		*(long*)p0 = *(long*)p1;
	}

	internal static unsafe void __ExceptionPtrDestroy(void* p0)
	{
		*(long*)p0 = 0;
	}

	// Critical sections: a recursive monitor for each section's address.
	private static readonly Dictionary<IntPtr, object> criticalSections = new Dictionary<IntPtr, object>();

	private static unsafe object SectionOf(_RTL_CRITICAL_SECTION* p0)
	{
		lock (criticalSections)
		{
			if (!criticalSections.TryGetValue((IntPtr)p0, out object section))
				criticalSections[(IntPtr)p0] = section = new object();
			return section;
		}
	}

	internal static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0)
	{
		lock (criticalSections)
			criticalSections[(IntPtr)p0] = new object();
	}

	internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0)
	{
		lock (criticalSections)
			criticalSections.Remove((IntPtr)p0);
	}

	internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0) => Monitor.Enter(SectionOf(p0));

	internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0) => Monitor.Exit(SectionOf(p0));

	// Kernel handles: small numbers standing for the objects in this table.
	private static readonly Dictionary<int, object> handles = new Dictionary<int, object>();
	private static readonly Dictionary<string, int> namedHandles = new Dictionary<string, int>();
	private static int lastHandle = 0x100;

	/// <summary>
	/// A mutex, owned at once by the caller when p1 is nonzero. A name already in use opens the
	/// same mutex and leaves p1 unused.
	/// </summary>
	internal static unsafe void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2)
	{
		string name = p2 == null ? null : new string(p2);
		object mutex;
		int handle;
		lock (handles)
		{
			if (name != null && namedHandles.TryGetValue(name, out handle))
				return (void*)handle;
			handle = lastHandle += 4;
			handles[handle] = mutex = new object();
			if (name != null)
				namedHandles[name] = handle;
		}
		if (p1 != 0)
			Monitor.Enter(mutex);
		return (void*)handle;
	}

	/// <summary>0 once the caller owns the mutex, 0x102 when p1 milliseconds passed first.</summary>
	internal static unsafe uint WaitForSingleObject(void* p0, uint p1)
	{
		object mutex;
		lock (handles)
		{
			if (!handles.TryGetValue((int)p0, out mutex))
				return 0xFFFFFFFF;
		}
		return Monitor.TryEnter(mutex, p1 == 0xFFFFFFFF ? Timeout.Infinite : (int)p1) ? 0u : 0x102u;
	}

	internal static unsafe int ReleaseMutex(void* p0)
	{
		object mutex;
		lock (handles)
		{
			if (!handles.TryGetValue((int)p0, out mutex))
				return 0;
		}
		if (!Monitor.IsEntered(mutex))
			return 0;
		Monitor.Exit(mutex);
		return 1;
	}

	/// <summary>
	/// Converts p3 bytes (all of them up to and with the terminator when -1) of code page p0 (the
	/// system code page unless 65001, UTF-8). With p5 zero it returns the size needed; a buffer
	/// too small gives 0.
	/// </summary>
	internal static unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5)
	{
		if (p3 == -1)
			p3 = (int)NarrowLength(p2) + 1;
		Encoding encoding = p0 == 65001 ? Encoding.UTF8 : Encoding.Default;
		int count = encoding.GetCharCount((byte*)p2, p3);
		if (p5 == 0)
			return count;
		if (count > p5)
			return 0;
		return encoding.GetChars((byte*)p2, p3, p4, p5);
	}

	internal static unsafe long _time64(long* p0)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (p0 != null)
			*p0 = now;
		return now;
	}

	[ThreadStatic] private static IntPtr localTime;

	/// <summary>The local time of *p0 in this thread's tm, which the next call overwrites.</summary>
	internal static unsafe tm* _localtime64(long* p0)
	{
		if (*p0 < 0)
			return null;
		if (localTime == IntPtr.Zero)
			localTime = (IntPtr)@new((uint)sizeof(tm));
		DateTime t = DateTimeOffset.FromUnixTimeSeconds(*p0).LocalDateTime;
		int* f = (int*)localTime;
		f[0] = t.Second;
		f[1] = t.Minute;
		f[2] = t.Hour;
		f[3] = t.Day;
		f[4] = t.Month - 1;
		f[5] = t.Year - 1900;
		f[6] = (int)t.DayOfWeek;
		f[7] = t.DayOfYear - 1;
		f[8] = TimeZoneInfo.Local.IsDaylightSavingTime(t) ? 1 : 0;
		return (tm*)localTime;
	}
}
