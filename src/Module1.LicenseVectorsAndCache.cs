    /*
     * Implements, over raw memory, the pieces of a C runtime file stream buffer, of growable
     * arrays of 88-byte license records and 104-byte SKU records, and of small-string helpers,
     * then adds activation helpers built on them. The file-buffer routines share one layout: a
     * converter pointer at offset 56, a one-byte putback slot at 60, the C FILE pointer at 76, and
     * the saved get area at 80 and 84. The vector helpers treat a vector as three 32-bit pointers
     * (first, last, end of storage) at offsets 0, 4 and 8. Growth goes through a backout record
     * that tracks constructed elements. The activation cache answers lookups from static fields
     * until BAResetCache clears it.
     */
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    internal partial class Module1
    {
        /// <summary>
        /// Byte stride of one FNELicense; every pointer step and distance in this file over license
        /// records uses it.
        /// </summary>
        private const int LicenseRecordSize = 88;
        /// <summary>
        /// Largest count whose byte size still fits in a uint: 48806446 * 88 = 4294967248, while
        /// one more record would pass uint.MaxValue.
        /// </summary>
        private const uint LicenseMaxCount = 48806446u;
        /// <summary>
        /// Byte stride of one SKU_FNELicense, used by IncrementSkuIterator.
        /// </summary>
        private const int SkuRecordSize = 104;

        /// <summary>
        /// Reads up to _Count bytes and returns how many arrived. Bytes already in the get area are
        /// used first, and the rest comes straight from the FILE with fread. For example, a request
        /// of 10 with 4 buffered copies 4 and freads 6; if fread yields 5, the result is 9.
        /// </summary>
        internal static unsafe long FileBufReadChars(std.basic_filebuf_char* d, sbyte* _Ptr, long _Count)
        {
            // When a converter is installed, bytes can't be copied raw, so the generic streambuf
            // read handles the request.
            if (*(std.codecvt_char**)((byte*)d + 56) != null)
            {
                return StreamBufferDefaultReadWrapper((std.basic_streambuf_char*)d, _Ptr, _Count);
            }

            long requested = _Count;
            long buffered = StreamBufferInAvailWrapper((std.basic_streambuf_char*)d);
            // The copy is capped at _Count so it never runs past what the caller asked for.
            if (0L < _Count && 0L < buffered)
            {
                if (_Count < buffered)
                {
                    buffered = _Count;
                }
                sbyte* source = GetBufferCurrentWrapper((std.basic_streambuf_char*)d);
                memcpy((void*)_Ptr, (void*)source, (uint)buffered);
                _Ptr += (int)buffered;
                _Count -= buffered;
                // Moving the get pointer past the copied bytes keeps them from being read twice.
                AdvanceGetPointerWrapper((std.basic_streambuf_char*)d, (int)buffered);
            }
            if (0L < _Count && *(_iobuf**)((byte*)d + 76) != null)
            {
                // Any pending putback slot is dropped and the saved get area restored, so that the
                // buffered view and the FILE position agree before reading the file directly.
                FileBufResetBack(d);
                _Count -= fread((void*)_Ptr, 1u, (uint)_Count, *(_iobuf**)((byte*)d + 76));
            }
            return requested - _Count;
        }

        /// <summary>
        /// Handles putting _Meta back when the plain get-area backup isn't enough, trying three
        /// ways in turn. The first steps back in the buffer, the second calls ungetc on the FILE,
        /// and the third uses the one-byte putback slot. It returns _Meta, or 0 when -1 was put
        /// back inside the buffer, and -1 on failure.
        /// </summary>
        internal static unsafe int FileBufPutBackFail(std.basic_filebuf_char* d, int _Meta)
        {
            const int eof = -1;
            // Backing up in the buffer is only allowed when there is a previous byte and it equals
            // _Meta, or when _Meta is -1, which just moves back without checking.
            if (GetBufferCurrentWrapper((std.basic_streambuf_char*)d) != null && GetBufferBeginWrapper((std.basic_streambuf_char*)d) < GetBufferCurrentWrapper((std.basic_streambuf_char*)d)
                && (_Meta == eof || (byte)*(GetBufferCurrentWrapper((std.basic_streambuf_char*)d) - 1) == _Meta))
            {
                GetBufferCurrentAndRetreatWrapper((std.basic_streambuf_char*)d);
                return _Meta != eof ? _Meta : 0;
            }

            _iobuf* file = *(_iobuf**)((byte*)d + 76);
            // Beyond the buffer, putting back -1 or working with no open FILE can't succeed.
            if (file == null || _Meta == eof)
            {
                return eof;
            }
            // ungetc is only tried when no converter is set, because converted input doesn't map
            // byte for byte onto the file.
            if (*(std.codecvt_char**)((byte*)d + 56) == null && ungetc((byte)(sbyte)_Meta, file) != eof)
            {
                return _Meta;
            }

            sbyte* putbackChar = (sbyte*)((byte*)d + 60);
            // If the get area already points at the slot it is occupied, so a second putback fails
            // with -1.
            if (GetBufferCurrentWrapper((std.basic_streambuf_char*)d) != putbackChar)
            {
                *putbackChar = (sbyte)_Meta;
                FileBufSetBack(d);
                return _Meta;
            }
            return eof;
        }

        /// <summary>
        /// Releases the FILE lock taken by FileBufLock; does nothing when no file is open, so the
        /// two calls must be paired while the file stays open.
        /// </summary>
        internal static unsafe void FileBufUnlock(std.basic_filebuf_char* d)
        {
            if (*(_iobuf**)((byte*)d + 76) != null)
            {
                _unlock_file(*(_iobuf**)((byte*)d + 76));
            }
        }

        internal static unsafe void FileBufLock(std.basic_filebuf_char* d)
        {
            if (*(_iobuf**)((byte*)d + 76) != null)
            {
                _lock_file(*(_iobuf**)((byte*)d + 76));
            }
        }

        /// <summary>
        /// Two license iterators are equal when their stored element pointers, held as 32-bit
        /// values, match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ProxyIteratorEquals(std._Vector_const_iterator_FNELicense* d, std._Vector_const_iterator_FNELicense* _Right)
        {
            return *(int*)d == *(int*)_Right;
        }

        /// <summary>
        /// Only the element pointer is stored; the container argument is accepted but not recorded.
        /// </summary>
        internal static unsafe std._Vector_const_iterator_FNELicense* InitProxyIterator(std._Vector_const_iterator_FNELicense* d, FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(FNELicense**)d = _Parg;
            return d;
        }

        internal static unsafe std._Vector_iterator_FNELicense* InitLicenseIterator(std._Vector_iterator_FNELicense* d, FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(FNELicense**)d = _Parg;
            return d;
        }

        /// <summary>
        /// The license allocator holds no state, so copying, pairing and propagating it are no-ops
        /// here and below.
        /// </summary>
        internal static unsafe std.allocator_FNELicense* CopyLicenseAllocator(std.allocator_FNELicense* d, std.allocator_FNELicense* _Al)
        {
            return d;
        }

        internal static unsafe std.allocator_FNELicense* GetPairAllocator(std._Vector_alloc_FNELicense* d)
        {
            return (std.allocator_FNELicense*)d;
        }

        internal static unsafe void InitAllocatorPair(std._Vector_alloc_FNELicense* d, std.allocator_FNELicense* _Al)
        {
        }

        /// <summary>
        /// Switches reading to the one-byte putback slot at offset 60. Unless the get area already
        /// is that slot, the real buffer's begin and end are first saved at offsets 80 and 84 so
        /// FileBufResetBack can restore them.
        /// </summary>
        internal static unsafe void FileBufSetBack(std.basic_filebuf_char* d)
        {
            sbyte* putbackChar = (sbyte*)((byte*)d + 60);
            if (GetBufferBeginWrapper((std.basic_streambuf_char*)d) != putbackChar)
            {
                *(sbyte**)((byte*)d + 80) = GetBufferBeginWrapper((std.basic_streambuf_char*)d);
                *(sbyte**)((byte*)d + 84) = GetBufferEndWrapper((std.basic_streambuf_char*)d);
            }
            SetGetBufferWrapper((std.basic_streambuf_char*)d, putbackChar, putbackChar, putbackChar + 1);
        }

        /// <summary>
        /// Undoes FileBufSetBack: only when the get area is the putback slot does it restore the
        /// saved buffer, with current set to its start.
        /// </summary>
        internal static unsafe void FileBufResetBack(std.basic_filebuf_char* d)
        {
            if (GetBufferBeginWrapper((std.basic_streambuf_char*)d) == (sbyte*)((byte*)d + 60))
            {
                SetGetBufferWrapper((std.basic_streambuf_char*)d, *(sbyte**)((byte*)d + 80), *(sbyte**)((byte*)d + 80), *(sbyte**)((byte*)d + 84));
            }
        }

        /// <summary>
        /// A converter that never changes bytes is stored as null, which lets the read and putback
        /// paths use the raw FILE. Only a real converter is kept, and the stream buffer is reset
        /// for it.
        /// </summary>
        internal static unsafe void FileBufInitConversion(std.basic_filebuf_char* d, std.codecvt_char* _Newcvt)
        {
            if (CodecvtAlwaysNoConversionWrapper((std.codecvt_base*)_Newcvt))
            {
                *(std.codecvt_char**)((byte*)d + 56) = null;
            }
            else
            {
                *(std.codecvt_char**)((byte*)d + 56) = _Newcvt;
                StreamBufferInitWrapper((std.basic_streambuf_char*)d);
            }
        }

        /// <summary>
        /// Returns d when the flush and fclose both succeed, and null if no file was open or either
        /// step failed. The buffer is reset to the closed state in every case, so d is reusable
        /// even after a failed close.
        /// </summary>
        internal static unsafe std.basic_filebuf_char* FileBufClose(std.basic_filebuf_char* d)
        {
            std.basic_filebuf_char* result = d;
            if (*(_iobuf**)((byte*)d + 76) == null)
            {
                result = null;
            }
            else
            {
                // Pending output is finished before fclose; the result is nulled on failure, yet
                // the file is still closed.
                if (!FileBufEndWrite(d))
                {
                    result = null;
                }
                if (fclose(*(_iobuf**)((byte*)d + 76)) != 0)
                {
                    result = null;
                }
            }
            FileBufInit(d, null, std.basic_filebuf_char._Initfl._Closefl);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool FileBufIsOpen(std.basic_filebuf_char* d)
        {
            return *(_iobuf**)((byte*)d + 76) != null;
        }

        internal static unsafe std.allocator_FNELicense* GetVectorAllocator(std._Compressed_pair_Vector_val_FNELicense* d)
        {
            return (std.allocator_FNELicense*)d;
        }

        internal static unsafe void CopyProxyIterator(std._Vector_const_iterator_FNELicense* d, std._Vector_const_iterator_FNELicense* _Right)
        {
        }

        /// <summary>
        /// Moves ownership of the three storage pointers from _Right to d and zeroes _Right, so
        /// only d frees the storage. Anything d held before is overwritten, not freed.
        /// </summary>
        internal static unsafe void TakeVectorContents(std.vector_FNELicense* d, std.vector_FNELicense* _Right, std.true_type tag)
        {
            *(int*)d = *(int*)_Right;
            *(int*)((byte*)d + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)d + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }

        internal static unsafe FNELicense* AllocateLicenses(std.allocator_FNELicense* d, uint _Count)
        {
            uint size = _Count * (uint)LicenseRecordSize;
            if (LicenseMaxCount < _Count)
            {
                size = uint.MaxValue;
            }
            void* block;
            if (size >= 4096u)
            {
                block = AllocateAlignedBlock(size);
            }
            else if (size != 0u)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }
            return (FNELicense*)block;
        }

        /// <summary>
        /// Writes the string's first-character pointer into e. Capacity at offset 20 decides the
        /// layout: below 16 the characters sit inline in the object, otherwise offset 0 holds a
        /// heap pointer.
        /// </summary>
        internal static unsafe std._String_iterator_char* GetStringDataIterator(std.basic_string_char* d, std._String_iterator_char* e)
        {
            std._String_val_char* stringVal = (std._String_val_char*)d;
            sbyte* data = (sbyte*)stringVal;
            if (16u <= (uint)*(int*)((byte*)stringVal + 20))
            {
                data = *(sbyte**)stringVal;
            }
            *(sbyte**)e = data;
            return e;
        }

        internal static unsafe uint GetLicenseMaxCount(std.allocator_FNELicense* allocator)
        {
            return LicenseMaxCount;
        }

        internal static unsafe void CopyAllocatorPair(std._Vector_alloc_FNELicense* d, std._Vector_alloc_FNELicense* _Right)
        {
        }

        /// <summary>
        /// Flushes the stream before handing it back.
        /// </summary>
        internal static unsafe std.basic_ostream_char* InitOutputStream(std.basic_ostream_char* _Ostr)
        {
            OutputStreamFlushWrapper(_Ostr);
            return _Ostr;
        }

        /// <summary>
        /// Writes through the output stream embedded at offset 16 of _Os.
        /// </summary>
        internal static unsafe std.nd* WriteFileBufPointer(std.nd* _Os, std.basic_filebuf_char** _Val)
        {
            OutputStreamWriteBufferWrapper((std.basic_ostream_char*)((byte*)_Os + 16), *_Val);
            return _Os;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool StringNotEquals(std.basic_string_char* _Left, sbyte* _Right)
        {
            return !StringContentEquals(_Left, _Right);
        }

        /// <summary>
        /// The forward and move helpers here return their argument unchanged; they only carry
        /// pointer identity.
        /// </summary>
        internal static unsafe std._Vector_val_FNELicense* ForwardLicenseIterator(std._Vector_val_FNELicense* _Val)
        {
            return _Val;
        }

        internal static unsafe std._Vector_val_FNELicense* MoveLicenseIterator(std._Vector_val_FNELicense* _Val)
        {
            return _Val;
        }

        internal static unsafe std.vector_FNELicense* ForwardLicenseVector(std.vector_FNELicense* _Val)
        {
            return _Val;
        }

        internal static unsafe std.vector_FNELicense* MoveLicenseVector(std.vector_FNELicense* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Starts with all three vector pointers zeroed, the empty state that TakeVectorContents
        /// and the tidy routines also expect.
        /// </summary>
        internal static unsafe std._Vector_alloc_FNELicense* InitLicenseVectorPair(std._Vector_alloc_FNELicense* d, std.allocator_FNELicense* _Al)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        internal static unsafe FNELicense* MoveLicenseRange(std.vector_FNELicense* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
        {
            return MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void PropagateAllocatorOnCopy(std.allocator_FNELicense* _Left, std.allocator_FNELicense* _Right)
        {
        }

        internal static unsafe std.codecvt_char* ForwardConverter(std.codecvt_char* _Val)
        {
            return _Val;
        }

        /// <summary>
        /// Same overflow clamp as AllocateLicenses: 3 records give 264 bytes, while a count above
        /// LicenseMaxCount gives uint.MaxValue.
        /// </summary>
        internal static uint GetLicenseAllocationSize(uint _Count)
        {
            uint size = _Count * (uint)LicenseRecordSize;
            if (LicenseMaxCount < _Count)
            {
                size = uint.MaxValue;
            }
            return size;
        }

        /// <summary>
        /// Hands the facet pointer to the caller and nulls the holder, so the holder will no longer
        /// delete it.
        /// </summary>
        internal static unsafe std._Facet_base* ReleaseFacet(std.unique_ptr_Facet_base* d)
        {
            std._Facet_base* facet = *(std._Facet_base**)d;
            *(std._Facet_base**)d = null;
            return facet;
        }

        internal static unsafe std._Facet_base** GetFacetSlot(std._Unique_ptr_base_Facet_base* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.default_delete_Facet_base* GetFacetHolder(std._Unique_ptr_base_Facet_base* d)
        {
            return (std.default_delete_Facet_base*)d;
        }

        internal static unsafe std._Facet_base* GetFacet(std.unique_ptr_Facet_base* d)
        {
            return *(std._Facet_base**)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlot(std._Compressed_pair_default_delete_Facet_base* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.default_delete_Facet_base* GetFacetHolder(std._Compressed_pair_default_delete_Facet_base* d)
        {
            return (std.default_delete_Facet_base*)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlotRef(std._Unique_ptr_base_Facet_base* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlotRef(std._Compressed_pair_default_delete_Facet_base* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.unique_ptr_Facet_base* InitFacetPointer(std.unique_ptr_Facet_base* d, std._Facet_base* _Ptr)
        {
            *(std._Facet_base**)d = _Ptr;
            return d;
        }

        internal static unsafe std.nd* ForwardStreamInserter(std.nd* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Copy-constructs each record of [_First, _Last) into raw storage at _Dest, stepping 88
        /// bytes at a time, and returns the end of what was built.
        /// </summary>
        internal static unsafe FNELicense* CopyLicensesUninitialized(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std._General_ptr_iterator_tag tag)
        {
            while (_First != _Last)
            {
                CopyConstructLicense(_Dest, _First);
                _Dest = (FNELicense*)((byte*)_Dest + LicenseRecordSize);
                _First = (FNELicense*)((byte*)_First + LicenseRecordSize);
            }
            return _Dest;
        }

        internal static unsafe std.allocator_FNELicense* ForwardLicenseAllocator(std.allocator_FNELicense* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Initialises license storage to the empty state, with all three pointers zeroed.
        /// </summary>
        internal static unsafe std._Compressed_pair_Vector_val_FNELicense* InitLicenseStorage(std._Compressed_pair_Vector_val_FNELicense* d, std._One_then_variadic_args_t tag, std.allocator_FNELicense* _Val1)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        /// <summary>
        /// Reads both pointers as 32-bit ints and divides the byte gap by 88, so pointers 264 bytes
        /// apart give 3. Both must point into the same array.
        /// </summary>
        internal static unsafe int LicensePointerDistance(FNELicense** _First, FNELicense** _Last)
        {
            return (*(int*)_Last - *(int*)_First) / LicenseRecordSize;
        }

        internal static unsafe void PropagateAllocatorOnCopy(std.allocator_FNELicense* _Left, std.allocator_FNELicense* _Right, std.true_type tag)
        {
        }

        internal static unsafe std._Unique_ptr_base_Facet_base* InitFacetPointer(std._Unique_ptr_base_Facet_base* d, std._Facet_base* _Ptr)
        {
            *(std._Facet_base**)d = _Ptr;
            return d;
        }

        internal static unsafe FNELicense* ForwardLicense(FNELicense* _Arg)
        {
            return _Arg;
        }

        internal static unsafe FNELicense* GetLicenseAddress(FNELicense* _Ptr)
        {
            return _Ptr;
        }

        internal static unsafe int LicensePointerDistance(FNELicense** _First, FNELicense** _Last, std.random_access_iterator_tag tag)
        {
            return (*(int*)_Last - *(int*)_First) / LicenseRecordSize;
        }

        internal static unsafe FNELicense* UnwrapLicense(FNELicense* _Src, int unused)
        {
            return _Src;
        }

        internal static unsafe void SeekLicenseIterator(FNELicense** _It, FNELicense* _UIt)
        {
            *_It = _UIt;
        }

        internal static unsafe std.allocator_FNELicense* MoveLicenseAllocator(std.allocator_FNELicense* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Sets first equal to last so a later DestroyLicenseBackout destroys nothing, committing
        /// the built records. It returns the end of the constructed range.
        /// </summary>
        internal static unsafe FNELicense* ReleaseLicenseBackout(std._Uninitialized_backout_al_FNELicense* d)
        {
            *(int*)d = *(int*)((byte*)d + 4);
            return *(FNELicense**)((byte*)d + 4);
        }

        /// <summary>
        /// Destroys the records built so far, [first, last), using the allocator stored at offset
        /// 8; this is the rollback when construction stops partway.
        /// </summary>
        internal static unsafe void DestroyLicenseBackout(std._Uninitialized_backout_al_FNELicense* d)
        {
            DestroyLicenseRange(*(FNELicense**)d, *(FNELicense**)((byte*)d + 4), *(std.allocator_FNELicense**)((byte*)d + 8));
        }

        /// <summary>
        /// A fresh backout starts with first and last both at _Dest, meaning nothing is built yet.
        /// </summary>
        internal static unsafe std._Uninitialized_backout_al_FNELicense* InitLicenseBackout(std._Uninitialized_backout_al_FNELicense* d, FNELicense* _Dest, std.allocator_FNELicense* _Al_)
        {
            *(FNELicense**)d = _Dest;
            *(FNELicense**)((byte*)d + 4) = _Dest;
            *(std.allocator_FNELicense**)((byte*)d + 8) = _Al_;
            return d;
        }

        internal static unsafe std._Compressed_pair_default_delete_Facet_base* InitFacetHolder(std._Compressed_pair_default_delete_Facet_base* d, std._Zero_then_variadic_args_t tag, std._Facet_base** facet)
        {
            *(std._Facet_base**)d = *facet;
            return d;
        }

        /// <summary>
        /// Builds one copy at the current last position and only then moves last forward by 88, so
        /// the tracked range covers constructed records only.
        /// </summary>
        internal static unsafe void EmplaceLicenseBackout(std._Uninitialized_backout_al_FNELicense* d, FNELicense* license)
        {
            FNELicense* last = *(FNELicense**)((byte*)d + 4);
            CopyConstructLicense(last, license);
            *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
        }

        internal static unsafe std._Facet_base** ForwardFacetSlot(std._Facet_base** _Arg)
        {
            return _Arg;
        }

        internal static unsafe FNELicense* MoveLicense(FNELicense* _Arg)
        {
            return _Arg;
        }

        internal static unsafe void ConstructLicense(std.allocator_FNELicense* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            CopyConstructLicense(_Ptr, license);
        }

        /// <summary>
        /// Opens the given help file path as a web page, passing false as ShowWebPage's second
        /// argument.
        /// </summary>
        internal static unsafe void ShowHelpFile(FNEActivationHelperWin* d, std.basic_string_char* helpFilePath)
        {
            ShowWebPage(GetString(helpFilePath), false);
        }

        internal static double DiffTime(long _Time1, long _Time2)
        {
            return _difftime64(_Time1, _Time2);
        }

        internal static unsafe long MakeTime(tm* _Tm)
        {
            return _mktime64(_Tm);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool LicenseNotEquals(FNELicense* d, FNELicense* rhs)
        {
            return !LicenseEquals(d, rhs);
        }

        /// <summary>
        /// The feature name string sits at offset 0 of the license record, the vendor string at
        /// offset 24, and the timebomb byte at offset 48.
        /// </summary>
        internal static unsafe void SetLicenseFeatureName(FNELicense* d, std.basic_string_char* fName)
        {
            StringAssignOperator((std.basic_string_char*)d, fName);
        }

        internal static unsafe void SetLicenseVendorString(FNELicense* d, std.basic_string_char* vendorStr)
        {
            StringAssignOperator((std.basic_string_char*)((byte*)d + 24), vendorStr);
        }

        internal static unsafe void SetLicenseTimebomb(FNELicense* d, bool* exp)
        {
            *((byte*)d + 48) = *(byte*)exp;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool GetActivationFlag(FNEActivation* d)
        {
            return *((byte*)d + 4) != 0;
        }

        /// <summary>
        /// Sets up the Win32 critical section with a spin count of 4000; it must run before any
        /// enter, leave or delete.
        /// </summary>
        internal static unsafe cs.CriticalSection* InitCriticalSection(cs.CriticalSection* d)
        {
            InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)d, 4000u);
            return d;
        }

        internal static unsafe void DeleteCriticalSectionWrapper(cs.CriticalSection* d)
        {
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)d);
        }

        internal static unsafe void EnterCriticalSectionWrapper(cs.CriticalSection* d)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)d);
        }

        internal static unsafe void LeaveCriticalSectionWrapper(cs.CriticalSection* d)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)d);
        }

        /// <summary>
        /// Leaves d untouched and ignores other, so assigning one critical section to another never
        /// copies lock state.
        /// </summary>
        [SpecialName]
        internal static unsafe cs.CriticalSection* AssignCriticalSection(cs.CriticalSection* d, cs.CriticalSection* other)
        {
            return d;
        }

        /// <summary>
        /// Acquires the lock as the locker is built. Each locker must be released exactly once with
        /// ReleaseCriticalSectionLocker on the same thread, or the section stays held.
        /// </summary>
        internal static unsafe cs.CriticalSectionLocker* InitCriticalSectionLocker(cs.CriticalSectionLocker* d, cs.CriticalSection* criticalSection)
        {
            *(cs.CriticalSection**)d = criticalSection;
            cs.CriticalSection* locked = *(cs.CriticalSection**)d;
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)locked);
            return d;
        }

        /// <summary>
        /// A locker whose stored section is null releases nothing.
        /// </summary>
        internal static unsafe void ReleaseCriticalSectionLocker(cs.CriticalSectionLocker* d)
        {
            if (*(cs.CriticalSection**)d != null)
            {
                cs.CriticalSection* locked = *(cs.CriticalSection**)d;
                LeaveCriticalSection((_RTL_CRITICAL_SECTION*)locked);
            }
        }

        internal static unsafe void PushBackLicense(std.vector_FNELicense* d, FNELicense* _Val)
        {
            EmplaceBackLicense(d, _Val);
        }

        /// <summary>
        /// Appends a copy of license. When last differs from end of storage there is room, so it
        /// builds at last and advances last by 88. Otherwise EmplaceLicenseReallocate grows the
        /// storage and inserts at the current end.
        /// </summary>
        internal static unsafe void EmplaceBackLicense(std.vector_FNELicense* d, FNELicense* license)
        {
            if (*(int*)((byte*)d + 8) != *(int*)((byte*)d + 4))
            {
                CopyConstructLicense(*(FNELicense**)((byte*)d + 4), license);
                *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
            }
            else
            {
                EmplaceLicenseReallocate(d, *(FNELicense**)((byte*)d + 4), license);
            }
        }

        /// <summary>
        /// Appends with no capacity check; callers must already know last is below end of storage.
        /// </summary>
        internal static unsafe void EmplaceBackLicenseUnchecked(std.vector_FNELicense* d, FNELicense* license)
        {
            CopyConstructLicense(*(FNELicense**)((byte*)d + 4), license);
            *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
        }

        internal static unsafe void ReleaseLicenseVectorPair(std._Vector_alloc_FNELicense* d, std.allocator_FNELicense* _Al)
        {
        }

        internal static unsafe void OrphanLicenseRange(std.vector_FNELicense* d, FNELicense* first, FNELicense* last)
        {
        }

        /// <summary>
        /// True while last hasn't reached end of storage, meaning one more record fits without
        /// reallocating.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool HasUnusedLicenseCapacity(std.vector_FNELicense* d)
        {
            return *(int*)((byte*)d + 8) != *(int*)((byte*)d + 4);
        }

        /// <summary>
        /// Argument order is swapped to reuse StringContentEquals, which takes the string object
        /// first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CStringEquals(sbyte* _Left, std.basic_string_char* _Right)
        {
            return StringContentEquals(_Right, _Left);
        }

        internal static unsafe std.vector_FNELicense* MoveLicenseVectorValue(std.vector_FNELicense* _Val)
        {
            return _Val;
        }

        internal static unsafe FNELicense* ForwardLicenseArgument(FNELicense* _Arg)
        {
            return _Arg;
        }

        internal static unsafe void ConstructLicenseCopy(std.allocator_FNELicense* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            CopyConstructLicense(_Ptr, license);
        }

        internal static unsafe void PropagateAllocatorOnMove(std.allocator_FNELicense* _Left, std.allocator_FNELicense* _Right)
        {
        }

        internal static unsafe FNELicense* UninitializedMoveLicenses(std.vector_FNELicense* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
        {
            return MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void UninitializedMoveLicenses(std.vector_FNELicense* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std.true_type tag)
        {
            MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void PropagateAllocatorOnMove(std.allocator_FNELicense* left, std.allocator_FNELicense* right, std.false_type tag)
        {
        }

        internal static unsafe void VerifyLicenseRange(FNELicense** first, FNELicense** last, std.false_type tag)
        {
        }

        /// <summary>
        /// Divides the byte gap between the pointers by 88, so a 440-byte gap is 5 records.
        /// </summary>
        internal static unsafe int LicenseDistance(FNELicense* _First, FNELicense* _Last)
        {
            return (int)(((byte*)_Last - (byte*)_First) / LicenseRecordSize);
        }

        /// <summary>
        /// Moves _First by _Off whole records; _Off may be negative to move backward.
        /// </summary>
        internal static unsafe FNELicense* AdvanceLicense(FNELicense* _First, int _Off)
        {
            _First = (FNELicense*)((byte*)_First + _Off * LicenseRecordSize);
            return _First;
        }

        internal static unsafe int LicenseDistance(FNELicense* _First, FNELicense* _Last, std.random_access_iterator_tag tag)
        {
            return (int)(((byte*)_Last - (byte*)_First) / LicenseRecordSize);
        }

        internal static unsafe void AdvanceLicenseIterator(FNELicense** _Where, int _Off)
        {
            *_Where = (FNELicense*)((byte*)*_Where + _Off * LicenseRecordSize);
        }

        /// <summary>
        /// Like CopyLicensesUninitialized but move-constructs, so the source records are left in
        /// whatever state MoveConstructLicense leaves them.
        /// </summary>
        internal static unsafe FNELicense* MoveLicensesUninitialized(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std._General_ptr_iterator_tag tag)
        {
            while (_First != _Last)
            {
                MoveConstructLicense(_Dest, _First);
                _Dest = (FNELicense*)((byte*)_Dest + LicenseRecordSize);
                _First = (FNELicense*)((byte*)_First + LicenseRecordSize);
            }
            return _Dest;
        }

        /// <summary>
        /// Move counterpart of EmplaceLicenseBackout; last only advances after the record is built.
        /// </summary>
        internal static unsafe void MoveIntoLicenseBackout(std._Uninitialized_backout_al_FNELicense* d, FNELicense* license)
        {
            FNELicense* last = *(FNELicense**)((byte*)d + 4);
            MoveConstructLicense(last, license);
            *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
        }

        internal static unsafe void AdvanceLicenseIterator(FNELicense** _Where, int _Off, std.random_access_iterator_tag tag)
        {
            *_Where = (FNELicense*)((byte*)*_Where + _Off * LicenseRecordSize);
        }

        internal static unsafe FNELicense* ForwardLicenseValue(FNELicense* _Arg)
        {
            return _Arg;
        }

        internal static unsafe void ConstructLicenseMove(std.allocator_FNELicense* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            MoveConstructLicense(_Ptr, license);
        }

        /// <summary>
        /// Scans the ProgInfo's 8-byte entries, each a product code at +0 and a level at +4,
        /// between the begin and end pointers at offsets 0 and 4. The first entry whose level is 5
        /// is copied into the selected product at offset 12 and the selected level at offset 16.
        /// With no match, both fields keep their old values.
        /// </summary>
        internal static unsafe void SelectStandardLevel(ProgInfo* d)
        {
            byte* entry = *(byte**)d;
            byte* end = *(byte**)((byte*)d + 4);
            for (; entry != end; entry += 8)
            {
                if (*(int*)(entry + 4) == 5)
                {
                    ProdCode product = (ProdCode)(*(int*)entry);
                    *(int*)((byte*)d + 12) = (int)product;
                    LevCode level = (LevCode)(*(int*)(entry + 4));
                    *(int*)((byte*)d + 16) = (int)level;
                    break;
                }
            }
        }

        internal static unsafe int GetPosseId(ProgInfo* d)
        {
            return *(int*)((byte*)d + 28);
        }

        internal static unsafe void SetActivationCode(ActivationRegEntry* d, std.basic_string_char* ac)
        {
            StringAssignOperator((std.basic_string_char*)((byte*)d + 24), ac);
        }

        /// <summary>
        /// Fills the timebomb fields of the registry entry: 1 at offset 144, the trial flag at 145,
        /// the expired flag at 146 and the timebomb value at 152.
        /// </summary>
        internal static unsafe void SetTimebombInfo(ActivationRegEntry* d, [MarshalAs(UnmanagedType.U1)] bool hadExpiredLicense, [MarshalAs(UnmanagedType.U1)] bool isTrial, long tb)
        {
            *(sbyte*)((byte*)d + 144) = 1;
            *(bool*)((byte*)d + 146) = hadExpiredLicense;
            *(bool*)((byte*)d + 145) = isTrial;
            *(long*)((byte*)d + 152) = tb;
        }

        internal static unsafe void SetActivationEntryKey(ActivationRegEntry* d, std.basic_string_char* s)
        {
            StringAssignOperator((std.basic_string_char*)d, s);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool GetLegacyFlag()
        {
            return useLegacyActivation;
        }

        /// <summary>
        /// Each output byte is 0xFF XORed with every input byte except the one at the same index.
        /// For in = {1, 2, 3} this gives out = {0xFE, 0xFD, 0xFC}, since 2^3=1, 1^3=2 and 1^2=3.
        /// The two buffers must not overlap: once out[i] is written, a shared buffer would feed the
        /// changed byte into later outputs. The nested loops make the cost grow with the square of
        /// numBytes.
        /// </summary>
        internal static unsafe void ActCodeEncrypt(byte* @in, byte* @out, int numBytes)
        {
            for (int i = 0; i < numBytes; i++)
            {
                @out[i] = 0xFF;
                for (int j = 0; j < numBytes; j++)
                {
                    if (i != j)
                    {
                        @out[i] = (byte)(@out[i] ^ @in[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the timebomb value from the activation code, then classifies it with
        /// GetTimebombStatus.
        /// </summary>
        internal static unsafe int GetTimebombStatusFromActCode(std.basic_string_char* actcode)
        {
            long timebomb = GetTimebombFromActCode(actcode);
            return GetTimebombStatus(timebomb);
        }

        /// <summary>
        /// Only clears the flag; the cached version, level and product stay as they were but are
        /// ignored until the cache is set again.
        /// </summary>
        internal static void BAResetCache()
        {
            activationCacheSet = false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool BAIsCacheSet()
        {
            return activationCacheSet;
        }

        /// <summary>
        /// A hit needs a set cache whose version, level and product all match the ProgInfo fields
        /// at offsets 20, 16 and 12. The cache is bypassed whenever legacy activation is on and the
        /// caller requests the legacy override.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsActivationCacheValid(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
        {
            if (!activationCacheSet || (useLegacyActivation && overrideToUseLegacy))
            {
                return false;
            }
            OfficeVer version = (OfficeVer)(*(int*)((byte*)whatToActivate + 20));
            LevCode level = (LevCode)(*(int*)((byte*)whatToActivate + 16));
            ProdCode product = (ProdCode)(*(int*)((byte*)whatToActivate + 12));
            return activationCacheVer == version && activationCacheLev == level && activationCacheProd == product;
        }

        /// <summary>
        /// Looks up the encrypted "Launch Count" value under the security key built from the
        /// ProgInfo's product, level, version and id. It returns -1 when no key or value is found,
        /// otherwise the number decoded by DecryptLaunchCount.
        /// </summary>
        internal static unsafe int GetLaunchCountValue(ProgInfo* pi)
        {
            int posseId = *(int*)((byte*)pi + 28);
            OfficeVer version = (OfficeVer)(*(int*)((byte*)pi + 20));
            LevCode level = (LevCode)(*(int*)((byte*)pi + 16));
            ProdCode product = (ProdCode)(*(int*)((byte*)pi + 12));
            string keyPath = CreateSecurityKeyString(product, level, version, posseId);
            RegistryKey key = null;
            object value = null;
            // When the writable branch is the current user, the HKCU-prefixed path is tried first.
            // A key there without the value is closed and discarded so the plain path is tried
            // next.
            if (GetWriteableRegistryBranch() == Registry.CurrentUser)
            {
                key = OpenSubkeyReadonly("HKCU\\" + keyPath);
                if (key != null)
                {
                    value = key.GetValue("Launch Count");
                    if (value == null)
                    {
                        key.Close();
                        key = null;
                    }
                }
            }
            if (key == null)
            {
                key = OpenSubkeyReadonly(keyPath);
                if (key == null)
                {
                    return -1;
                }
                value = key.GetValue("Launch Count");
                if (value == null)
                {
                    key.Close();
                    return -1;
                }
            }
            // The key is closed only after the value has been read; the raw number is encrypted
            // and still needs decoding with the same ProgInfo.
            long encryptedCount = Convert.ToInt64(value);
            key.Close();
            return DecryptLaunchCount(encryptedCount, pi);
        }

        /// <summary>
        /// SKU iterators compare their stored element pointers as 32-bit values, like the license
        /// iterators.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool SkuIteratorNotEquals(std._Vector_const_iterator_SKU_FNELicense* d, std._Vector_const_iterator_SKU_FNELicense* _Right)
        {
            return *(int*)d != *(int*)_Right;
        }

        internal static unsafe SKU_FNELicense* DereferenceSkuIterator(std._Vector_const_iterator_SKU_FNELicense* d)
        {
            return *(SKU_FNELicense**)d;
        }

        /// <summary>
        /// The end iterator holds the last pointer at offset 4, which is one past the final SKU
        /// record.
        /// </summary>
        internal static unsafe std._Vector_iterator_SKU_FNELicense* SkuVectorEnd(std.vector_SKU_FNELicense* d, std._Vector_iterator_SKU_FNELicense* result)
        {
            SKU_FNELicense* last = *(SKU_FNELicense**)((byte*)d + 4);
            *(SKU_FNELicense**)result = last;
            return result;
        }

        internal static unsafe std._Vector_iterator_SKU_FNELicense* SkuVectorBegin(std.vector_SKU_FNELicense* d, std._Vector_iterator_SKU_FNELicense* result)
        {
            SKU_FNELicense* first = *(SKU_FNELicense**)d;
            *(SKU_FNELicense**)result = first;
            return result;
        }

        internal static unsafe void PushBackSku(std.vector_SKU_FNELicense* d, SKU_FNELicense* _Val)
        {
            EmplaceBackSku(d, _Val);
        }

        /// <summary>
        /// Destroying a SKU vector is done entirely by SkuVectorTidy.
        /// </summary>
        internal static unsafe void DestroySkuVector(std.vector_SKU_FNELicense* d)
        {
            SkuVectorTidy(d);
        }

        /// <summary>
        /// Zeroing first, last and end gives an empty SKU vector.
        /// </summary>
        internal static unsafe std.vector_SKU_FNELicense* InitSkuVector(std.vector_SKU_FNELicense* d)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        /// <summary>
        /// Finds _Right inside d starting at _Off and returns the position from
        /// TraitsFindSubstring. Each string's characters are found the same way as in
        /// GetStringDataIterator, and its length is read from offset 16.
        /// </summary>
        internal static unsafe uint StringFind(std.basic_string_char* d, std.basic_string_char* _Right, uint _Off)
        {
            std._String_val_char* searchedString = (std._String_val_char*)d;
            std._String_val_char* pattern = (std._String_val_char*)_Right;
            sbyte* patternData = (sbyte*)pattern;
            if (16u <= (uint)*(int*)((byte*)pattern + 20))
            {
                patternData = *(sbyte**)pattern;
            }
            sbyte* textData = (sbyte*)searchedString;
            if (16u <= (uint)*(int*)((byte*)searchedString + 20))
            {
                textData = *(sbyte**)searchedString;
            }
            return TraitsFindSubstring(textData, (uint)*(int*)((byte*)searchedString + 16), _Off, patternData, (uint)*(int*)((byte*)pattern + 16));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool SkuIteratorEquals(std._Vector_const_iterator_SKU_FNELicense* d, std._Vector_const_iterator_SKU_FNELicense* _Right)
        {
            return *(int*)d == *(int*)_Right;
        }

        /// <summary>
        /// Steps by one 104-byte SKU record; there is no check against the vector's end.
        /// </summary>
        internal static unsafe std._Vector_const_iterator_SKU_FNELicense* IncrementSkuIterator(std._Vector_const_iterator_SKU_FNELicense* d)
        {
            *(int*)d = *(int*)d + SkuRecordSize;
            return d;
        }

        internal static unsafe std._Vector_iterator_SKU_FNELicense* InitSkuIterator(std._Vector_iterator_SKU_FNELicense* d, SKU_FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(SKU_FNELicense**)d = _Parg;
            return d;
        }

        /// <summary>
        /// The SKU vector storage uses the same layout, with first at offset 0 and last at offset
        /// 4.
        /// </summary>
        internal static unsafe SKU_FNELicense** GetSkuLastSlot(std._Vector_alloc_SKU_FNELicense* d)
        {
            return (SKU_FNELicense**)((byte*)d + 4);
        }

        internal static unsafe SKU_FNELicense** GetSkuFirstSlot(std._Vector_alloc_SKU_FNELicense* d)
        {
            return (SKU_FNELicense**)d;
        }

        internal static unsafe std._Vector_val_SKU_FNELicense* GetSkuVectorPair(std._Vector_alloc_SKU_FNELicense* d)
        {
            return (std._Vector_val_SKU_FNELicense*)d;
        }

        internal static unsafe std.allocator_SKU_FNELicense* GetSkuVectorStorage(std._Vector_alloc_SKU_FNELicense* d)
        {
            return (std.allocator_SKU_FNELicense*)d;
        }
    }
