    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    internal partial class Module1
    {
        private const int LicenseRecordSize = 88;
        private const uint LicenseMaxCount = 48806446u;
        private const int SkuRecordSize = 104;

        internal static unsafe long FileBufReadChars(std.ng* d, sbyte* _Ptr, long _Count)
        {
            if (*(std.ea**)((byte*)d + 56) != null)
            {
                return cpk((std.ep*)d, _Ptr, _Count);
            }

            long requested = _Count;
            long buffered = cpr((std.ep*)d);
            if (0L < _Count && 0L < buffered)
            {
                if (_Count < buffered)
                {
                    buffered = _Count;
                }
                sbyte* source = coh((std.ep*)d);
                memcpy((void*)_Ptr, (void*)source, (uint)buffered);
                _Ptr += (int)buffered;
                _Count -= buffered;
                coe((std.ep*)d, (int)buffered);
            }
            if (0L < _Count && *(_iobuf**)((byte*)d + 76) != null)
            {
                FileBufResetBack(d);
                _Count -= fread((void*)_Ptr, 1u, (uint)_Count, *(_iobuf**)((byte*)d + 76));
            }
            return requested - _Count;
        }

        internal static unsafe int FileBufPutBackFail(std.ng* d, int _Meta)
        {
            const int eof = -1;
            if (coh((std.ep*)d) != null && coi((std.ep*)d) < coh((std.ep*)d)
                && (_Meta == eof || (byte)*(coh((std.ep*)d) - 1) == _Meta))
            {
                cpt((std.ep*)d);
                return _Meta != eof ? _Meta : 0;
            }

            _iobuf* file = *(_iobuf**)((byte*)d + 76);
            if (file == null || _Meta == eof)
            {
                return eof;
            }
            if (*(std.ea**)((byte*)d + 56) == null && ungetc((byte)(sbyte)_Meta, file) != eof)
            {
                return _Meta;
            }

            sbyte* putbackChar = (sbyte*)((byte*)d + 60);
            if (coh((std.ep*)d) != putbackChar)
            {
                *putbackChar = (sbyte)_Meta;
                FileBufSetBack(d);
                return _Meta;
            }
            return eof;
        }

        internal static unsafe void FileBufUnlock(std.ng* d)
        {
            if (*(_iobuf**)((byte*)d + 76) != null)
            {
                _unlock_file(*(_iobuf**)((byte*)d + 76));
            }
        }

        internal static unsafe void FileBufLock(std.ng* d)
        {
            if (*(_iobuf**)((byte*)d + 76) != null)
            {
                _lock_file(*(_iobuf**)((byte*)d + 76));
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ProxyIteratorEquals(std.mp* d, std.mp* _Right)
        {
            return *(int*)d == *(int*)_Right;
        }

        internal static unsafe std.mp* InitProxyIterator(std.mp* d, FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(FNELicense**)d = _Parg;
            return d;
        }

        internal static unsafe std.nf* InitLicenseIterator(std.nf* d, FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(FNELicense**)d = _Parg;
            return d;
        }

        internal static unsafe std.ln* CopyLicenseAllocator(std.ln* d, std.ln* _Al)
        {
            return d;
        }

        internal static unsafe std.ln* GetPairAllocator(std.li* d)
        {
            return (std.ln*)d;
        }

        internal static unsafe void InitAllocatorPair(std.li* d, std.ln* _Al)
        {
        }

        internal static unsafe void FileBufSetBack(std.ng* d)
        {
            sbyte* putbackChar = (sbyte*)((byte*)d + 60);
            if (coi((std.ep*)d) != putbackChar)
            {
                *(sbyte**)((byte*)d + 80) = coi((std.ep*)d);
                *(sbyte**)((byte*)d + 84) = cof((std.ep*)d);
            }
            cod((std.ep*)d, putbackChar, putbackChar, putbackChar + 1);
        }

        internal static unsafe void FileBufResetBack(std.ng* d)
        {
            if (coi((std.ep*)d) == (sbyte*)((byte*)d + 60))
            {
                cod((std.ep*)d, *(sbyte**)((byte*)d + 80), *(sbyte**)((byte*)d + 80), *(sbyte**)((byte*)d + 84));
            }
        }

        internal static unsafe void FileBufInitConversion(std.ng* d, std.ea* _Newcvt)
        {
            if (cpg((std.codecvt_base*)_Newcvt))
            {
                *(std.ea**)((byte*)d + 56) = null;
            }
            else
            {
                *(std.ea**)((byte*)d + 56) = _Newcvt;
                cpv((std.ep*)d);
            }
        }

        internal static unsafe std.ng* FileBufClose(std.ng* d)
        {
            std.ng* result = d;
            if (*(_iobuf**)((byte*)d + 76) == null)
            {
                result = null;
            }
            else
            {
                if (!bqu(d))
                {
                    result = null;
                }
                if (fclose(*(_iobuf**)((byte*)d + 76)) != 0)
                {
                    result = null;
                }
            }
            bqv(d, null, std.ng._Initfl._Closefl);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool FileBufIsOpen(std.ng* d)
        {
            return *(_iobuf**)((byte*)d + 76) != null;
        }

        internal static unsafe std.ln* GetVectorAllocator(std.lq* d)
        {
            return (std.ln*)d;
        }

        internal static unsafe void CopyProxyIterator(std.mp* d, std.mp* _Right)
        {
        }

        internal static unsafe void TakeVectorContents(std.kz* d, std.kz* _Right, std.bu tag)
        {
            *(int*)d = *(int*)_Right;
            *(int*)((byte*)d + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)d + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }

        internal static unsafe FNELicense* AllocateLicenses(std.ln* d, uint _Count)
        {
            uint size = _Count * (uint)LicenseRecordSize;
            if (LicenseMaxCount < _Count)
            {
                size = uint.MaxValue;
            }
            void* block;
            if (size >= 4096u)
            {
                block = azo(size);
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

        internal static unsafe std.ld* GetStringDataIterator(std.dg* d, std.ld* e)
        {
            std.fc* text = (std.fc*)d;
            sbyte* data = (sbyte*)text;
            if (16u <= (uint)*(int*)((byte*)text + 20))
            {
                data = *(sbyte**)text;
            }
            *(sbyte**)e = data;
            return e;
        }

        internal static unsafe uint GetLicenseMaxCount(std.ln* allocator)
        {
            return LicenseMaxCount;
        }

        internal static unsafe void CopyAllocatorPair(std.li* d, std.li* _Right)
        {
        }

        internal static unsafe std.en* InitOutputStream(std.en* _Ostr)
        {
            cov(_Ostr);
            return _Ostr;
        }

        internal static unsafe std.nd* WriteFileBufPointer(std.nd* _Os, std.ng** _Val)
        {
            cnv((std.en*)((byte*)_Os + 16), *_Val);
            return _Os;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool StringNotEquals(std.dg* _Left, sbyte* _Right)
        {
            return !azj(_Left, _Right);
        }

        internal static unsafe std.lm* ForwardLicenseIterator(std.lm* _Val)
        {
            return _Val;
        }

        internal static unsafe std.lm* MoveLicenseIterator(std.lm* _Val)
        {
            return _Val;
        }

        internal static unsafe std.kz* ForwardLicenseVector(std.kz* _Val)
        {
            return _Val;
        }

        internal static unsafe std.kz* MoveLicenseVector(std.kz* _Arg)
        {
            return _Arg;
        }

        internal static unsafe std.li* InitLicenseVectorPair(std.li* d, std.ln* _Al)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        internal static unsafe FNELicense* MoveLicenseRange(std.kz* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
        {
            return MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void PropagateAllocatorOnCopy(std.ln* _Left, std.ln* _Right)
        {
        }

        internal static unsafe std.ea* ForwardConverter(std.ea* _Val)
        {
            return _Val;
        }

        internal static uint GetLicenseAllocationSize(uint _Count)
        {
            uint size = _Count * (uint)LicenseRecordSize;
            if (LicenseMaxCount < _Count)
            {
                size = uint.MaxValue;
            }
            return size;
        }

        internal static unsafe std._Facet_base* ReleaseFacet(std.ga* d)
        {
            std._Facet_base* facet = *(std._Facet_base**)d;
            *(std._Facet_base**)d = null;
            return facet;
        }

        internal static unsafe std._Facet_base** GetFacetSlot(std.gb* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.gc* GetFacetHolder(std.gb* d)
        {
            return (std.gc*)d;
        }

        internal static unsafe std._Facet_base* GetFacet(std.ga* d)
        {
            return *(std._Facet_base**)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlot(std.gd* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.gc* GetFacetHolder(std.gd* d)
        {
            return (std.gc*)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlotRef(std.gb* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std._Facet_base** GetFacetSlotRef(std.gd* d)
        {
            return (std._Facet_base**)d;
        }

        internal static unsafe std.ga* InitFacetPointer(std.ga* d, std._Facet_base* _Ptr)
        {
            *(std._Facet_base**)d = _Ptr;
            return d;
        }

        internal static unsafe std.nd* ForwardStreamInserter(std.nd* _Arg)
        {
            return _Arg;
        }

        internal static unsafe FNELicense* CopyLicensesUninitialized(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std._General_ptr_iterator_tag tag)
        {
            while (_First != _Last)
            {
                bmn(_Dest, _First);
                _Dest = (FNELicense*)((byte*)_Dest + LicenseRecordSize);
                _First = (FNELicense*)((byte*)_First + LicenseRecordSize);
            }
            return _Dest;
        }

        internal static unsafe std.ln* ForwardLicenseAllocator(std.ln* _Arg)
        {
            return _Arg;
        }

        internal static unsafe std.lq* InitLicenseStorage(std.lq* d, std._One_then_variadic_args_t tag, std.ln* _Val1)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        internal static unsafe int LicensePointerDistance(FNELicense** _First, FNELicense** _Last)
        {
            return (*(int*)_Last - *(int*)_First) / LicenseRecordSize;
        }

        internal static unsafe void PropagateAllocatorOnCopy(std.ln* _Left, std.ln* _Right, std.bu tag)
        {
        }

        internal static unsafe std.gb* InitFacetPointer(std.gb* d, std._Facet_base* _Ptr)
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

        internal static unsafe std.ln* MoveLicenseAllocator(std.ln* _Arg)
        {
            return _Arg;
        }

        internal static unsafe FNELicense* ReleaseLicenseBackout(std.nh* d)
        {
            *(int*)d = *(int*)((byte*)d + 4);
            return *(FNELicense**)((byte*)d + 4);
        }

        internal static unsafe void DestroyLicenseBackout(std.nh* d)
        {
            big(*(FNELicense**)d, *(FNELicense**)((byte*)d + 4), *(std.ln**)((byte*)d + 8));
        }

        internal static unsafe std.nh* InitLicenseBackout(std.nh* d, FNELicense* _Dest, std.ln* _Al_)
        {
            *(FNELicense**)d = _Dest;
            *(FNELicense**)((byte*)d + 4) = _Dest;
            *(std.ln**)((byte*)d + 8) = _Al_;
            return d;
        }

        internal static unsafe std.gd* InitFacetHolder(std.gd* d, std._Zero_then_variadic_args_t tag, std._Facet_base** facet)
        {
            *(std._Facet_base**)d = *facet;
            return d;
        }

        internal static unsafe void EmplaceLicenseBackout(std.nh* d, FNELicense* license)
        {
            FNELicense* last = *(FNELicense**)((byte*)d + 4);
            bmn(last, license);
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

        internal static unsafe void ConstructLicense(std.ln* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            bmn(_Ptr, license);
        }

        internal static unsafe void ShowHelpFile(FNEActivationHelperWin* d, std.dg* helpFilePath)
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
            return !bmo(d, rhs);
        }

        internal static unsafe void SetLicenseFeatureName(FNELicense* d, std.dg* fName)
        {
            bee((std.dg*)d, fName);
        }

        internal static unsafe void SetLicenseVendorString(FNELicense* d, std.dg* vendorStr)
        {
            bee((std.dg*)((byte*)d + 24), vendorStr);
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

        [SpecialName]
        internal static unsafe cs.CriticalSection* AssignCriticalSection(cs.CriticalSection* d, cs.CriticalSection* other)
        {
            return d;
        }

        internal static unsafe cs.CriticalSectionLocker* InitCriticalSectionLocker(cs.CriticalSectionLocker* d, cs.CriticalSection* criticalSection)
        {
            *(cs.CriticalSection**)d = criticalSection;
            cs.CriticalSection* locked = *(cs.CriticalSection**)d;
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)locked);
            return d;
        }

        internal static unsafe void ReleaseCriticalSectionLocker(cs.CriticalSectionLocker* d)
        {
            if (*(cs.CriticalSection**)d != null)
            {
                cs.CriticalSection* locked = *(cs.CriticalSection**)d;
                LeaveCriticalSection((_RTL_CRITICAL_SECTION*)locked);
            }
        }

        internal static unsafe void PushBackLicense(std.kz* d, FNELicense* _Val)
        {
            EmplaceBackLicense(d, _Val);
        }

        internal static unsafe void EmplaceBackLicense(std.kz* d, FNELicense* license)
        {
            if (*(int*)((byte*)d + 8) != *(int*)((byte*)d + 4))
            {
                bmn(*(FNELicense**)((byte*)d + 4), license);
                *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
            }
            else
            {
                bwc(d, *(FNELicense**)((byte*)d + 4), license);
            }
        }

        internal static unsafe void EmplaceBackLicenseUnchecked(std.kz* d, FNELicense* license)
        {
            bmn(*(FNELicense**)((byte*)d + 4), license);
            *(int*)((byte*)d + 4) = *(int*)((byte*)d + 4) + LicenseRecordSize;
        }

        internal static unsafe void ReleaseLicenseVectorPair(std.li* d, std.ln* _Al)
        {
        }

        internal static unsafe void OrphanLicenseRange(std.kz* d, FNELicense* first, FNELicense* last)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool HasUnusedLicenseCapacity(std.kz* d)
        {
            return *(int*)((byte*)d + 8) != *(int*)((byte*)d + 4);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CStringEquals(sbyte* _Left, std.dg* _Right)
        {
            return azj(_Right, _Left);
        }

        internal static unsafe std.kz* MoveLicenseVectorValue(std.kz* _Val)
        {
            return _Val;
        }

        internal static unsafe FNELicense* ForwardLicenseArgument(FNELicense* _Arg)
        {
            return _Arg;
        }

        internal static unsafe void ConstructLicenseCopy(std.ln* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            bmn(_Ptr, license);
        }

        internal static unsafe void PropagateAllocatorOnMove(std.ln* _Left, std.ln* _Right)
        {
        }

        internal static unsafe FNELicense* UninitializedMoveLicenses(std.kz* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
        {
            return MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void UninitializedMoveLicenses(std.kz* d, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std.bu tag)
        {
            MoveLicensesUninitialized(_First, _Last, _Dest, default(std._General_ptr_iterator_tag));
        }

        internal static unsafe void PropagateAllocatorOnMove(std.ln* left, std.ln* right, std.ck tag)
        {
        }

        internal static unsafe void VerifyLicenseRange(FNELicense** first, FNELicense** last, std.ck tag)
        {
        }

        internal static unsafe int LicenseDistance(FNELicense* _First, FNELicense* _Last)
        {
            return (int)(((byte*)_Last - (byte*)_First) / LicenseRecordSize);
        }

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

        internal static unsafe FNELicense* MoveLicensesUninitialized(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std._General_ptr_iterator_tag tag)
        {
            while (_First != _Last)
            {
                cta(_Dest, _First);
                _Dest = (FNELicense*)((byte*)_Dest + LicenseRecordSize);
                _First = (FNELicense*)((byte*)_First + LicenseRecordSize);
            }
            return _Dest;
        }

        internal static unsafe void MoveIntoLicenseBackout(std.nh* d, FNELicense* license)
        {
            FNELicense* last = *(FNELicense**)((byte*)d + 4);
            cta(last, license);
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

        internal static unsafe void ConstructLicenseMove(std.ln* allocator, FNELicense* _Ptr, FNELicense* license)
        {
            cta(_Ptr, license);
        }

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

        internal static unsafe void SetActivationCode(ActivationRegEntry* d, std.dg* ac)
        {
            bee((std.dg*)((byte*)d + 24), ac);
        }

        internal static unsafe void SetTimebombInfo(ActivationRegEntry* d, [MarshalAs(UnmanagedType.U1)] bool hadExpiredLicense, [MarshalAs(UnmanagedType.U1)] bool isTrial, long tb)
        {
            *(sbyte*)((byte*)d + 144) = 1;
            *(bool*)((byte*)d + 146) = hadExpiredLicense;
            *(bool*)((byte*)d + 145) = isTrial;
            *(long*)((byte*)d + 152) = tb;
        }

        internal static unsafe void SetActivationEntryKey(ActivationRegEntry* d, std.dg* s)
        {
            bee((std.dg*)d, s);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool GetLegacyFlag()
        {
            return ada;
        }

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

        internal static unsafe int GetTimebombStatusFromActCode(std.dg* actcode)
        {
            long timebomb = GetTimebombFromActCode(actcode);
            return GetTimebombStatus(timebomb);
        }

        internal static void BAResetCache()
        {
            apf = false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool BAIsCacheSet()
        {
            return apf;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsActivationCacheValid(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
        {
            if (!apf || (ada && overrideToUseLegacy))
            {
                return false;
            }
            OfficeVer version = (OfficeVer)(*(int*)((byte*)whatToActivate + 20));
            LevCode level = (LevCode)(*(int*)((byte*)whatToActivate + 16));
            ProdCode product = (ProdCode)(*(int*)((byte*)whatToActivate + 12));
            return apc == version && ape == level && apg == product;
        }

        internal static unsafe int GetLaunchCountValue(ProgInfo* pi)
        {
            int posseId = *(int*)((byte*)pi + 28);
            OfficeVer version = (OfficeVer)(*(int*)((byte*)pi + 20));
            LevCode level = (LevCode)(*(int*)((byte*)pi + 16));
            ProdCode product = (ProdCode)(*(int*)((byte*)pi + 12));
            string keyPath = CreateSecurityKeyString(product, level, version, posseId);
            RegistryKey key = null;
            object value = null;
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
            long encryptedCount = Convert.ToInt64(value);
            key.Close();
            return DecryptLaunchCount(encryptedCount, pi);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool SkuIteratorNotEquals(std.ov* d, std.ov* _Right)
        {
            return *(int*)d != *(int*)_Right;
        }

        internal static unsafe SKU_FNELicense* DereferenceSkuIterator(std.ov* d)
        {
            return *(SKU_FNELicense**)d;
        }

        internal static unsafe std.ox* SkuVectorEnd(std.ow* d, std.ox* result)
        {
            SKU_FNELicense* last = *(SKU_FNELicense**)((byte*)d + 4);
            *(SKU_FNELicense**)result = last;
            return result;
        }

        internal static unsafe std.ox* SkuVectorBegin(std.ow* d, std.ox* result)
        {
            SKU_FNELicense* first = *(SKU_FNELicense**)d;
            *(SKU_FNELicense**)result = first;
            return result;
        }

        internal static unsafe void PushBackSku(std.ow* d, SKU_FNELicense* _Val)
        {
            bxu(d, _Val);
        }

        internal static unsafe void DestroySkuVector(std.ow* d)
        {
            byg(d);
        }

        internal static unsafe std.ow* InitSkuVector(std.ow* d)
        {
            *(int*)d = 0;
            *(int*)((byte*)d + 4) = 0;
            *(int*)((byte*)d + 8) = 0;
            return d;
        }

        internal static unsafe uint StringFind(std.dg* d, std.dg* _Right, uint _Off)
        {
            std.fc* text = (std.fc*)d;
            std.fc* pattern = (std.fc*)_Right;
            sbyte* patternData = (sbyte*)pattern;
            if (16u <= (uint)*(int*)((byte*)pattern + 20))
            {
                patternData = *(sbyte**)pattern;
            }
            sbyte* textData = (sbyte*)text;
            if (16u <= (uint)*(int*)((byte*)text + 20))
            {
                textData = *(sbyte**)text;
            }
            return ayn(textData, (uint)*(int*)((byte*)text + 16), _Off, patternData, (uint)*(int*)((byte*)pattern + 16));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool SkuIteratorEquals(std.ov* d, std.ov* _Right)
        {
            return *(int*)d == *(int*)_Right;
        }

        internal static unsafe std.ov* IncrementSkuIterator(std.ov* d)
        {
            *(int*)d = *(int*)d + SkuRecordSize;
            return d;
        }

        internal static unsafe std.ox* InitSkuIterator(std.ox* d, SKU_FNELicense* _Parg, std._Container_base0* _Pvector)
        {
            *(SKU_FNELicense**)d = _Parg;
            return d;
        }

        internal static unsafe SKU_FNELicense** GetSkuLastSlot(std.oy* d)
        {
            return (SKU_FNELicense**)((byte*)d + 4);
        }

        internal static unsafe SKU_FNELicense** GetSkuFirstSlot(std.oy* d)
        {
            return (SKU_FNELicense**)d;
        }

        internal static unsafe std.oz* GetSkuVectorPair(std.oy* d)
        {
            return (std.oz*)d;
        }

        internal static unsafe std.pa* GetSkuVectorStorage(std.oy* d)
        {
            return (std.pa*)d;
        }
    }
