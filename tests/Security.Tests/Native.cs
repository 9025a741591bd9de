using System.Runtime.InteropServices;

/// <summary>
/// Zeroed native blocks, with empty strings made at the offsets given, and ANSI text.
/// </summary>
internal static unsafe class Native
{
	public static byte* Alloc(int size, params int[] strings)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		Module1.memset(p, 0, (uint)size);
		foreach (int offset in strings)
		{
			Module1.StringInitEmpty((std.basic_string_char*)(p + offset));
		}
		return p;
	}

	public static sbyte* Ansi(string s)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(s);
	}

	public static std.basic_string_char* Str(string s)
	{
		std.basic_string_char* d = (std.basic_string_char*)Alloc(24, 0);
		Module1.StringAssignOperator(d, Ansi(s));
		return d;
	}
}
