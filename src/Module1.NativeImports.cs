/*
 * Declares the native entry points that the managed Module1 class calls: Windows API functions
 * from KERNEL32, SHELL32, SHLWAPI, ole32 and OLEAUT32, C runtime functions from msvcrt, C++
 * iostream, locale and exception helpers from msvcp140, and the Flc licensing functions, some
 * bound to FlxCore.dll and others naming no library. It also holds fixed-address static fields
 * that native code can reach by address: Progress objects with their counters and a flag, and
 * pointer-typed exit-list fields with a lock and a reference count. None of this runs by itself.
 * Callers own every pointer they pass, pair each create-style call with its destroy-style call,
 * and must keep the calling conventions declared here, because a mismatch unbalances the native
 * stack on x86.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so a raw
    /// pointer to it held by native code stays valid across garbage collections.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress progress1;
    /// <summary>
    /// Counter kept beside progress1 under the same fixed-address rule; reading or writing it
    /// through a pointer works only because the field never moves.
    /// </summary>
    [FixedAddressValueType]
    internal static int progressValue1;
    /// <summary>
    /// Second Progress slot, pinned like the first so native code can keep its address.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress progress2;
    /// <summary>
    /// Counter paired with progress2; a plain int, so an update from more than one thread needs
    /// Interlocked or a lock.
    /// </summary>
    [FixedAddressValueType]
    internal static int progressValue2;
    /// <summary>
    /// Third Progress slot, fixed in place like the others.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress progress3;
    /// <summary>
    /// A managed bool here is one byte in the field, so native code reading it through a pointer
    /// must treat it as a single byte and not as a four-byte BOOL.
    /// </summary>
    [FixedAddressValueType]
    internal static bool progressFlag;
    /// <summary>
    /// Fourth Progress slot, again fixed so its address can be handed out.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress progress4;
    /// <summary>
    /// Typed as a pointer to an array of parameterless unmanaged function pointers. It sits beside
    /// __onexitbegin_app_domain and __exit_list_size_app_domain and shares their fixed-address
    /// rule.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Untyped native pointer, so the managed type system checks nothing about what it refers to;
    /// keeping it fixed lets native code holding its address see every update.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* atExitLock;
    /// <summary>
    /// Changing this count with ++ or -- is not atomic; any update made from more than one thread
    /// has to go through Interlocked or be done under a lock.
    /// </summary>
    [FixedAddressValueType]
    internal static int atExitLockRefCount;
    /// <summary>
    /// Unsigned count, so decrementing it at zero wraps around to 4294967295 instead of going
    /// negative.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Same element type as __onexitend_app_domain, so the two can be compared or subtracted as
    /// pointers into one array.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Reverses EncodePointer within the same process: a value stored encoded must come back
    /// through here before it is dereferenced or called, and a value encoded twice must be decoded
    /// twice. The ReliabilityContract lets it run inside a constrained execution region, promising
    /// success without corrupting state.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);
    /// <summary>
    /// Returns a process-specific scrambled form of the pointer that only DecodePointer in the same
    /// process turns back into the original, so an encoded value read straight from memory gives no
    /// usable address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// ThisCall passes p0 as the C++ object the member runs on, so it must point at a live
    /// ios_base; the two ints and the int result are passed by value with no marshalling.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreamSetFlags(std.ios_base* p0, int p1, int p2);

    /// <summary>
    /// Takes and returns a 64-bit long; an int argument widens implicitly, so a width such as 8
    /// reaches the native side as 8L.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamSetWidth(std.ios_base* p0, long p1);

    /// <summary>
    /// OutputStreamWrite is overloaded for double, int and a std.basic_streambuf_char pointer, and C# picks the
    /// overload by static argument type. A long or float argument goes to the double overload
    /// because long converts implicitly to double but not to int. A short or byte goes to the int
    /// overload.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamWrite(std.basic_ostream_char* p0, double p1);

    /// <summary>
    /// Pairs with OutputStreamCreate on the same p0; running it twice on one object, or on memory
    /// that was never created, runs the native teardown on invalid state.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OutputStreamDestroy(std.basic_ostream_char* p0);

    /// <summary>
    /// Pairs with StreamBufferCreate on the same p0, and like the other ThisCall imports it needs
    /// the object pointer to be live when called.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufferDestroy(std.basic_streambuf_char* p0);

    /// <summary>
    /// Pairs with StreamStateCreate; each created object gets exactly one destroy call.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamStateDestroy(std.basic_ios_char* p0);

    /// <summary>
    /// The bool is marshalled as one byte (UnmanagedType.U1) to match a C++ bool rather than the
    /// default four-byte Win32 BOOL. Like the other create-style imports it takes the storage to
    /// build in as p0 and hands a stream pointer back.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamCreate(std.basic_ostream_char* p0, std.basic_streambuf_char* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

    /// <summary>
    /// Returns a raw pointer into native buffer memory, so it is only meaningful while the
    /// streambuf at p0 is alive and its area has not been reset.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferBegin(std.basic_streambuf_char* p0);

    /// <summary>
    /// Three pointers into one sbyte block; for a consistent area they must satisfy first &lt;=
    /// second &lt;= third, for example base, base and base + 256 for an empty 256-byte area. C#
    /// picks this overload or the two-pointer one below by argument count.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetPutBuffer(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    /// <summary>
    /// Same raw-pointer rule as GetBufferBegin; subtracting two such pointers gives a byte count,
    /// for example current 0x1004 minus begin 0x1000 is 4.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferCurrent(std.basic_streambuf_char* p0);

    /// <summary>
    /// Same ordering rule as SetPutBuffer: first &lt;= next &lt;= last, all inside one block that
    /// must outlive the streambuf's use of it.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetGetBuffer(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    /// <summary>
    /// Takes an int, so one call moves at most int.MaxValue bytes; nothing in this declaration
    /// keeps the move inside the area set by SetPutBuffer.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AdvancePutPointer(std.basic_streambuf_char* p0, int p1);

    /// <summary>
    /// With GetBufferCurrent this bounds the unread bytes: end 0x1010 and current 0x1004 leave 12.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferEnd(std.basic_streambuf_char* p0);

    /// <summary>
    /// With PutBufferCurrent this gives the bytes written so far, for example current 0x2028 minus
    /// begin 0x2000 is 40.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* PutBufferBegin(std.basic_streambuf_char* p0);

    /// <summary>
    /// Moves as characters are written; PutBufferEnd minus this value is the space still free in
    /// the put area.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* PutBufferCurrent(std.basic_streambuf_char* p0);

    /// <summary>
    /// The put area holds PutBufferEnd minus PutBufferBegin bytes in all; a 256-byte area set with
    /// SetPutBuffer gives 256.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* PutBufferEnd(std.basic_streambuf_char* p0);

    /// <summary>
    /// Builds in the caller's storage at p0 and returns the pointer; pairs with StreamStateDestroy.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ios_char* StreamStateCreate(std.basic_ios_char* p0);

    /// <summary>
    /// Two-pointer form of SetPutBuffer, chosen by C# only when exactly two sbyte pointers follow
    /// the streambuf.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetPutBuffer(std.basic_streambuf_char* p0, sbyte* p1, sbyte* p2);

    /// <summary>
    /// Changes the stream position as a side effect, so a call made only to look at the current
    /// character also consumes it.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferCurrentAndAdvance(std.basic_streambuf_char* p0);

    /// <summary>
    /// Constructs a streambuf in caller-owned storage at p0; StreamBufferDestroy undoes it, and the
    /// storage itself stays the caller's.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf_char* StreamBufferCreate(std.basic_streambuf_char* p0);

    /// <summary>
    /// Declared void but does not return: the CRT invalid-parameter path ends the process, so code
    /// placed after a call never runs.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Searches only the first p2 bytes and returns null when the byte is absent; p1 is reduced to
    /// an unsigned char first, so -1 and 255 look for the same byte.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memchr(void* p0, int p1, uint p2);

    /// <summary>
    /// Only the sign of the result is meaningful, not its size; with p2 equal to 0 the result is 0
    /// whatever the pointers hold.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int memcmp(void* p0, void* p1, uint p2);

    /// <summary>
    /// Counts bytes up to but not including the terminating zero, so "abc" gives 3 and a copy needs
    /// 4 bytes.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint strlen(sbyte* p0);

    /// <summary>
    /// Cdecl, not ThisCall: the exception-pointer storage is passed as an ordinary argument. Each
    /// copy made with __ExceptionPtrCopy needs one call here.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// Copies the exception message data from p0 into p1; p1 then owns what it received and must
    /// later go through __std_exception_destroy.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// Raises a native C++ exception carrying the message p0 instead of returning, so native
    /// resources acquired before the call must be released on the unwind path.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* p0);

    /// <summary>
    /// Same raising behaviour as ThrowLengthError; control does not come back to the next
    /// statement.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

    /// <summary>
    /// Copies the exception pointer from p1 into p0, which then needs its own __ExceptionPtrDestroy
    /// call.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as a method name. Bound to CRT malloc, so it
    /// returns null on failure instead of throwing, and the block must be freed through free or
    /// delete from the same CRT.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// The source and destination must not overlap, and memmove covers that case; returns p0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    /// <summary>
    /// Handles overlapping ranges, for example shifting 10 bytes two places right inside one
    /// buffer, at some cost against memcpy.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Splits p0 into a fractional part, which is returned, and an integer part stored through p1,
    /// both with the sign of p0: 3.75 gives 0.75 and 3.0, and -3.75 gives -0.75 and -3.0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double modf(double p0, double* p1);

    /// <summary>
    /// Names no library, unlike the DllImport entries; MethodImplOptions.Unmanaged marks the body
    /// as native code and PreserveSig keeps the signature as written. The uint travels beside the
    /// pointer as a size argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0, uint p1);

    /// <summary>
    /// Releases what __std_exception_copy put into the structure; run it once per copy so the
    /// message memory is not freed twice.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// The return is marshalled as a single byte. Without U1 the runtime would read a four-byte
    /// BOOL and could take stray upper bits as true.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool StreamCheckState(std.ios_base* p0);

    /// <summary>
    /// Plain int result passed by value, with the same ThisCall object rule as the other stream
    /// members.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreamGetFlags(std.ios_base* p0);

    /// <summary>
    /// Reading form; C# picks it over the two-argument form below by argument count.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamPrecision(std.ios_base* p0);

    /// <summary>
    /// Setting form taking the new value as a 64-bit long; an int argument widens implicitly.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamPrecision(std.ios_base* p0, long p1);

    /// <summary>
    /// Int overload described above. A C# char argument also lands here, since char converts
    /// implicitly to int, so it reaches the native side as its numeric code; OutputStreamPut takes
    /// a single character as sbyte.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamWrite(std.basic_ostream_char* p0, int p1);

    /// <summary>
    /// Returned as a signed byte, so characters at or above 128 come back negative: 0xE9 reads as
    /// -23. Cast through byte before treating it as a character code.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte StreamGetFill(std.basic_ios_char* p0);

    /// <summary>
    /// Returns the streambuf the stream reads or writes through; the pointer belongs to the
    /// stream's native side, not to the caller.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf_char* StreamGetBuffer(std.basic_ios_char* p0);

    /// <summary>
    /// The int carries state bits and the trailing bool is marshalled as one byte, matching a C++
    /// bool.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamSetState(std.basic_ios_char* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Returns the stream pointer, so calls can be chained on the result.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamFlush(std.basic_ostream_char* p0);

    /// <summary>
    /// Same ThisCall rule: p0 must be a live output stream when called.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OutputStreamSuffix(std.basic_ostream_char* p0);

    /// <summary>
    /// Returns a stream pointer that may be null, so check it before passing it to
    /// OutputStreamFlush.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* StreamGetTie(std.basic_ios_char* p0);

    /// <summary>
    /// The character goes as sbyte, so bytes above 127 are passed as their negative value, for
    /// example (sbyte)0xE9 is -23. The int return has room for an end-of-file marker that no sbyte
    /// value can equal.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreamBufferPutChar(std.basic_streambuf_char* p0, sbyte p1);

    /// <summary>
    /// Counts are 64-bit longs; a result below p2 means not every byte was written.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufferPutChars(std.basic_streambuf_char* p0, sbyte* p1, long p2);

    /// <summary>
    /// Names no library; takes the destination object as p0 and the source string as p1, and
    /// returns the destination pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe UTF8String* Utf8StringCreate(UTF8String* p0, std.basic_string_char* p1);

    /// <summary>
    /// Fills the string at p1 and returns a pointer to it, following the same destination-in,
    /// pointer-out shape as the create imports.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string_char* Utf8StringToString(UTF8String* p0, std.basic_string_char* p1);

    /// <summary>
    /// Takes the base type, so a UTF8String is passed as a pointer cast to UTF8StringBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Utf8StringDestroy(UTF8StringBase* p0);

    /// <summary>
    /// Base-type counterpart of Utf8StringToString, writing into p1 and returning it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string_char* Utf8StringBaseToString(UTF8StringBase* p0, std.basic_string_char* p1);

    /// <summary>
    /// Counts UTF-16 code units, not bytes, and excludes the terminator: "ab" gives 2, and a copy
    /// needs 2 * (2 + 1) = 6 bytes.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint wcslen(char* p0);

    /// <summary>
    /// Takes no arguments and returns a size as an int; a buffer sized from it has to be allocated
    /// before it is used with the other __Cxx helpers.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// StdCall, unlike the Cdecl helpers around it. p0 is the exception object and p1 the throw
    /// description; the call raises and does not return.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Takes the same void* exception-record style argument as the register and unregister helpers
    /// and answers with an int.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Undoes __CxxRegisterExceptionObject; the int passed here is the value that call returned.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Returns an int filter decision computed from the exception pointer, the type pointer, an int
    /// and a further pointer.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// The value is per thread and is replaced by later calls, so it has to be read straight after
    /// the call that failed, before any other API call.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    /// <summary>
    /// Paths are ANSI strings. A nonzero p2 makes the copy fail when the destination already
    /// exists; a zero return means failure, with the reason in GetLastError.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyFileA(sbyte* p0, sbyte* p1, int p2);

    /// <summary>
    /// Returns 0 when access is allowed and -1 otherwise; mode 0 checks existence only, 2 write, 4
    /// read and 6 both.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _access(sbyte* p0, int p1);

    /// <summary>
    /// Returns 0 on success and -1 on failure, which includes read-only files and directories.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _unlink(sbyte* p0);

    /// <summary>
    /// Closes a search handle from FindFirstFileA; such handles go here and not to CloseHandle.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FindClose(void* p0);

    /// <summary>
    /// Takes no arguments and returns a one-byte bool, marshalled with U1 like the other bool
    /// results.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool IsExceptionPending();

    /// <summary>
    /// Returns zero when no further match exists, and GetLastError then reports ERROR_NO_MORE_FILES
    /// (18), which ends a search loop normally rather than signalling a fault.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

    /// <summary>
    /// Returns an int that must be kept and handed to __CxxUnregisterExceptionObject with the same
    /// p0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// On failure returns INVALID_HANDLE_VALUE, which is (void*)-1 and not null, so compare against
    /// that. The pattern may hold wildcards, for example "C:\\dir\\*.txt", and the first match is
    /// written into p1.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

    /// <summary>
    /// Base 0 reads the prefix: "0x1F" gives 31 and "017" gives 15. Parsing stops at the first
    /// invalid character, whose address goes to p1, and out-of-range text clamps to long.MaxValue
    /// or long.MinValue.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _strtoi64(sbyte* p0, sbyte** p1, int p2);

    /// <summary>
    /// Returns a uint index for the locale id object at p0; the same uint type is what
    /// LocaleAddFacet takes.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint LocaleIdValue(std.locale.id* p0);

    /// <summary>
    /// One-byte bool result, read with U1 for the same reason as StreamCheckState.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool CodecvtAlwaysNoConversion(std.codecvt_base* p0);

    /// <summary>
    /// Pairs with InputStreamCreate on the same storage.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InputStreamDestroy(std.basic_istream_char* p0);

    /// <summary>
    /// Pairs with IoStreamCreate on the same storage.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IoStreamDestroy(std.basic_iostream_char* p0);

    /// <summary>
    /// Moves up to p2 bytes into p1 and returns how many actually arrived, which can be fewer than
    /// asked for.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufferDefaultRead(std.basic_streambuf_char* p0, sbyte* p1, long p2);

    /// <summary>
    /// Writes up to p2 bytes from p1 and returns the count written; a shortfall means not all data
    /// went out.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufferDefaultWrite(std.basic_streambuf_char* p0, sbyte* p1, long p2);

    /// <summary>
    /// Follows the codecvt conversion shape: p1 is the shift state, p2..p3 the source range, p4
    /// receives where reading stopped, p5..p6 the destination range, and p7 where writing stopped.
    /// The int result is ok 0, partial 1, error 2 or noconv 3.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtIn(std.codecvt_char* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

    /// <summary>
    /// Same parameter layout and result codes as CodecvtIn, converting in the opposite direction.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtOut(std.codecvt_char* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

    /// <summary>
    /// The int argument is passed by value; the stream is built in p0's storage over the streambuf
    /// p1.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_istream_char* InputStreamCreate(std.basic_istream_char* p0, std.basic_streambuf_char* p1, int p2);

    /// <summary>
    /// The bool is one byte via U1, like OutputStreamCreate; pairs with IoStreamDestroy.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_iostream_char* IoStreamCreate(std.basic_iostream_char* p0, std.basic_streambuf_char* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

    /// <summary>
    /// Returns a 64-bit count of bytes the streambuf reports as available.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufferAvailable(std.basic_streambuf_char* p0);

    /// <summary>
    /// Int step like AdvancePutPointer, applied to the read position; nothing in the signature
    /// bounds it to the read area.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AdvanceGetPointer(std.basic_streambuf_char* p0, int p1);

    /// <summary>
    /// Another 64-bit availability count for the read side.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufferInAvail(std.basic_streambuf_char* p0);

    /// <summary>
    /// Moves the write position as a side effect, so it is not a pure query.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* PutBufferCurrentAndAdvance(std.basic_streambuf_char* p0);

    /// <summary>
    /// Steps the read position back, the reverse of GetBufferCurrentAndAdvance.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferCurrentAndRetreat(std.basic_streambuf_char* p0);

    /// <summary>
    /// Writes the bytes that return the shift state to its initial form into p2..p3, reporting the
    /// stop point through p4; result codes match CodecvtIn.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtUnshift(std.codecvt_char* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

    /// <summary>
    /// C# picks this form or the one-argument form by argument count. It receives addresses of
    /// pointer and int slots, not their values, so those slots must stay at one address for as long
    /// as the native side may use them.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufferInit(std.basic_streambuf_char* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

    /// <summary>
    /// One-argument form, chosen when only the streambuf pointer is passed.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufferInit(std.basic_streambuf_char* p0);

    /// <summary>
    /// Writes the locale into the caller's storage at p1 and returns that pointer, so p1 must point
    /// at room for a locale.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale* StreamBufferGetLocale(std.basic_streambuf_char* p0, std.locale* p1);
    /// <summary>
    /// Takes and returns a single character as sbyte, with the same negative-value rule for bytes
    /// above 127.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte StreamWiden(std.basic_ios_char* p0, sbyte p1);

    /// <summary>
    /// Cdecl with no object argument, unlike the ThisCall members; p0 receives a facet pointer and
    /// the uint result is a category value.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint FacetGetCategory(std.locale.facet** p0, std.locale* p1);

    /// <summary>
    /// Writes one character given as sbyte and returns the stream for chaining.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamPut(std.basic_ostream_char* p0, sbyte p1);

    /// <summary>
    /// Third OutputStreamWrite overload, chosen only when the second argument is a streambuf
    /// pointer; numeric arguments never reach it.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream_char* OutputStreamWrite(std.basic_ostream_char* p0, std.basic_streambuf_char* p1);

    /// <summary>
    /// Receives addresses of the FILE's internal buffer pointers and count through triple and
    /// double pointers, so the caller gets live locations inside the stream and not copies.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

    /// <summary>
    /// 64-bit offset relative to an origin of 0 start, 1 current or 2 end: offset -16 with origin 2
    /// lands 16 bytes before the end. Returns 0 on success.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _fseeki64(_iobuf* p0, long p1, int p2);

    /// <summary>
    /// Names no library; fills the string at p0 from three sbyte strings and returns p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string_char* CreateTempFilename(std.basic_string_char* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    /// <summary>
    /// Returns the number of complete elements read, not bytes: size 4 and count 10 with 22 bytes
    /// left returns 5.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// Takes the text as string pointers and the two options as enum values rather than bools, so
    /// each choice is named at the call site; the sbyte* and int follow them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReplaceText(std.basic_string_char* p0, std.basic_string_char* p1, std.basic_string_char* p2, cs.csMatchCase p3, cs.csWholeWordOnly p4, sbyte* p5, int p6);

    /// <summary>
    /// long* matches the 64-bit position type; the value must come from fgetpos on the same stream,
    /// not from arithmetic.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fsetpos(_iobuf* p0, long* p1);

    /// <summary>
    /// p1 is reduced to an unsigned char, so memset(p, 0x1234, 4) writes 0x34 four times; returns
    /// p0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memset(void* p0, int p1, uint p2);

    /// <summary>
    /// Only one pushed-back character is guaranteed. Pushing back EOF fails and returns EOF; a
    /// successful push clears the end-of-file indicator.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ungetc(int p0, _iobuf* p1);

    /// <summary>
    /// Must be called after the stream is opened and before any read or write on it; a null p1 lets
    /// the CRT allocate the buffer itself.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

    /// <summary>
    /// Stores the current position into p1 as the 64-bit value that fsetpos accepts.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetpos(_iobuf* p0, long* p1);

    /// <summary>
    /// Returns the number of complete elements written; a value below p2 signals a write error.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// Every _lock_file needs a matching _unlock_file on the same thread, including on early-return
    /// and exception paths.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _lock_file(_iobuf* p0);

    /// <summary>
    /// Releases the lock taken by _lock_file on the same stream.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _unlock_file(_iobuf* p0);

    /// <summary>
    /// Names no library; copies p1 into p0 and returns p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Filename* FilenameCopy(Filename* p0, Filename* p1);

    /// <summary>
    /// Returns an int so that EOF (-1) stays distinct from byte 255; narrowing the result to a byte
    /// before checking loses that difference.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetc(_iobuf* p0);

    /// <summary>
    /// Cdecl, taking a path, an open-mode int and a protection int; a null result means the open
    /// failed, and a returned stream is closed with fclose.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* OpenFile(sbyte* p0, int p1, int p2);

    /// <summary>
    /// Returns the global locale implementation as a raw pointer that the caller does not own.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* GetGlobalLocale();

    /// <summary>
    /// Builds a lock object in p0 for the int kind given; LockitDestroy on the same object releases
    /// it, and skipping that call leaves the lock held.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Lockit* LockitCreate(std._Lockit* p0, int p1);

    /// <summary>
    /// Must run once for every LockitCreate, on the same object.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LockitDestroy(std._Lockit* p0);

    /// <summary>
    /// The stream pointer is invalid after this call even when it reports failure, so it must not
    /// be used or closed again.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// A null argument flushes every output stream; returns 0 on success.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fflush(_iobuf* p0);

    /// <summary>
    /// Returns the character written, or EOF on failure.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fputc(int p0, _iobuf* p1);

    /// <summary>
    /// Bound to FlxCore.dll. Like the other Flc calls it returns an int status and takes the error
    /// object from FlcErrorCreate last; the yes-or-no answer arrives through the int*
    /// out-parameter, separate from the return value.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDateIsPerpetual(tm* p0, int* p1, flcError* p2);

    /// <summary>
    /// Returns null when memory runs out; the block holds uninitialised bytes, unlike calloc.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(uint p0);

    /// <summary>
    /// Reads the entry at index p1, which has the same uint type as the count from
    /// FlcDictionaryGetSize, and hands back its name through sbyte** and its value through int*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDictionaryGetIntItem(flcDictionary* p0, uint p1, sbyte** p2, int* p3, flcError* p4);

    /// <summary>
    /// The string comes back through sbyte**, so the caller receives a pointer it did not allocate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicenseGetVendorString(flcLicense* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Answer comes through the int* out-parameter, with the int return kept for status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseGetConfirmationRequestNeeded(flcCapabilityResponse* p0, int* p1, flcError* p2);

    /// <summary>
    /// Takes the licensing handle and two uint values passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcClockWindbackDetectionEnable(flcLicensing* p0, uint p1, uint p2, flcError* p3);

    /// <summary>
    /// Hands back a license handle through flcLicense**; FlcReturnLicenses takes the same
    /// flcLicense** shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcAcquireLicenses(flcLicensing* p0, flcLicense** p1, sbyte* p2, sbyte* p3, uint p4, flcError* p5);

    /// <summary>
    /// Writes the value type of the entry at index p1, which lets a caller choose between
    /// FlcDictionaryGetIntItem and FlcDictionaryGetStringItem for that index.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDictionaryGetValueType(flcDictionary* p0, uint p1, FlcDictionaryValueType* p2, flcError* p3);

    /// <summary>
    /// Bound to FlxCore.dll; takes only the licensing handle and the error object.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcAddTrustedStorageLicenseSource(flcLicensing* p0, flcError* p1);

    /// <summary>
    /// Hands back a collection through flcFeatureCollection**; FlcFeatureCollectionDelete takes the
    /// same double pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, flcError* p2);

    /// <summary>
    /// Hands back a pointer to a tm rather than filling one. _mktime64 rewrites the tm it is given,
    /// so convert a copy when turning it into seconds for _difftime64.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureGetExpiration(flcFeature* p0, tm** p1, flcError* p2);

    /// <summary>
    /// Name returned through sbyte**, a pointer the caller did not allocate.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureGetName(flcFeature* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Produces the licensing handle through flcLicensing** from a byte buffer with its uint length
    /// and two strings. Every later Flc call that takes flcLicensing* needs this handle, and
    /// FlcLicensingDelete ends it.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicensingCreate(flcLicensing** p0, byte* p1, uint p2, sbyte* p3, sbyte* p4, flcError* p5);

    /// <summary>
    /// Takes only the licensing handle and the error object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcAddTrialLicenseSource(flcLicensing* p0, flcError* p1);

    /// <summary>
    /// Hands back host ids through flcHostIds**; FlcHostIdsGetIdCount and FlcHostIdsGetId read
    /// them, and FlcHostIdsDelete releases them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetHostIds(flcLicensing* p0, flcHostIds** p1, flcError* p2);

    /// <summary>
    /// Unlike FlcHostIdsDelete this also takes the licensing handle, so that handle must still
    /// exist when the response is deleted.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseDelete(flcLicensing* p0, flcCapabilityResponse** p1, flcError* p2);

    /// <summary>
    /// Bound to FlxCore.dll; the int p2 is passed by value before the error object.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetTrustedStorageFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

    /// <summary>
    /// Only valid when no thread owns or waits on the section; afterwards it has to be initialised
    /// again before any reuse.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Passing null does nothing; the block must come from the same CRT's malloc or calloc.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    /// <summary>
    /// Creates the error object that most Flc calls take as their last argument; FlcErrorDelete
    /// takes the same double pointer to release it.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcErrorCreate(flcError** p0);

    /// <summary>
    /// Produces a byte buffer through byte** and its length through uint*, the same shape
    /// FlcCommSendBinaryMessage expects for its input.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityRequestGenerate(flcLicensing* p0, flcCapabilityRequest* p1, byte** p2, uint* p3, flcError* p4);

    /// <summary>
    /// Formats the item at index p1, using the uint type of the count from FlcStatusCollectionSize,
    /// into a string returned through sbyte**.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcStatusCollectionFormatItem(flcStatusCollection* p0, uint p1, sbyte** p2, flcError* p3);

    /// <summary>
    /// Passes the host name as an ANSI string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcSetHostName(flcLicensing* p0, sbyte* p1, flcError* p2);

    /// <summary>
    /// Bound to FlxCore.dll; vendor string returned through sbyte**.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureGetVendorString(flcFeature* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Takes two strings; FlcGetBufferLicenseSourceFeatureCollection also takes a string to pick
    /// the source.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcAddBufferLicenseSourceFromFile(flcLicensing* p0, sbyte* p1, sbyte* p2, flcError* p3);

    /// <summary>
    /// Hands back a dictionary through flcDictionary**, read with FlcDictionaryGetSize and the
    /// GetItem calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseGetVirtualMachineInfo(flcCapabilityResponse* p0, flcDictionary** p1, flcError* p2);

    /// <summary>
    /// Hands back a status collection, counted with FlcStatusCollectionSize and read with
    /// FlcStatusCollectionFormatItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseGetStatusCollection(flcCapabilityResponse* p0, flcStatusCollection** p1, flcError* p2);

    /// <summary>
    /// Takes the same flcLicense** shape that FlcAcquireLicenses produced.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcReturnLicenses(flcLicensing* p0, flcLicense** p1, flcError* p2);

    /// <summary>
    /// Takes a byte buffer with its uint length and writes an int and a uint through
    /// out-parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcTrialDataIsLoaded(flcLicensing* p0, byte* p1, uint p2, int* p3, uint* p4, flcError* p5);

    /// <summary>
    /// Same shape as FlcGetTrustedStorageFeatureCollection, with an int passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetShortCodeFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

    /// <summary>
    /// Classifies a byte buffer given with its uint length and writes the result as an
    /// FlcMessageType.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetMessageType(flcLicensing* p0, FlcMessageType* p1, byte* p2, uint p3, flcError* p4);

    /// <summary>
    /// Count written through uint*; valid indexes for the GetItem calls run from 0 to that count
    /// minus one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDictionaryGetSize(flcDictionary* p0, uint* p1, flcError* p2);

    /// <summary>
    /// Same shape as the other feature-collection getters, with an int passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetTrialFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

    /// <summary>
    /// Takes the comm handle from FlcCommCreate and an int flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCommSetProxyAutoDetect(flcComm* p0, int p1, flcError* p2);

    /// <summary>
    /// Takes only the error object and returns its code directly, with no error object of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcErrorGetCode(flcError* p0);

    /// <summary>
    /// Hands back both the entry's name and its value as strings through two sbyte**
    /// out-parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDictionaryGetStringItem(flcDictionary* p0, uint p1, sbyte** p2, sbyte** p3, flcError* p4);

    /// <summary>
    /// Releases a request from FlcCapabilityRequestCreate and, like the response delete, also needs
    /// the licensing handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityRequestDelete(flcLicensing* p0, flcCapabilityRequest** p1, flcError* p2);

    /// <summary>
    /// Writes the machine type through FlcMachineType* instead of returning it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetVirtualMachineType(flcLicensing* p0, FlcMachineType* p1, flcError* p2);

    /// <summary>
    /// Does not terminate when the source is p2 bytes or longer: copying "abcdef" with p2 4 leaves
    /// "abcd" with no zero, and a shorter source is padded with zeros up to p2.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

    /// <summary>
    /// Name returned through sbyte**.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicenseGetName(flcLicense* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Takes an untyped pointer and returns nothing, so a failure cannot be reported back.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FlcMemoryFree(void* p0);

    /// <summary>
    /// Compares byte values and is case-sensitive, so "Abc" sorts before "abc"; only the sign of
    /// the result is meaningful.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Turns a byte buffer with its uint length into a response handle; FlcCapabilityResponseDelete
    /// takes the same flcCapabilityResponse**.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcProcessCapabilityResponseData(flcLicensing* p0, flcCapabilityResponse** p1, byte* p2, uint p3, flcError* p4);

    /// <summary>
    /// Takes only the licensing handle and the error object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcAdministrationDeleteTrustedStorage(flcLicensing* p0, flcError* p1);

    /// <summary>
    /// Hands back a tm pointer like FlcFeatureGetExpiration, with the same rule to copy it before
    /// _mktime64.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicenseGetExpiration(flcLicense* p0, tm** p1, flcError* p2);

    /// <summary>
    /// Count through uint* that bounds the index passed to FlcStatusCollectionFormatItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcStatusCollectionSize(flcStatusCollection* p0, uint* p1, flcError* p2);

    /// <summary>
    /// Takes no licensing handle, unlike the capability deletes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcHostIdsDelete(flcHostIds** p0, flcError* p1);

    /// <summary>
    /// The string p2 selects which buffer source the collection comes from.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetBufferLicenseSourceFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, sbyte* p2, flcError* p3);

    /// <summary>
    /// Server given as an ANSI string for the comm handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCommSetServer(flcComm* p0, sbyte* p1, flcError* p2);

    /// <summary>
    /// Sends p1 with its uint length and returns the reply through void** and uint*, so the reply
    /// memory is supplied by the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCommSendBinaryMessage(flcComm* p0, void* p1, uint p2, void** p3, uint* p4, flcError* p5);

    /// <summary>
    /// Bound to FlxCore.dll; ends the handle from FlcLicensingCreate, after which no Flc call may
    /// use it.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicensingDelete(flcLicensing** p0, flcError* p1);

    /// <summary>
    /// Count through uint*; FlcHostIdsGetId accepts indexes from 0 to that count minus one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcHostIdsGetIdCount(flcHostIds* p0, uint* p1, flcError* p2);

    /// <summary>
    /// Sets an int option on a request from FlcCapabilityRequestCreate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityRequestSetForceResponse(flcLicensing* p0, flcCapabilityRequest* p1, int p2, flcError* p3);

    /// <summary>
    /// Host type given as an ANSI string, like FlcSetHostName.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcSetHostType(flcLicensing* p0, sbyte* p1, flcError* p2);

    /// <summary>
    /// Reads the tm as local time and normalises it in place: tm_mday 32 in January becomes
    /// February 1. tm_year counts from 1900 and tm_mon from 0, and -1 comes back when the time
    /// cannot be represented.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _mktime64(tm* p0);

    /// <summary>
    /// Machine type written through FlcMachineType*, the same type FlcGetVirtualMachineType uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseGetVirtualMachineType(flcCapabilityResponse* p0, FlcMachineType* p1, flcError* p2);

    /// <summary>
    /// Hands back a status collection, read with FlcStatusCollectionSize and
    /// FlcStatusCollectionFormatItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcGetLastErrorStatusCollection(flcLicensing* p0, flcStatusCollection** p1, flcError* p2);

    /// <summary>
    /// Produces the comm handle used by the FlcComm calls; FlcCommDelete releases it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCommCreate(flcComm** p0, flcError* p1);

    /// <summary>
    /// Count written through int*, not uint, unlike the collection sizes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureGetCount(flcFeature* p0, int* p1, flcError* p2);

    /// <summary>
    /// Takes a byte buffer with its uint length.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcProcessTrialLicenseData(flcLicensing* p0, byte* p1, uint p2, flcError* p3);

    /// <summary>
    /// Must be called by the thread that entered, once for each EnterCriticalSection.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Returns nonzero on success; p1 is the number of spins tried before the thread waits.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* p0, uint p1);

    /// <summary>
    /// Bound to FlxCore.dll; valid indexes for FlcFeatureCollectionGet run from 0 to this count
    /// minus one.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureCollectionSize(flcFeatureCollection* p0, uint* p1, flcError* p2);

    /// <summary>
    /// Version returned as text through sbyte**, so ordering it with strcmp puts "10.0" before
    /// "9.0".
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicenseGetVersion(flcLicense* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Bound to FlxCore.dll; ends the error object from FlcErrorCreate, after which no Flc call may
    /// be given it.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcErrorDelete(flcError** p0);

    /// <summary>
    /// Count written through int*, like FlcFeatureGetCount.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcLicenseGetCount(flcLicense* p0, int* p1, flcError* p2);

    /// <summary>
    /// Bound to FlxCore.dll; releases a collection from any of the feature-collection getters.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureCollectionDelete(flcFeatureCollection** p0, flcError* p1);

    /// <summary>
    /// Version as text, with the same string-ordering caution as FlcLicenseGetVersion.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureGetVersion(flcFeature* p0, sbyte** p1, flcError* p2);

    /// <summary>
    /// Hands back a dictionary read with FlcDictionaryGetSize and the GetItem calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityResponseGetVendorDictionary(flcCapabilityResponse* p0, flcDictionary** p1, flcError* p2);

    /// <summary>
    /// The same thread may enter again without blocking, but every Enter needs its own Leave before
    /// another thread can take the section.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Adds a string id with an int passed by value to a request from FlcCapabilityRequestCreate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityRequestAddRightsId(flcLicensing* p0, flcCapabilityRequest* p1, sbyte* p2, int p3, flcError* p4);

    /// <summary>
    /// Reads entry p1 and writes its int type and its string value through out-parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcHostIdsGetId(flcHostIds* p0, uint p1, int* p2, sbyte** p3, flcError* p4);

    /// <summary>
    /// Produces the request used by FlcCapabilityRequestAddRightsId,
    /// FlcCapabilityRequestSetForceResponse and FlcCapabilityRequestGenerate;
    /// FlcCapabilityRequestDelete releases it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCapabilityRequestCreate(flcLicensing* p0, flcCapabilityRequest** p1, flcError* p2);

    /// <summary>
    /// Answer through int*, separate from the int status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcClockWindbackDetected(flcLicensing* p0, int* p1, flcError* p2);

    /// <summary>
    /// Returns the first argument minus the second in seconds as a double: _difftime64(100, 40)
    /// gives 60.0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double _difftime64(long p0, long p1);

    /// <summary>
    /// Bound to FlxCore.dll; same tm-in, int-answer shape as FlcDateIsPerpetual.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcDateIsExpired(tm* p0, int* p1, flcError* p2);

    /// <summary>
    /// Bound to FlxCore.dll; writes the feature at index p2 through flcFeature**.
    /// </summary>
    [DllImport("FlxCore.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcFeatureCollectionGet(flcFeatureCollection* p0, flcFeature** p1, uint p2, flcError* p3);

    /// <summary>
    /// Ends the handle from FlcCommCreate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcCommDelete(flcComm** p0, flcError* p1);

    /// <summary>
    /// The argument must be EOF or a value from 0 to 255, so widen a character through byte and not
    /// sbyte: (sbyte)0xE9 is -23, which lies outside that range.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int islower(int p0);
    /// <summary>
    /// C long is 32 bits on Windows, hence int. No error is reported: "12ab" gives 12 and "abc"
    /// gives 0, which cannot be told apart from "0".
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int atol(sbyte* p0);

    /// <summary>
    /// Names no library; returns an untyped block for the requested uint size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateArray(uint p0);

    /// <summary>
    /// Returns the length without the terminator. When p1 is too small it returns the size needed
    /// including the terminator, and 0 means failure, so a result of p1 or more means the buffer
    /// was too short.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);

    /// <summary>
    /// Names no library; takes data as byte* with an int length and a separate sbyte* string, and
    /// returns nothing, so any result can only come back through the memory pointed to.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PC1Decrypt(byte* p0, int p1, sbyte* p2);

    /// <summary>
    /// The returned handle is a status value: above 32 means success and 32 or below is an error
    /// code, so compare it after casting to an integer.
    /// </summary>
    [DllImport("SHELL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

    /// <summary>
    /// "ff" with base 16 gives 255; out-of-range text returns 4294967295, and a leading minus sign
    /// negates the value modulo 2^32.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

    /// <summary>
    /// The root path must end with a backslash, as in "C:\\". The serial number, component length
    /// and flags come back through the uint pointers, and a zero result means failure.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

    /// <summary>
    /// Names no library; builds the object in p0 from a byte buffer with its uint length and an
    /// SBlock pointer, and returns p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CBlowFish* BlowFishCreate(CBlowFish* p0, byte* p1, uint p2, SBlock* p3);

    /// <summary>
    /// Takes the object, input and output byte pointers, a uint length and an int, with the same
    /// shape as BlowFishDecrypt.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BlowFishEncrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

    /// <summary>
    /// Same parameter layout as BlowFishEncrypt.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BlowFishDecrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

    /// <summary>
    /// Result returned through sbyte**, a pointer the caller did not supply. Base64 turns every 3
    /// input bytes into 4 characters, so 10 bytes give 4 * ceil(10 / 3) = 16 before any line
    /// breaks.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int csBase64Encode_Ext(sbyte* p0, int p1, sbyte** p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

    /// <summary>
    /// Reverse of the encoder, with the output again through sbyte**; 16 Base64 characters decode
    /// to at most 12 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int csBase64Decode(sbyte* p0, int p1, sbyte** p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same 0 to 255 or EOF range rule as islower: 97 ('a') returns 65 ('A'), and other values come
    /// back unchanged.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int toupper(int p0);

    /// <summary>
    /// Rounds toward positive infinity: 2.1 gives 3.0 and -2.1 gives -2.0.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double ceil(double p0);

    /// <summary>
    /// Same shape as PC1Decrypt; results come back only through the pointed-to memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PC1Encrypt(byte* p0, int p1, sbyte* p2);

    /// <summary>
    /// One-argument overload of FreeMemory, chosen by argument count.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0);

    /// <summary>
    /// Shows a message box that the user can suppress. p4 is the value returned without showing the
    /// box once it has been suppressed, and p5 is the name under which that choice is stored, so
    /// each distinct prompt needs its own name.
    /// </summary>
    [DllImport("SHLWAPI.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SHMessageBoxCheckA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3, int p4, sbyte* p5);

    /// <summary>
    /// Returns an int read from the error object, alongside FlcErrorGetCode.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FlcErrorGetSystemCode(flcError* p0);

    /// <summary>
    /// Takes a bare int code, not an error object, and returns its description as a string pointer
    /// the caller did not allocate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* FlcBackOfficeErrorCodeGetDescription(int p0);

    /// <summary>
    /// Returns the message text held by the error object, valid only while that object exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* FlcErrorGetMessage(flcError* p0);

    /// <summary>
    /// The offset is a 32-bit int, limiting moves to about 2 GB; _fseeki64 takes a 64-bit offset.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fseek(_iobuf* p0, int p1, int p2);
    /// <summary>
    /// Returns null on failure; the mode string decides read, write or append and text or binary.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns a 32-bit position, and -1 on error, so it cannot report positions past about 2 GB.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ftell(_iobuf* p0);

    /// <summary>
    /// Writes the conversion data into p1 and returns it, so p1 must point at caller storage.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Cvtvec* LocinfoGetConversion(std._Locinfo* p0, _Cvtvec* p1);

    /// <summary>
    /// Returns a narrow string pointer owned by the locale info object at p0.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* LocinfoGetDays(std._Locinfo* p0);

    /// <summary>
    /// Narrow counterpart for months, with the same ownership as LocinfoGetDays.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* LocinfoGetMonths(std._Locinfo* p0);

    /// <summary>
    /// Wide form returned as ushort*, one 16-bit unit per element.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* LocinfoGetWideDays(std._Locinfo* p0);

    /// <summary>
    /// Wide months as ushort*, paired with LocinfoGetWideDays.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* LocinfoGetWideMonths(std._Locinfo* p0);

    /// <summary>
    /// Adds facet p1 at the uint index p2, the same uint type that LocaleIdValue returns.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LocaleAddFacet(std.locale._Locimp* p0, std.locale.facet* p1, uint p2);

    /// <summary>
    /// Converts UTF-16 input (char*) into narrow output (sbyte*), with the same range, next-pointer
    /// and result-code layout as CodecvtOut.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCodecvtOut(std.codecvt_wchar* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

    /// <summary>
    /// Builds the converter in caller storage at p0 with a uint argument; WideCodecvtDestroy undoes
    /// it.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.codecvt_wchar* WideCodecvtCreate(std.codecvt_wchar* p0, uint p1);

    /// <summary>
    /// Must run once for each WideCodecvtCreate on the same object.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WideCodecvtDestroy(std.codecvt_wchar* p0);

    /// <summary>
    /// Builds an exception object in p0 holding message p1 and returns p0.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionCreate(std.exception* p0, sbyte* p1);

    /// <summary>
    /// p0 must be null. S_OK (0) and S_FALSE (1) both count as successes that need a matching
    /// CoUninitialize; RPC_E_CHANGED_MODE means the thread already uses another apartment model and
    /// needs none.
    /// </summary>
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoInitializeEx(void* p0, uint p1);

    /// <summary>
    /// Sets the variant to VT_EMPTY without freeing anything it held, so use it only on fresh
    /// memory.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// Returns null on success and the handle itself on failure.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Accepts null; the string must have come from SysAllocString or another BSTR allocator.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SysFreeString(char* p0);

    /// <summary>
    /// Copies the null-terminated text into a new BSTR, or returns null when memory runs out; free
    /// the result with SysFreeString.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocString(char* p0);

    /// <summary>
    /// Clears the destination before copying, so p0 must already be initialised, for example by
    /// VariantInit, and not hold garbage.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// Sets authentication on the proxy p0; its uint arguments are flag and level values passed by
    /// value.
    /// </summary>
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoSetProxyBlanket(IUnknown* p0, uint p1, uint p2, char* p3, uint p4, uint p5, void* p6, uint p7);

    /// <summary>
    /// Returns a newly allocated BSTR that the caller frees with SysFreeString.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* ConvertStringToBstr(sbyte* p0);

    /// <summary>
    /// Raises a native allocation exception and does not return.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowBadAlloc();

    /// <summary>
    /// The bool is marshalled as one byte; returns the locale implementation pointer.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* LocaleInit([MarshalAs(UnmanagedType.U1)] bool p0);

    /// <summary>
    /// Returns a new implementation copied from p0.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* LocaleCopyImplementation(std.locale._Locimp* p0);

    /// <summary>
    /// COM must already be initialised on the calling thread through CoInitializeEx. On success the
    /// interface pointer arrives through p4 and holds a reference the caller has to release.
    /// </summary>
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

    /// <summary>
    /// Called once for each successful CoInitializeEx, after every interface obtained on the thread
    /// has been released.
    /// </summary>
    [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CoUninitialize();

    /// <summary>
    /// Raises an exception carrying the HRESULT p0 and does not return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);

    /// <summary>
    /// Allocates p0 * p1 bytes filled with zeros, so calloc(10, 4) gives 40 zero bytes, or null on
    /// failure.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(uint p0, uint p1);

    /// <summary>
    /// Converts the multibyte sequence at p1, reading at most p2 bytes, into one UTF-16 unit at p0,
    /// keeping shift state in p3.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _Mbrtowc(char* p0, sbyte* p1, uint p2, _Mbstatet* p3, _Cvtvec* p4);

    /// <summary>
    /// Frees what the variant holds and leaves it VT_EMPTY; the variant must have been initialised
    /// first.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantClear(tagVARIANT* p0);

    /// <summary>
    /// Returns a filter decision for the exception pointers passed in.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Ends the process and does not return.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Names no library; returns an untyped pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Runs the registered exit handlers and flushes streams but does not end the process, so
    /// execution continues after it.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Time in milliseconds; Sleep(0) gives up the rest of the current time slice without a fixed
    /// delay.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Ends the process at once without running exit handlers or flushing streams.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Names no library; takes and returns nothing, so it can only change native state.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
}
