using System.Runtime.InteropServices;

/// <summary>
/// The C++ standard library's types as the module lays them out in a 32-bit process. Only the
/// names the code uses; sizes follow the offsets the code reads.
/// </summary>
internal static class std
{
	/// <summary>basic_string&lt;char&gt;: 16-byte inline buffer or heap pointer at 0, size at 16, capacity at 20.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct dg { }
	/// <summary>basic_string&lt;wchar_t&gt;: heap from capacity 8.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct dv { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct fc
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct fb
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct eu { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ey { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct et { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ex { }

	/// <summary>Vectors: begin, end and capacity end at 0, 4 and 8.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct dq { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct fe { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct fk { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct fl { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ge { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct kz { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct la { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lh { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct li { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lj { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lk { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lm { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lp { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lq { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct nh { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ow { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oy { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oz { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct pa { }

	/// <summary>Iterators: one pointer.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct lb { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ld { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct mp { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ov { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ox { }

	/// <summary>Allocators and tags: empty.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct fi { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct fo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ff { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ln { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct kx { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct bu { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ck { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct random_access_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _General_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Trivially_copyable_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Unused_parameter { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Zero_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _One_then_variadic_args_t { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Container_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Iterator_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Container_proxy { }

	/// <summary>Closures of the string members' reallocation lambdas.</summary>
	internal struct ad { internal struct __l2 { internal struct ca { } } }
	internal struct ae { internal struct __l2 { internal struct bx { } } }
	internal struct af { internal struct __l2 { internal struct cb { } } }
	internal struct ag { internal struct __l11 { internal struct kt { } } }
	internal struct h { internal struct __l2 { internal struct cf { } } }
	internal struct m { internal struct __l2 { internal struct cd { } } }
	internal struct w { internal struct __l2 { internal struct bz { } } }
	internal struct z { internal struct __l2 { internal struct ku { } } }

	/// <summary>basic_streambuf&lt;char&gt;: vptr, the six area pointers' slots, counts, locale.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct ep { }
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct ek { }
	/// <summary>basic_filebuf&lt;char&gt;: a streambuf, then _Pcvt 56, _Mychar 60, _Wrotesome 61,
	/// _State 64, _Closef 72, _Myfile 76, saved eback/egptr 80/84.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct ng
	{
		internal enum _Initfl { _Newfl, _Openfl, _Closefl }
	}
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct ios_base { }
	/// <summary>basic_ios&lt;char&gt;.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct eq { }
	/// <summary>basic_ostream, basic_istream, basic_iostream: the virtual base pointer and count.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct en
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct sentry { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct em { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct eo { }
	/// <summary>Stream objects with their buffer, their basic_ios at 80, 104 or 112.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 152)]
	internal struct dr { }
	[StructLayout(LayoutKind.Sequential, Size = 184)]
	internal struct nc { }
	[StructLayout(LayoutKind.Sequential, Size = 176)]
	internal struct nd { }
	[StructLayout(LayoutKind.Sequential, Size = 176)]
	internal struct ne { }
	/// <summary>fpos: offset, file position, conversion state.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct el { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ec { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr { }
	/// <summary>codecvt&lt;char&gt; and codecvt&lt;wchar_t&gt;.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct codecvt_base { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ea { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct dj { }
	/// <summary>Facet holders: one pointer.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ga { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gb { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gc { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gd { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Facet_base { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Lockit { }
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	internal struct _Locinfo { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct locale
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct id { }
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct facet { }
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Locimp { }
	}
}
