/*
 * Gives each C runtime, Win32, COM and licensing-library type the program points to a struct with
 * that type's native byte size and no fields. A pointer to one of them can then be typed, while
 * its members are reached by byte offset. Handles that are only passed around take 1 byte, and the
 * three enums have no members, serving only as names for int-sized values.
 */
using System.Runtime.InteropServices;

/// <summary>The C runtime's struct tm as MSVC lays it out: nine ints.</summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct tm { }

/// <summary>
/// _iobuf holds a single pointer, as the C runtime's FILE does in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _iobuf { }

/// <summary>
/// 24 bytes is a CRITICAL_SECTION in a 32-bit process: six 4-byte members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Mbstatet { }

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct _Cvtvec { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct __std_exception_data { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS { }

/// <summary>
/// 320 bytes matches the ANSI find record: attributes, three FILETIMEs, two size words, two
/// reserved words, a 260-character name and a 14-character short name, padded.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
internal struct _WIN32_FIND_DATAA { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__ { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__ { }

/// <summary>
/// A VARIANT is 16 bytes: a type tag, three reserved words and an 8-byte value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT { }

/// <summary>
/// A GUID is 16 bytes: one 32-bit, two 16-bit and eight 8-bit parts.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IUnknown { }

/// <summary>FlexNet Embedded's handles: opaque.</summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcError { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcLicensing { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcLicense { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcFeature { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcFeatureCollection { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcCapabilityRequest { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcCapabilityResponse { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcDictionary { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcComm { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcStatusCollection { }
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct flcHostIds { }

internal enum FlcMachineType { }

internal enum FlcMessageType { }

internal enum FlcDictionaryValueType { }
