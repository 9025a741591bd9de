/*
 * Narrow-stream plumbing over raw object memory: one-line wrappers that forward to the
 * stream-buffer primitives, plus hand-written versions of a file buffer's end-write, init and
 * destructor, the destructors of several stream objects and padded string insertion. The file
 * buffer's state lives at fixed offsets: the converter at 56, the pending-unshift flag at 61, the
 * conversion state at 64, the close-on-destroy flag at 72 and the FILE pointer at 76. FileBufInit
 * sets all of these, so it must run before FileBufEndWrite or FileBufDestroy read them.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Each wrapper forwards its arguments unchanged and returns what the primitive returns.
	/// </summary>
	internal unsafe static sbyte* GetBufferCurrentWrapper(std.basic_streambuf_char* d)
	{
		return GetBufferCurrent(d);
	}

	internal unsafe static sbyte* GetBufferBeginWrapper(std.basic_streambuf_char* d)
	{
		return GetBufferBegin(d);
	}

	internal unsafe static sbyte* GetBufferEndWrapper(std.basic_streambuf_char* d)
	{
		return GetBufferEnd(d);
	}

	internal unsafe static sbyte* PutBufferCurrentWrapper(std.basic_streambuf_char* d)
	{
		return PutBufferCurrent(d);
	}

	internal unsafe static void SetGetBufferWrapper(std.basic_streambuf_char* d, sbyte* _First, sbyte* _Next, sbyte* _Last)
	{
		SetGetBuffer(d, _First, _Next, _Last);
	}

	internal unsafe static void AdvanceGetPointerWrapper(std.basic_streambuf_char* d, int _Off)
	{
		AdvanceGetPointer(d, _Off);
	}

	internal unsafe static void AdvancePutPointerWrapper(std.basic_streambuf_char* d, int _Off)
	{
		AdvancePutPointer(d, _Off);
	}

	internal unsafe static sbyte* GetBufferCurrentAndRetreatWrapper(std.basic_streambuf_char* d)
	{
		return GetBufferCurrentAndRetreat(d);
	}

	internal unsafe static long StreamBufferInAvailWrapper(std.basic_streambuf_char* d)
	{
		return StreamBufferInAvail(d);
	}

	internal unsafe static long StreamBufferAvailableWrapper(std.basic_streambuf_char* d)
	{
		return StreamBufferAvailable(d);
	}

	internal unsafe static long StreamBufferDefaultReadWrapper(std.basic_streambuf_char* d, sbyte* _Ptr, long _Count)
	{
		return StreamBufferDefaultRead(d, _Ptr, _Count);
	}

	internal unsafe static long StreamBufferDefaultWriteWrapper(std.basic_streambuf_char* d, sbyte* _Ptr, long _Count)
	{
		return StreamBufferDefaultWrite(d, _Ptr, _Count);
	}

	internal unsafe static void StreamBufferInitWrapper(std.basic_streambuf_char* d)
	{
		StreamBufferInit(d);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CodecvtAlwaysNoConversionWrapper(std.codecvt_base* d)
	{
		return CodecvtAlwaysNoConversion(d);
	}

	internal unsafe static int StreamSetFlagsWrapper(std.ios_base* d, int _Newfmtflags, int _Mask)
	{
		return StreamSetFlags(d, _Newfmtflags, _Mask);
	}

	internal unsafe static std.basic_ostream_char* OutputStreamFlushWrapper(std.basic_ostream_char* d)
	{
		return OutputStreamFlush(d);
	}

	internal unsafe static std.basic_ostream_char* OutputStreamWriteBufferWrapper(std.basic_ostream_char* d, std.basic_filebuf_char* _Strbuf)
	{
		// The file buffer is passed as its base stream buffer, at the same address.
		return OutputStreamWrite(d, (std.basic_streambuf_char*)_Strbuf);
	}

	internal unsafe static void StreamStateDestroyWrapper(std.basic_ios_char* d)
	{
		StreamStateDestroy(d);
	}

	/// <summary>
	/// _Endwrite: true when there is no conversion or nothing written to unshift; else the
	/// unshift sequence goes to the file.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FileBufEndWrite(std.basic_filebuf_char* d)
	{
		// With no converter at 56, or no pending write flagged at 61, there is nothing to unshift.
		if (*(int*)((byte*)d + 56) == 0 || *((byte*)d + 61) == 0)
		{
			return true;
		}
		sbyte* buffer = stackalloc sbyte[32];
		sbyte* next = null;
		// The unshift goes into a 32-byte stack buffer; next marks the end of what was produced.
		int result = CodecvtUnshift(*(std.codecvt_char**)((byte*)d + 56), (_Mbstatet*)((byte*)d + 64), buffer, buffer + 32, &next);
		// Any result other than ok ends here: 3, the codecvt noconv result, counts as success;
		// partial or error gives false.
		if (result != 0)
		{
			return result == 3;
		}
		*((byte*)d + 61) = 0;
		// Producing zero bytes succeeds without any write; otherwise success needs fwrite to take
		// every byte.
		uint count = (uint)(next - buffer);
		return count == 0u || fwrite(buffer, 1u, count, *(_iobuf**)((byte*)d + 76)) == count;
	}

	/// <summary>
	/// _Init(file, which): resets the buffer, points its get and put areas at the file's own
	/// buffer pointers and takes the file; _Closef is set when the buffer opened it.
	/// </summary>
	internal unsafe static void FileBufInit(std.basic_filebuf_char* d, _iobuf* _File, std.basic_filebuf_char._Initfl _Which)
	{
		*((byte*)d + 72) = (byte)((_Which == std.basic_filebuf_char._Initfl._Openfl) ? 1 : 0);
		*((byte*)d + 61) = 0;
		// The base buffer is set up before its get pointers (12, 16), put pointers (28, 32) and
		// counts (44, 48) are aimed at the FILE's own fields below.
		StreamBufferInitWrapper((std.basic_streambuf_char*)d);
		// A null file skips the pointer setup but is still stored at 76, so FileBufDestroy later
		// skips the reset.
		if (_File != null)
		{
			sbyte** pb = null;
			sbyte** pn = null;
			int* nr = null;
			// The CRT call hands back the addresses of the FILE's base pointer, next pointer and
			// count.
			_get_stream_buffer_pointers(_File, &pb, &pn, &nr);
			*(sbyte***)((byte*)d + 12) = pb;
			*(sbyte***)((byte*)d + 16) = pb;
			*(sbyte***)((byte*)d + 28) = pn;
			*(sbyte***)((byte*)d + 32) = pn;
			*(int**)((byte*)d + 44) = nr;
			*(int**)((byte*)d + 48) = nr;
		}
		*(_iobuf**)((byte*)d + 76) = _File;
		*(long*)((byte*)d + 64) = 0L;
		*(int*)((byte*)d + 56) = 0;
	}

	internal unsafe static std.codecvt_char* GetCodecvtFacet(std.locale* _Loc)
	{
		std.locale.facet* facet = null;
		// The codecvt facet is looked up in the given locale and returned as is.
		FacetGetCategory(&facet, _Loc);
		return (std.codecvt_char*)facet;
	}

	/// <summary>
	/// ~basic_filebuf: puts back the get area and closes a file that the buffer opened.
	/// </summary>
	internal unsafe static void FileBufDestroy(std.basic_filebuf_char* d)
	{
		// The FILE pointer at 76 is read as an int, which is nonzero only while a file is
		// attached.
		if (*(int*)((byte*)d + 76) != 0)
		{
			FileBufResetBack(d);
		}
		// The flag at 72 was set by FileBufInit only for _Openfl.
		if (*((byte*)d + 72) != 0)
		{
			FileBufClose(d);
		}
		// The base buffer is destroyed last, after any close.
		StreamBufferDestroy((std.basic_streambuf_char*)d);
	}

	/// <summary>
	/// The destructors of the stream objects, given their basic_ios: the object starts that many
	/// bytes before it, with its buffer at 16 (at 4 for ne, which OutputFileStreamIsOpen reads).
	/// </summary>
	internal unsafe static void DestroyInputStringStreamFromIos(std.dr* d)
	{
		// Here basic_ios sits 80 bytes into the object.
		byte* obj = (byte*)d - 80;
		StreamBufferDestroy((std.basic_streambuf_char*)(obj + 16));
		InputStreamDestroy((std.basic_istream_char*)obj);
	}

	internal unsafe static void DestroyFileStreamFromIos112(std.nc* d)
	{
		// The two file-stream layouts differ only in where basic_ios sits, 112 or 104 bytes in.
		byte* obj = (byte*)d - 112;
		FileBufDestroy((std.basic_filebuf_char*)(obj + 16));
		IoStreamDestroy((std.basic_iostream_char*)obj);
	}

	internal unsafe static void DestroyFileStreamFromIos104(std.nd* d)
	{
		byte* obj = (byte*)d - 104;
		FileBufDestroy((std.basic_filebuf_char*)(obj + 16));
		IoStreamDestroy((std.basic_iostream_char*)obj);
	}

	internal unsafe static void DestroyOutputFileStreamFromIos(std.ne* d)
	{
		byte* obj = (byte*)d - 104;
		FileBufDestroy((std.basic_filebuf_char*)(obj + 4));
		OutputStreamDestroy((std.basic_ostream_char*)obj);
	}

	/// <summary>
	/// Writes _Count chars to the stream as operator&lt;&lt; does for a string: padded with the fill
	/// character to the width, on the left unless left adjusted, and the width reset to 0.
	/// </summary>
	internal unsafe static std.basic_ostream_char* OutputStreamInsertChars(std.basic_ostream_char* _Ostr, sbyte* _Data, uint _Count)
	{
		// basic_ios is a virtual base: the object's first word points to a table whose second int
		// is its offset. If that int is 72, ios is at _Ostr + 72.
		byte* ios = (byte*)_Ostr + *(int*)(*(byte**)_Ostr + 4);
		long width = StreamSetWidth((std.ios_base*)ios, 0L);
		// With width 10 and 3 chars, pad is 7; with 12 chars it is 0.
		long pad = (width <= (long)_Count) ? 0L : width - _Count;
		int state = 0;
		if (!StreamCheckState((std.ios_base*)ios))
		{
			// State 4 is badbit; nothing is written when the stream is not good.
			state = 4;
		}
		else
		{
			std.basic_ostream_char* tie = StreamGetTie((std.basic_ios_char*)ios);
			if (tie != null)
			{
				// A tied stream is flushed before writing, as an output sentry does.
				OutputStreamFlush(tie);
			}
			std.basic_streambuf_char* buffer = StreamGetBuffer((std.basic_ios_char*)ios);
			sbyte fill = StreamGetFill((std.basic_ios_char*)ios);
			// 0x1C0 masks the adjustfield bits and 0x40 is left.
			bool left = (StreamGetFlags((std.ios_base*)ios) & 0x1C0) == 0x40;
			for (; !left && pad > 0L; pad--)
			{
				if (StreamBufferPutChar(buffer, fill) == -1)
				{
					state = 4;
					break;
				}
			}
			if (state == 0 && StreamBufferPutChars(buffer, _Data, _Count) != _Count)
			{
				state = 4;
			}
			// After right-adjusted output pad is already 0, so this loop only pads left-adjusted
			// text; it stops at the first failed put.
			for (; state == 0 && pad > 0L; pad--)
			{
				if (StreamBufferPutChar(buffer, fill) == -1)
				{
					state = 4;
				}
			}
		}
		StreamSetState((std.basic_ios_char*)ios, state, false);
		return _Ostr;
	}
}
