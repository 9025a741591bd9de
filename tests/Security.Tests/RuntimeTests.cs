/*
 * Exercises Module1's native-style file buffers, stream buffers, output streams, byte I/O, locks,
 * file copy and path records on raw memory. Each test allocates the objects with Native.Alloc,
 * wires them together through Module1's init calls, then drives reads, writes, put-backs and
 * teardown and checks the effects on real files or on the buffers themselves. Several tests read
 * or write fixed byte offsets inside these objects, so those offsets must match the layouts the
 * helpers use. File tests use temp files and delete them at the end.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

public unsafe class RuntimeTests
{
	private static string Read(sbyte* p, long count)
	{
		// Each byte becomes one ASCII char, with bytes above 127 coming out as '?', and the int
		// cast bounds the count.
		return new string(p, 0, (int)count, Encoding.ASCII);
	}

	private static std.basic_filebuf_char* OpenFileBuf(string path, string mode)
	{
		// 88 bytes are used as the filebuf size; the streambuf base is set up first, then
		// FileBufInit attaches the fopen handle in open mode.
		std.basic_filebuf_char* fb = (std.basic_filebuf_char*)Native.Alloc(88);
		Module1.StreamBufferCreate((std.basic_streambuf_char*)fb);
		Module1.FileBufInit(fb, Module1.fopen(Native.Ansi(path), Native.Ansi(mode)), std.basic_filebuf_char._Initfl._Openfl);
		return fb;
	}

	[Fact]
	public void FileBufferWritesReadsAndPutsBack()
	{
		string path = Path.GetTempFileName();
		std.basic_filebuf_char* fb = OpenFileBuf(path, "wb");
		Assert.True(Module1.FileBufIsOpen(fb));
		Assert.Equal(19L, Module1.FileBufWriteChars(fb, Native.Ansi("hello, stream world"), 19L));
		// Close returns the buffer itself on success, but a second close on the already closed
		// buffer returns null.
		Assert.True(Module1.FileBufClose(fb) == fb);
		Assert.False(Module1.FileBufIsOpen(fb));
		Assert.True(Module1.FileBufClose(fb) == null);
		// Close must have flushed the buffered bytes to disk.
		Assert.Equal("hello, stream world", File.ReadAllText(path));

		// The same filebuf object is reused for reading by attaching a new handle.
		Module1.FileBufInit(fb, Module1.fopen(Native.Ansi(path), Native.Ansi("rb")), std.basic_filebuf_char._Initfl._Openfl);
		sbyte* buf = stackalloc sbyte[32];
		Assert.Equal(5L, Module1.FileBufReadChars(fb, buf, 5L));
		Assert.Equal("hello", Read(buf, 5L));
		// Putting back 'o', the last char read, returns it; putting back -1 returns -1 and moves
		// nothing, as the next read of 3 giving "o, " shows.
		Assert.Equal('o', Module1.FileBufPutBackFail(fb, 'o'));
		Assert.Equal(-1, Module1.FileBufPutBackFail(fb, -1));
		Assert.Equal(3L, Module1.FileBufReadChars(fb, buf, 3L));
		Assert.Equal("o, ", Read(buf, 3L));
		// 19 bytes minus the 7 consumed leaves 12, so asking for 32 yields a short count at end of
		// file.
		Assert.Equal(12L, Module1.FileBufReadChars(fb, buf, 32L));
		Assert.Equal("stream world", Read(buf, 12L));
		Assert.True(Module1.FileBufClose(fb) == fb);
		// After close, put-back fails with -1.
		Assert.Equal(-1, Module1.FileBufPutBackFail(fb, 'x'));
		File.Delete(path);
	}

	[Fact]
	public void SetbufWithNoBufferWritesThrough()
	{
		string path = Path.GetTempFileName();
		std.basic_filebuf_char* fb = OpenFileBuf(path, "wb");
		// A null buffer of length 0 makes the filebuf unbuffered, so the 3 bytes reach the file at
		// once; success returns the buffer itself.
		Assert.True(Module1.FileBufSetBuffer(fb, null, 0L) == (std.basic_streambuf_char*)fb);
		Module1.FileBufWriteChars(fb, Native.Ansi("abc"), 3L);
		Assert.Equal(3L, new FileInfo(path).Length);
		Module1.FileBufClose(fb);

		fb = OpenFileBuf(path, "wb");
		sbyte* buffer = (sbyte*)Native.Alloc(256);
		// With a 256-byte buffer the bytes stay in memory, so the file has length 0 until close
		// flushes them and it reaches 3.
		Assert.True(Module1.FileBufSetBuffer(fb, buffer, 256L) == (std.basic_streambuf_char*)fb);
		Module1.FileBufWriteChars(fb, Native.Ansi("abc"), 3L);
		Assert.Equal(0L, new FileInfo(path).Length);
		Module1.FileBufClose(fb);
		Assert.Equal(3L, new FileInfo(path).Length);
		// On a closed filebuf, setbuf returns null.
		Assert.True(Module1.FileBufSetBuffer(fb, null, 0L) == null);
		File.Delete(path);
	}

	[Fact]
	public void ImbueDropsTheConverterThatNeedsNoConversion()
	{
		// The int at offset 56 is set to 1 before each call so the test can see that call reset it
		// to 0.
		std.basic_filebuf_char* fb = (std.basic_filebuf_char*)Native.Alloc(88);
		*(int*)((byte*)fb + 56) = 1;
		Module1.FileBufImbue(fb, (std.locale*)Native.Alloc(8));
		Assert.Equal(0, *(int*)((byte*)fb + 56));
		*(int*)((byte*)fb + 56) = 1;
		Module1.FileBufInitConversion(fb, Module1.GetCodecvtFacet((std.locale*)Native.Alloc(8)));
		Assert.Equal(0, *(int*)((byte*)fb + 56));
		Assert.True(Module1.FileBufEndWrite(fb));
	}

	[Fact]
	public void PutbackInTheGetArea()
	{
		std.basic_streambuf_char* sb = (std.basic_streambuf_char*)Native.Alloc(64);
		Module1.StreamBufferCreate(sb);
		sbyte* area = Native.Ansi("abc");
		// Get area runs from area to area+3 with current at area+2, so the char just before
		// current is 'b'.
		Module1.SetGetBuffer(sb, area, area + 2, area + 3);
		*(int*)((byte*)sb + 60) = 2;
		// With 2 at offset 60, a char unlike the one before current is refused with -1, while the
		// matching 'b' only steps current back to area+1.
		Assert.Equal(-1, Module1.StringBufPutBackFail((std.basic_stringbuf_char*)sb, 'z'));
		Assert.Equal('b', Module1.StringBufPutBackFail((std.basic_stringbuf_char*)sb, 'b'));
		Assert.True(Module1.GetBufferCurrent(sb) == area + 1);
		*(int*)((byte*)sb + 60) = 0;
		// With 0 at offset 60, a different char is accepted and written over area[0], moving
		// current to the start, so a further put-back has no room and fails.
		Assert.Equal('z', Module1.StringBufPutBackFail((std.basic_stringbuf_char*)sb, 'z'));
		Assert.Equal((sbyte)'z', *area);
		Assert.Equal(-1, Module1.StringBufPutBackFail((std.basic_stringbuf_char*)sb, 'y'));
	}

	[Fact]
	public void ByteInputAndOutput()
	{
		string path = Path.GetTempFileName();
		_iobuf* f = Module1.fopen(Native.Ansi(path), Native.Ansi("w+b"));
		sbyte c = 0;
		// Writing (sbyte)-1, the byte 0xFF, checks that a byte equal to -1 is told apart from end
		// of file.
		Assert.True(Module1.FilePutByte((sbyte)-1, f));
		Module1.fseek(f, 0, 0);
		Assert.True(Module1.FileGetByte(&c, f));
		Assert.Equal((sbyte)-1, c);
		// After ungetting, the next read returns the same byte again.
		Assert.True(Module1.FileUngetByte(&c, f));
		c = 0;
		Assert.True(Module1.FileGetByte(&c, f));
		Assert.Equal((sbyte)-1, c);
		// At end of file the read returns false and leaves c unchanged.
		Assert.False(Module1.FileGetByte(&c, f));
		Assert.Equal((sbyte)-1, c);
		Module1.fclose(f);
		File.Delete(path);
	}

	[Fact]
	public void StringsGoToAStreamWithWidthAndFill()
	{
		std.basic_streambuf_char* sb = (std.basic_streambuf_char*)Native.Alloc(56);
		Module1.StreamBufferCreate(sb);
		sbyte* area = (sbyte*)Native.Alloc(32);
		// The put area is the first 16 of the 32 allocated bytes and starts empty.
		Module1.SetPutBuffer(sb, area, area, area + 16);
		std.basic_ostream_char* os = (std.basic_ostream_char*)Native.Alloc(80);
		Module1.OutputStreamCreate(os, sb, false, 1);
		// The ios_base part sits 8 bytes into the ostream object.
		std.ios_base* ios = (std.ios_base*)((byte*)os + 8);
		Module1.StreamSetWidth(ios, 6L);
		// Width 6 with the default adjustment pads on the left: three spaces, then abc.
		Module1.OutputStreamInsertString(os, Native.Str("abc"));
		// Insertion resets the width to 0, which StreamSetWidth returns as the old value.
		Assert.Equal(0L, Module1.StreamSetWidth(ios, 4L));
		// Setting 0x40 within the 0x1C0 mask moves the padding after the text, so de fills width 4
		// as de plus two spaces, 10 chars in all.
		Module1.StreamSetFlags(ios, 0x40, 0x1C0);
		Module1.OutputStreamInsertString(os, Native.Str("de"));
		Assert.Equal("   abcde  ", Read(area, 10L));
		Assert.True(Module1.StreamCheckState(ios));
		// Only 6 of the 16 put-area bytes remain, too few for this string, so the stream state
		// goes bad.
		Module1.OutputStreamInsertString(os, Native.Str("too long for what is left"));
		Assert.False(Module1.StreamCheckState(ios));
		Module1.StreamSetFixed(ios);
		// The 0x3000 mask keeps two flag bits, and of those StreamSetFixed leaves only 0x2000 set.
		Assert.Equal(0x2000, Module1.StreamGetFlags(ios) & 0x3000);
	}

	[Fact]
	public void TearingDownAFileStreamClosesItsFile()
	{
		string path = Path.GetTempFileName();
		// 176 bytes hold the whole file stream, with the filebuf at offset 16 and the stream state
		// at offset 104.
		byte* obj = Native.Alloc(176);
		std.basic_filebuf_char* fb = OpenFileBuf(path, "wb");
		Module1.memcpy(obj + 16, fb, 88u);
		// The copied filebuf is re-initialised with the file handle read from offset 76 of the
		// first buffer, so both refer to one open file.
		Module1.FileBufInit((std.basic_filebuf_char*)(obj + 16), *(_iobuf**)((byte*)fb + 76), std.basic_filebuf_char._Initfl._Openfl);
		Module1.StreamStateCreate((std.basic_ios_char*)(obj + 104));
		Module1.FileBufWriteChars((std.basic_filebuf_char*)(obj + 16), Native.Ansi("data"), 4L);
		// Destroying the complete stream must close its filebuf, which flushes data to the file.
		Module1.DestroyCompleteFileStream((std.nd*)obj);
		Assert.False(Module1.FileBufIsOpen((std.basic_filebuf_char*)(obj + 16)));
		Assert.Equal("data", File.ReadAllText(path));
		File.Delete(path);
	}

	private static int counter;

	[Fact]
	public void CriticalSectionKeepsCountsExact()
	{
		cs.CriticalSection* section = Module1.InitCriticalSection((cs.CriticalSection*)Native.Alloc(24));
		counter = 0;
		ThreadStart work = delegate
		{
			cs.CriticalSectionLocker locker;
			for (int i = 0; i < 50000; i++)
			{
				// The locker is set up and released on each pass, around the explicit enter and
				// leave.
				Module1.InitCriticalSectionLocker(&locker, section);
				Module1.EnterCriticalSectionWrapper(section);
				// Reading, spinning, then writing widens the gap between load and store, so
				// without the critical section concurrent increments would be lost.
				int value = counter;
				Thread.SpinWait(5);
				counter = value + 1;
				Module1.LeaveCriticalSectionWrapper(section);
				Module1.ReleaseCriticalSectionLocker(&locker);
			}
		};
		var one = new Thread(work);
		var two = new Thread(work);
		one.Start();
		two.Start();
		one.Join();
		two.Join();
		// 2 threads times 50000 passes gives 100000.
		Assert.Equal(100000, counter);
		Module1.DeleteCriticalSectionWrapper(section);
	}

	[Fact]
	public void CopyFileHonoursFailIfExists()
	{
		string from = Path.GetTempFileName(), to = Path.GetTempFileName();
		File.WriteAllText(from, "original");
		File.WriteAllText(to, "existing");
		// With 1 as the last argument an existing target is kept and the call returns 0; with 0 it
		// is overwritten and the call returns non-zero.
		Assert.Equal(0, Module1.CopyFile(Native.Ansi(from), Native.Ansi(to), 1));
		Assert.Equal("existing", File.ReadAllText(to));
		Assert.NotEqual(0, Module1.CopyFile(Native.Ansi(from), Native.Ansi(to), 0));
		Assert.Equal("original", File.ReadAllText(to));
		// A missing source returns 0.
		Assert.Equal(0, Module1.CopyFile(Native.Ansi(from + ".missing"), Native.Ansi(to), 0));
		File.Delete(from);
		File.Delete(to);
	}

	[Fact]
	public void PathsClearTheirPartsAndKeepTheDefaultFlag()
	{
		byte* path = Native.Alloc(1032);
		// Filling with 'x' first shows which bytes the init writes.
		Module1.memset(path, 'x', 1032u);
		Module1.InitDosPath((DosPath*)path, DosPath.DefaultBehaviorType.DefaultMissingParts);
		// The behaviour argument lands in byte 0: 1 here, and 0 after the second init below.
		Assert.Equal(1, path[0]);
		// These bytes must be zeroed while byte 2 stays 'x', so the init clears single bytes, not
		// the whole range after byte 0.
		foreach (int offset in new[] { 1, 261, 264, 520, 776 })
		{
			Assert.Equal(0, path[offset]);
		}
		Assert.Equal((byte)'x', path[2]);
		Module1.InitDosPath((DosPath*)path, (DosPath.DefaultBehaviorType)0);
		Assert.Equal(0, path[0]);

		byte* name = Native.Alloc(1036);
		Module1.memset(name, 'x', 1036u);
		// ClearFilename leaves byte 4 alone but zeroes bytes 5 and 780.
		Module1.ClearFilename((Filename*)name);
		Assert.Equal((byte)'x', name[4]);
		Assert.Equal(0, name[5]);
		Assert.Equal(0, name[780]);
	}
}
