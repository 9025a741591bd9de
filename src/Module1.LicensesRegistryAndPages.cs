/*
 * Provides native-memory helpers and managed utilities used around license activation. Most unsafe
 * methods read fixed byte offsets in native string, vector, allocator, iterator and file-stream
 * layouts: a narrow string keeps its length at offset 16 and its capacity at offset 20, with
 * characters stored inline from offset 0 while the capacity is below 16 (8 for wide strings) and
 * behind a pointer at offset 0 from then on. License vectors are walked as begin/end pointers
 * stepped by LicenseRecordSize, and the activation helper runs LoadFNELicenses before any count or
 * current-license read. The managed methods build and show activation HTML pages, show a top-most
 * message box, split names, choose and open registry keys, read the call-home time and pull tagged
 * fields out of server responses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Finds each side's characters by the inline-or-heap rule, then compares the lengths at offset
	/// 16 before calling memcmp. "ab" and "abc" fail on length without memcmp running. Two empty
	/// strings are equal because memcmp over 0 bytes returns 0. Bytes are compared raw, so the
	/// comparison is case-sensitive.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContentEquals(std.basic_string_char* d, std.basic_string_char* _Right)
	{
		int contentsEqual;
		int rightOnHeap;
		int leftOnHeap;
		checked
		{
			std._String_val_char* leftString = (std._String_val_char*)d;
			std._String_val_char* rightString = (std._String_val_char*)_Right;
			sbyte* rightChars = (sbyte*)rightString;
			if (checked(unchecked((uint)(*(int*)((byte*)rightString + 20))) >= unchecked(16u)))
			{
				rightOnHeap = 1;
			}
			else
			{
				rightOnHeap = 0;
			}
			if ((byte)rightOnHeap != 0)
			{
				rightChars = *(sbyte**)rightString;
			}
			sbyte* leftChars = (sbyte*)leftString;
			if (checked(unchecked((uint)(*(int*)((byte*)leftString + 20))) >= unchecked(16u)))
			{
				leftOnHeap = 1;
			}
			else
			{
				leftOnHeap = 0;
			}
			if ((byte)leftOnHeap != 0)
			{
				leftChars = *(sbyte**)leftString;
			}
			uint rightLength = (uint)(*(int*)((byte*)rightString + 16));
			uint leftLength = (uint)(*(int*)((byte*)leftString + 16));
			if (leftLength == rightLength && memcmp((void*)leftChars, (void*)rightChars, leftLength) == 0)
			{
				contentsEqual = 1;
			}
			else
			{
				contentsEqual = 0;
			}
		}
		return (byte)contentsEqual != 0;
	}

	/// <summary>
	/// Copies _Old_size + 1 bytes so the terminating zero after the last character moves too. For
	/// example, an old size of 5 copies 6 bytes. The new buffer must hold at least that many.
	/// </summary>
	internal unsafe static void StringReallocCopy(std.basic_string_char_reserve_lambda.__l11.kt* d, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size)
	{
		checked
		{
			uint bytesToCopy;
			unchecked
			{
				bytesToCopy = _Old_size + 1u;
			}
			memcpy((void*)_New_ptr, (void*)_Old_ptr, bytesToCopy);
		}
	}

	/// <summary>
	/// Returns the raw capacity word. The other helpers compare this same word against 16 to choose
	/// between inline and heap storage.
	/// </summary>
	internal unsafe static uint StringCapacity(std.basic_string_char* d)
	{
		checked
		{
			return (uint)(*(int*)((byte*)d + 20));
		}
	}

	internal unsafe static sbyte* StringData(std.basic_string_char* d)
	{
		sbyte* charData = (sbyte*)d;
		int usesHeap;
		if (checked(unchecked(*(int*)((byte*)d + 20))) >= 16u)
		{
			usesHeap = 1;
		}
		else
		{
			usesHeap = 0;
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(sbyte**)d;
		}
		return charData;
	}

	/// <summary>
	/// strlen stops at the first zero byte, so _Ptr must be zero-terminated and any embedded zero
	/// shortens what is inserted. The measured length then goes to the counted overload.
	/// </summary>
	internal unsafe static std.basic_string_char* StringInsert(std.basic_string_char* d, uint _Off, sbyte* _Ptr)
	{
		checked
		{
			uint ptrLength = strlen(_Ptr);
			return StringInsert(d, _Off, _Ptr, ptrLength);
		}
	}

	/// <summary>
	/// Passes _Right's stored length from offset 16 rather than measuring it, so embedded zero
	/// bytes in _Right are inserted too, unlike the sbyte* overload.
	/// </summary>
	internal unsafe static std.basic_string_char* StringInsert(std.basic_string_char* d, uint _Off, std.basic_string_char* _Right)
	{
		std._String_val_char* rightString = (std._String_val_char*)_Right;
		sbyte* rightChars = (sbyte*)rightString;
		int usesHeap;
		checked
		{
			if (unchecked((uint)(*(int*)((byte*)rightString + 20))) >= 16u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			rightChars = *(sbyte**)rightString;
		}
		checked
		{
			return StringInsert(d, _Off, rightChars, unchecked((uint)(*(int*)((byte*)rightString + 16))));
		}
	}

	internal unsafe static char* AllocateWideChars(std.allocator_wchar* d, uint _Count)
	{
		checked
		{
			uint byteCount = unchecked(_Count * 2u);
			if (unchecked(2147483647u) < _Count)
			{
				byteCount = uint.MaxValue;
			}
			void* allocatedBlock;
			// Requests of 4096 bytes or more go through AllocateAlignedBlock and smaller nonzero ones through @new.
			// A zero count yields null.
			if (byteCount >= 4096u)
			{
				allocatedBlock = AllocateAlignedBlock(byteCount);
			}
			else if (byteCount != 0u)
			{
				allocatedBlock = @new(byteCount);
			}
			else
			{
				allocatedBlock = null;
			}
			return (char*)allocatedBlock;
		}
	}

	internal unsafe static std.allocator_wchar* InitWideCharAllocator(std.allocator_wchar* d)
	{
		return d;
	}

	/// <summary>
	/// This count matches the saturation threshold in GetProductLevelAllocationSize: 536870911 * 8
	/// still fits in a uint, and one more element would not.
	/// </summary>
	internal unsafe static uint GetProductLevelMaxCount(std.allocator_ValidProductAndLevel* A_0)
	{
		return 536870911u;
	}

	internal unsafe static std.allocator_ValidProductAndLevel* GetProductLevelVectorAllocator(std._Vector_alloc_ValidProductAndLevel* d)
	{
		return (std.allocator_ValidProductAndLevel*)d;
	}

	/// <summary>
	/// Forwards to MoveProductLevels, reading the vector pointer as its allocator, the same cast
	/// GetProductLevelVectorAllocator makes. The tag argument is not used.
	/// </summary>
	internal unsafe static void UninitializedMoveProductLevels(std.vector_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, ProgInfo.ValidProductAndLevel* _Dest, std.true_type __unnamed003)
	{
		MoveProductLevels(_First, _Last, _Dest, (std.allocator_ValidProductAndLevel*)d);
	}

	internal unsafe static std._String_val_wchar._Bxty* InitWideStringBuffer(std._String_val_wchar._Bxty* d)
	{
		return d;
	}

	/// <summary>
	/// AllocateWideChars and GetWideCharAllocationSize use this same limit. 2147483647 * 2 =
	/// 4294967294 still fits in a uint.
	/// </summary>
	internal unsafe static uint GetWideCharMaxCount(std.allocator_wchar* A_0)
	{
		return 2147483647u;
	}

	internal unsafe static std.allocator_wchar* GetWideStringAllocatorConst(std._String_alloc_wchar* d)
	{
		return (std.allocator_wchar*)d;
	}

	/// <summary>
	/// Builds the grown string in three copies: the first _Off bytes, then the _Count inserted
	/// bytes, then the old tail from _Off including its terminator. For example, with old "abcd"
	/// (size 4), _Off 1 and "XY" (count 2), it copies "a", then "XY", then 4 bytes "bcd\0", giving
	/// "aXYbcd". _Off must not exceed _Old_size.
	/// </summary>
	internal unsafe static void StringInsertCopy(std.basic_string_char_insert_lambda.__l2.ku* d, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Off, sbyte* _Ptr, uint _Count)
	{
		checked
		{
			memcpy((void*)_New_ptr, (void*)_Old_ptr, _Off);
			memcpy((void*)(_New_ptr + (int)_Off), (void*)_Ptr, _Count);
			uint tailBytes;
			unchecked
			{
				tailBytes = _Old_size - _Off + 1u;
			}
			memcpy((void*)(_New_ptr + (int)_Off + (int)_Count), (void*)(_Old_ptr + (int)_Off), tailBytes);
		}
	}

	internal unsafe static std.allocator_ValidProductAndLevel* GetProductLevelPairAllocator(std._Compressed_pair_Vector_val_ValidProductAndLevel* d)
	{
		return (std.allocator_ValidProductAndLevel*)d;
	}

	internal unsafe static std.allocator_wchar* GetWideStringPairAllocatorConst(std._Compressed_pair_String_val_wchar* d)
	{
		return (std.allocator_wchar*)d;
	}

	internal unsafe static std.allocator_wchar* ForwardWideCharAllocator(std.allocator_wchar* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void PropagateCharAllocator(std.allocator_char* _Left, std.allocator_char* _Right, std.true_type __unnamed002)
	{
	}

	internal unsafe static void SkipCharAllocatorPropagation(std.allocator_char* A_0, std.allocator_char* A_1, std.false_type A_2)
	{
	}

	/// <summary>
	/// Copies the 4-byte value at d into _Ptr. The allocator argument is not used.
	/// </summary>
	internal unsafe static void ConstructWideCharPointer(std.allocator_wchar* __unnamed000, char** _Ptr, char** d)
	{
		checked
		{
			*(int*)_Ptr = *(int*)d;
		}
	}

	internal unsafe static void IgnoreProductLevelRange(ProgInfo.ValidProductAndLevel* A_0, ProgInfo.ValidProductAndLevel* A_1, std.allocator_ValidProductAndLevel* A_2, std.true_type A_3)
	{
	}

	/// <summary>
	/// Subtracts the two 4-byte addresses and divides by the 8-byte element size. For example,
	/// addresses 1000 and 1024 give 3 elements.
	/// </summary>
	internal unsafe static int ProductLevelPointerDistance(ProgInfo.ValidProductAndLevel** _First, ProgInfo.ValidProductAndLevel** _Last)
	{
		int result;
		checked
		{
			int elementCount = (int)((long)(unchecked(*(int*)_Last) - unchecked(*(int*)_First)) / 8L);
			result = elementCount;
		}
		return result;
	}

	internal static uint GetProductLevelAllocationSize(uint _Count)
	{
		checked
		{
			// Byte size for 8-byte elements, e.g. 3 -> 24. Above 536870911 the product would wrap,
			// so it saturates at uint.MaxValue; GetProductLevelMaxCount returns that same limit.
			uint byteSize = unchecked(_Count * 8u);
			if (unchecked(536870911u) < _Count)
			{
				byteSize = uint.MaxValue;
			}
			return byteSize;
		}
	}

	/// <summary>
	/// Same saturation pattern for 2-byte characters: 5 gives 10 bytes, and anything above
	/// 2147483647 gives uint.MaxValue.
	/// </summary>
	internal static uint GetWideCharAllocationSize(uint _Count)
	{
		checked
		{
			uint byteSize = unchecked(_Count * 2u);
			if (unchecked(2147483647u) < _Count)
			{
				byteSize = uint.MaxValue;
			}
			return byteSize;
		}
	}

	internal unsafe static char** ForwardWideCharPointer(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static FNELicense* UnfancyLicensePointer(FNELicense* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.basic_string_char* UnfancyStringPointer(std.basic_string_char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* UnfancyProductLevelPointer(ProgInfo.ValidProductAndLevel* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Computes the same value as ProductLevelPointerDistance. The iterator tag only selects this
	/// overload.
	/// </summary>
	internal unsafe static int ProductLevelRandomAccessDistance(ProgInfo.ValidProductAndLevel** _First, ProgInfo.ValidProductAndLevel** _Last, std.random_access_iterator_tag __unnamed002)
	{
		int result;
		checked
		{
			int elementCount = (int)((long)(unchecked(*(int*)_Last) - unchecked(*(int*)_First)) / 8L);
			result = elementCount;
		}
		return result;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* UnwrapProductLevel(ProgInfo.ValidProductAndLevel* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal unsafe static std._Trivially_copyable_ptr_iterator_tag* GetProductLevelMoveCategory(std._Trivially_copyable_ptr_iterator_tag* d, ProgInfo.ValidProductAndLevel** A_0, ProgInfo.ValidProductAndLevel** A_1)
	{
		return d;
	}

	internal unsafe static std._Unused_parameter* InitUnusedParameter(std._Unused_parameter* d, std.true_type* A_0)
	{
		return d;
	}

	internal unsafe static void SeekProductLevelIterator(ProgInfo.ValidProductAndLevel** _It, ProgInfo.ValidProductAndLevel* _UIt)
	{
		*_It = _UIt;
	}

	/// <summary>
	/// Copies the current-position slot at offset 4 into the start slot at offset 0, which leaves
	/// the recorded range empty, and returns that position as the end of what was built.
	/// </summary>
	internal unsafe static ProgInfo.ValidProductAndLevel* ReleaseProductLevelBackout(std._Uninitialized_backout_al_ValidProductAndLevel* d)
	{
		ProgInfo.ValidProductAndLevel* result;
		checked
		{
			*(int*)d = *(int*)((byte*)d + 4);
			result = *(ProgInfo.ValidProductAndLevel**)((byte*)d + 4);
		}
		return result;
	}

	/// <summary>
	/// Starts both the first and current slots at _Dest and keeps the allocator at offset 8.
	/// Construction advances the slot at offset 4, and ReleaseProductLevelBackout later collapses
	/// the range.
	/// </summary>
	internal unsafe static std._Uninitialized_backout_al_ValidProductAndLevel* InitProductLevelBackout(std._Uninitialized_backout_al_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* _Dest, std.allocator_ValidProductAndLevel* _Al_)
	{
		*(ProgInfo.ValidProductAndLevel**)d = _Dest;
		*(ProgInfo.ValidProductAndLevel**)((byte*)d + 4) = _Dest;
		*(std.allocator_ValidProductAndLevel**)((byte*)d + 8) = _Al_;
		return d;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* ForwardProductLevelValue(ProgInfo.ValidProductAndLevel* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* ForwardProductLevelArgument(ProgInfo.ValidProductAndLevel* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Field order in the copy: UserInfo at 48, the string at 24, the string at 0, the bytes at 144
	/// to 146, and the 8-byte value at 152.
	/// </summary>
	internal unsafe static void AssignActivationRegEntry(ActivationRegEntry* d, ActivationRegEntry* rhs)
	{
		checked
		{
			// Copies every field, including those ActivationRegEntryEquals leaves out of equality.
			CopyUserInfo((UserInfo*)((byte*)d + 48), (UserInfo*)((byte*)rhs + 48));
			StringAssignOperator((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)rhs + 24));
			StringAssignOperator((std.basic_string_char*)d, (std.basic_string_char*)rhs);
			*((byte*)d + 144) = *((byte*)rhs + 144);
			*((byte*)d + 145) = *((byte*)rhs + 145);
			*((byte*)d + 146) = *((byte*)rhs + 146);
			*(long*)((byte*)d + 152) = *(long*)((byte*)rhs + 152);
		}
	}

	/// <summary>
	/// Equality looks only at the string at 24, the bytes at 144 and 146, and the 8-byte value at
	/// 152, stopping at the first mismatch. Entries that differ only in the string at 0, the
	/// UserInfo at 48 or the byte at 145 compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ActivationRegEntryEquals(ActivationRegEntry* d, ActivationRegEntry* rhs)
	{
		int entriesEqual;
		checked
		{
			if (StringContentEquals((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)rhs + 24)) && *((byte*)d + 144) == *((byte*)rhs + 144) && *((byte*)d + 146) == *((byte*)rhs + 146) && *(long*)((byte*)d + 152) == *(long*)((byte*)rhs + 152))
			{
				entriesEqual = 1;
			}
			else
			{
				entriesEqual = 0;
			}
		}
		return (byte)entriesEqual != 0;
	}

	/// <summary>
	/// memchr scans from _Off over the remaining length - _Off bytes, and the match is turned back
	/// into an index from the string start. For "hello" and 'l', _Off 3 returns 3, while _Off 4
	/// scans only "o" and returns uint.MaxValue. An empty string, or any _Off at or past the
	/// length, also returns uint.MaxValue.
	/// </summary>
	internal unsafe static uint StringFindChars(std.basic_string_char* d, sbyte _Ch, uint _Off)
	{
		std._String_val_char* stringVal = (std._String_val_char*)d;
		sbyte* charData = (sbyte*)stringVal;
		if (unchecked((uint)(*(int*)((byte*)stringVal + 20))) >= 16u)
		{
			charData = *(sbyte**)stringVal;
		}
		uint stringLength = unchecked((uint)(*(int*)((byte*)stringVal + 16)));
		if (_Off < stringLength)
		{
			sbyte* matchPointer = (sbyte*)memchr((void*)(charData + (int)_Off), _Ch, stringLength - _Off);
			if (matchPointer != null)
			{
				return (uint)((int)((byte*)matchPointer - (byte*)charData));
			}
		}
		return uint.MaxValue;
	}

	internal unsafe static uint TraitsFindChar(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte _Ch)
	{
		checked
		{
			uint result;
			// Same rule as StringFindChars: positions count from _Haystack, and uint.MaxValue means not found.
			if (_Start_at >= _Hay_size)
			{
				result = uint.MaxValue;
			}
			else
			{
				sbyte* matchPointer = (sbyte*)memchr((void*)(_Haystack + (int)_Start_at), _Ch, _Hay_size - _Start_at);
				if (matchPointer != null)
				{
					result = (uint)((int)((byte*)matchPointer - (byte*)_Haystack));
				}
				else
				{
					result = uint.MaxValue;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// The four member strings sit 24 bytes apart at offsets 0, 24, 48 and 72, and each is assigned
	/// through StringAssignOperator.
	/// </summary>
	internal unsafe static void CopyUserInfo(UserInfo* d, UserInfo* rhs)
	{
		StringAssignOperator((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)rhs + 24));
		StringAssignOperator((std.basic_string_char*)d, (std.basic_string_char*)rhs);
		StringAssignOperator((std.basic_string_char*)((byte*)d + 72), (std.basic_string_char*)((byte*)rhs + 72));
		StringAssignOperator((std.basic_string_char*)((byte*)d + 48), (std.basic_string_char*)((byte*)rhs + 48));
	}

	/// <summary>
	/// The string constructor reads up to the first zero byte, so the stored length at offset 16 is
	/// not used and an embedded zero ends the result early.
	/// </summary>
	internal unsafe static string GetString(std.basic_string_char* str)
	{
		sbyte* charData = (sbyte*)str;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)str + 20)) >= 16u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(sbyte**)str;
		}
		return new string(charData);
	}

	/// <summary>
	/// Wide variant: the inline limit is 8 two-byte characters, and the result ends at the first
	/// zero character.
	/// </summary>
	internal unsafe static string wGetString(std.basic_string_wchar* str)
	{
		char* charData = (char*)str;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)str + 20)) >= 8u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(char**)str;
		}
		return new string(charData);
	}

	/// <summary>
	/// Writes the fax page first, then the email page, both with empty strings for the two
	/// file-name arguments. It then writes the main page from filename, passing it the bare file
	/// names of the first two. If any step returns null or empty, the method returns without
	/// showing anything. Only the main page is opened, through ShowWebPage.
	/// </summary>
	internal static void CreateAndShowActivationHTMLPage(string filename, string name, string version, string serial, string company, string email, string actcode)
	{
		string emailPagePath = null;
		string mainPagePath = null;
		string faxPagePath = CreateModifiedActivationHTMLPage("registerproductfax.html", name, version, serial, company, email, "", "", actcode);
		if (string.IsNullOrEmpty(faxPagePath))
		{
			return;
		}
		emailPagePath = CreateModifiedActivationHTMLPage("registerproductemail.html", name, version, serial, company, email, "", "", actcode);
		if (string.IsNullOrEmpty(emailPagePath))
		{
			return;
		}
		mainPagePath = CreateModifiedActivationHTMLPage(filename, name, version, serial, company, email, Path.GetFileName(faxPagePath), Path.GetFileName(emailPagePath), actcode);
		if (string.IsNullOrEmpty(mainPagePath))
		{
			return;
		}
		ShowWebPage(mainPagePath, false);
	}

	/// <summary>
	/// A hidden Form with TopMost set is passed as the owner so the box appears above other
	/// windows. The form is disposed once the box returns its result.
	/// </summary>
	internal static DialogResult ShowTopMostMessageBox(string s1, string s2, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		Form ownerForm = null;
		ownerForm = new Form();
		ownerForm.TopMost = true;
		DialogResult result = MessageBox.Show(ownerForm, s1, s2, buttons, icon, defaultButton);
		ownerForm.Dispose();
		return result;
	}

	/// <summary>
	/// A null name throws at Trim. A name of only spaces trims to "", so both parts become empty.
	/// After trimming, a space can never be at index 0, so the &gt; 0 test only separates "space
	/// found" from -1.
	/// </summary>
	internal static void NameSplit(string name, ref string fname, ref string lname)
	{
		string trimmedName = null;
		trimmedName = name.Trim();
		// Splits at the last space: "First Middle Last" -> "First Middle" and "Last". With no
		// space lastSpace is -1, so fname is empty and lname is the whole trimmed text.
		int lastSpace = trimmedName.LastIndexOf(' ');
		checked
		{
			if (lastSpace > 0)
			{
				fname = trimmedName.Substring(0, lastSpace);
			}
			else
			{
				fname = "";
			}
			lname = trimmedName.Substring(lastSpace + 1);
		}
	}

	internal static RegistryKey GetWriteableRegistryBranch()
	{
		RegistryKey result;
		// writeableRegistryBranch caches the first probe: 1 HKLM, 2 HKCU, 3 neither (null). Any other value probes
		// again, HKLM first. Once cached, later permission changes are not seen.
		switch (writeableRegistryBranch)
		{
		case 1:
			result = Registry.LocalMachine;
			break;
		case 2:
			result = Registry.CurrentUser;
			break;
		case 3:
			result = null;
			break;
		default:
			if (CheckForWriteableKey(Registry.LocalMachine))
			{
				writeableRegistryBranch = 1;
				result = Registry.LocalMachine;
			}
			else if (CheckForWriteableKey(Registry.CurrentUser))
			{
				writeableRegistryBranch = 2;
				result = Registry.CurrentUser;
			}
			else
			{
				writeableRegistryBranch = 3;
				result = null;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// With hkcu_first, HKCU is tried and then HKLM. In that case a missing HKLM key returns its
	/// null result directly instead of trying HKCU again. Without the flag, HKLM is tried and then
	/// HKCU. Keys come from OpenSubKey(string), so they are read-only, and the caller must close
	/// the one returned.
	/// </summary>
	internal static RegistryKey OpenSubkeyIfDataExists(string pathname, [MarshalAs(UnmanagedType.U1)] bool hkcu_first)
	{
		RegistryKey result;
		if (hkcu_first)
		{
			RegistryKey userKey = Registry.CurrentUser.OpenSubKey(pathname);
			if (userKey != null)
			{
				result = userKey;
				return result;
			}
		}
		RegistryKey machineKey = Registry.LocalMachine.OpenSubKey(pathname);
		if (machineKey == null)
		{
			result = (hkcu_first ? machineKey : Registry.CurrentUser.OpenSubKey(pathname));
		}
		else
		{
			result = machineKey;
		}
		return result;
	}

	/// <summary>
	/// A case-sensitive "HKLM\" or "HKCU\" prefix picks the root and drops its 5 characters, so
	/// "HKCU\Software\X" opens "Software\X" under CurrentUser. Any other path, "hklm\..." included,
	/// is opened unchanged under LocalMachine.
	/// </summary>
	internal static RegistryKey OpenSubkeyReadonly(string pathname)
	{
		RegistryKey rootKey = null;
		string subkeyPath = pathname;
		if (subkeyPath.StartsWith("HKLM\\"))
		{
			rootKey = Registry.LocalMachine;
			subkeyPath = subkeyPath.Substring(5);
		}
		else if (subkeyPath.StartsWith("HKCU\\"))
		{
			rootKey = Registry.CurrentUser;
			subkeyPath = subkeyPath.Substring(5);
		}
		else
		{
			rootKey = Registry.LocalMachine;
		}
		RegistryKey result;
		if (rootKey == null)
		{
			result = null;
		}
		else
		{
			result = rootKey.OpenSubKey(subkeyPath);
		}
		return result;
	}

	/// <summary>
	/// Returns -1 when the security key cannot be opened. A result of -1 or 1 from
	/// GetTimeFromOpenKey also becomes -1, and every other value is returned as read. The key is
	/// closed before the result is checked.
	/// </summary>
	internal static long GetFNECallHomeTime(OfficeVer ver)
	{
		RegistryKey securityKey = null;
		securityKey = Module1.OpenFNECallHomeSecurityKey(ver);
		if (securityKey == null)
		{
			return -1L;
		}
		long timeFromOpenKey = Module1.GetTimeFromOpenKey(securityKey, "FNECallHome", true);
		securityKey.Close();
		long callHomeTime;
		if (timeFromOpenKey == -1L || timeFromOpenKey == 1L)
		{
			callHomeTime = -1L;
		}
		else
		{
			callHomeTime = timeFromOpenKey;
		}
		return callHomeTime;
	}

	/// <summary>
	/// Uses the first "&lt;keyword&gt;" and the first "&lt;/keyword&gt;" in value. For keyword "id"
	/// and "&lt;id&gt; 42 &lt;/id&gt;", the start 0 moves past the 4-character tag to 4, the close
	/// tag is at 8, and Substring(4, 4) trims to "42". Remove then Add replaces any earlier entry.
	/// If either tag is missing, the dictionary is left unchanged.
	/// </summary>
	internal static void ExtractResponseField(Dictionary<string, string> response, string keyword, string value)
	{
		checked
		{
			int fieldStart = value.IndexOf("<" + keyword + ">");
			if (fieldStart != -1)
			{
				int closeTagStart = value.IndexOf("</" + keyword + ">");
				if (closeTagStart != -1)
				{
					fieldStart += checked(keyword.Length + 2);
					response.Remove(keyword);
					response.Add(keyword, value.Substring(fieldStart, closeTagStart - fieldStart).Trim());
				}
			}
		}
	}

	/// <summary>
	/// Wide-string data pointer using the 8-character inline limit.
	/// </summary>
	internal unsafe static char* WideStringData(std.basic_string_wchar* d)
	{
		char* charData = (char*)d;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)d + 20)) >= 8u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(char**)d;
		}
		return charData;
	}

	/// <summary>
	/// Returns the data pointer plus the length at offset 16, one past the last character. For
	/// "abc" that is index 3, where the terminator sits.
	/// </summary>
	internal unsafe static sbyte* StringEnd(std.basic_string_char* d)
	{
		std._String_val_char* stringVal = (std._String_val_char*)d;
		sbyte* charData = (sbyte*)stringVal;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)stringVal + 20)) >= 16u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(sbyte**)stringVal;
		}
		sbyte* result;
		checked
		{
			result = charData + *(int*)((byte*)stringVal + 16);
		}
		return result;
	}

	/// <summary>
	/// Returns the same pointer as StringData.
	/// </summary>
	internal unsafe static sbyte* StringCStr(std.basic_string_char* d)
	{
		sbyte* charData = (sbyte*)d;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)d + 20)) >= 16u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(sbyte**)d;
		}
		return charData;
	}

	/// <summary>
	/// Returns d so that appends can be chained.
	/// </summary>
	internal unsafe static std.basic_string_char* StringAppendOperator(std.basic_string_char* d, sbyte _Ch)
	{
		StringPushBack(d, _Ch);
		return d;
	}

	/// <summary>
	/// Same rule as WideStringData, applied to the value part of a wide string.
	/// </summary>
	internal unsafe static char* WideStringValuePointer(std._String_val_wchar* d)
	{
		char* charData = (char*)d;
		int usesHeap;
		checked
		{
			if (unchecked(*(int*)((byte*)d + 20)) >= 8u)
			{
				usesHeap = 1;
			}
			else
			{
				usesHeap = 0;
			}
		}
		if ((byte)usesHeap != 0)
		{
			charData = *(char**)d;
		}
		return charData;
	}

	/// <summary>
	/// Writes the old characters, then _Ch at index _Old_size, then a zero at _Old_size + 1, so the
	/// new buffer needs _Old_size + 2 bytes. For example, "ab" plus 'c' becomes a, b, c, 0.
	/// </summary>
	internal unsafe static void StringPushBackCopy(std.basic_string_char_push_back_lambda.__l2.ca* d, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, sbyte _Ch)
	{
		checked
		{
			memcpy((void*)_New_ptr, (void*)_Old_ptr, _Old_size);
			*(sbyte*)(_New_ptr + (int)_Old_size) = _Ch;
			sbyte terminatorByte = 0;
			*(sbyte*)(_New_ptr + (int)_Old_size + 1) = terminatorByte;
		}
	}

	internal unsafe static void IgnoreCharAllocatorPair(std.allocator_char* _Left, std.allocator_char* _Right)
	{
	}

	internal unsafe static void IgnoreCharAllocatorPair(std.allocator_char* _Left, std.allocator_char* _Right, std.false_type __unnamed002)
	{
	}

	internal unsafe static void IgnoreContainerBaseSwap(std._Container_base0* d, std._Container_base0* A_0)
	{
	}

	/// <summary>
	/// Two licenses match when both the string at 0 (GetLicenseFeatureName) and the string at 24
	/// (GetLicenseVendorString) are equal. The flags at 48 and 49 and the tm at 52 are not
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LicenseEquals(FNELicense* d, FNELicense* rhs)
	{
		int licensesEqual;
		checked
		{
			if (StringContentEquals((std.basic_string_char*)d, (std.basic_string_char*)rhs) && StringContentEquals((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)rhs + 24)))
			{
				licensesEqual = 1;
			}
			else
			{
				licensesEqual = 0;
			}
		}
		return (byte)licensesEqual != 0;
	}

	internal unsafe static std.basic_string_char* GetLicenseFeatureName(FNELicense* d)
	{
		return (std.basic_string_char*)d;
	}

	internal unsafe static std.basic_string_char* GetLicenseVendorString(FNELicense* d)
	{
		checked
		{
			return (std.basic_string_char*)((byte*)d + 24);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetLicenseTimebomb(FNELicense* d)
	{
		checked
		{
			return unchecked(*((byte*)d + 48)) != 0;
		}
	}

	internal unsafe static tm* GetLicenseExpiration(FNELicense* d)
	{
		checked
		{
			return (tm*)((byte*)d + 52);
		}
	}

	/// <summary>
	/// Flag byte 49. GetCurrentLicenseTimebomb checks it before converting the tm at 52.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LicenseHasExpiration(FNELicense* d)
	{
		checked
		{
			return unchecked(*((byte*)d + 49)) != 0;
		}
	}

	/// <summary>
	/// The -1 test runs on the int from fgetc before narrowing, so a data byte 255 is stored as
	/// sbyte -1 and still reports success. At end of file or on error, _Byte is left unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FileGetByte(sbyte* _Byte, _iobuf* _File)
	{
		bool result;
		checked
		{
			int nextChar = fgetc(_File);
			if (nextChar == -1)
			{
				result = false;
			}
			else
			{
				*_Byte = unchecked((sbyte)nextChar);
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// fputc returns -1 on failure, which this maps to false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FilePutByte(sbyte _Byte, _iobuf* _File)
	{
		return fputc(_Byte, _File) != -1;
	}

	/// <summary>
	/// Casting to byte first pushes a stored -1 back as 255. Passing -1 itself to ungetc would be
	/// rejected as end-of-file.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FileUngetByte(sbyte* _Byte, _iobuf* _File)
	{
		bool result;
		checked
		{
			result = (ungetc(unchecked((byte)(*_Byte)), _File) != -1);
		}
		return result;
	}

	/// <summary>
	/// Tears down the stream part found 112 bytes in first, then the stream state at that same
	/// address.
	/// </summary>
	internal unsafe static void DestroyCompleteFileIoStream(std.nc* d)
	{
		checked
		{
			DestroyFileStreamFromIos112((std.nc*)((byte*)d + 112));
		}
		StreamStateDestroyWrapper((std.basic_ios_char*)((byte*)d + 112));
	}

	/// <summary>
	/// Same teardown as DestroyCompleteFileIoStream, with the part at offset 104.
	/// </summary>
	internal unsafe static void DestroyCompleteFileStream(std.nd* d)
	{
		checked
		{
			DestroyFileStreamFromIos104((std.nd*)((byte*)d + 104));
		}
		StreamStateDestroyWrapper((std.basic_ios_char*)((byte*)d + 104));
	}

	internal unsafe static DosPath* InitDosPath(DosPath* d, DosPath.DefaultBehaviorType fDefaultMissingParts)
	{
		// The flag at byte 0 is set before ClearDosPath, which clears the first bytes of the other buffers
		// but not byte 0.
		checked
		{
			*(sbyte*)d = (sbyte)((fDefaultMissingParts == DosPath.DefaultBehaviorType.DefaultMissingParts) ? 1 : 0);
		}
		ClearDosPath(d);
		return d;
	}

	/// <summary>
	/// Writes a zero to the first byte of the buffers at 1, 261, 264, 520 and 776, leaving each one
	/// an empty C string.
	/// </summary>
	internal unsafe static void ClearDosPath(DosPath* d)
	{
		checked
		{
			*(sbyte*)((byte*)d + 776uL) = 0;
			*(sbyte*)((byte*)d + 520uL) = 0;
			*(sbyte*)((byte*)d + 264uL) = 0;
			*(sbyte*)((byte*)d + 261uL) = 0;
			*(sbyte*)((byte*)d + 1uL) = 0;
		}
	}

	/// <summary>
	/// The DosPath starts 4 bytes into the Filename. Only its buffers are cleared, and its flag
	/// byte keeps its value.
	/// </summary>
	internal unsafe static void ClearFilename(Filename* d)
	{
		checked
		{
			ClearDosPath((DosPath*)((byte*)d + 4));
		}
	}

	/// <summary>
	/// Runs LoadFNELicenses on every call, then returns the record embedded 32 bytes into d itself.
	/// The pointer is valid only as long as d is.
	/// </summary>
	internal unsafe static FNELicense* GetCurrentLicense(FNEActivationHelperBase* d)
	{
		checked
		{
			LoadFNELicenses(d);
			return (FNELicense*)((byte*)d + 32uL);
		}
	}

	/// <summary>
	/// Returns 0 when the current license has no expiration flag. Because GetCurrentLicense is
	/// called twice, LoadFNELicenses also runs twice on the expiring path.
	/// </summary>
	internal unsafe static long GetCurrentLicenseTimebomb(FNEActivationHelperBase* d)
	{
		long timebombValue = 0L;
		FNELicense* currentLicense = GetCurrentLicense(d);
		byte hasExpiration;
		checked
		{
			hasExpiration = *((byte*)currentLicense + 49);
		}
		long result;
		if (hasExpiration != 0)
		{
			FNELicense* expiringLicense = GetCurrentLicense(d);
			timebombValue = FNEGetTimebombFromExpirationDate((tm*)((byte*)expiringLicense + 52));
			result = timebombValue;
		}
		else
		{
			result = timebombValue;
		}
		return result;
	}

	internal unsafe static int GetActivatedLicenseCount(FNEActivationHelperBase* d)
	{
		checked
		{
			LoadFNELicenses(d);
			// Records are 88 bytes, as IncrementProxyIterator and LicenseVectorAt step by 88, so the begin/end gap at offsets
			// 8/12 divided by 88 is the count. LoadFNELicenses runs first, as in GetCurrentLicense.
			long licenseCount = (*(int*)((byte*)d + 12) - *(int*)((byte*)d + 8)) / 88L;
			return (int)licenseCount;
		}
	}

	/// <summary>
	/// Same count as GetActivatedLicenseCount, but over the begin/end pair at offsets 20/24. For
	/// example, a gap of 264 bytes gives 3 records.
	/// </summary>
	internal unsafe static int GetExpiredLicenseCount(FNEActivationHelperBase* d)
	{
		checked
		{
			LoadFNELicenses(d);
			long licenseCount = (*(int*)((byte*)d + 24) - *(int*)((byte*)d + 20)) / 88L;
			return (int)licenseCount;
		}
	}

	/// <summary>
	/// Checks the three stored feature names in order. The first match writes its product and level
	/// codes and returns 1, 2 or 4. With no match it returns 0 and leaves *prod and *lev untouched.
	/// </summary>
	internal unsafe static int FeatureNameToProductAndLevel(std.basic_string_char* featureName, ProdCode* prod, LevCode* lev)
	{
		int result;
		if (StringContentEquals(featureName, FNE_Feature_co_profe))
		{
			checked
			{
				*(int*)prod = 31;
				*(int*)lev = 1;
			}
			result = 1;
		}
		else if (StringContentEquals(featureName, FNE_Feature_cd_profe))
		{
			checked
			{
				*(int*)prod = 30;
				*(int*)lev = 1;
			}
			result = 2;
		}
		else if (StringContentEquals(featureName, FNE_Feature_cd_prime))
		{
			checked
			{
				*(int*)prod = 0;
				*(int*)lev = 2;
			}
			result = 4;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The body is empty, so the URL has no effect.
	/// </summary>
	internal unsafe static void IgnoreServerUrl(FNEActivationHelperBase* d, std.basic_string_char* inURL)
	{
	}

	/// <summary>
	/// Searches the activated-license vector at offset 8, the same pair that
	/// GetActivatedLicenseCount measures.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasActivatedLicense(FNEActivationHelperBase* d, FNELicense* feature)
	{
		return LicenseVectorContains((std.vector_FNELicense*)((byte*)d + 8), feature);
	}

	/// <summary>
	/// d is not used. Only the vector passed in is searched.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasLicenseWithFeatureName(FNEActivationHelperBase* d, std.vector_FNELicense* activatedLicenses, std.basic_string_char* featureName)
	{
		return LicenseVectorContainsFeature(activatedLicenses, featureName);
	}

	internal unsafe static void DestroyCompleteOutputFileStream(std.ne* d)
	{
		checked
		{
			DestroyOutputFileStreamFromIos((std.ne*)((byte*)d + 104));
		}
		StreamStateDestroyWrapper((std.basic_ios_char*)((byte*)d + 104));
	}

	/// <summary>
	/// Compares only the stored addresses, so iterators over different vectors are judged by
	/// address alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ProxyIteratorNotEquals(std._Vector_const_iterator_FNELicense* d, std._Vector_const_iterator_FNELicense* _Right)
	{
		int samePosition;
		checked
		{
			if (*(int*)d == *(int*)_Right)
			{
				samePosition = 1;
			}
			else
			{
				samePosition = 0;
			}
		}
		int notEqual;
		if ((byte)samePosition == 0)
		{
			notEqual = 1;
		}
		else
		{
			notEqual = 0;
		}
		return (byte)notEqual != 0;
	}

	/// <summary>
	/// Moves forward one record by adding LicenseRecordSize bytes to the stored address.
	/// </summary>
	internal unsafe static std._Vector_const_iterator_FNELicense* IncrementProxyIterator(std._Vector_const_iterator_FNELicense* d)
	{
		checked
		{
			*(int*)d = *(int*)d + LicenseRecordSize;
		}
		return d;
	}

	internal unsafe static FNELicense* DereferenceProxyIterator(std._Vector_const_iterator_FNELicense* d)
	{
		return *(FNELicense**)d;
	}

	/// <summary>
	/// A zero address compares equal only to another zeroed iterator.
	/// </summary>
	internal unsafe static std._Vector_const_iterator_FNELicense* InitNullProxyIterator(std._Vector_const_iterator_FNELicense* d)
	{
		checked
		{
			*(int*)d = 0;
		}
		return d;
	}

	internal unsafe static std._Vector_iterator_FNELicense* IncrementLicenseIterator(std._Vector_iterator_FNELicense* d)
	{
		checked
		{
			*(int*)d = *(int*)d + LicenseRecordSize;
		}
		return d;
	}

	internal unsafe static FNELicense* DereferenceLicenseIterator(std._Vector_iterator_FNELicense* d)
	{
		return *(FNELicense**)d;
	}

	/// <summary>
	/// Returns begin + _Pos * LicenseRecordSize with no range check, so _Pos must be below the
	/// count. With 88-byte records, index 2 is 176 bytes past begin.
	/// </summary>
	internal unsafe static FNELicense* LicenseVectorAt(std.vector_FNELicense* d, uint _Pos)
	{
		return (FNELicense*)(*(byte**)d + unchecked((int)(_Pos * (uint)LicenseRecordSize)));
	}

	/// <summary>
	/// The vector is empty when the begin pointer at offset 0 equals the end pointer at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LicenseVectorEmpty(std.vector_FNELicense* d)
	{
		int isEmpty;
		checked
		{
			if (*(int*)d == *(int*)((byte*)d + 4))
			{
				isEmpty = 1;
			}
			else
			{
				isEmpty = 0;
			}
		}
		return (byte)isEmpty != 0;
	}

	internal unsafe static std._Vector_const_iterator_FNELicense* LicenseVectorEnd(std.vector_FNELicense* d, std._Vector_const_iterator_FNELicense* e)
	{
		std._Vector_const_iterator_FNELicense* result = e;
		// End position comes from offset 4; LicenseVectorBegin reads begin from offset 0.
		FNELicense* endPosition = *(FNELicense**)((byte*)d + 4);
		*(FNELicense**)e = endPosition;
		return result;
	}

	internal unsafe static std._Vector_iterator_FNELicense* LicenseVectorEnd(std.vector_FNELicense* d, std._Vector_iterator_FNELicense* e)
	{
		std._Vector_iterator_FNELicense* result = e;
		FNELicense* endPosition = *(FNELicense**)((byte*)d + 4);
		*(FNELicense**)e = endPosition;
		return result;
	}

	internal unsafe static std._Vector_const_iterator_FNELicense* LicenseVectorBegin(std.vector_FNELicense* d, std._Vector_const_iterator_FNELicense* e)
	{
		std._Vector_const_iterator_FNELicense* result = e;
		FNELicense* beginPosition = *(FNELicense**)d;
		*(FNELicense**)e = beginPosition;
		return result;
	}

	internal unsafe static std._Vector_iterator_FNELicense* LicenseVectorBegin(std.vector_FNELicense* d, std._Vector_iterator_FNELicense* e)
	{
		std._Vector_iterator_FNELicense* result = e;
		FNELicense* beginPosition = *(FNELicense**)d;
		*(FNELicense**)e = beginPosition;
		return result;
	}

	/// <summary>
	/// The stream counts as open when the file pointer at offset 80 is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OutputFileStreamIsOpen(std.ne* d)
	{
		int isOpen;
		checked
		{
			if (*(int*)((byte*)d + 80uL) != 0)
			{
				isOpen = 1;
			}
			else
			{
				isOpen = 0;
			}
		}
		return (byte)isOpen != 0;
	}

	/// <summary>
	/// Same check, with the file pointer at offset 92.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FileIoStreamIsOpen(std.nc* d)
	{
		int isOpen;
		checked
		{
			if (*(int*)((byte*)d + 92uL) != 0)
			{
				isOpen = 1;
			}
			else
			{
				isOpen = 0;
			}
		}
		return (byte)isOpen != 0;
	}

	/// <summary>
	/// The file buffer sits 16 bytes into this stream.
	/// </summary>
	internal unsafe static std.basic_filebuf_char* FileIoStreamGetBuffer(std.nc* d)
	{
		checked
		{
			return (std.basic_filebuf_char*)((byte*)d + 16uL);
		}
	}

	internal unsafe static void FileBufImbue(std.basic_filebuf_char* d, std.locale* _Loc)
	{
		std.codecvt_char* codecvtFacet = GetCodecvtFacet(_Loc);
		// When the codecvt needs no conversion, the slot at 56 is cleared so FileBufWriteChars takes the direct
		// copy path.
		if (CodecvtAlwaysNoConversionWrapper((std.codecvt_base*)codecvtFacet))
		{
			*(int*)((byte*)d + 56) = 0;
		}
		else
		{
			*(std.codecvt_char**)((byte*)d + 56) = codecvtFacet;
			StreamBufferInitWrapper((std.basic_streambuf_char*)d);
		}
	}

	/// <summary>
	/// Needs an open file at offset 76. A null buffer with a zero count asks setvbuf for mode 4;
	/// anything else asks for mode 0 with the given buffer and size. On success the buffer is
	/// reinitialized through FileBufInit and d is returned. A closed file or a setvbuf failure
	/// returns null.
	/// </summary>
	internal unsafe static std.basic_streambuf_char* FileBufSetBuffer(std.basic_filebuf_char* d, sbyte* _Buffer, long _Count)
	{
		if (*(int*)((byte*)d + 76) != 0)
		{
			int bufferMode;
			if (_Buffer == null && _Count == 0L)
			{
				bufferMode = 4;
			}
			else
			{
				bufferMode = 0;
			}
			if (setvbuf(*(_iobuf**)((byte*)d + 76), _Buffer, bufferMode, unchecked((uint)_Count)) == 0)
			{
				FileBufInit(d, *(_iobuf**)((byte*)d + 76), std.basic_filebuf_char._Initfl._Openfl);
				return (std.basic_streambuf_char*)d;
			}
		}
		return null;
	}

	/// <summary>
	/// Without a conversion facet, the method first fills the free put area with min(count, free)
	/// bytes, then sends the rest straight to the file with fwrite if one is open. The result is
	/// the bytes actually written. For example, 10 bytes with 4 free copies 4 and fwrites 6,
	/// returning 10, or returning 4 if no file is open.
	/// </summary>
	internal unsafe static long FileBufWriteChars(std.basic_filebuf_char* d, sbyte* _Ptr, long _Count)
	{
		checked
		{
			long result;
			if (*(int*)((byte*)d + 56) != 0)
			{
				result = StreamBufferDefaultWriteWrapper((std.basic_streambuf_char*)d, _Ptr, _Count);
			}
			else
			{
				long requestedCount = _Count;
				long bufferedCount = StreamBufferAvailableWrapper((std.basic_streambuf_char*)d);
				if (0L < _Count && 0L < bufferedCount)
				{
					if (_Count < bufferedCount)
					{
						bufferedCount = _Count;
					}
					sbyte* putPointer = PutBufferCurrentWrapper((std.basic_streambuf_char*)d);
					memcpy((void*)putPointer, (void*)_Ptr, (uint)bufferedCount);
					_Ptr += (int)bufferedCount;
					unchecked
					{
						_Count -= bufferedCount;
					}
					AdvancePutPointerWrapper((std.basic_streambuf_char*)d, (int)bufferedCount);
				}
				if (0L < _Count && *(int*)((byte*)d + 76) != 0)
				{
					unchecked
					{
						// Only the count fwrite reports is subtracted, so a short write lowers the
						// returned total.
						_Count -= (long)((ulong)fwrite((void*)_Ptr, 1u, (uint)_Count, *(_iobuf**)((byte*)d + 76)));
					}
				}
				result = requestedCount - _Count;
			}
			return result;
		}
	}
}
