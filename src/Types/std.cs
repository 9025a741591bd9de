/*
 * Describes the standard C++ library's strings, vectors, iterators, streams and locale pieces by
 * size alone, so native pointers can be typed and their members reached by byte offset. Narrow and
 * wide strings share one 24-byte record whose first 16 bytes hold either the text or a heap
 * pointer, chosen by capacity. Vectors are three pointers, and an element count comes from a
 * pointer difference divided by the element size. Empty allocators and tags take 1 byte, the
 * smallest C# struct size, though in the native layout they add nothing to the record holding
 * them.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The C++ standard library's types as the module lays them out in a 32-bit process. Only the
/// names the code uses; sizes follow the offsets the code reads.
/// </summary>
internal static class std
{
	/// <summary>basic_string&lt;char&gt;: 16-byte inline buffer or heap pointer at 0, size at 16, capacity at 20.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct basic_string_char { }
	/// <summary>basic_string&lt;wchar_t&gt;: heap from capacity 8.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct basic_string_wchar { }
	/// <summary>
	/// _String_val is the string's whole state, which is why it has the same 24 bytes as the
	/// basic_string that wraps it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _String_val_char
	{
		/// <summary>
		/// _Bxty is the 16-byte union of the inline buffer and the heap pointer; for char it holds
		/// 15 characters plus the terminator, so a string of up to 15 characters reports capacity
		/// 15.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _String_val_wchar
	{
		/// <summary>
		/// For wchar_t the same 16 bytes hold 7 characters plus the terminator, so from capacity 8
		/// the text lives on the heap.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty { }
	}
	/// <summary>
	/// The allocator and compressed-pair wrappers keep the 24 bytes because the empty allocator
	/// they add takes no room.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _String_alloc_char { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _Compressed_pair_String_val_char { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _String_alloc_wchar { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct _Compressed_pair_String_val_wchar { }

	/// <summary>Vectors: begin, end and capacity end at 0, 4 and 8.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vector_ValidProductAndLevel { }
	/// <summary>
	/// Each vector wrapper is the same 12 bytes of begin, end and capacity-end pointers; for
	/// example, seven 88-byte licences put end 616 bytes past begin.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_alloc_ValidProductAndLevel { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Compressed_pair_Vector_val_ValidProductAndLevel { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_val_ValidProductAndLevel { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Uninitialized_backout_al_ValidProductAndLevel { }
	/// <summary>
	/// Elements are 88-byte FNELicense records.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vector_FNELicense { }
	/// <summary>
	/// Elements are 24-byte narrow strings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vector_basic_string_char { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_alloc_basic_string_char { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_alloc_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_val_basic_string_char { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct allocator_basic_string_char { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_val_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Compressed_pair_Vector_val_basic_string_char { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Compressed_pair_Vector_val_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Uninitialized_backout_al_FNELicense { }
	/// <summary>
	/// Elements are 104-byte SKU_FNELicense records, so an iterator step moves its pointer by 104.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vector_SKU_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_alloc_SKU_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct _Vector_val_SKU_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct allocator_SKU_FNELicense { }

	/// <summary>Iterators: one pointer.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _String_const_iterator_char { }
	/// <summary>
	/// With no debug proxy, an iterator is only the element pointer; dereferencing reads it and
	/// incrementing adds the element size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _String_iterator_char { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_const_iterator_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_iterator_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_const_iterator_SKU_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Vector_iterator_SKU_FNELicense { }

	/// <summary>Allocators and tags: empty.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct allocator_char { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct allocator_wchar { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct allocator_ValidProductAndLevel { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct allocator_FNELicense { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct kx { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct true_type { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct false_type { }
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
	/// <summary>
	/// _Container_base12 holds one pointer, to a _Container_proxy.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base12 { }
	/// <summary>
	/// _Iterator_base12 holds two pointers: the proxy and the next iterator in the container's
	/// chain.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Iterator_base12 { }
	/// <summary>
	/// _Container_proxy holds the container pointer and the first iterator in the chain.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Container_proxy { }

	/// <summary>Closures of the string members' reallocation lambdas.</summary>
	internal struct basic_string_char_push_back_lambda { internal struct __l2 { internal struct ca { } } }
	/// <summary>
	/// These closures carry only names: no layout attribute and no fields.
	/// </summary>
	internal struct basic_string_wchar_push_back_lambda { internal struct __l2 { internal struct bx { } } }
	internal struct basic_string_char_replace_lambda { internal struct __l2 { internal struct cb { } } }
	internal struct basic_string_char_reserve_lambda { internal struct __l11 { internal struct kt { } } }
	internal struct basic_string_char_append_lambda { internal struct __l2 { internal struct cf { } } }
	internal struct basic_string_char_assign_lambda { internal struct __l2 { internal struct cd { } } }
	internal struct basic_string_wchar_assign_lambda { internal struct __l2 { internal struct bz { } } }
	internal struct basic_string_char_insert_lambda { internal struct __l2 { internal struct ku { } } }

	/// <summary>basic_streambuf&lt;char&gt;: vptr, the six area pointers' slots, counts, locale.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct basic_streambuf_char { }
	/// <summary>
	/// basic_stringbuf is given the streambuf's 56 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct basic_stringbuf_char { }
	/// <summary>basic_filebuf&lt;char&gt;: a streambuf, then _Pcvt 56, _Mychar 60, _Wrotesome 61,
	/// _State 64, _Closef 72, _Myfile 76, saved eback/egptr 80/84.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct basic_filebuf_char
	{
		/// <summary>
		/// _Newfl, _Openfl and _Closefl are 0, 1 and 2, telling the filebuf's initialiser whether
		/// the buffer is new, just opened or being closed.
		/// </summary>
		internal enum _Initfl { _Newfl, _Openfl, _Closefl }
	}
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct ios_base { }
	/// <summary>basic_ios&lt;char&gt;.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct basic_ios_char { }
	/// <summary>basic_ostream, basic_istream, basic_iostream: the virtual base pointer and count.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct basic_ostream_char
	{
		/// <summary>
		/// sentry holds the stream pointer and its ok flag, padded to 8 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct sentry { }
	}
	/// <summary>
	/// basic_istream adds an 8-byte character count after the 4-byte virtual base pointer, aligned
	/// to 8, so 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct basic_istream_char { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct basic_iostream_char { }
	/// <summary>Stream objects with their buffer, their basic_ios at 80, 104 or 112.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 152)]
	internal struct dr { }
	/// <summary>
	/// Each size is the basic_ios offset plus its 72 bytes: 112 + 72 = 184.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 184)]
	internal struct nc { }
	/// <summary>
	/// 104 + 72 = 176, as for the next record.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 176)]
	internal struct nd { }
	[StructLayout(LayoutKind.Sequential, Size = 176)]
	internal struct ne { }
	/// <summary>fpos: offset, file position, conversion state.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct fpos_Mbstatet { }
	/// <summary>
	/// A vtable pointer plus the 8-byte __std_exception_data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct exception { }
	/// <summary>
	/// exception_ptr holds two pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr { }
	/// <summary>codecvt&lt;char&gt; and codecvt&lt;wchar_t&gt;.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct codecvt_base { }
	/// <summary>
	/// Each codecvt here is 8 bytes, the locale::facet base of vtable pointer and reference count,
	/// with nothing added in this layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct codecvt_char { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct codecvt_wchar { }
	/// <summary>Facet holders: one pointer.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct unique_ptr_Facet_base { }
	/// <summary>
	/// Each unique_ptr wrapper is the single facet pointer; the empty deleter adds no bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Unique_ptr_base_Facet_base { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct default_delete_Facet_base { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Compressed_pair_default_delete_Facet_base { }
	/// <summary>
	/// _Facet_base is only a vtable pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Facet_base { }
	/// <summary>
	/// _Lockit holds the index of the lock it took.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Lockit { }
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	internal struct _Locinfo { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct locale
	{
		/// <summary>
		/// locale::id holds the facet's index number.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct id { }
		/// <summary>
		/// A facet is its vtable pointer and reference count.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct facet { }
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Locimp { }
	}
}
