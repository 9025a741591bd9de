using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static sbyte* coh(std.ep* d)
	{
		return GetBufferCurrent(d);
	}

	internal unsafe static sbyte* coi(std.ep* d)
	{
		return GetBufferBegin(d);
	}

	internal unsafe static sbyte* cof(std.ep* d)
	{
		return GetBufferEnd(d);
	}

	internal unsafe static sbyte* cog(std.ep* d)
	{
		return PutBufferCurrent(d);
	}

	internal unsafe static void cod(std.ep* d, sbyte* _First, sbyte* _Next, sbyte* _Last)
	{
		SetGetBuffer(d, _First, _Next, _Last);
	}

	internal unsafe static void coe(std.ep* d, int _Off)
	{
		AdvanceGetPointer(d, _Off);
	}

	internal unsafe static void cpq(std.ep* d, int _Off)
	{
		AdvancePutPointer(d, _Off);
	}

	internal unsafe static sbyte* cpt(std.ep* d)
	{
		return GetBufferCurrentAndRetreat(d);
	}

	internal unsafe static long cpr(std.ep* d)
	{
		return StreamBufferInAvail(d);
	}

	internal unsafe static long cpp(std.ep* d)
	{
		return StreamBufferAvailable(d);
	}

	internal unsafe static long cpk(std.ep* d, sbyte* _Ptr, long _Count)
	{
		return StreamBufferDefaultRead(d, _Ptr, _Count);
	}

	internal unsafe static long cpj(std.ep* d, sbyte* _Ptr, long _Count)
	{
		return StreamBufferDefaultWrite(d, _Ptr, _Count);
	}

	internal unsafe static void cpv(std.ep* d)
	{
		StreamBufferInit(d);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool cpg(std.codecvt_base* d)
	{
		return CodecvtAlwaysNoConversion(d);
	}

	internal unsafe static int cnt(std.ios_base* d, int _Newfmtflags, int _Mask)
	{
		return StreamSetFlags(d, _Newfmtflags, _Mask);
	}

	internal unsafe static std.en* cov(std.en* d)
	{
		return OutputStreamFlush(d);
	}

	internal unsafe static std.en* cnv(std.en* d, std.ng* _Strbuf)
	{
		return OutputStreamWrite(d, (std.ep*)_Strbuf);
	}

	internal unsafe static void cny(std.eq* d)
	{
		StreamStateDestroy(d);
	}

	/// <summary>
	/// _Endwrite: true when there is no conversion or nothing written to unshift; else the
	/// unshift sequence goes to the file.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bqu(std.ng* d)
	{
		if (*(int*)((byte*)d + 56) == 0 || *((byte*)d + 61) == 0)
		{
			return true;
		}
		sbyte* buffer = stackalloc sbyte[32];
		sbyte* next = null;
		int result = CodecvtUnshift(*(std.ea**)((byte*)d + 56), (_Mbstatet*)((byte*)d + 64), buffer, buffer + 32, &next);
		if (result != 0)
		{
			return result == 3;
		}
		*((byte*)d + 61) = 0;
		uint count = (uint)(next - buffer);
		return count == 0u || fwrite(buffer, 1u, count, *(_iobuf**)((byte*)d + 76)) == count;
	}

	/// <summary>
	/// _Init(file, which): resets the buffer, points its get and put areas at the file's own
	/// buffer pointers and takes the file; _Closef is set when the buffer opened it.
	/// </summary>
	internal unsafe static void bqv(std.ng* d, _iobuf* _File, std.ng._Initfl _Which)
	{
		*((byte*)d + 72) = (byte)((_Which == std.ng._Initfl._Openfl) ? 1 : 0);
		*((byte*)d + 61) = 0;
		cpv((std.ep*)d);
		if (_File != null)
		{
			sbyte** pb = null;
			sbyte** pn = null;
			int* nr = null;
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

	internal unsafe static std.ea* brt(std.locale* _Loc)
	{
		std.locale.facet* facet = null;
		FacetGetCategory(&facet, _Loc);
		return (std.ea*)facet;
	}

	/// <summary>
	/// ~basic_filebuf: puts back the get area and closes a file that the buffer opened.
	/// </summary>
	internal unsafe static void FileBufDestroy(std.ng* d)
	{
		if (*(int*)((byte*)d + 76) != 0)
		{
			FileBufResetBack(d);
		}
		if (*((byte*)d + 72) != 0)
		{
			FileBufClose(d);
		}
		StreamBufferDestroy((std.ep*)d);
	}

	/// <summary>
	/// The destructors of the stream objects, given their basic_ios: the object starts that many
	/// bytes before it, with its buffer at 16 (at 4 for ne, which bph reads).
	/// </summary>
	internal unsafe static void awo(std.dr* d)
	{
		byte* obj = (byte*)d - 80;
		StreamBufferDestroy((std.ep*)(obj + 16));
		InputStreamDestroy((std.em*)obj);
	}

	internal unsafe static void bpm(std.nc* d)
	{
		byte* obj = (byte*)d - 112;
		FileBufDestroy((std.ng*)(obj + 16));
		IoStreamDestroy((std.eo*)obj);
	}

	internal unsafe static void bqd(std.nd* d)
	{
		byte* obj = (byte*)d - 104;
		FileBufDestroy((std.ng*)(obj + 16));
		IoStreamDestroy((std.eo*)obj);
	}

	internal unsafe static void bpi(std.ne* d)
	{
		byte* obj = (byte*)d - 104;
		FileBufDestroy((std.ng*)(obj + 4));
		OutputStreamDestroy((std.en*)obj);
	}

	/// <summary>
	/// Writes _Count chars to the stream as operator&lt;&lt; does for a string: padded with the fill
	/// character to the width, on the left unless left adjusted, and the width reset to 0.
	/// </summary>
	internal unsafe static std.en* bjm(std.en* _Ostr, sbyte* _Data, uint _Count)
	{
		byte* ios = (byte*)_Ostr + *(int*)(*(byte**)_Ostr + 4);
		long width = StreamSetWidth((std.ios_base*)ios, 0L);
		long pad = (width <= (long)_Count) ? 0L : width - _Count;
		int state = 0;
		if (!StreamCheckState((std.ios_base*)ios))
		{
			state = 4;
		}
		else
		{
			std.en* tie = StreamGetTie((std.eq*)ios);
			if (tie != null)
			{
				OutputStreamFlush(tie);
			}
			std.ep* buffer = StreamGetBuffer((std.eq*)ios);
			sbyte fill = StreamGetFill((std.eq*)ios);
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
			for (; state == 0 && pad > 0L; pad--)
			{
				if (StreamBufferPutChar(buffer, fill) == -1)
				{
					state = 4;
				}
			}
		}
		StreamSetState((std.eq*)ios, state, false);
		return _Ostr;
	}
}
