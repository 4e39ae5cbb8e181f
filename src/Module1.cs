/*
 * Declares the static state and the native entry points used by a mixed managed and native module:
 * Windows system libraries, the Universal C Runtime, the Visual C++ runtime support library and
 * the C++ standard library DLL. Calls pass straight through to the native exports, so managed code
 * must follow each native contract itself, including buffer sizes, handle ownership and pairing of
 * open and close calls. Imports that use ThisCall bind C++ member functions, so their first
 * pointer parameter is the object and must point at a live, correctly constructed native instance.
 * Where a C++ function returns a class by value, the import takes a caller-supplied result buffer
 * and returns that same pointer. The static fields are pinned so native code can keep raw pointers
 * to them across garbage collections.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Static of the runtime's Progress type. FixedAddressValueType keeps it at one address for its
	/// whole lifetime, so a native pointer to it stays valid while the managed heap is compacted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esg;

	/// <summary>
	/// Pinned int static with the same fixed-address guarantee. Like any static it reads as zero
	/// until some code assigns it.
	/// </summary>
	[FixedAddressValueType]
	internal static int esi;

	/// <summary>
	/// A second pinned Progress static. It is a separate instance from the one above and is only
	/// changed by the code that writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esj;

	/// <summary>
	/// Pinned int static. It reads as zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static int eso;

	/// <summary>
	/// Another pinned Progress static, separate from the other Progress fields.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esp;

	/// <summary>
	/// Pinned bool static. It reads as false until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static bool esr;

	/// <summary>
	/// Another pinned Progress static. Native code may hold its address because the field never
	/// moves.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ess;

	/// <summary>
	/// Pinned pointer into a table of parameterless unmanaged function pointers
	/// (delegate*&lt;void&gt;). It is null until assigned, so anything that walks from it must test
	/// for null first.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Pinned untyped native pointer. It is null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* etf;

	/// <summary>
	/// Pinned int static. It reads as zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static int etg;

	/// <summary>
	/// Pinned unsigned count. It starts at zero, and as a uint it wraps to a huge value rather than
	/// going negative if it is decremented below zero.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Pinned pointer into a table of parameterless unmanaged function pointers. It is null until
	/// assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer for the current process. The ReliabilityContract promises it neither
	/// corrupts state nor fails, so it can run inside constrained execution regions. Unlike most
	/// imports here, it does not ask the marshaller to save the last Win32 error.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Mixes a pointer with a per-process secret, so the stored value is not a usable raw address.
	/// Only DecodePointer in the same process turns it back. The encoded form of null need not be
	/// null, so a value must be decoded before it is tested.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// ThisCall binding: p0 is the stream object passed as this. Returns true only when rdstate()
	/// is zero, so eofbit alone makes it false even if the last read succeeded.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?good@ios_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ios_base_good(std.ios_base* p0);

	/// <summary>
	/// Vbase destructor: destroys a complete basic_istream and then its virtual basic_ios base. Use
	/// it on a whole istream object, and not after basic_istream_dtor, or the base is destroyed
	/// twice.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??_D?$basic_istream@DU?$char_traits@D@std@@@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_istream_vbase_dtor(std.basic_istream_char* p0);

	/// <summary>
	/// Runs the streambuf destructor in place, which releases the buffer's locale. The storage at
	/// p0 is not freed and remains owned by the caller.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??1?$basic_streambuf@DU?$char_traits@D@std@@@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_dtor(std.basic_streambuf_char* p0);

	/// <summary>
	/// Runs the basic_ios destructor in place. Because basic_ios is a virtual base, it must run
	/// only after the derived stream parts are destroyed.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??1?$basic_ios@DU?$char_traits@D@std@@@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_ios_dtor(std.basic_ios_char* p0);

	/// <summary>
	/// Constructs an istream in place over buffer p1; a null buffer leaves the stream with badbit
	/// set. p3 is the hidden flag MSVC passes to constructors of classes with virtual bases.
	/// Nonzero makes this call also build the basic_ios base; zero is for a derived class that has
	/// already built it.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??0?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@PAV?$basic_streambuf@DU?$char_traits@D@std@@@1@_N@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_istream_char* basic_istream_ctor(std.basic_istream_char* p0, std.basic_streambuf_char* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// Moves the get pointer back one character and returns the new position. The caller must
	/// ensure gptr is past eback, since there is no bounds check.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Gndec@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_Gndec(std.basic_streambuf_char* p0);

	/// <summary>
	/// Three-pointer form of setp: sets pbase, pptr and epptr separately. This lets a put area
	/// resume partway through a buffer, for example setp(b, b + 3, b + 16) leaves 13 free slots.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?setp@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAD00@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_setp(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Standard setp: pbase and pptr both become p1 and epptr becomes p2. For example, setp(buf,
	/// buf + 16) accepts 16 characters before overflow is called.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?setp@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAD0@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_setp(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Moves pptr by p1, which may be negative. There is no range check, so the caller must keep
	/// pptr within pbase..epptr.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?pbump@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXH@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_pbump(std.basic_streambuf_char* p0, int p1);

	/// <summary>
	/// Returns the end of the put area. When pptr equals this value, the next sputc goes through
	/// overflow.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?epptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_epptr(std.basic_streambuf_char* p0);

	/// <summary>
	/// Sets eback, gptr and egptr. For example, setg(b, b, b + n) makes n characters readable
	/// before underflow is called.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?setg@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAD00@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_setg(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Moves gptr by p1 with no range check; the result must stay within eback..egptr.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?gbump@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXH@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_gbump(std.basic_streambuf_char* p0, int p1);

	/// <summary>
	/// Returns the end of the get area. egptr - gptr is the number of characters readable without
	/// calling underflow.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?egptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_egptr(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the next write position. pptr - pbase is the number of characters buffered but not
	/// yet passed on.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?pptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_pptr(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the start of the put area.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?pbase@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_pbase(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the next read position, or null when no get area is set.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?gptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_gptr(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the start of the get area. gptr - eback is how many characters can be put back
	/// cheaply.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?eback@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_eback(std.basic_streambuf_char* p0);

	/// <summary>
	/// Protected default constructor run in place. It does not attach a buffer or state, so a
	/// derived stream constructor must finish the setup before the stream is used.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??0?$basic_ios@DU?$char_traits@D@std@@@std@@IAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ios_char* basic_ios_ctor(std.basic_ios_char* p0);

	/// <summary>
	/// Protected constructor run in place: sets all six buffer pointers to null and takes a copy of
	/// the global locale.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??0?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_streambuf_char* basic_streambuf_ctor(std.basic_streambuf_char* p0);

	/// <summary>
	/// ORs p1 into the stream state. If the new state intersects the exceptions() mask, it throws
	/// ios_base::failure; p2 is MSVC's extra flag controlling whether a pending exception is
	/// rethrown.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?setstate@?$basic_ios@DU?$char_traits@D@std@@@std@@QAEXH_N@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_ios_setstate(std.basic_ios_char* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Returns the current character and advances. A byte 0xFF comes back as 255, so only -1 (EOF)
	/// means the end of input was reached.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?sbumpc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAEHXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int basic_streambuf_sbumpc(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the current character without advancing, or EOF. For example, with "ab" and gptr at
	/// 'a', it returns 'a' and leaves gptr where it is.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?sgetc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAEHXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int basic_streambuf_sgetc(std.basic_streambuf_char* p0);

	/// <summary>
	/// Advances one character and then peeks. For example, with "ab" and gptr at 'a', it returns
	/// 'b'; when the advance reaches the end, it returns EOF.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?snextc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAEHXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int basic_streambuf_snextc(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the stream's current buffer, which may be null. The stream does not own it.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?rdbuf@?$basic_ios@DU?$char_traits@D@std@@@std@@QBEPAV?$basic_streambuf@DU?$char_traits@D@std@@@2@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_streambuf_char* basic_ios_rdbuf(std.basic_ios_char* p0);

	/// <summary>
	/// The check an istream sentry performs before input. It flushes any tied output stream and,
	/// unless p1 is true, skips leading whitespace. It returns false and sets failbit when the
	/// stream is not good.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Ipfx@?$basic_istream@DU?$char_traits@D@std@@@std@@QAE_N_N@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool basic_istream_Ipfx(std.basic_istream_char* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Writes any data the system has cached for a file handle out to the device. It needs a handle
	/// opened with write access and returns zero on failure.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FlushFileBuffers", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int FlushFileBuffers(void* p0);

	/// <summary>
	/// Converts a UTF-16 string into code page p0. A source length p3 of -1 includes the
	/// terminator, and a destination size p5 of zero asks only for the byte count needed. For
	/// example, "abc" with -1 reports 4. p6 and p7 must be null for UTF-8.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Reports the size of the buffer the runtime needs to hold a native exception record.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int __CxxQueryExceptionSize();

	/// <summary>
	/// Raises a native C++ exception with object p0, described by throw info p1. It never returns
	/// normally.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Tells whether the exception record at p0 is a rethrow of an exception already being handled.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Undoes __CxxRegisterExceptionObject. p1 is the rethrow indication, so the exception object
	/// is not destroyed while it is still in flight.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Closes a kernel handle and returns zero on failure. Find handles need FindClose instead, and
	/// the pseudo-handle from GetCurrentProcess needs no close.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int CloseHandle(void* p0);

	/// <summary>
	/// Deletes the file at an ANSI path and returns zero on failure, for example when the file is
	/// missing, read-only or in use.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DeleteFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int DeleteFileA(sbyte* p0);

	/// <summary>
	/// Used by a managed catch filter to decide whether a native exception matches a C++ catch
	/// clause. p1 is the catch type and p2 its qualifier flags.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Opens or creates a file or device. On failure it returns INVALID_HANDLE_VALUE (all bits
	/// set), not null, so callers must compare against that value.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	/// <summary>
	/// Copies exception message data from p0 to p1, duplicating the message string when the source
	/// owns it. Each copy then needs its own __std_exception_destroy.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// Throws std::length_error with message p0; it never returns.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Xlength_error@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _Xlength_error(sbyte* p0);

	/// <summary>
	/// Throws std::out_of_range with message p0; it never returns.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Xout_of_range@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _Xout_of_range(sbyte* p0);

	/// <summary>
	/// Records an exception object being handled by a catch block. It must be paired with
	/// __CxxUnregisterExceptionObject.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Writes p2 bytes from p1 and stores the count actually written in p3. With an overlapped
	/// handle, p4 must point at an _OVERLAPPED that stays alive until the operation completes.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "WriteFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	/// <summary>
	/// Frees the message string held by exception data p0 if it owns one; it is the counterpart of
	/// __std_exception_copy.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Parses a decimal integer and has no error return. "abc" and "0" both give 0, so strtol is
	/// needed to tell them apart.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "atoi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int atoi(sbyte* p0);

	/// <summary>
	/// Allocates p0 bytes, with size_t mapped to a 32-bit uint. Returns null on failure. The memory
	/// must go back through this runtime's free.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* malloc(uint p0);

	/// <summary>
	/// Closes a registry key handle and returns an error code directly rather than through
	/// GetLastError.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "RegCloseKey", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int RegCloseKey(HKEY__* p0);

	/// <summary>
	/// Frees memory from malloc; a null pointer is ignored.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void free(void* p0);

	/// <summary>
	/// Reads value p1 of key p0. p2 must be null, p3 receives the type, and p5 holds the buffer
	/// size in and the data size out. A small buffer yields ERROR_MORE_DATA, and string data may
	/// lack a terminator.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "RegQueryValueExA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	/// <summary>
	/// Creates or opens subkey p1. p8 reports whether the key was created new or already existed.
	/// The key written to p7 must be closed with RegCloseKey.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "RegCreateKeyExA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int RegCreateKeyExA(HKEY__* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

	/// <summary>
	/// Writes value p1 of type p3. p5 is the byte count and must include the terminator for string
	/// types; for example, "abc" needs 4.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "RegSetValueExA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);

	/// <summary>
	/// True when eofbit is set. This can happen even after a read that delivered data.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?eof@ios_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ios_base_eof(std.ios_base* p0);

	/// <summary>
	/// True when failbit or badbit is set; eofbit alone does not count.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?fail@ios_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ios_base_fail(std.ios_base* p0);

	/// <summary>
	/// Unformatted write of p2 bytes from p1. A short write through the buffer sets badbit.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?write@?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEAAV12@PBD_J@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ostream_char* basic_ostream_write(std.basic_ostream_char* p0, sbyte* p1, long p2);

	/// <summary>
	/// Reads exactly p2 bytes into p1. If input runs out early, it sets eofbit and failbit and
	/// keeps the bytes that did arrive.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?read@?$basic_istream@DU?$char_traits@D@std@@@std@@QAEAAV12@PAD_J@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_istream_char* basic_istream_read(std.basic_istream_char* p0, sbyte* p1, long p2);

	/// <summary>
	/// Binds wcsrchr: returns the last occurrence of p1 in the wide string p0, or null. For
	/// example, searching "C:\a\b.exe" for a backslash returns the one before "b.exe".
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "wcsrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static char* lvd(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

	/// <summary>
	/// Returns a 64-bit tick count from the C++ runtime's clock.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "_Xtime_get_ticks", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static long _Xtime_get_ticks();

	/// <summary>
	/// Copies wide string p1 into p0 with no length limit. p0 must hold the whole source plus its
	/// terminator.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "lstrcpyW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static char* lstrcpyW(char* p0, char* p1);

	/// <summary>
	/// Drops one reference to a module loaded by LoadLibraryW. At zero the module unloads, and
	/// pointers into it become invalid.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FreeLibrary", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int FreeLibrary(HINSTANCE__* p0);

	/// <summary>
	/// Returns the first of the first p2 bytes at p0 that equals (unsigned char)p1, or null if
	/// there is none.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "memchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* memchr(void* p0, int p1, uint p2);

	/// <summary>
	/// Loads a module by wide path and returns null on failure. Each successful call needs a
	/// matching FreeLibrary.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "LoadLibraryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static HINSTANCE__* LoadLibraryW(char* p0);

	/// <summary>
	/// Returns the address of the calling thread's errno. Read it straight after the failing C
	/// call, since later calls may change it.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_errno", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int* _errno();

	/// <summary>
	/// Writes p2 items of p1 bytes each and returns the number of whole items written. A result
	/// below p2 means an error.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fwrite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Suspends the thread for p0 milliseconds. Zero gives up the rest of the time slice.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void Sleep(uint p0);

	/// <summary>
	/// Throws std::invalid_argument with message p0; it never returns.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Xinvalid_argument@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _Xinvalid_argument(sbyte* p0);

	/// <summary>
	/// Flushes and closes the stream. The _iobuf pointer is invalid afterwards even when the call
	/// reports an error.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fclose(_iobuf* p0);

	/// <summary>
	/// Writes the path of module p0 (null means the executable) into p1. When the path does not
	/// fit, it truncates, returns p2 and sets ERROR_INSUFFICIENT_BUFFER; for example, a
	/// 260-character buffer with a longer path returns 260.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetModuleFileNameW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	/// <summary>
	/// Opens a file with a C mode string. Returns null and sets errno on failure.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static _iobuf* fopen(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Parses a float, storing the end of the parsed text in p1. On overflow it returns HUGE_VALF
	/// and sets errno to ERANGE.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "strtof", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static float strtof(sbyte* p0, sbyte** p1);

	/// <summary>
	/// Returns the wide string length excluding the terminator.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "lstrlenW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int lstrlenW(char* p0);

	/// <summary>
	/// Runtime dynamic_cast: p1 is the vtable offset and p2/p3 are the source and target type
	/// descriptors. A failed pointer cast returns null; when p4 is nonzero it throws std::bad_cast
	/// instead.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__RTDynamicCast", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	/// <summary>
	/// True only when badbit is set, meaning the buffer itself failed.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?bad@ios_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ios_base_bad(std.ios_base* p0);

	/// <summary>
	/// Returns the state bit mask; zero means good.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?rdstate@ios_base@std@@QBEHXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int ios_base_rdstate(std.ios_base* p0);

	/// <summary>
	/// Returns the field width used by the next formatted output.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?width@ios_base@std@@QBE_JXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static long ios_base_width(std.ios_base* p0);

	/// <summary>
	/// Sets the field width to p1 and returns the previous width.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?width@ios_base@std@@QAE_J_J@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static long ios_base_width(std.ios_base* p0, long p1);

	/// <summary>
	/// Formats p1 per the stream's flags. It pads to width() with fill() and then resets the width
	/// to 0, so a width applies to one field only.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??6?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEAAV01@H@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ostream_char* basic_ostream_operator_lshift(std.basic_ostream_char* p0, int p1);

	/// <summary>
	/// Vbase destructor for a complete basic_ostream, including its virtual basic_ios base.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??_D?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_ostream_vbase_dtor(std.basic_ostream_char* p0);

	/// <summary>
	/// Constructs an ostream in place over buffer p1. p3 is the hidden virtual-base flag: nonzero
	/// also builds basic_ios, zero leaves it to a derived class that already built it.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??0?$basic_ostream@DU?$char_traits@D@std@@@std@@QAE@PAV?$basic_streambuf@DU?$char_traits@D@std@@@1@_N@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ostream_char* basic_ostream_ctor(std.basic_ostream_char* p0, std.basic_streambuf_char* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// Returns the padding character, which defaults to a space.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?fill@?$basic_ios@DU?$char_traits@D@std@@@std@@QBEDXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte basic_ios_fill(std.basic_ios_char* p0);

	/// <summary>
	/// Syncs the buffer; if the sync returns -1, badbit is set. Returns the stream.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?flush@?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEAAV12@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ostream_char* basic_ostream_flush(std.basic_ostream_char* p0);

	/// <summary>
	/// The step an output sentry runs on exit: flushes the stream when unitbuf is set.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Osfx@?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_ostream_Osfx(std.basic_ostream_char* p0);

	/// <summary>
	/// Returns the output stream flushed before input on this stream, or null if none is tied.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?tie@?$basic_ios@DU?$char_traits@D@std@@@std@@QBEPAV?$basic_ostream@DU?$char_traits@D@std@@@2@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_ostream_char* basic_ios_tie(std.basic_ios_char* p0);

	/// <summary>
	/// Stores one character and returns it as an int, or EOF when the buffer cannot accept it.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?sputc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAEHD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int basic_streambuf_sputc(std.basic_streambuf_char* p0, sbyte p1);

	/// <summary>
	/// Writes up to p2 characters and returns how many were accepted, which may be fewer.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?sputn@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAE_JPBD_J@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static long basic_streambuf_sputn(std.basic_streambuf_char* p0, sbyte* p1, long p2);

	/// <summary>
	/// Creates a single directory. It fails with ERROR_ALREADY_EXISTS if the directory exists and
	/// with ERROR_PATH_NOT_FOUND if a parent is missing.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateDirectoryA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

	/// <summary>
	/// Initialises COM on the calling thread; p0 must be null. S_FALSE means COM was already
	/// initialised and still needs a matching CoUninitialize. RPC_E_CHANGED_MODE means another
	/// threading model is in effect.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CoInitializeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int CoInitializeEx(void* p0, uint p1);

	/// <summary>
	/// Writes the base name of module p1 in process p0 (null module means the executable) and
	/// returns its length, or 0 on failure. The handle needs query and read access.
	/// </summary>
	[DllImport("PSAPI.DLL", EntryPoint = "GetModuleBaseNameA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint GetModuleBaseNameA(void* p0, HINSTANCE__* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Creates or opens a semaphore with initial count p1 and maximum p2. An initial count above
	/// the maximum fails. If the named object already existed, GetLastError reports
	/// ERROR_ALREADY_EXISTS.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateSemaphoreW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* CreateSemaphoreW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	/// <summary>
	/// Returns the system-wide id of this process. It is not a handle and needs no closing.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetCurrentProcessId", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static uint GetCurrentProcessId();

	/// <summary>
	/// Signals the event. A manual-reset event stays signalled until ResetEvent; an auto-reset
	/// event releases one waiter and clears itself.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "SetEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int SetEvent(void* p0);

	/// <summary>
	/// Fills p1 with file information using 64-bit times and a 32-bit size. Returns 0 on success or
	/// -1 with errno set.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_stat64i32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int _stat64i32(sbyte* p0, _stat64i32* p1);

	/// <summary>
	/// Returns the attribute bits of a path, or INVALID_FILE_ATTRIBUTES (all bits set) when the
	/// path is missing or unreadable, so that value must be tested before checking any bit.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetFileAttributesA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint GetFileAttributesA(sbyte* p0);

	/// <summary>
	/// Creates or opens an event. p1 nonzero makes it manual-reset, and p2 sets the initial
	/// signalled state.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateEventW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	/// <summary>
	/// Splits a path into drive, directory, name and extension buffers; null pointers skip parts.
	/// For example, "C:\dir\f.txt" gives "C:", "\dir\", "f" and ".txt".
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_splitpath", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _splitpath(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4);

	/// <summary>
	/// Opens process p2 with access mask p0. Returns null on failure, and a returned handle must be
	/// closed with CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "OpenProcess", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* OpenProcess(uint p0, int p1, uint p2);

	/// <summary>
	/// Closes a search handle from FindFirstFileA.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FindClose", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int FindClose(void* p0);

	/// <summary>
	/// True while an exception is propagating and has not yet been caught.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?uncaught_exception@std@@YA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern static bool uncaught_exception();

	/// <summary>
	/// Fetches the next directory entry. Returns zero with ERROR_NO_MORE_FILES at the end of the
	/// listing.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FindNextFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

	/// <summary>
	/// Balances one successful CoInitializeEx on the same thread.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CoUninitialize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void CoUninitialize();

	/// <summary>
	/// Ends the process behind handle p0 at once with exit code p1; its cleanup code does not run.
	/// The handle needs terminate access.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "TerminateProcess", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int TerminateProcess(void* p0, uint p1);

	/// <summary>
	/// Case-insensitive compare returning negative, zero or positive. For example, "ABC" against
	/// "abd" is negative.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_strcmpi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int strcmpi(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Adds p1 to the semaphore count, with the previous count written to p2. It fails without
	/// changing anything if the new count would exceed the maximum.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ReleaseSemaphore(void* p0, int p1, int* p2);

	/// <summary>
	/// Returns a pseudo-handle valid only inside this process. It needs no CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetCurrentProcess", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* GetCurrentProcess();

	/// <summary>
	/// Lists module handles into p1, whose size p2 is given in bytes; p3 receives the bytes needed.
	/// With 4-byte handles, a p3 of 40 means 10 modules, and if p3 exceeds p2 the list was cut
	/// short.
	/// </summary>
	[DllImport("PSAPI.DLL", EntryPoint = "EnumProcessModules", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int EnumProcessModules(void* p0, HINSTANCE__** p1, uint p2, uint* p3);

	/// <summary>
	/// Deletes a file. Returns 0 on success or -1 with errno set.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_unlink", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int unlink(sbyte* p0);

	/// <summary>
	/// Starts a directory search for a pattern such as "dir\*". The results include "." and "..".
	/// Failure returns INVALID_HANDLE_VALUE, not null.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FindFirstFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

	/// <summary>
	/// Clears the event so that waiters block again.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "ResetEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ResetEvent(void* p0);

	/// <summary>
	/// Reads key p1 of section p0 from INI file p5 into p3, using default p2 if the key is absent.
	/// Returns the characters copied, excluding the terminator, and truncates to fit p4.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetPrivateProfileStringA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

	/// <summary>
	/// Parses an integer in base p2, storing the end of the parse in p1. For example, "0x1A" in
	/// base 16 or base 0 gives 26. On overflow it returns the limit and sets errno to ERANGE.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "strtol", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int strtol(sbyte* p0, sbyte** p1, int p2);

	/// <summary>
	/// Writes key p1 in section p0 of INI file p3. A null value deletes the key and a null key
	/// deletes the section.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "WritePrivateProfileStringA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Returns the facet index for this id, assigning the next free index on first use.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??Bid@locale@std@@QAEIXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static uint locale_id_operator_uint(std.locale.id* p0);

	/// <summary>
	/// True when this converter passes characters through unchanged, so a file buffer can skip
	/// conversion.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?always_noconv@codecvt_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool codecvt_base_always_noconv(std.codecvt_base* p0);

	/// <summary>
	/// True when character p2 has any of the ctype mask bits in p1.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?is@?$ctype@D@std@@QBE_NFD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ctype_is(std.ctype_char* p0, short p1, sbyte p2);

	/// <summary>
	/// Creates the ctype facet for locale p1 into p0 and returns its category.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Getcat@?$ctype@D@std@@SAIPAPBVfacet@locale@2@PBV42@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint ctype_Getcat(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// Same result as fail(): true when failbit or badbit is set.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??7ios_base@std@@QBE_NXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal extern unsafe static bool ios_base_operator_not(std.ios_base* p0);

	/// <summary>
	/// Writes the stream's locale into the caller's storage p1 and returns p1; the caller owns that
	/// locale object.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?getloc@ios_base@std@@QBE?AVlocale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.locale* ios_base_getloc(std.ios_base* p0, std.locale* p1);

	/// <summary>
	/// Converts external characters p2..p3 into p5..p6, leaving progress in p4 and p7. Returns ok,
	/// partial, error or noconv as 0, 1, 2 or 3.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?in@?$codecvt@DDU_Mbstatet@@@std@@QBEHAAU_Mbstatet@@PBD1AAPBDPAD3AAPAD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int codecvt_in(std.codecvt_char_char_Mbstatet* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	/// <summary>
	/// Converts internal characters into external ones. It uses the same pointers and result codes
	/// as codecvt_in.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?out@?$codecvt@DDU_Mbstatet@@@std@@QBEHAAU_Mbstatet@@PBD1AAPBDPAD3AAPAD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int codecvt_out(std.codecvt_char_char_Mbstatet* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	/// <summary>
	/// Returns the current get position and then advances it by one.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Gninc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_Gninc(std.basic_streambuf_char* p0);

	/// <summary>
	/// Returns the current put position and then advances it by one.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Pninc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static sbyte* basic_streambuf_Pninc(std.basic_streambuf_char* p0);

	/// <summary>
	/// Writes any bytes needed to return conversion state p1 to its initial shift state, into
	/// p2..p3.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?unshift@?$codecvt@DDU_Mbstatet@@@std@@QBEHAAU_Mbstatet@@PAD1AAPAD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static int codecvt_unshift(std.codecvt_char_char_Mbstatet* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	/// <summary>
	/// Makes the buffer read and write its pointers through the external cells p1..p6 instead of
	/// its own. This lets another object, such as a C FILE, share the buffer state.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Init@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAPAD0PAH001@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_Init(std.basic_streambuf_char* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	/// <summary>
	/// Points the buffer at its own internal pointer cells and sets them to null.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Init@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_streambuf_Init(std.basic_streambuf_char* p0);

	/// <summary>
	/// Writes the buffer's locale into storage p1 and returns p1.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?getloc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QBE?AVlocale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.locale* basic_streambuf_getloc(std.basic_streambuf_char* p0, std.locale* p1);

	/// <summary>
	/// Creates the codecvt facet for locale p1 into p0 and returns its category.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Getcat@?$codecvt@DDU_Mbstatet@@@std@@SAIPAPBVfacet@locale@2@PBV42@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint codecvt_Getcat(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// Stores the addresses of the FILE's buffer base, current position and count cells in p1..p3.
	/// A buffer linked through the six-pointer _Init can then share them.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_get_stream_buffer_pointers", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	/// <summary>
	/// Seeks with a 64-bit offset from origin p2 (start, current or end). Returns 0 on success.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_fseeki64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int _fseeki64(_iobuf* p0, long p1, int p2);

	/// <summary>
	/// Restores a position saved by fgetpos. Returns nonzero on failure.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fsetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fsetpos(_iobuf* p0, long* p1);

	/// <summary>
	/// Pushes one character back onto the stream. Pushing back EOF fails and returns EOF.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "ungetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ungetc(int p0, _iobuf* p1);

	/// <summary>
	/// Sets the buffering mode and buffer of a stream; it must be called before any other I/O on
	/// that stream.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "setvbuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	/// <summary>
	/// Saves the stream position into p1 for a later fsetpos.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fgetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fgetpos(_iobuf* p0, long* p1);

	/// <summary>
	/// Locks the FILE for this thread. Every call must be matched by _unlock_file, or other threads
	/// block on the stream.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_lock_file", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _lock_file(_iobuf* p0);

	/// <summary>
	/// Releases a lock taken by _lock_file.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_unlock_file", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void _unlock_file(_iobuf* p0);

	/// <summary>
	/// Invokes the C runtime's invalid-parameter handler, which terminates the process unless
	/// another handler has been installed.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _invalid_parameter_noinfo();

	/// <summary>
	/// Reads one byte as an unsigned value, or EOF (-1) at end of file or on error.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fgetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fgetc(_iobuf* p0);

	/// <summary>
	/// Opens a file using ios_base open-mode bits p1 and protection p2. It maps them to an fopen
	/// mode and returns null for an unsupported combination or a failed open.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Fiopen@std@@YAPAU_iobuf@@PBDHH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static _iobuf* _Fiopen(sbyte* p0, int p1, int p2);

	/// <summary>
	/// Returns the implementation object of the current global locale.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Getgloballocale@locale@std@@CAPAV_Locimp@12@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static std.locale._Locimp* locale_Getgloballocale();

	/// <summary>
	/// Throws the C++ error that the runtime maps to C error code p0; it does not return.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Throw_C_error@std@@YAXH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _Throw_C_error(int p0);

	/// <summary>
	/// Throws the C++ error that the runtime maps to error code p0; it does not return.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?_Throw_Cpp_error@std@@YAXH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _Throw_Cpp_error(int p0);

	/// <summary>
	/// Case-insensitive compare of at most p2 characters. For example, "ABCx" and "abcy" with p2 =
	/// 3 compare equal.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_strnicmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int strnicmp(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Writes buffered output of the stream. A null stream flushes all open output streams.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fflush", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fflush(_iobuf* p0);

	/// <summary>
	/// Writes one byte and returns it, or EOF on error.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "fputc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int fputc(int p0, _iobuf* p1);

	/// <summary>
	/// Fills p1 with the window's bounds in screen coordinates.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "GetWindowRect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int GetWindowRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// Reads the window's show state and restored position. The length member of p1 must be set to
	/// the structure size before the call.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "GetWindowPlacement", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int GetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

	/// <summary>
	/// Changes the window's show state. The return value reports whether the window was previously
	/// visible, not whether the call succeeded.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "ShowWindow", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ShowWindow(HWND__* p0, int p1);

	/// <summary>
	/// Nonzero when p0 is neither infinite nor NaN.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_finite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int _finite(double p0);

	/// <summary>
	/// Classifies the double at p0 as zero, finite, denormal, infinite or NaN.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_dtest", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static short _dtest(double* p0);

	/// <summary>
	/// Returns elapsed clock ticks as an int.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "clock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int clock();

	/// <summary>
	/// Copies at most p2 - 1 characters and always terminates. For example, with p2 = 5 and
	/// "abcdefg", p0 receives "abcd".
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "lstrcpynW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static char* lstrcpynW(char* p0, char* p1, int p2);

	/// <summary>
	/// Runs only the basic_istream part of the destructor. The virtual basic_ios base is left alive
	/// and must be destroyed separately.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??1?$basic_istream@DU?$char_traits@D@std@@@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_istream_dtor(std.basic_istream_char* p0);

	/// <summary>
	/// Runs the basic_iostream part of the destructor without its virtual basic_ios base.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??1?$basic_iostream@DU?$char_traits@D@std@@@std@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static void basic_iostream_dtor(std.basic_iostream_char* p0);

	/// <summary>
	/// Writes the current read position into caller storage p1 and returns p1. The position is -1
	/// when fail() is true.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?tellg@?$basic_istream@DU?$char_traits@D@std@@@std@@QAE?AV?$fpos@U_Mbstatet@@@2@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.fpos_Mbstatet* basic_istream_tellg(std.basic_istream_char* p0, std.fpos_Mbstatet* p1);

	/// <summary>
	/// Moves the read position by p1 relative to direction p2. It clears eofbit first and sets
	/// failbit if the seek fails.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "?seekg@?$basic_istream@DU?$char_traits@D@std@@@std@@QAEAAV12@_JH@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_istream_char* basic_istream_seekg(std.basic_istream_char* p0, long p1, int p2);

	/// <summary>
	/// Constructs an iostream in place over buffer p1. p2 is the hidden virtual-base flag: nonzero
	/// also builds basic_ios.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "??0?$basic_iostream@DU?$char_traits@D@std@@@std@@QAE@PAV?$basic_streambuf@DU?$char_traits@D@std@@@1@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern unsafe static std.basic_iostream_char* basic_iostream_ctor(std.basic_iostream_char* p0, std.basic_streambuf_char* p1, int p2);

	/// <summary>
	/// Waits for a client on pipe p0. With an _OVERLAPPED, a zero return with ERROR_IO_PENDING
	/// means the wait is in progress. ERROR_PIPE_CONNECTED means a client arrived before the call,
	/// and counts as success.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "ConnectNamedPipe", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ConnectNamedPipe(void* p0, _OVERLAPPED* p1);

	/// <summary>
	/// Gets the result of an overlapped operation, with the bytes transferred written to p2. p3
	/// nonzero blocks until the operation completes.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetOverlappedResult", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);

	/// <summary>
	/// Returns the calling thread's last-error code. Read it straight after the failing call,
	/// before any other call that may reset it.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static uint GetLastError();

	/// <summary>
	/// Breaks the pipe's current client connection so the server end can call ConnectNamedPipe
	/// again.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DisconnectNamedPipe", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int DisconnectNamedPipe(void* p0);

	/// <summary>
	/// Looks at pipe data without removing it. p3 receives the bytes copied, p4 the total available
	/// and p5 the bytes left in the current message; p1 may be null to query only the counts.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "PeekNamedPipe", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int PeekNamedPipe(void* p0, void* p1, uint p2, uint* p3, uint* p4, uint* p5);

	/// <summary>
	/// Waits on p0 handles (at most 64). p2 nonzero waits for all of them, and p3 is the timeout in
	/// milliseconds. A return of WAIT_OBJECT_0 + i names the signalled handle; for example, with
	/// two handles, the second signalling returns 1.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "WaitForMultipleObjects", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static uint WaitForMultipleObjects(uint p0, void** p1, int p2, uint p3);

	/// <summary>
	/// Creates an instance of a pipe named in the \\.\pipe\ form. p1 is the open mode, p2 the pipe
	/// mode, p3 the instance limit, p4/p5 the buffer sizes and p6 the default timeout. Failure
	/// returns INVALID_HANDLE_VALUE.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateNamedPipeW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* CreateNamedPipeW(char* p0, uint p1, uint p2, uint p3, uint p4, uint p5, uint p6, _SECURITY_ATTRIBUTES* p7);

	/// <summary>
	/// Reads up to p2 bytes into p1, with the count written to p3. A count of zero with success
	/// means end of file, or the writer closed the pipe.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "ReadFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	/// <summary>
	/// Declared without DllImport, so its body is native code compiled into this module. It returns
	/// an untyped identifier pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void* _getFiberPtrId();

	/// <summary>
	/// Runs the C runtime's exit-time cleanup, including registered handlers and stream flushing,
	/// without ending the process.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _cexit();

	/// <summary>
	/// Ends the process abnormally at once; no exit handlers run.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void abort();

	/// <summary>
	/// Native code in this module that sets the stack-protection cookie. It must run before any
	/// function that checks the cookie.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void __security_init_cookie();

	/// <summary>
	/// Exception filter the runtime uses while unwinding frames to decide how an exception that
	/// occurs during unwinding is handled.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Calls the current terminate handler, which by default aborts the process.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void terminate();
}
