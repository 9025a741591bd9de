using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns false only when the strings at offsets 0, 24 and 48 are all empty; the string at
    /// offset 72 does not count. Each string takes 24 bytes and keeps its size at offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bae(UserInfo* d)
    {
        int l;
        if (*(int*)((nint)d + 24 + 16) == 0)
        {
            l = 1;
        }
        else
        {
            l = 0;
        }
        int e = 1;
        if ((byte)l != 0)
        {
            int n;
            if (*(int*)((nint)d + 16) == 0)
            {
                n = 1;
            }
            else
            {
                n = 0;
            }
            if ((byte)n != 0)
            {
                int p;
                if (*(int*)((nint)d + 48 + 16) == 0)
                {
                    p = 1;
                }
                else
                {
                    p = 0;
                }
                if ((byte)p != 0)
                {
                    e = 0;
                }
            }
        }
        bool f = e != 0;
        return f;
    }
    /// <summary>
    /// Returns the negation of blg for the two entries.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bag(ActivationRegEntry* d, ActivationRegEntry* rhs)
    {
        int f;
        if (!blg(d, rhs))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    /// <summary>
    /// The flags at offsets 144, 145 and 146 are single bytes, and any non-zero value counts as
    /// set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bah(ActivationRegEntry* d)
    {
        bool e = *(byte*)((nint)d + 144) != 0;
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bai(ActivationRegEntry* d)
    {
        bool e = *(byte*)((nint)d + 145) != 0;
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool baj(ActivationRegEntry* d)
    {
        bool e = *(byte*)((nint)d + 146) != 0;
        return e;
    }
    /// <summary>
    /// The user details are embedded at offset 48 of the entry, so the returned pointer stays valid
    /// only as long as d does.
    /// </summary>
    unsafe internal static UserInfo* bak(ActivationRegEntry* d)
    {
        UserInfo* e = (UserInfo*)((nint)d + 48);
        return e;
    }
    /// <summary>
    /// True when the string 24 bytes into the entry has size 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bal(ActivationRegEntry* d)
    {
        int f;
        if (*(int*)((nint)d + 24 + 16) == 0)
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    /// <summary>
    /// Copies the four 24-byte strings in place, one field at a time. Returns d so that copies can
    /// be chained.
    /// </summary>
    unsafe internal static UserInfo* bao(UserInfo* d, UserInfo* A_0)
    {
        bee((std.dg*)d, (std.dg*)A_0);
        bee((std.dg*)((nint)d + 24), (std.dg*)((nint)A_0 + 24));
        bee((std.dg*)((nint)d + 48), (std.dg*)((nint)A_0 + 48));
        bee((std.dg*)((nint)d + 72), (std.dg*)((nint)A_0 + 72));
        UserInfo* e = d;
        return e;
    }
    unsafe internal static void baw(FNEActivationHelperWin* d)
    {
        bnl((FNEActivationHelperBase*)d);
    }
    unsafe internal static std.kx* bay(std.kx* d, std.kx* A_0)
    {
        return d;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bbh(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
    {
        bool d = true;
        return d;
    }
    unsafe internal static void bbn(ProgInfo* d)
    {
        bes((std.dq*)d);
    }
    unsafe internal static void bbu(UTF8String* d)
    {
        cpc((UTF8StringBase*)d);
    }
    /// <summary>
    /// Returns false whenever bcb gives anything other than -1. When bcb gives -1, the result is
    /// true unless tryToActivate is set and bbp then succeeds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bbz(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
    {
        bool e;
        if (bcb(d, showWarning) != -1)
        {
            e = false;
        }
        else if (!tryToActivate)
        {
            e = true;
        }
        else
        {
            int f;
            if (!bbp(d))
            {
                f = 1;
            }
            else
            {
                f = 0;
            }
            e = f != 0;
        }
        return e;
    }
    /// <summary>
    /// The static flag ada chooses whether bce or bcd runs; both take the same ActivateCheck.
    /// </summary>
    unsafe internal static ActivationReturnValue bcc(ActivateCheck* d)
    {
        ActivationReturnValue e;
        if (ada)
        {
            e = bce(d);
        }
        else
        {
            e = bcd(d);
        }
        return e;
    }
    /// <summary>
    /// The ProgInfo sits 96 bytes into ActivateCheck, and this overload and bcg forward to their
    /// ProgInfo counterparts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bcf(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        bool e = bcf((ProgInfo*)((nint)d + 96), fastFNECheck);
        return e;
    }
    unsafe internal static SKUActivated bcg(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        SKUActivated e = bcg((ProgInfo*)((nint)d + 96), fastFNECheck);
        return e;
    }
    /// <summary>
    /// Product, level and office version are ints at offsets 12, 16 and 20 of that ProgInfo. They
    /// are cast to their enums without range checks.
    /// </summary>
    unsafe internal static ProdCode bcq(ActivateCheck* d)
    {
        ProdCode e;
        ProdCode f = (ProdCode)(*(int*)((nint)d + 96 + 12));
        e = f;
        return e;
    }
    unsafe internal static LevCode bct(ActivateCheck* d)
    {
        LevCode e;
        LevCode f = (LevCode)(*(int*)((nint)d + 96 + 16));
        e = f;
        return e;
    }
    unsafe internal static OfficeVer bcu(ActivateCheck* d)
    {
        OfficeVer e;
        OfficeVer f = (OfficeVer)(*(int*)((nint)d + 96 + 20));
        e = f;
        return e;
    }
    /// <summary>
    /// Entries are 88 bytes each. The end pointer at offset 4 minus the begin pointer at offset 0,
    /// divided by 88, gives the count; 176 bytes means 2 entries.
    /// </summary>
    unsafe internal static uint bda(std.kz* d)
    {
        uint e = (uint)((*(int*)(((nint)d + 4)) - *(int*)d) / 88);
        return e;
    }
    unsafe internal static void bdb(std.kz* d)
    {
        ben(d);
    }
    /// <summary>
    /// Zeroing the begin, end and storage-end words gives an empty container with no storage, so
    /// both count and capacity read 0.
    /// </summary>
    unsafe internal static std.kz* bdc(std.kz* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    /// <summary>
    /// Indexes the array of 24-byte strings directly. _Pos is not checked against the count.
    /// </summary>
    unsafe internal static std.dg* bdd(std.la* d, uint _Pos)
    {
        std.dg* e = (std.dg*)(*(nint*)d + (int)(_Pos * 24u));
        return e;
    }
    /// <summary>
    /// Empty when the begin and end pointers match, which is also the case for a freshly zeroed
    /// container.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bde(std.la* d)
    {
        int f;
        if (*(int*)d == *(int*)((nint)d + 4))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    unsafe internal static std.dg* bdf(std.la* d)
    {
        std.dg* e = *(std.dg**)((nint)d + 4);
        return e;
    }
    unsafe internal static std.dg* bdg(std.la* d)
    {
        std.dg* e = *(std.dg**)d;
        return e;
    }
    unsafe internal static void bdh(std.la* d)
    {
        beo(d);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bdi(std.dq* d)
    {
        int f;
        if (*(int*)d == *(int*)((nint)d + 4))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    unsafe internal static void bdj(std.dq* d, ProgInfo.ValidProductAndLevel* _Val)
    {
        bdk(d, _Val);
    }
    unsafe internal static void bdm(std.dq* d)
    {
        bes(d);
    }
    unsafe internal static std.dq* bdn(std.dq* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static sbyte* bdp(std.lb* d)
    {
        sbyte* e = *(sbyte**)d;
        return e;
    }
    unsafe internal static sbyte* bdr(std.ld* d)
    {
        sbyte* e = *(sbyte**)d;
        return e;
    }
    unsafe internal static std.dv* bds(std.dv* d, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        bfj(d, _Ch);
        std.dv* e = d;
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bdw(std.dg* d)
    {
        int f;
        if (*(int*)((nint)d + 16) == 0)
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    unsafe internal static uint bdx(std.dg* d)
    {
        uint e = (uint)(*(int*)((nint)d + 16));
        return e;
    }
    unsafe internal static uint bdy(std.dg* d)
    {
        uint e = (uint)(*(int*)((nint)d + 16));
        return e;
    }
    /// <summary>
    /// A string whose capacity at offset 20 is 16 or more keeps its characters behind the pointer
    /// at offset 0. Below that, the characters sit inside the 24-byte object itself. Every narrow
    /// reader below repeats this test before touching the characters.
    /// </summary>
    unsafe internal static sbyte* bdz(std.dg* d)
    {
        sbyte* e = (sbyte*)d;
        int l;
        if (16u <= (uint)(*(int*)((nint)d + 20)))
        {
            l = 1;
        }
        else
        {
            l = 0;
        }
        if ((byte)l != 0)
        {
            e = *(sbyte**)d;
        }
        sbyte* f = e;
        return f;
    }
    /// <summary>
    /// Returns a pointer _Off bytes into the characters. _Off is not checked against the size at
    /// offset 16.
    /// </summary>
    unsafe internal static sbyte* bea(std.dg* d, uint _Off)
    {
        std.fc* e = (std.fc*)d;
        sbyte* f = (sbyte*)e;
        int n;
        if (16u <= (uint)(*(int*)((nint)e + 20)))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }
        if ((byte)n != 0)
        {
            f = *(sbyte**)e;
        }
        sbyte* l = (sbyte*)((nint)f + (int)_Off);
        return l;
    }
    /// <summary>
    /// The result is the start of the characters plus the size at offset 16, which is one past the
    /// last character.
    /// </summary>
    unsafe internal static std.lb* beb(std.dg* d, std.lb* e)
    {
        std.fc* f = (std.fc*)d;
        sbyte* l = (sbyte*)f;
        int r;
        if (16u <= (uint)(*(int*)((nint)f + 20)))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        if ((byte)r != 0)
        {
            l = *(sbyte**)f;
        }
        std.lb* n;
        sbyte* p = (sbyte*)((nint)l + *(int*)((nint)f + 16));
        *(sbyte**)e = p;
        n = e;
        return n;
    }
    unsafe internal static std.ld* beb(std.dg* d, std.ld* e)
    {
        std.fc* f = (std.fc*)d;
        sbyte* l = (sbyte*)f;
        int r;
        if (16u <= (uint)(*(int*)((nint)f + 20)))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        if ((byte)r != 0)
        {
            l = *(sbyte**)f;
        }
        std.ld* n;
        sbyte* p = (sbyte*)((nint)l + *(int*)((nint)f + 16));
        *(sbyte**)e = p;
        n = e;
        return n;
    }
    /// <summary>
    /// The length comes from strlen, so _Ptr must be zero-terminated, and anything after its first
    /// zero byte is left out.
    /// </summary>
    unsafe internal static std.dg* bec(std.dg* d, sbyte* _Ptr)
    {
        std.dg* e;
        uint f = strlen(_Ptr);
        e = bec(d, _Ptr, f);
        return e;
    }
    /// <summary>
    /// Uses the stored size rather than strlen, so zero bytes inside _Right are appended as well.
    /// </summary>
    unsafe internal static std.dg* bec(std.dg* d, std.dg* _Right)
    {
        std.fc* e = (std.fc*)_Right;
        sbyte* f = (sbyte*)e;
        int n;
        if (16u <= (uint)(*(int*)((nint)e + 20)))
        {
            n = 1;
        }
        else
        {
            n = 0;
        }
        if ((byte)n != 0)
        {
            f = *(sbyte**)e;
        }
        std.dg* l = bec(d, f, (uint)(*(int*)(((nint)e + 16))));
        return l;
    }
    unsafe internal static std.dg* bed(std.dg* d, sbyte* _Ptr)
    {
        std.dg* e;
        uint f = strlen(_Ptr);
        e = bec(d, _Ptr, f);
        return e;
    }
    unsafe internal static std.dg* bed(std.dg* d, std.dg* _Right)
    {
        std.dg* e = bec(d, _Right);
        return e;
    }
    unsafe internal static std.dg* bee(std.dg* d, sbyte* _Ptr)
    {
        std.dg* e;
        uint f = strlen(_Ptr);
        e = axr(d, _Ptr, f);
        return e;
    }
    /// <summary>
    /// The identity check keeps axr from reading the source buffer while it rewrites that same
    /// string. Assigning a string to itself returns d unchanged.
    /// </summary>
    unsafe internal static std.dg* bee(std.dg* d, std.dg* _Right)
    {
        std.fc* e;
        sbyte* f;
        if (d != _Right)
        {
            e = (std.fc*)_Right;
            f = (sbyte*)e;
            int n;
            if (16u <= (uint)(*(int*)((nint)e + 20)))
            {
                n = 1;
            }
            else
            {
                n = 0;
            }
            if ((byte)n != 0)
            {
                f = *(sbyte**)e;
            }
            axr(d, f, (uint)(*(int*)(((nint)e + 16))));
        }
        std.dg* l = d;
        return l;
    }
    unsafe internal static void bef(std.et* d)
    {
    }
    unsafe internal static void beg(std.ex* d)
    {
    }
    unsafe internal static void beh(std.fb* d)
    {
    }
    unsafe internal static std.dg** bei(std.lh* d)
    {
        std.dg** e = (std.dg**)((nint)d + 4);
        return e;
    }
    unsafe internal static std.dg** cru(std.lh* d)
    {
        std.dg** e = (std.dg**)((nint)d + 4);
        return e;
    }
    unsafe internal static std.dg** bej(std.lh* d)
    {
        std.dg** e = (std.dg**)d;
        return e;
    }
    unsafe internal static std.dg** crv(std.lh* d)
    {
        std.dg** e = (std.dg**)d;
        return e;
    }
    unsafe internal static FNELicense** bek(std.li* d)
    {
        FNELicense** e = (FNELicense**)((nint)d + 4);
        return e;
    }
    unsafe internal static FNELicense** bel(std.li* d)
    {
        FNELicense** e = (FNELicense**)d;
        return e;
    }
    unsafe internal static std.li* bem(std.li* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** cri(std.fe* d)
    {
        ProgInfo.ValidProductAndLevel** e = (ProgInfo.ValidProductAndLevel**)((nint)d + 4);
        return e;
    }
    unsafe internal static std.ff* bep(std.fe* d)
    {
        std.ff* e = (std.ff*)d;
        return e;
    }
    unsafe internal static std.fe* beq(std.fe* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static void ber(std.dq* d, ProgInfo.ValidProductAndLevel* A_0, ProgInfo.ValidProductAndLevel* A_1)
    {
    }
    /// <summary>
    /// True while the storage end at offset 8 lies past the used end at offset 4, meaning one more
    /// entry fits without reallocating.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bet(std.dq* d)
    {
        int f;
        if (*(int*)((nint)d + 8) != *(int*)((nint)d + 4))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    unsafe internal static void beu(std.fb._Bxty* d)
    {
    }
    unsafe internal static std.fb* bev(std.et* d)
    {
        std.fb* e = (std.fb*)d;
        return e;
    }
    unsafe internal static std.fo* bew(std.et* d)
    {
        std.fo* e = (std.fo*)d;
        return e;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bey(std.en.sentry* d)
    {
        bool e = *(byte*)((nint)d + 4) != 0;
        return e;
    }
    /// <summary>
    /// Moves the stored position back by _Off, done by adding the negated offset; bgu and bgv move
    /// it forward.
    /// </summary>
    unsafe internal static std.lb* bfb(std.lb* d, int _Off)
    {
        *(int*)d = *(int*)d + -_Off;
        std.lb* e = d;
        return e;
    }
    unsafe internal static std.lb* bfc(std.lb* d, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(sbyte**)d = _Parg;
        return d;
    }
    unsafe internal static std.ld* bfd(std.ld* d, int _Off)
    {
        *(int*)d = *(int*)d + -_Off;
        std.ld* e = d;
        return e;
    }
    unsafe internal static std.ld* bfe(std.ld* d, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(sbyte**)d = _Parg;
        return d;
    }
    unsafe internal static void bff(std.eu* d, std.fi* _Al)
    {
    }
    unsafe internal static void bfg(std.eu* d, std.fi* _Al)
    {
    }
    /// <summary>
    /// Sets an empty wide string in inline mode: size 0 and capacity 7, which leaves room for 7
    /// chars plus the terminator in 16 bytes. Any heap buffer held before is not released here, so
    /// call this only on raw or moved-from storage.
    /// </summary>
    unsafe internal static void bfi(std.dv* d)
    {
        std.fb* e = (std.fb*)d;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 7;
        char f = '\0';
        *(char*)((nint)e + unchecked(2 * 0)) = f;
    }
    /// <summary>
    /// Copies the old chars, then appends _Ch and a terminator, so _New_ptr needs room for
    /// _Old_size + 2 chars. For _Old_size 3 this copies 6 bytes, puts _Ch at byte 6 and the zero at
    /// byte 8.
    /// </summary>
    unsafe internal static void bfk(std.ae.__l2.bx* d, char* _New_ptr, char* _Old_ptr, uint _Old_size, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        memcpy(_New_ptr, _Old_ptr, (uint)(_Old_size * 2u));
        *(char*)((nint)_New_ptr + (int)(_Old_size * 2u)) = _Ch;
        char e = '\0';
        *(char*)((nint)_New_ptr + (int)((_Old_size + 1u) * 2u)) = e;
    }
    unsafe internal static std.dv* bfl(std.dv* d, char* _Ptr)
    {
        std.dv* e;
        uint f = wcslen(_Ptr);
        e = bfl(d, _Ptr, f);
        return e;
    }
    /// <summary>
    /// _New_ptr needs _Count + 1 chars; the extra one holds the terminator.
    /// </summary>
    unsafe internal static void bfm(std.w.__l2.bz* d, char* _New_ptr, uint _Count, char* _Ptr)
    {
        memcpy(_New_ptr, _Ptr, (uint)(_Count * 2u));
        char e = '\0';
        *(char*)((nint)_New_ptr + (int)(_Count * 2u)) = e;
    }
    /// <summary>
    /// Takes over all 24 bytes of _Right, including any heap pointer, then resets _Right to empty.
    /// Without the reset, both strings would refer to the same buffer.
    /// </summary>
    unsafe internal static void bfn(std.dv* d, std.dv* _Right, std.bu __unnamed001)
    {
        std.fb* e;
        char f;
        byte* l, n;
        std.fb* p = (std.fb*)_Right;
        n = (byte*)d;
        l = (byte*)p;
        memcpy(n, l, 24u);
        e = (std.fb*)_Right;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 7;
        f = '\0';
        *(char*)((nint)e + unchecked(2 * 0)) = f;
    }
    unsafe internal static std.fi* bfp(std.dg* d, std.fi* e)
    {
        std.fi* f = e;
        return f;
    }
    /// <summary>
    /// Builds the old text, then _Ptr, then a zero byte, so _New_ptr needs _Old_size + _Count + 1
    /// bytes. With an old size of 5 and a count of 3, the terminator lands at byte 8.
    /// </summary>
    unsafe internal static void bfq(std.h.__l2.cf* d, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, sbyte* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Old_size);
        memcpy((void*)((nint)_New_ptr + (int)(_Old_size)), _Ptr, _Count);
        sbyte e = 0;
        *(sbyte*)((nint)_New_ptr + (int)(_Old_size + _Count)) = e;
    }
    unsafe internal static char* bfs(char* _First1, char* _First2, uint _Count)
    {
        char* d = (char*)memcpy(_First1, _First2, (uint)(_Count * 2u));
        return d;
    }
    unsafe internal static std.dg** bft(std.lh* d)
    {
        std.dg** e = (std.dg**)((nint)d + 8);
        return e;
    }
    unsafe internal static std.lj* bfu(std.lh* d)
    {
        std.lj* e = (std.lj*)d;
        return e;
    }
    unsafe internal static std.lj* csc(std.lh* d)
    {
        std.lj* e = (std.lj*)d;
        return e;
    }
    unsafe internal static std.lk* bfv(std.lh* d)
    {
        std.lk* e = (std.lk*)d;
        return e;
    }
    unsafe internal static void bfw(std.lh* d)
    {
    }
    unsafe internal static FNELicense** bfx(std.li* d)
    {
        FNELicense** e = (FNELicense**)((nint)d + 8);
        return e;
    }
    unsafe internal static FNELicense** crw(std.li* d)
    {
        FNELicense** e = (FNELicense**)((nint)d + 4);
        return e;
    }
    unsafe internal static FNELicense** crx(std.li* d)
    {
        FNELicense** e = (FNELicense**)d;
        return e;
    }
    unsafe internal static std.lm* bfy(std.li* d)
    {
        std.lm* e = (std.lm*)d;
        return e;
    }
    unsafe internal static std.ln* bfz(std.li* d)
    {
        std.ln* e = (std.ln*)d;
        return e;
    }
    unsafe internal static void bga(std.li* d)
    {
    }
    unsafe internal static void bgb(std.kz* d, FNELicense* _First, FNELicense* _Last)
    {
        big(_First, _Last, (std.ln*)d);
    }
    /// <summary>
    /// Same division, but measured to offset 8, the end of the allocated storage, so this gives
    /// capacity rather than count.
    /// </summary>
    unsafe internal static uint bgc(std.kz* d)
    {
        uint e = (uint)((*(int*)((nint)d + 8) - *(int*)d) / 88);
        return e;
    }
    /// <summary>
    /// Capacity in 24-byte string slots; 72 bytes of storage holds 3.
    /// </summary>
    unsafe internal static uint bgf(std.la* d)
    {
        uint e = (uint)((*(int*)((nint)d + 8) - *(int*)d) / 24);
        return e;
    }
    unsafe internal static std.ff* bgh(std.fk* d)
    {
        std.ff* e = (std.ff*)d;
        return e;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** bgi(std.fe* d)
    {
        ProgInfo.ValidProductAndLevel** e = (ProgInfo.ValidProductAndLevel**)((nint)d + 8);
        return e;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** csi(std.fe* d)
    {
        ProgInfo.ValidProductAndLevel** e = (ProgInfo.ValidProductAndLevel**)((nint)d + 8);
        return e;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** crj(std.fe* d)
    {
        ProgInfo.ValidProductAndLevel** e = (ProgInfo.ValidProductAndLevel**)d;
        return e;
    }
    unsafe internal static std.fl* crn(std.fe* d)
    {
        std.fl* e = (std.fl*)d;
        return e;
    }
    unsafe internal static void bgj(std.fe* d)
    {
    }
    /// <summary>
    /// Capacity counterpart of bis, measured to the storage end at offset 8.
    /// </summary>
    unsafe internal static uint bgl(std.dq* d)
    {
        uint e = (uint)(*(int*)((nint)d + 8) - *(int*)d >> 3);
        return e;
    }
    unsafe internal static std.fb* bgn(std.ex* d)
    {
        std.fb* e = (std.fb*)d;
        return e;
    }
    unsafe internal static std.fo* bgo(std.ex* d)
    {
        std.fo* e = (std.fo*)d;
        return e;
    }
    /// <summary>
    /// The wide form moves to heap storage at capacity 8 rather than 16. Eight two-byte chars fill
    /// the same 16 bytes that the narrow form keeps inline.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bgp(std.fb* d)
    {
        int f;
        if (8u <= (uint)(*(int*)((nint)d + 20)))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = f != 0;
        return e;
    }
    unsafe internal static char* bgq(std.fb* d)
    {
        char* e = (char*)d;
        int l;
        if (8u <= (uint)(*(int*)((nint)d + 20)))
        {
            l = 1;
        }
        else
        {
            l = 0;
        }
        if ((byte)l != 0)
        {
            e = *(char**)d;
        }
        char* f = e;
        return f;
    }
    unsafe internal static std.fb* crz(std.et* d)
    {
        std.fb* e = (std.fb*)d;
        return e;
    }
    unsafe internal static void bgr(std.et* d)
    {
    }
    unsafe internal static std.lb* bgu(std.lb* d, int _Off)
    {
        *(int*)d = *(int*)d + _Off;
        std.lb* e = d;
        return e;
    }
    unsafe internal static std.ld* bgv(std.ld* d, int _Off)
    {
        *(int*)d = *(int*)d + _Off;
        std.ld* e = d;
        return e;
    }
    unsafe internal static void bgx(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }
    /// <summary>
    /// Unlike bfs, which uses memcpy, this uses memmove and so tolerates overlapping ranges. _Count
    /// is in chars and is doubled to get bytes.
    /// </summary>
    unsafe internal static char* bgy(char* _First1, char* _First2, uint _Count)
    {
        char* d = (char*)memmove(_First1, _First2, (uint)(_Count * 2u));
        return d;
    }
    unsafe internal static uint bgz(char* _First)
    {
        uint d = wcslen(_First);
        return d;
    }
    unsafe internal static std.lj* bha(std.lp* d)
    {
        std.lj* e = (std.lj*)d;
        return e;
    }
    unsafe internal static std.lj* csm(std.lp* d)
    {
        std.lj* e = (std.lj*)d;
        return e;
    }
    unsafe internal static std.lk* bhb(std.lp* d)
    {
        std.lk* e = (std.lk*)d;
        return e;
    }
    unsafe internal static std.dg** csb(std.lh* d)
    {
        std.dg** e = (std.dg**)((nint)d + 8);
        return e;
    }
    unsafe internal static std.lm* bhc(std.lq* d)
    {
        std.lm* e = (std.lm*)d;
        return e;
    }
    unsafe internal static std.ln* bhd(std.lq* d)
    {
        std.ln* e = (std.ln*)d;
        return e;
    }
    unsafe internal static FNELicense** cse(std.li* d)
    {
        FNELicense** e = (FNELicense**)((nint)d + 8);
        return e;
    }
    unsafe internal static std.lm* csf(std.li* d)
    {
        std.lm* e = (std.lm*)d;
        return e;
    }
    unsafe internal static std.fl* crq(std.fk* d)
    {
        std.fl* e = (std.fl*)d;
        return e;
    }
    unsafe internal static std.fb* csj(std.ex* d)
    {
        std.fb* e = (std.fb*)d;
        return e;
    }
    unsafe internal static std.lm* cso(std.lq* d)
    {
        std.lm* e = (std.lm*)d;
        return e;
    }
    /// <summary>
    /// Returns the inverse of azj, while aym returns azj unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool bhf(std.dg* _Left, std.dg* _Right)
    {
        int e;
        if (!azj(_Left, _Right))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        bool d = e != 0;
        return d;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool aym(std.dg* _Left, std.dg* _Right)
    {
        bool d = azj(_Left, _Right);
        return d;
    }
    /// <summary>
    /// Writes exactly the stored size, so zero bytes inside the string are written too and the
    /// output does not stop early.
    /// </summary>
    unsafe internal static std.en* bhh(std.en* _Ostr, std.dg* _Str)
    {
        sbyte* d;
        std.en* e;
        uint f = (uint)(*(int*)((nint)_Str + 16));
        d = (sbyte*)_Str;
        int l;
        if (16u <= (uint)(*(int*)((nint)_Str + 20)))
        {
            l = 1;
        }
        else
        {
            l = 0;
        }
        if ((byte)l != 0)
        {
            d = *(sbyte**)_Str;
        }
        e = bjm(_Ostr, d, f);
        return e;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* bhi(ProgInfo.ValidProductAndLevel* _Arg)
    {
        ProgInfo.ValidProductAndLevel* d = _Arg;
        return d;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* bhj(ProgInfo.ValidProductAndLevel* _Ptr)
    {
        ProgInfo.ValidProductAndLevel* d = _Ptr;
        return d;
    }
    unsafe internal static std.fo* bhm(std.fo* _Arg)
    {
        std.fo* d = _Arg;
        return d;
    }
    unsafe internal static std.dv* bho(std.dv* _Arg)
    {
        std.dv* d = _Arg;
        return d;
    }
    unsafe internal static std.fc* bhp(std.fc* _Val)
    {
        std.fc* d = _Val;
        return d;
    }
    unsafe internal static sbyte* bhq(sbyte* _Ptr)
    {
        sbyte* d = _Ptr;
        return d;
    }
    unsafe internal static sbyte* bhr(sbyte* _Ptr)
    {
        sbyte* d = _Ptr;
        return d;
    }
    unsafe internal static std.dg* bhs(std.dg* _Val)
    {
        std.dg* d = _Val;
        return d;
    }
    unsafe internal static std.dg* bht(std.dg* _Val)
    {
        std.dg* d = _Val;
        return d;
    }
    unsafe internal static std.lq* bhu(std.lq* d, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static std.fk* bhv(std.fk* d, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static char* bhw(char* _Ptr)
    {
        char* d = _Ptr;
        return d;
    }
    unsafe internal static void bhy(std.fi* _Left, std.fi* _Right)
    {
    }
    unsafe internal static void bhz(std.fi* _Left, std.fi* _Right)
    {
    }
    unsafe internal static char** bia(char** _Val)
    {
        char** d = _Val;
        return d;
    }
    unsafe internal static void bib(std.fo* __unnamed000, char** _Ptr)
    {
    }
    unsafe internal static std.fb* bie(std.fb* _Val)
    {
        std.fb* d = _Val;
        return d;
    }
    unsafe internal static std.lm* bij(std.lm* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static std.ln* bik(std.ln* d)
    {
        return d;
    }
    unsafe internal static std.fl* bil(std.fl* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* biq(std.dq* d, ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, ProgInfo.ValidProductAndLevel* _Dest)
    {
        ProgInfo.ValidProductAndLevel* e = bjt(_First, _Last, _Dest, (std.ff*)d);
        return e;
    }
    /// <summary>
    /// Entries are 8 bytes, so shifting by 3 divides by 8; 40 bytes means 5 entries.
    /// </summary>
    unsafe internal static uint bis(std.dq* d)
    {
        uint e = (uint)((*(int*)((nint)d + 4) - *(int*)d) >> 3);
        return e;
    }
    /// <summary>
    /// Allocates raw storage for _Count 8-byte entries without constructing any of them. Nothing is
    /// released here, so the caller owns the returned block.
    /// </summary>
    unsafe internal static ProgInfo.ValidProductAndLevel* biu(std.ff* d, uint _Count)
    {
        uint e;
        void* f;
        ProgInfo.ValidProductAndLevel* l;
        e = _Count * 8u;
        // Above 0x1fffffff entries the byte count no longer fits in 32 bits; 0x20000000 * 8 wraps
        // to 0. Saturating to uint.MaxValue stops the request from shrinking to a small or empty
        // block.
        if (0x1fffffffu < _Count)
        {
            e = uint.MaxValue;
        }
        // Requests of 4096 bytes or more go through azo and smaller ones through @new. A zero
        // count returns null without allocating, so callers must accept null when _Count is 0.
        if (e >= 4096u)
        {
            f = azo(e);
        }
        else if (e != 0u)
        {
            f = @new(e);
        }
        else
        {
            f = null;
        }
        l = (ProgInfo.ValidProductAndLevel*)f;
        return l;
    }
    unsafe internal static std.ff* biv(std.ff* d)
    {
        return d;
    }
}
