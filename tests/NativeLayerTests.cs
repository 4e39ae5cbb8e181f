/*
 * Calls the native helpers that the panels build on directly: the allocator and its aligned large
 * blocks, a reentrant lock, mutex waits across threads, narrow and wide string objects built by
 * hand, and the capability vector. A string object is a 24-byte block whose fifth int is the
 * capacity and fourth the length; at capacity 16 or more the first int is a heap pointer,
 * otherwise the text sits inline. The assembly attribute turns off parallel test runs for every
 * class.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The rules the native layer rests on: memory, locks, waits, strings, containers.</summary>
public unsafe class NativeLayerTests
{
	[Fact]
	public void NewServesZeroedBlocksBelow2GBAndReusesFreedOnes()
	{
		byte* a = (byte*)Module1.@new(100);
		// The block's end must lie below 0x80000000, the 2 GB line.
		Assert.True((ulong)a + 100 < 0x80000000UL);
		a[99] = 7;
		Module1.delete(a);
		byte* b = (byte*)Module1.@new(100);
		// Freeing a block and asking for the same size gives that block back, cleared: the 7
		// written before is gone.
		Assert.Equal((IntPtr)a, (IntPtr)b);
		Assert.Equal(0, b[99]);
		Module1.delete(b);
	}

	[Fact]
	public void LargeBlocksAreAlignedAndFreedAtTheirRawAddress()
	{
		byte* block = (byte*)Module1.AllocateBytes(8192, 1, true);
		// Five clear low bits mean 32-byte alignment.
		Assert.Equal(0, (long)block & 31);
		Module1.DeallocateBytes(block, 8192, 1);
		// An address offset from a plain new block was never returned by AllocateBytes and is
		// refused.
		Assert.Throws<InvalidOperationException>(() => Module1.DeallocateBytes((byte*)Module1.@new(8192) + 8, 8192, 1));
		// A request for uint.MaxValue elements of size 2 throws instead of returning a block.
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateBytes(uint.MaxValue, 2, true));
	}

	[Fact]
	public void ALockIsReentrantAndKeepsOtherThreadsOut()
	{
		var lockBlock = (BrilanixLRCriticalSection*)Module1.@new(24);
		Module1.InitLock(lockBlock);
		Module1.EnterLock(lockBlock);
		Module1.EnterLock(lockBlock);
		// After two enters and one leave the lock is still held, so the other thread stays blocked
		// until the second leave.
		Task other = Task.Run(() => { Module1.EnterLock(lockBlock); Module1.LeaveLock(lockBlock); });
		Module1.LeaveLock(lockBlock);
		Assert.False(other.Wait(100));
		Module1.LeaveLock(lockBlock);
		Assert.True(other.Wait(2000));
	}

	private static uint OnOtherThread(Func<uint> call)
	{
		uint result = 0;
		// The mutex is owned by the test thread, so each call made here runs as a non-owner.
		var thread = new Thread(() => result = call());
		thread.Start();
		thread.Join();
		return result;
	}

	[Fact]
	public void AWaitOnAnOwnedMutexTimesOutUntilItIsReleased()
	{
		void* mutex = Module1.CreateMutexW(null, 1, null);
		// 0x102 is WAIT_TIMEOUT. A release from a non-owner fails with 0, while the owner's
		// release returns 1.
		Assert.Equal(0x102u, OnOtherThread(() => Module1.WaitForSingleObject(mutex, 50)));
		Assert.Equal(0u, OnOtherThread(() => (uint)Module1.ReleaseMutex(mutex)));
		Assert.Equal(1, Module1.ReleaseMutex(mutex));
		// Once released, another thread acquires it at once with WAIT_OBJECT_0 (0) and releases it
		// again.
		Assert.Equal(0u, OnOtherThread(() => { uint r = Module1.WaitForSingleObject(mutex, 50); Module1.ReleaseMutex(mutex); return r; }));
	}

	private static string Text(std.basic_string_char* s) => new string(*((int*)s + 5) >= 16 ? (sbyte*)*(int*)s : (sbyte*)s, 0, *((int*)s + 4));

	private static std.basic_string_char* NewString(string text)
	{
		var s = (std.basic_string_char*)Module1.@new(24);
		*((int*)s + 5) = 15;
		// Capacity 15 is set first so the empty string starts inline; the text goes in with a
		// trailing zero.
		fixed (byte* bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0"))
			Module1.AssignString(s, (sbyte*)bytes);
		return s;
	}

	[Fact]
	public void StringsGrowOntoTheHeapAndAppendFindAndInsert()
	{
		std.basic_string_char* path = NewString(@"C:\pictures");
		std.basic_string_char* name = NewString("shot.jpg");
		Module1.AppendPath(path, name);
		Module1.AppendPath(path, name);
		// Each append adds a separator: 11 + 1 + 8 + 1 + 8 = 29 characters, past the 15 inline, so
		// the capacity grows to 16 or more.
		Assert.Equal(@"C:\pictures\shot.jpg\shot.jpg", Text(path));
		Assert.True(*((int*)path + 5) >= 16);
		// Found at 12; searching from 13 finds it at 21; searching from 22 finds nothing and
		// returns uint.MaxValue.
		Assert.Equal(12u, Module1.FindString(path, name, 0));
		Assert.Equal(21u, Module1.FindString(path, name, 13));
		Assert.Equal(uint.MaxValue, Module1.FindString(path, name, 22));
		// Inserting at index 4 puts "-1" before ".jpg".
		Module1.InsertString(name, 4, NewString("-1"));
		Assert.Equal("shot-1.jpg", Text(name));
		std.basic_string_char* copy = (std.basic_string_char*)Module1.@new(24);
		Module1.CopyConstructString(copy, path);
		// The copy keeps its own text after the source is reset to empty.
		Module1.ResetString(path, true, 0);
		Assert.Equal(@"C:\pictures\shot.jpg\shot.jpg", Text(copy));
		Assert.Equal("", Text(path));
	}

	[Fact]
	public void NarrowTextBecomesWideThroughTheCodePage()
	{
		std.basic_string_char* narrow = NewString("Folder 101");
		std.basic_string_wchar_t* wide = (std.basic_string_wchar_t*)Module1.@new(24);
		*((int*)wide + 5) = 7;
		// The wide target starts with capacity 7 and empty; widen fills it from the narrow text.
		Module1.widen(narrow, wide);
		Assert.Equal("Folder 101", new string((char*)*(int*)wide, 0, *((int*)wide + 4)));
		fixed (byte* bytes = System.Text.Encoding.ASCII.GetBytes("abc"))
			Assert.Equal("abc", Module1.ToManagedString((sbyte*)bytes));
	}

	[Fact]
	public void ACapabilityVectorGrowsAndCopiesItsRecords()
	{
		var caps = (std.vector_CapInfo*)Module1.@new(12);
		var record = (CapInfo*)Module1.@new(40);
		// Each 40-byte record carries its loop index in its first int; 20 pushes make the vector
		// grow several times.
		for (int i = 0; i < 20; i++)
		{
			*(int*)record = i;
			Module1.PushBackCap(caps, record);
		}
		var copy = (CCapsInfo*)Module1.@new(12);
		Module1.CopyCapsInfo(copy, (CCapsInfo*)caps);
		Assert.Equal(20u, Module1.CapVectorSize((std.vector_CapInfo*)copy));
		// Reads the first int of record 19 through the copy's data pointer, 19 * 40 bytes in, so
		// the copy holds its own records.
		Assert.Equal(19, *(int*)(*((int*)copy) + 19 * 40));
		Module1.DestroyCapsInfo(copy);
		Assert.True(Module1.CapVectorEmpty((std.vector_CapInfo*)copy));
	}
}
