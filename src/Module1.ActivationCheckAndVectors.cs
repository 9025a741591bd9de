/*
 * Reads and writes fields of activation records, standard-library strings and vectors through raw
 * pointers at fixed byte offsets, so each offset here must match the memory layout of the
 * structures it is given. The activation queries combine single-byte flag reads with delegated
 * checks, and ActivateCheck keeps its ProgInfo at offset 96, with the product, level and version
 * 12, 16 and 20 bytes past that. The string helpers share one rule: characters sit inline from
 * offset 0 until the capacity at offset 20 reaches 16 (8 for wide strings), after which offset 0
 * holds a heap pointer, and the size is always at offset 16. The vector helpers treat offsets 0, 4
 * and 8 as the first, last and storage-end pointers held in 32 bits.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true when at least one of three embedded strings is non-empty. Each string keeps its
    /// size 16 bytes in, so the reads at 40, 16 and 64 are the sizes of the strings at 24, 0 and
    /// 48. The string at 72 is never examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool UserInfoHasDetails(UserInfo* d)
    {
        int companyEmpty;
        if (*(int*)((nint)d + 24 + 16) == 0)
        {
            companyEmpty = 1;
        }
        else
        {
            companyEmpty = 0;
        }
        int hasDetails = 1;
        // Each later check runs only when every earlier string was empty, so the first non-empty
        // string ends the search with hasDetails still 1.
        if ((byte)companyEmpty != 0)
        {
            int nameEmpty;
            if (*(int*)((nint)d + 16) == 0)
            {
                nameEmpty = 1;
            }
            else
            {
                nameEmpty = 0;
            }
            if ((byte)nameEmpty != 0)
            {
                int emailEmpty;
                if (*(int*)((nint)d + 48 + 16) == 0)
                {
                    emailEmpty = 1;
                }
                else
                {
                    emailEmpty = 0;
                }
                if ((byte)emailEmpty != 0)
                {
                    // Reached only when all three sizes are zero; for example, a record whose
                    // string at 48 holds one character keeps hasDetails at 1.
                    hasDetails = 0;
                }
            }
        }
        return hasDetails != 0;
    }
    /// <summary>
    /// Returns the negation of ActivationRegEntryEquals for the two entries.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ActivationRegEntryNotEquals(ActivationRegEntry* d, ActivationRegEntry* rhs)
    {
        int notEqual;
        if (!ActivationRegEntryEquals(d, rhs))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        return notEqual != 0;
    }
    /// <summary>
    /// Reads the single byte at offset 144 and treats any nonzero value as true. This flag and the
    /// ones read by IsTrialActivation and HadExpiredLicense occupy the adjacent bytes 144, 145 and
    /// 146.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool HasTimebombInfo(ActivationRegEntry* d)
    {
        return *(byte*)((nint)d + 144) != 0;
    }
    /// <summary>
    /// Byte 145, next to the flag at 144; any nonzero value means true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool IsTrialActivation(ActivationRegEntry* d)
    {
        return *(byte*)((nint)d + 145) != 0;
    }
    /// <summary>
    /// Byte 146, the last of the three adjacent flag bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool HadExpiredLicense(ActivationRegEntry* d)
    {
        return *(byte*)((nint)d + 146) != 0;
    }
    /// <summary>
    /// Returns an address inside the entry rather than a copy, because the UserInfo is embedded at
    /// offset 48. The pointer stays valid only as long as the entry does, and writes through it
    /// change the entry.
    /// </summary>
    unsafe internal static UserInfo* GetActivationUserInfo(ActivationRegEntry* d)
    {
        return (UserInfo*)((nint)d + 48);
    }
    /// <summary>
    /// Reads only the size field of the string embedded at offset 24, which sits 16 bytes further
    /// in at 40. Capacity and characters are not read, so a string with capacity but zero size
    /// counts as empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool IsActivationCodeEmpty(ActivationRegEntry* d)
    {
        int codeEmpty;
        if (*(int*)((nint)d + 24 + 16) == 0)
        {
            codeEmpty = 1;
        }
        else
        {
            codeEmpty = 0;
        }
        return codeEmpty != 0;
    }
    /// <summary>
    /// Copies the four 24-byte strings at offsets 0, 24, 48 and 72 one field at a time through the
    /// string overload of StringAssignOperator. That overload skips a field whose source and
    /// destination are the same object, so assigning a record to itself leaves it unchanged.
    /// Returns d so calls can be chained like an assignment.
    /// </summary>
    unsafe internal static UserInfo* AssignUserInfo(UserInfo* d, UserInfo* A_0)
    {
        StringAssignOperator((std.basic_string_char*)d, (std.basic_string_char*)A_0);
        StringAssignOperator((std.basic_string_char*)((nint)d + 24), (std.basic_string_char*)((nint)A_0 + 24));
        StringAssignOperator((std.basic_string_char*)((nint)d + 48), (std.basic_string_char*)((nint)A_0 + 48));
        StringAssignOperator((std.basic_string_char*)((nint)d + 72), (std.basic_string_char*)((nint)A_0 + 72));
        return d;
    }
    /// <summary>
    /// The cast treats the base part as starting at the same address, so destroying the base here
    /// covers the whole helper.
    /// </summary>
    unsafe internal static void DestroyActivationHelperWin(FNEActivationHelperWin* d)
    {
        DestroyFNEActivationHelperBase((FNEActivationHelperBase*)d);
    }
    /// <summary>
    /// Returns d without reading A_0, so the destination keeps whatever it already held.
    /// </summary>
    unsafe internal static std.kx* CopyStatelessObject(std.kx* d, std.kx* A_0)
    {
        return d;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcceptAnyUrl(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
    {
        return true;
    }
    /// <summary>
    /// Tidies the product-and-level vector, which the cast treats as lying at offset 0 of ProgInfo.
    /// No other ProgInfo field is touched.
    /// </summary>
    unsafe internal static void DestroyProgInfo(ProgInfo* d)
    {
        ProductLevelVectorTidy((std.vector_ValidProductAndLevel*)d);
    }
    /// <summary>
    /// Destruction is delegated to the base part, which the cast places at the same address.
    /// </summary>
    unsafe internal static void DestroyUTF8String(UTF8String* d)
    {
        DestroyUTF8StringBase((UTF8StringBase*)d);
    }
    /// <summary>
    /// Returns false whenever CheckActivatedAndWarn gives anything other than -1. When CheckActivatedAndWarn gives -1, the result is
    /// true unless tryToActivate is set and TryToActivate then succeeds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool IsStillNotActivated(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
    {
        bool stillNotActivated;
        // Only -1 from CheckActivatedAndWarn leads on to the activation branch. showWarning is
        // passed straight through, and tryToActivate matters only after that -1.
        if (CheckActivatedAndWarn(d, showWarning) != -1)
        {
            stillNotActivated = false;
        }
        else if (!tryToActivate)
        {
            stillNotActivated = true;
        }
        else
        {
            int activationFailed;
            // TryToActivate runs only here, so its side effects happen only when the check
            // returned -1 and tryToActivate is true.
            if (!TryToActivate(d))
            {
                activationFailed = 1;
            }
            else
            {
                activationFailed = 0;
            }
            stillNotActivated = activationFailed != 0;
        }
        return stillNotActivated;
    }
    /// <summary>
    /// The static flag useLegacyActivation chooses whether GetLegacyActivationStatus or GetFNEActivationStatus runs; both take the same ActivateCheck.
    /// </summary>
    unsafe internal static ActivationReturnValue GetActivationStatus(ActivateCheck* d)
    {
        ActivationReturnValue activationStatus;
        // useLegacyActivation is read on every call, so a change to it takes effect at the next
        // call.
        if (useLegacyActivation)
        {
            activationStatus = GetLegacyActivationStatus(d);
        }
        else
        {
            activationStatus = GetFNEActivationStatus(d);
        }
        return activationStatus;
    }
    /// <summary>
    /// The ProgInfo sits 96 bytes into ActivateCheck, and this overload and GetActivatedSku forward to their
    /// ProgInfo counterparts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool IsProductActivated(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        return IsProductActivated((ProgInfo*)((nint)d + 96), fastFNECheck);
    }
    unsafe internal static SKUActivated GetActivatedSku(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        return GetActivatedSku((ProgInfo*)((nint)d + 96), fastFNECheck);
    }
    /// <summary>
    /// Reads the 32-bit value at offset 108 (ProgInfo at 96 plus 12) and casts it to ProdCode
    /// without a range check, so a number outside the enum's named values comes back as an unnamed
    /// value.
    /// </summary>
    unsafe internal static ProdCode GetActivateCheckProduct(ActivateCheck* d)
    {
        ProdCode productResult;
        ProdCode productValue = (ProdCode)(*(int*)((nint)d + 96 + 12));
        productResult = productValue;
        return productResult;
    }
    /// <summary>
    /// Same read-and-cast pattern at offset 112 (96 plus 16), with no range check on LevCode.
    /// </summary>
    unsafe internal static LevCode GetActivateCheckLevel(ActivateCheck* d)
    {
        LevCode levelResult;
        LevCode levelValue = (LevCode)(*(int*)((nint)d + 96 + 16));
        levelResult = levelValue;
        return levelResult;
    }
    /// <summary>
    /// Offset 116 (96 plus 20); this getter and the two above read three adjacent 4-byte fields of
    /// the embedded ProgInfo.
    /// </summary>
    unsafe internal static OfficeVer GetActivateCheckVersion(ActivateCheck* d)
    {
        OfficeVer versionResult;
        OfficeVer versionValue = (OfficeVer)(*(int*)((nint)d + 96 + 20));
        versionResult = versionValue;
        return versionResult;
    }
    /// <summary>
    /// The element count is the byte span from the first pointer at offset 0 to the last pointer at
    /// offset 4, divided by LicenseRecordSize. Both pointers are read as 32-bit ints. An empty
    /// vector, with both pointers equal, gives 0.
    /// </summary>
    unsafe internal static uint LicenseVectorSize(std.vector_FNELicense* d)
    {
        return (uint)((*(int*)(((nint)d + 4)) - *(int*)d) / LicenseRecordSize);
    }
    unsafe internal static void DestroyLicenseVector(std.vector_FNELicense* d)
    {
        LicenseVectorTidy(d);
    }
    /// <summary>
    /// Zeroing the first, last and storage-end pointers gives a vector that owns no storage and
    /// that LicenseVectorSize reports as size 0. Returns d for chaining.
    /// </summary>
    unsafe internal static std.vector_FNELicense* InitLicenseVector(std.vector_FNELicense* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    /// <summary>
    /// The element address is the first pointer plus _Pos times 24, the byte size of one string
    /// element. There is no bounds check, so _Pos must be below the element count. For _Pos 2 the
    /// result lies 48 bytes past the start.
    /// </summary>
    unsafe internal static std.basic_string_char* StringVectorAt(std.vector_basic_string_char* d, uint _Pos)
    {
        return (std.basic_string_char*)(*(nint*)d + (int)(_Pos * 24u));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool StringVectorEmpty(std.vector_basic_string_char* d)
    {
        int vectorEmpty;
        // The vector is empty exactly when the first and last pointers match. The storage-end
        // pointer at offset 8 plays no part.
        if (*(int*)d == *(int*)((nint)d + 4))
        {
            vectorEmpty = 1;
        }
        else
        {
            vectorEmpty = 0;
        }
        return vectorEmpty != 0;
    }
    /// <summary>
    /// Returns the stored last pointer, which points one past the final element, not at the final
    /// element.
    /// </summary>
    unsafe internal static std.basic_string_char* StringVectorEnd(std.vector_basic_string_char* d)
    {
        return *(std.basic_string_char**)((nint)d + 4);
    }
    unsafe internal static std.basic_string_char* StringVectorBegin(std.vector_basic_string_char* d)
    {
        return *(std.basic_string_char**)d;
    }
    unsafe internal static void DestroyStringVector(std.vector_basic_string_char* d)
    {
        StringVectorTidy(d);
    }
    /// <summary>
    /// Uses the same first-equals-last test as StringVectorEmpty, here on the product-and-level
    /// vector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ProductLevelVectorEmpty(std.vector_ValidProductAndLevel* d)
    {
        int vectorEmpty;
        if (*(int*)d == *(int*)((nint)d + 4))
        {
            vectorEmpty = 1;
        }
        else
        {
            vectorEmpty = 0;
        }
        return vectorEmpty != 0;
    }
    /// <summary>
    /// Forwards _Val unchanged to EmplaceBackProductLevel, which does the insertion.
    /// </summary>
    unsafe internal static void PushBackProductLevel(std.vector_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* _Val)
    {
        EmplaceBackProductLevel(d, _Val);
    }
    unsafe internal static void DestroyProductLevelVector(std.vector_ValidProductAndLevel* d)
    {
        ProductLevelVectorTidy(d);
    }
    /// <summary>
    /// Applies the same zeroing as InitLicenseVector, leaving a product-and-level vector of size 0
    /// with no storage.
    /// </summary>
    unsafe internal static std.vector_ValidProductAndLevel* InitProductLevelVector(std.vector_ValidProductAndLevel* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    /// <summary>
    /// Each iterator holds only a raw character pointer at offset 0, and that pointer is returned
    /// as is.
    /// </summary>
    unsafe internal static sbyte* GetStringIteratorPointer(std._String_const_iterator_char* d)
    {
        return *(sbyte**)d;
    }
    unsafe internal static sbyte* GetStringConstIteratorPointer(std._String_iterator_char* d)
    {
        return *(sbyte**)d;
    }
    /// <summary>
    /// Appends one wide character through WideStringPushBack and returns d so appends can be
    /// chained.
    /// </summary>
    unsafe internal static std.basic_string_wchar* WideStringAppendChar(std.basic_string_wchar* d, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        WideStringPushBack(d, _Ch);
        return d;
    }
    /// <summary>
    /// Only the size field at offset 16 is tested, so a string with allocated capacity but zero
    /// size counts as empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool StringIsEmpty(std.basic_string_char* d)
    {
        int stringEmpty;
        if (*(int*)((nint)d + 16) == 0)
        {
            stringEmpty = 1;
        }
        else
        {
            stringEmpty = 0;
        }
        return stringEmpty != 0;
    }
    /// <summary>
    /// StringSize and StringLength read the same size field at offset 16 and always return the same
    /// value.
    /// </summary>
    unsafe internal static uint StringSize(std.basic_string_char* d)
    {
        return (uint)(*(int*)((nint)d + 16));
    }
    unsafe internal static uint StringLength(std.basic_string_char* d)
    {
        return (uint)(*(int*)((nint)d + 16));
    }
    /// <summary>
    /// A capacity (offset 20) of 16 or more means the characters are on the heap and offset 0 holds
    /// their address; below 16 they sit inline starting at offset 0. For capacity 15 the result is
    /// d itself, and for capacity 31 it is the stored pointer.
    /// </summary>
    unsafe internal static sbyte* GetStringChars(std.basic_string_char* d)
    {
        sbyte* stringChars = (sbyte*)d;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)d + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            stringChars = *(sbyte**)d;
        }
        return stringChars;
    }
    /// <summary>
    /// Finds the buffer by the same capacity rule as GetStringChars and adds _Off bytes without a
    /// bounds check, so _Off must not exceed the size.
    /// </summary>
    unsafe internal static sbyte* StringCharAt(std.basic_string_char* d, uint _Off)
    {
        std._String_val_char* stringVal = (std._String_val_char*)d;
        sbyte* stringChars = (sbyte*)stringVal;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)stringVal + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            stringChars = *(sbyte**)stringVal;
        }
        return (sbyte*)((nint)stringChars + (int)_Off);
    }
    /// <summary>
    /// Writes the address one past the last character, which is the buffer start plus the size at
    /// offset 16, into the caller-supplied e and returns e. For an inline string of size 5 at
    /// address A, e ends up holding A+5.
    /// </summary>
    unsafe internal static std._String_const_iterator_char* GetStringEndIterator(std.basic_string_char* d, std._String_const_iterator_char* e)
    {
        std._String_val_char* stringVal = (std._String_val_char*)d;
        sbyte* stringChars = (sbyte*)stringVal;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)stringVal + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            stringChars = *(sbyte**)stringVal;
        }
        std._String_const_iterator_char* endIterator;
        sbyte* endPointer = (sbyte*)((nint)stringChars + *(int*)((nint)stringVal + 16));
        *(sbyte**)e = endPointer;
        endIterator = e;
        return endIterator;
    }
    /// <summary>
    /// Computes the same end address as the overload above, stored in the mutable iterator type.
    /// </summary>
    unsafe internal static std._String_iterator_char* GetStringEndIterator(std.basic_string_char* d, std._String_iterator_char* e)
    {
        std._String_val_char* stringVal = (std._String_val_char*)d;
        sbyte* stringChars = (sbyte*)stringVal;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)stringVal + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            stringChars = *(sbyte**)stringVal;
        }
        std._String_iterator_char* endIterator;
        sbyte* endPointer = (sbyte*)((nint)stringChars + *(int*)((nint)stringVal + 16));
        *(sbyte**)e = endPointer;
        endIterator = e;
        return endIterator;
    }
    /// <summary>
    /// strlen sets the count, so _Ptr must be null-terminated, and the terminator itself is not
    /// appended. The counted StringAppend overload does the copying.
    /// </summary>
    unsafe internal static std.basic_string_char* StringAppend(std.basic_string_char* d, sbyte* _Ptr)
    {
        std.basic_string_char* appendResult;
        uint ptrLength = strlen(_Ptr);
        appendResult = StringAppend(d, _Ptr, ptrLength);
        return appendResult;
    }
    /// <summary>
    /// Finds the right string's characters by the capacity rule and passes its stored size.
    /// Embedded zero bytes in _Right are therefore appended too, unlike the strlen-based overload.
    /// </summary>
    unsafe internal static std.basic_string_char* StringAppend(std.basic_string_char* d, std.basic_string_char* _Right)
    {
        std._String_val_char* rightVal = (std._String_val_char*)_Right;
        sbyte* rightChars = (sbyte*)rightVal;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)rightVal + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            rightChars = *(sbyte**)rightVal;
        }
        return StringAppend(d, rightChars, (uint)(*(int*)(((nint)rightVal + 16))));
    }
    /// <summary>
    /// Behaves exactly like StringAppend with a char pointer: strlen gives the count, then the
    /// counted append runs.
    /// </summary>
    unsafe internal static std.basic_string_char* StringAppendOperator(std.basic_string_char* d, sbyte* _Ptr)
    {
        std.basic_string_char* appendResult;
        uint ptrLength = strlen(_Ptr);
        appendResult = StringAppend(d, _Ptr, ptrLength);
        return appendResult;
    }
    unsafe internal static std.basic_string_char* StringAppendOperator(std.basic_string_char* d, std.basic_string_char* _Right)
    {
        return StringAppend(d, _Right);
    }
    /// <summary>
    /// strlen gives the count, so _Ptr must be null-terminated, and StringAssign then replaces the
    /// contents of d with that many bytes.
    /// </summary>
    unsafe internal static std.basic_string_char* StringAssignOperator(std.basic_string_char* d, sbyte* _Ptr)
    {
        std.basic_string_char* assignResult;
        uint ptrLength = strlen(_Ptr);
        assignResult = StringAssign(d, _Ptr, ptrLength);
        return assignResult;
    }
    /// <summary>
    /// The identity check keeps StringAssign from reading the source buffer while it rewrites that same
    /// string. Assigning a string to itself returns d unchanged.
    /// </summary>
    unsafe internal static std.basic_string_char* StringAssignOperator(std.basic_string_char* d, std.basic_string_char* _Right)
    {
        std._String_val_char* rightVal;
        sbyte* rightChars;
        if (d != _Right)
        {
            rightVal = (std._String_val_char*)_Right;
            rightChars = (sbyte*)rightVal;
            int usesHeap;
            if (16u <= (uint)(*(int*)((nint)rightVal + 20)))
            {
                usesHeap = 1;
            }
            else
            {
                usesHeap = 0;
            }
            if ((byte)usesHeap != 0)
            {
                rightChars = *(sbyte**)rightVal;
            }
            // The count comes from the size at offset 16 of _Right, not from strlen, so the full
            // stored length is copied, including any embedded zero bytes.
            StringAssign(d, rightChars, (uint)(*(int*)(((nint)rightVal + 16))));
        }
        return d;
    }
    unsafe internal static void IgnoreWideStringAlloc(std._String_alloc_wchar* d)
    {
    }
    unsafe internal static void IgnoreWideStringPair(std._Compressed_pair_String_val_wchar* d)
    {
    }
    unsafe internal static void IgnoreWideStringVal(std._String_val_wchar* d)
    {
    }
    /// <summary>
    /// Returns the address of the last-pointer slot at offset 4 rather than its value, so a write
    /// through it moves where the vector ends.
    /// </summary>
    unsafe internal static std.basic_string_char** GetStringVectorLastSlot(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)((nint)d + 4);
    }
    unsafe internal static std.basic_string_char** GetStringVectorLastSlotConst(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)((nint)d + 4);
    }
    /// <summary>
    /// Returns the address of the first-pointer slot at offset 0.
    /// </summary>
    unsafe internal static std.basic_string_char** GetStringVectorFirstSlot(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)d;
    }
    unsafe internal static std.basic_string_char** GetStringVectorFirstSlotConst(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)d;
    }
    /// <summary>
    /// The license vector uses the same slot layout, with the last pointer at offset 4.
    /// </summary>
    unsafe internal static FNELicense** GetLicenseLastSlot(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)((nint)d + 4);
    }
    unsafe internal static FNELicense** GetLicenseFirstSlot(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)d;
    }
    /// <summary>
    /// The same three-pointer zeroing as InitLicenseVector, applied to the storage part.
    /// </summary>
    unsafe internal static std._Vector_alloc_FNELicense* InitLicenseVectorPairDefault(std._Vector_alloc_FNELicense* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** GetProductLevelLastSlotConst(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (ProgInfo.ValidProductAndLevel**)((nint)d + 4);
    }
    /// <summary>
    /// The allocator is treated as sharing the storage's start address and has no field of its own.
    /// </summary>
    unsafe internal static std.allocator_ValidProductAndLevel* GetProductLevelAllocator(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (std.allocator_ValidProductAndLevel*)d;
    }
    unsafe internal static std._Vector_alloc_ValidProductAndLevel* InitProductLevelVectorPair(std._Vector_alloc_ValidProductAndLevel* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static void OrphanProductLevelRange(std.vector_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* A_0, ProgInfo.ValidProductAndLevel* A_1)
    {
    }
    /// <summary>
    /// Returns true when the storage-end pointer at 8 differs from the last pointer at 4, meaning
    /// at least one more element fits in the current storage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool HasUnusedProductLevelCapacity(std.vector_ValidProductAndLevel* d)
    {
        int hasRoom;
        if (*(int*)((nint)d + 8) != *(int*)((nint)d + 4))
        {
            hasRoom = 1;
        }
        else
        {
            hasRoom = 0;
        }
        return hasRoom != 0;
    }
    unsafe internal static void IgnoreWideStringBuffer(std._String_val_wchar._Bxty* d)
    {
    }
    unsafe internal static std._String_val_wchar* GetWideStringVal(std._String_alloc_wchar* d)
    {
        return (std._String_val_wchar*)d;
    }
    unsafe internal static std.allocator_wchar* GetWideStringAllocator(std._String_alloc_wchar* d)
    {
        return (std.allocator_wchar*)d;
    }
    /// <summary>
    /// The byte at offset 4 of the sentry decides the result; any nonzero value means true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool StreamSentryOk(std.basic_ostream_char.sentry* d)
    {
        return *(byte*)((nint)d + 4) != 0;
    }
    /// <summary>
    /// Moves the stored position back by _Off, done by adding the negated offset; AdvanceStringIterator and AdvanceStringDataIterator move
    /// it forward.
    /// </summary>
    unsafe internal static std._String_const_iterator_char* RetreatStringIterator(std._String_const_iterator_char* d, int _Off)
    {
        *(int*)d = *(int*)d + -_Off;
        return d;
    }
    /// <summary>
    /// Stores _Parg as the iterator's position; _Pstring is not recorded anywhere.
    /// </summary>
    unsafe internal static std._String_const_iterator_char* InitStringIterator(std._String_const_iterator_char* d, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(sbyte**)d = _Parg;
        return d;
    }
    /// <summary>
    /// Moves the mutable iterator back in the same way RetreatStringIterator moves the const one.
    /// </summary>
    unsafe internal static std._String_iterator_char* RetreatStringConstIterator(std._String_iterator_char* d, int _Off)
    {
        *(int*)d = *(int*)d + -_Off;
        return d;
    }
    unsafe internal static std._String_iterator_char* InitStringConstIterator(std._String_iterator_char* d, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(sbyte**)d = _Parg;
        return d;
    }
    unsafe internal static void IgnoreStringAllocatorCopy(std._String_alloc_char* d, std.allocator_char* _Al)
    {
    }
    unsafe internal static void IgnoreStringAllocatorMove(std._String_alloc_char* d, std.allocator_char* _Al)
    {
    }
    /// <summary>
    /// Puts the wide string into its empty inline state: size 0, capacity 7 (seven wide characters
    /// plus a terminator fill the 16-byte inline buffer), and a zero in the first character slot.
    /// Offset 0 is overwritten, so d must not own a heap buffer when this is called.
    /// </summary>
    unsafe internal static void InitEmptyWideString(std.basic_string_wchar* d)
    {
        std._String_val_wchar* stringVal = (std._String_val_wchar*)d;
        *(int*)((nint)stringVal + 16) = 0;
        *(int*)((nint)stringVal + 20) = 7;
        char nullTerminator = '\0';
        *(char*)((nint)stringVal + unchecked(2 * 0)) = nullTerminator;
    }
    /// <summary>
    /// Fills the grown buffer for a one-character append by copying _Old_size wide characters,
    /// writing _Ch at index _Old_size and a terminator at _Old_size+1. _New_ptr therefore needs
    /// room for _Old_size+2 characters. With _Old_size 3, it copies 6 bytes, writes _Ch at byte 6
    /// and writes the terminator at byte 8.
    /// </summary>
    unsafe internal static void FillWidePushBackBuffer(std.basic_string_wchar_push_back_lambda.__l2.bx* d, char* _New_ptr, char* _Old_ptr, uint _Old_size, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        memcpy(_New_ptr, _Old_ptr, (uint)(_Old_size * 2u));
        *(char*)((nint)_New_ptr + (int)(_Old_size * 2u)) = _Ch;
        char nullTerminator = '\0';
        *(char*)((nint)_New_ptr + (int)((_Old_size + 1u) * 2u)) = nullTerminator;
    }
    /// <summary>
    /// wcslen gives the count, so _Ptr must be null-terminated. The counted WideStringAssign
    /// overload does the copying.
    /// </summary>
    unsafe internal static std.basic_string_wchar* WideStringAssign(std.basic_string_wchar* d, char* _Ptr)
    {
        std.basic_string_wchar* assignResult;
        uint ptrLength = wcslen(_Ptr);
        assignResult = WideStringAssign(d, _Ptr, ptrLength);
        return assignResult;
    }
    /// <summary>
    /// Copies _Count wide characters (twice that many bytes) and places a terminator at index
    /// _Count, so _New_ptr needs _Count+1 characters of room. memcpy is used, so the two ranges
    /// must not overlap.
    /// </summary>
    unsafe internal static void FillWideAssignBuffer(std.basic_string_wchar_assign_lambda.__l2.bz* d, char* _New_ptr, uint _Count, char* _Ptr)
    {
        memcpy(_New_ptr, _Ptr, (uint)(_Count * 2u));
        char nullTerminator = '\0';
        *(char*)((nint)_New_ptr + (int)(_Count * 2u)) = nullTerminator;
    }
    /// <summary>
    /// Takes over the whole 24-byte representation of _Right, heap pointer or inline characters
    /// alike, then resets _Right to the empty inline state. Afterward only d refers to any heap
    /// buffer. d's previous contents are overwritten, so d must not own a buffer on entry.
    /// </summary>
    unsafe internal static void WideStringMoveFrom(std.basic_string_wchar* d, std.basic_string_wchar* _Right, std.true_type __unnamed001)
    {
        std._String_val_wchar* rightVal;
        char nullTerminator;
        byte* sourceBytes, destBytes;
        std._String_val_wchar* sourceVal = (std._String_val_wchar*)_Right;
        destBytes = (byte*)d;
        sourceBytes = (byte*)sourceVal;
        memcpy(destBytes, sourceBytes, 24u);
        rightVal = (std._String_val_wchar*)_Right;
        *(int*)((nint)rightVal + 16) = 0;
        *(int*)((nint)rightVal + 20) = 7;
        nullTerminator = '\0';
        *(char*)((nint)rightVal + unchecked(2 * 0)) = nullTerminator;
    }
    /// <summary>
    /// Returns the caller-supplied e and reads nothing from d.
    /// </summary>
    unsafe internal static std.allocator_char* GetStringAllocator(std.basic_string_char* d, std.allocator_char* e)
    {
        return e;
    }
    /// <summary>
    /// Lays out the old contents, then _Count bytes from _Ptr, then a zero at _Old_size+_Count, so
    /// _New_ptr needs _Old_size+_Count+1 bytes. With _Old_size 4 and _Count 3, bytes 0–3 hold the
    /// old text, bytes 4–6 the new text, and byte 7 is zero.
    /// </summary>
    unsafe internal static void StringAppendToNewBuffer(std.basic_string_char_append_lambda.__l2.cf* d, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, sbyte* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Old_size);
        memcpy((void*)((nint)_New_ptr + (int)(_Old_size)), _Ptr, _Count);
        sbyte nullTerminator = 0;
        *(sbyte*)((nint)_New_ptr + (int)(_Old_size + _Count)) = nullTerminator;
    }
    /// <summary>
    /// _Count is in wide characters and is doubled for memcpy; the result is _First1. The ranges
    /// must not overlap, and WideCharTraitsMove covers the overlapping case.
    /// </summary>
    unsafe internal static char* WideCharTraitsCopy(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memcpy(_First1, _First2, _Count * 2u);
    }
    /// <summary>
    /// Returns the address of the storage-end slot at offset 8, so a write through it changes the
    /// capacity the vector records.
    /// </summary>
    unsafe internal static std.basic_string_char** GetStringVectorCapacityEndSlot(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)((nint)d + 8);
    }
    unsafe internal static std._Vector_val_basic_string_char* GetStringVectorData(std._Vector_alloc_basic_string_char* d)
    {
        return (std._Vector_val_basic_string_char*)d;
    }
    unsafe internal static std._Vector_val_basic_string_char* GetStringVectorDataConst(std._Vector_alloc_basic_string_char* d)
    {
        return (std._Vector_val_basic_string_char*)d;
    }
    unsafe internal static std.allocator_basic_string_char* GetStringVectorAllocator(std._Vector_alloc_basic_string_char* d)
    {
        return (std.allocator_basic_string_char*)d;
    }
    unsafe internal static void IgnoreStringVectorPair(std._Vector_alloc_basic_string_char* d)
    {
    }
    /// <summary>
    /// Mirrors GetStringVectorCapacityEndSlot for the license vector, with the storage-end slot at
    /// offset 8.
    /// </summary>
    unsafe internal static FNELicense** GetLicenseCapacityEndSlot(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)((nint)d + 8);
    }
    unsafe internal static FNELicense** GetLicenseLastSlotConst(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)((nint)d + 4);
    }
    unsafe internal static FNELicense** GetLicenseFirstSlotConst(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)d;
    }
    unsafe internal static std._Vector_val_FNELicense* GetLicenseVectorData(std._Vector_alloc_FNELicense* d)
    {
        return (std._Vector_val_FNELicense*)d;
    }
    unsafe internal static std.allocator_FNELicense* GetLicensePairAllocator(std._Vector_alloc_FNELicense* d)
    {
        return (std.allocator_FNELicense*)d;
    }
    unsafe internal static void IgnoreLicenseVectorPair(std._Vector_alloc_FNELicense* d)
    {
    }
    /// <summary>
    /// Passes the vector itself as the allocator for the range [_First, _Last), because the
    /// allocator shares the vector's start address.
    /// </summary>
    unsafe internal static void DestroyLicenseVectorRange(std.vector_FNELicense* d, FNELicense* _First, FNELicense* _Last)
    {
        DestroyLicenseRange(_First, _Last, (std.allocator_FNELicense*)d);
    }
    /// <summary>
    /// Capacity is the span from the first pointer (0) to the storage end (8) divided by
    /// LicenseRecordSize, and it is 0 when both pointers are equal.
    /// </summary>
    unsafe internal static uint GetLicenseVectorCapacity(std.vector_FNELicense* d)
    {
        return (uint)((*(int*)((nint)d + 8) - *(int*)d) / LicenseRecordSize);
    }
    /// <summary>
    /// Dividing by 24, the byte size of one string element as used in StringVectorAt, gives the
    /// capacity. For a first pointer of 0x1000 and a storage end of 0x1060, the capacity is 4.
    /// </summary>
    unsafe internal static uint GetStringVectorCapacity(std.vector_basic_string_char* d)
    {
        return (uint)((*(int*)((nint)d + 8) - *(int*)d) / 24);
    }
    unsafe internal static std.allocator_ValidProductAndLevel* GetProductLevelStorageAllocator(std._Compressed_pair_Vector_val_ValidProductAndLevel* d)
    {
        return (std.allocator_ValidProductAndLevel*)d;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** GetProductLevelCapacityEndSlot(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (ProgInfo.ValidProductAndLevel**)((nint)d + 8);
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** GetProductLevelCapacityEndSlotConst(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (ProgInfo.ValidProductAndLevel**)((nint)d + 8);
    }
    unsafe internal static ProgInfo.ValidProductAndLevel** GetProductLevelFirstSlotConst(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (ProgInfo.ValidProductAndLevel**)d;
    }
    unsafe internal static std._Vector_val_ValidProductAndLevel* GetProductLevelVectorDataConst(std._Vector_alloc_ValidProductAndLevel* d)
    {
        return (std._Vector_val_ValidProductAndLevel*)d;
    }
    unsafe internal static void IgnoreProductLevelVectorPair(std._Vector_alloc_ValidProductAndLevel* d)
    {
    }
    /// <summary>
    /// Capacity counterpart of GetProductLevelVectorSize, measured to the storage end at offset 8.
    /// </summary>
    unsafe internal static uint GetProductLevelVectorCapacity(std.vector_ValidProductAndLevel* d)
    {
        // Subtraction binds tighter than >>, so the whole byte span is shifted right by 3. That
        // divides by 8, the element size AllocateProductLevels also uses, so a 40-byte span gives
        // 5.
        return (uint)(*(int*)((nint)d + 8) - *(int*)d >> 3);
    }
    unsafe internal static std._String_val_wchar* GetWideStringPairValue(std._Compressed_pair_String_val_wchar* d)
    {
        return (std._String_val_wchar*)d;
    }
    unsafe internal static std.allocator_wchar* GetWideStringPairAllocator(std._Compressed_pair_String_val_wchar* d)
    {
        return (std.allocator_wchar*)d;
    }
    /// <summary>
    /// Wide strings move to the heap at capacity 8 rather than 16, because 8 wide characters
    /// already fill the same 16-byte inline buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool WideStringUsesHeap(std._String_val_wchar* d)
    {
        int usesHeap;
        if (8u <= (uint)(*(int*)((nint)d + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        return usesHeap != 0;
    }
    /// <summary>
    /// Uses the same capacity rule as WideStringUsesHeap: below 8 the characters are inline at
    /// offset 0, and from 8 upward offset 0 holds their address.
    /// </summary>
    unsafe internal static char* GetWideStringValueData(std._String_val_wchar* d)
    {
        char* wideChars = (char*)d;
        int usesHeap;
        if (8u <= (uint)(*(int*)((nint)d + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            wideChars = *(char**)d;
        }
        return wideChars;
    }
    unsafe internal static std._String_val_wchar* GetWideStringBaseValueConst(std._String_alloc_wchar* d)
    {
        return (std._String_val_wchar*)d;
    }
    unsafe internal static void IgnoreWideStringBase(std._String_alloc_wchar* d)
    {
    }
    /// <summary>
    /// Adds _Off to the 32-bit position at offset 0 with no range check; a negative _Off moves the
    /// iterator back.
    /// </summary>
    unsafe internal static std._String_const_iterator_char* AdvanceStringIterator(std._String_const_iterator_char* d, int _Off)
    {
        *(int*)d = *(int*)d + _Off;
        return d;
    }
    /// <summary>
    /// Performs the same forward move for the mutable iterator type.
    /// </summary>
    unsafe internal static std._String_iterator_char* AdvanceStringDataIterator(std._String_iterator_char* d, int _Off)
    {
        *(int*)d = *(int*)d + _Off;
        return d;
    }
    unsafe internal static void WideCharTraitsAssign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }
    /// <summary>
    /// Unlike WideCharTraitsCopy, which uses memcpy, this uses memmove and so tolerates overlapping ranges. _Count
    /// is in chars and is doubled to get bytes.
    /// </summary>
    unsafe internal static char* WideCharTraitsMove(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count * 2u);
    }
    /// <summary>
    /// _First must be null-terminated, and the count returned by wcslen does not include the
    /// terminator.
    /// </summary>
    unsafe internal static uint WideCharTraitsLength(char* _First)
    {
        return wcslen(_First);
    }
    unsafe internal static std._Vector_val_basic_string_char* GetStringVectorStorageData(std._Compressed_pair_Vector_val_basic_string_char* d)
    {
        return (std._Vector_val_basic_string_char*)d;
    }
    unsafe internal static std._Vector_val_basic_string_char* GetStringVectorStorageDataConst(std._Compressed_pair_Vector_val_basic_string_char* d)
    {
        return (std._Vector_val_basic_string_char*)d;
    }
    unsafe internal static std.allocator_basic_string_char* GetStringVectorStorageAllocator(std._Compressed_pair_Vector_val_basic_string_char* d)
    {
        return (std.allocator_basic_string_char*)d;
    }
    unsafe internal static std.basic_string_char** GetStringVectorCapacityEndSlotConst(std._Vector_alloc_basic_string_char* d)
    {
        return (std.basic_string_char**)((nint)d + 8);
    }
    unsafe internal static std._Vector_val_FNELicense* GetLicenseStorageData(std._Compressed_pair_Vector_val_FNELicense* d)
    {
        return (std._Vector_val_FNELicense*)d;
    }
    unsafe internal static std.allocator_FNELicense* GetLicenseStorageAllocator(std._Compressed_pair_Vector_val_FNELicense* d)
    {
        return (std.allocator_FNELicense*)d;
    }
    unsafe internal static FNELicense** GetLicenseCapacityEndSlotConst(std._Vector_alloc_FNELicense* d)
    {
        return (FNELicense**)((nint)d + 8);
    }
    unsafe internal static std._Vector_val_FNELicense* GetLicenseVectorDataConst(std._Vector_alloc_FNELicense* d)
    {
        return (std._Vector_val_FNELicense*)d;
    }
    unsafe internal static std._Vector_val_ValidProductAndLevel* GetProductLevelStorageDataConst(std._Compressed_pair_Vector_val_ValidProductAndLevel* d)
    {
        return (std._Vector_val_ValidProductAndLevel*)d;
    }
    unsafe internal static std._String_val_wchar* GetWideStringPairValueConst(std._Compressed_pair_String_val_wchar* d)
    {
        return (std._String_val_wchar*)d;
    }
    unsafe internal static std._Vector_val_FNELicense* GetLicenseStorageDataConst(std._Compressed_pair_Vector_val_FNELicense* d)
    {
        return (std._Vector_val_FNELicense*)d;
    }
    /// <summary>
    /// Returns the inverse of StringContentEquals, while StringEquals returns StringContentEquals unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool StringNotEqualsString(std.basic_string_char* _Left, std.basic_string_char* _Right)
    {
        int notEqual;
        if (!StringContentEquals(_Left, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        return notEqual != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool StringEquals(std.basic_string_char* _Left, std.basic_string_char* _Right)
    {
        return StringContentEquals(_Left, _Right);
    }
    /// <summary>
    /// Resolves the buffer by the capacity rule and passes exactly the stored size to
    /// OutputStreamInsertChars, so embedded zero bytes are written and strlen is not involved.
    /// Returns whatever OutputStreamInsertChars returns, normally the stream for chaining.
    /// </summary>
    unsafe internal static std.basic_ostream_char* OutputStreamInsertString(std.basic_ostream_char* _Ostr, std.basic_string_char* _Str)
    {
        sbyte* strChars;
        std.basic_ostream_char* insertResult;
        uint strSize = (uint)(*(int*)((nint)_Str + 16));
        strChars = (sbyte*)_Str;
        int usesHeap;
        if (16u <= (uint)(*(int*)((nint)_Str + 20)))
        {
            usesHeap = 1;
        }
        else
        {
            usesHeap = 0;
        }
        if ((byte)usesHeap != 0)
        {
            strChars = *(sbyte**)_Str;
        }
        insertResult = OutputStreamInsertChars(_Ostr, strChars, strSize);
        return insertResult;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* ForwardProductLevel(ProgInfo.ValidProductAndLevel* _Arg)
    {
        return _Arg;
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* GetProductLevelAddress(ProgInfo.ValidProductAndLevel* _Ptr)
    {
        return _Ptr;
    }
    unsafe internal static std.allocator_wchar* ForwardWideStringAllocator(std.allocator_wchar* _Arg)
    {
        return _Arg;
    }
    unsafe internal static std.basic_string_wchar* ForwardWideString(std.basic_string_wchar* _Arg)
    {
        return _Arg;
    }
    unsafe internal static std._String_val_char* AddressOfStringValue(std._String_val_char* _Val)
    {
        return _Val;
    }
    unsafe internal static sbyte* GetCharAddress(sbyte* _Ptr)
    {
        return _Ptr;
    }
    unsafe internal static sbyte* GetCharAddressConst(sbyte* _Ptr)
    {
        return _Ptr;
    }
    unsafe internal static std.basic_string_char* AddressOfString(std.basic_string_char* _Val)
    {
        return _Val;
    }
    unsafe internal static std.basic_string_char* AddressOfStringConst(std.basic_string_char* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Zeros the three storage pointers. A_0 only selects this overload and is never read.
    /// </summary>
    unsafe internal static std._Compressed_pair_Vector_val_FNELicense* InitEmptyLicenseStorage(std._Compressed_pair_Vector_val_FNELicense* d, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    /// <summary>
    /// Applies the same zeroing to the product-and-level storage; A_0 is not read.
    /// </summary>
    unsafe internal static std._Compressed_pair_Vector_val_ValidProductAndLevel* InitEmptyProductLevelStorage(std._Compressed_pair_Vector_val_ValidProductAndLevel* d, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static char* GetWideCharAddress(char* _Ptr)
    {
        return _Ptr;
    }
    unsafe internal static void PropagateCharAllocator(std.allocator_char* _Left, std.allocator_char* _Right)
    {
    }
    unsafe internal static void SkipCharAllocatorPropagation(std.allocator_char* _Left, std.allocator_char* _Right)
    {
    }
    unsafe internal static char** AddressOfWideCharPointer(char** _Val)
    {
        return _Val;
    }
    unsafe internal static void DestroyWideCharPointer(std.allocator_wchar* __unnamed000, char** _Ptr)
    {
    }
    unsafe internal static std._String_val_wchar* AddressOfWideStringValue(std._String_val_wchar* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Applies the same three-pointer zeroing as InitLicenseVector to the bare pointer triple.
    /// </summary>
    unsafe internal static std._Vector_val_FNELicense* InitLicenseVectorData(std._Vector_val_FNELicense* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    unsafe internal static std.allocator_FNELicense* InitLicenseAllocator(std.allocator_FNELicense* d)
    {
        return d;
    }
    unsafe internal static std._Vector_val_ValidProductAndLevel* InitProductLevelVectorData(std._Vector_val_ValidProductAndLevel* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }
    /// <summary>
    /// Passes the vector as the allocator to MoveProductLevels for [_First, _Last) into _Dest and
    /// returns that call's result.
    /// </summary>
    unsafe internal static ProgInfo.ValidProductAndLevel* MoveProductLevelRange(std.vector_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, ProgInfo.ValidProductAndLevel* _Dest)
    {
        return MoveProductLevels(_First, _Last, _Dest, (std.allocator_ValidProductAndLevel*)d);
    }
    /// <summary>
    /// The size is the first-to-last byte span shifted right by 3, that is, divided by the 8-byte
    /// element size, so a 24-byte span gives 3 elements.
    /// </summary>
    unsafe internal static uint GetProductLevelVectorSize(std.vector_ValidProductAndLevel* d)
    {
        return (uint)((*(int*)((nint)d + 4) - *(int*)d) >> 3);
    }
    unsafe internal static ProgInfo.ValidProductAndLevel* AllocateProductLevels(std.allocator_ValidProductAndLevel* d, uint _Count)
    {
        uint byteCount;
        void* newBlock;
        ProgInfo.ValidProductAndLevel* allocatedLevels;
        byteCount = _Count * 8u;
        // Counts above 0x1fffffff would overflow the 32-bit product; for example, 0x20000000 times
        // 8 wraps to 0. This check turns such counts into uint.MaxValue instead of a small wrapped
        // size.
        if (0x1fffffffu < _Count)
        {
            byteCount = uint.MaxValue;
        }
        // Requests of 4096 bytes or more go through AllocateAlignedBlock and smaller ones through @new. A zero
        // count returns null without allocating, so callers must accept null when _Count is 0.
        if (byteCount >= 4096u)
        {
            newBlock = AllocateAlignedBlock(byteCount);
        }
        else if (byteCount != 0u)
        {
            newBlock = @new(byteCount);
        }
        else
        {
            newBlock = null;
        }
        allocatedLevels = (ProgInfo.ValidProductAndLevel*)newBlock;
        return allocatedLevels;
    }
    unsafe internal static std.allocator_ValidProductAndLevel* InitProductLevelAllocator(std.allocator_ValidProductAndLevel* d)
    {
        return d;
    }
}
