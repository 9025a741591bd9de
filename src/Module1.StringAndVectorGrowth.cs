using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Gives back a block from AllocateBlock: blocks of 4096 bytes or more go through RecoverAlignedBlock to their raw
	/// pointer first, as AllocateBlock aligned them.
	/// </summary>
	internal unsafe static void Deallocate(void* _Ptr, uint _Bytes)
	{
		if (_Bytes >= 4096u)
		{
			RecoverAlignedBlock(&_Ptr, &_Bytes);
		}
		delete(_Ptr, _Bytes);
	}

	/// <summary>
	/// std's "invalid string position" error, raised as a managed exception so callers see it.
	/// </summary>
	internal static void ThrowInvalidStringPosition()
	{
		throw new ArgumentOutOfRangeException("_Off", "invalid string position");
	}

	/// <summary>
	/// Grows a narrow string to _New_size: the capacity rounds up to 16n-1 and at least by half the
	/// old one; size and capacity are written and the new block is returned for the caller to fill.
	/// </summary>
	internal unsafe static sbyte* StringGrow(std.basic_string_char* d, uint _New_size, uint* _Old_capacity)
	{
		uint old = *(uint*)((byte*)d + 20);
		uint cap = _New_size | 15u;
		if (cap < old + old / 2u)
		{
			cap = old + old / 2u;
		}
		*_Old_capacity = old;
		*(uint*)((byte*)d + 16) = _New_size;
		*(uint*)((byte*)d + 20) = cap;
		return (sbyte*)AllocateBlock(cap + 1u);
	}

	/// <summary>
	/// Puts the block from StringGrow in place and frees the old heap block, if there was one.
	/// </summary>
	internal unsafe static void StringAdopt(std.basic_string_char* d, sbyte* _New_ptr, uint _Old_capacity)
	{
		if (16u <= _Old_capacity)
		{
			Deallocate(*(void**)d, _Old_capacity + 1u);
		}
		*(sbyte**)d = _New_ptr;
	}

	/// <summary>
	/// Frees a narrow string's heap block and leaves it empty inline.
	/// </summary>
	internal unsafe static void StringTidy(std.basic_string_char* d)
	{
		if (16u <= *(uint*)((byte*)d + 20))
		{
			Deallocate(*(void**)d, *(uint*)((byte*)d + 20) + 1u);
		}
		StringInitEmpty(d);
	}

	internal unsafe static std.basic_string_char* StringAssign(std.basic_string_char* d, sbyte* _Ptr, uint _Count)
	{
		if (_Count <= *(uint*)((byte*)d + 20))
		{
			sbyte* stringData = GetStringChars(d);
			*(uint*)((byte*)d + 16) = _Count;
			memmove(stringData, _Ptr, _Count);
			*(stringData + _Count) = 0;
			return d;
		}
		uint old;
		sbyte* newBuffer = StringGrow(d, _Count, &old);
		StringAssignIntoNewBuffer(null, newBuffer, _Count, _Ptr);
		StringAdopt(d, newBuffer, old);
		return d;
	}

	internal unsafe static std.basic_string_char* StringAppend(std.basic_string_char* d, sbyte* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)d + 16);
		if (_Count <= *(uint*)((byte*)d + 20) - size)
		{
			sbyte* stringData = GetStringChars(d);
			*(uint*)((byte*)d + 16) = size + _Count;
			memmove(stringData + size, _Ptr, _Count);
			*(stringData + size + _Count) = 0;
			return d;
		}
		uint old;
		sbyte* newBuffer = StringGrow(d, size + _Count, &old);
		StringAppendToNewBuffer(null, newBuffer, (16u <= old) ? *(sbyte**)d : (sbyte*)d, size, _Ptr, _Count);
		StringAdopt(d, newBuffer, old);
		return d;
	}

	internal unsafe static std.basic_string_char* StringInsert(std.basic_string_char* d, uint _Off, sbyte* _Ptr, uint _Count)
	{
		return StringReplace(d, _Off, 0u, _Ptr, _Count);
	}

	/// <summary>
	/// replace(_Off, _N0, _Ptr, _Count). _Ptr may point into this string: the part of it that the
	/// in-place shift moves is read from where it moved to.
	/// </summary>
	internal unsafe static std.basic_string_char* StringReplace(std.basic_string_char* d, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		StringCheckOffset((std._String_val_char*)d, _Off);
		uint size = *(uint*)((byte*)d + 16);
		if (_N0 > size - _Off)
		{
			_N0 = size - _Off;
		}
		uint suffix = size - _N0 - _Off + 1u;
		sbyte* stringData = GetStringChars(d);
		sbyte* at = stringData + _Off;
		if (_Count <= _N0)
		{
			memmove(at, _Ptr, _Count);
			memmove(at + _Count, at + _N0, suffix);
			*(uint*)((byte*)d + 16) = size - (_N0 - _Count);
			return d;
		}
		uint growth = _Count - _N0;
		if (growth <= *(uint*)((byte*)d + 20) - size)
		{
			*(uint*)((byte*)d + 16) = size + growth;
			sbyte* suffixAt = at + _N0;
			uint before = _Count;
			if (!(_Ptr + _Count <= suffixAt || _Ptr > stringData + size))
			{
				before = (suffixAt <= _Ptr) ? 0u : (uint)(suffixAt - _Ptr);
			}
			memmove(suffixAt + growth, suffixAt, suffix);
			memmove(at, _Ptr, before);
			memcpy(at + before, _Ptr + growth + before, _Count - before);
			return d;
		}
		uint old;
		sbyte* newBuffer = StringGrow(d, size + growth, &old);
		StringReplaceIntoNewBuffer(null, newBuffer, (16u <= old) ? *(sbyte**)d : (sbyte*)d, size, _Off, _N0, _Ptr, _Count);
		StringAdopt(d, newBuffer, old);
		return d;
	}

	internal unsafe static void StringPushBack(std.basic_string_char* d, sbyte _Ch)
	{
		uint size = *(uint*)((byte*)d + 16);
		if (size < *(uint*)((byte*)d + 20))
		{
			sbyte* stringData = GetStringChars(d);
			*(uint*)((byte*)d + 16) = size + 1u;
			*(stringData + size) = _Ch;
			*(stringData + size + 1) = 0;
			return;
		}
		uint old;
		sbyte* newBuffer = StringGrow(d, size + 1u, &old);
		StringPushBackCopy(null, newBuffer, (16u <= old) ? *(sbyte**)d : (sbyte*)d, size, _Ch);
		StringAdopt(d, newBuffer, old);
	}

	/// <summary>
	/// The wide counterpart of StringGrow: capacity 8n-1, chars of two bytes, allocated by AllocateWideChars.
	/// </summary>
	internal unsafe static char* WideStringGrow(std.basic_string_wchar* d, uint _New_size, uint* _Old_capacity)
	{
		uint old = *(uint*)((byte*)d + 20);
		uint cap = _New_size | 7u;
		if (cap < old + old / 2u)
		{
			cap = old + old / 2u;
		}
		*_Old_capacity = old;
		*(uint*)((byte*)d + 16) = _New_size;
		*(uint*)((byte*)d + 20) = cap;
		return AllocateWideChars(null, cap + 1u);
	}

	internal unsafe static void WideStringAdopt(std.basic_string_wchar* d, char* _New_ptr, uint _Old_capacity)
	{
		if (8u <= _Old_capacity)
		{
			Deallocate(*(void**)d, (_Old_capacity + 1u) * 2u);
		}
		*(char**)d = _New_ptr;
	}

	internal unsafe static std.basic_string_wchar* WideStringAssign(std.basic_string_wchar* d, char* _Ptr, uint _Count)
	{
		if (_Count <= *(uint*)((byte*)d + 20))
		{
			char* wideData = WideStringData(d);
			*(uint*)((byte*)d + 16) = _Count;
			WideCharTraitsMove(wideData, _Ptr, _Count);
			*(wideData + _Count) = '\0';
			return d;
		}
		uint old;
		char* newBuffer = WideStringGrow(d, _Count, &old);
		FillWideAssignBuffer(null, newBuffer, _Count, _Ptr);
		WideStringAdopt(d, newBuffer, old);
		return d;
	}

	internal unsafe static void WideStringPushBack(std.basic_string_wchar* d, char _Ch)
	{
		uint size = *(uint*)((byte*)d + 16);
		if (size < *(uint*)((byte*)d + 20))
		{
			char* wideData = WideStringData(d);
			*(uint*)((byte*)d + 16) = size + 1u;
			*(wideData + size) = _Ch;
			*(wideData + size + 1) = '\0';
			return;
		}
		uint old;
		char* newBuffer = WideStringGrow(d, size + 1u, &old);
		FillWidePushBackBuffer(null, newBuffer, (8u <= old) ? *(char**)d : (char*)d, size, _Ch);
		WideStringAdopt(d, newBuffer, old);
	}

	/// <summary>
	/// Moves 8-byte pairs [_First, _Last) to _Dest and returns the end of what was written.
	/// </summary>
	internal unsafe static ProgInfo.ValidProductAndLevel* MoveProductLevels(ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, ProgInfo.ValidProductAndLevel* _Dest, std.allocator_ValidProductAndLevel* _Al)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, bytes);
		return (ProgInfo.ValidProductAndLevel*)((byte*)_Dest + bytes);
	}

	/// <summary>
	/// Frees the storage of a vector of plain elements and leaves it empty.
	/// </summary>
	internal unsafe static void VectorFree(void* d)
	{
		if (*(int*)d != 0)
		{
			Deallocate(*(void**)d, (uint)(*(int*)((byte*)d + 8) - *(int*)d));
		}
		*(int*)d = 0;
		*(int*)((byte*)d + 4) = 0;
		*(int*)((byte*)d + 8) = 0;
	}

	/// <summary>
	/// The capacity a full vector grows to for one more element: half again, at least one more.
	/// </summary>
	internal static uint VectorGrowth(uint _Capacity, uint _Size)
	{
		return (_Capacity + _Capacity / 2u > _Size) ? _Capacity + _Capacity / 2u : _Size + 1u;
	}

	internal unsafe static void ProductLevelVectorTidy(std.vector_ValidProductAndLevel* d)
	{
		VectorFree(d);
	}

	internal unsafe static void EmplaceBackProductLevel(std.vector_ValidProductAndLevel* d, ProgInfo.ValidProductAndLevel* _Val)
	{
		if (HasUnusedProductLevelCapacity(d))
		{
			*(long*)(*(byte**)((byte*)d + 4)) = *(long*)_Val;
			*(int*)((byte*)d + 4) += 8;
			return;
		}
		uint size = GetProductLevelVectorSize(d);
		uint cap = GetProductLevelVectorCapacity(d);
		uint newCap = VectorGrowth(cap, size);
		ProgInfo.ValidProductAndLevel* newStorage = AllocateProductLevels((std.allocator_ValidProductAndLevel*)d, newCap);
		*(long*)((byte*)newStorage + size * 8u) = *(long*)_Val;
		MoveProductLevels(*(ProgInfo.ValidProductAndLevel**)d, *(ProgInfo.ValidProductAndLevel**)((byte*)d + 4), newStorage, (std.allocator_ValidProductAndLevel*)d);
		VectorFree(d);
		*(ProgInfo.ValidProductAndLevel**)d = newStorage;
		*(byte**)((byte*)d + 4) = (byte*)newStorage + (size + 1u) * 8u;
		*(byte**)((byte*)d + 8) = (byte*)newStorage + newCap * 8u;
	}

	/// <summary>
	/// Copy-constructs a licence: its two strings, then the plain data from byte 48 on.
	/// </summary>
	internal unsafe static void CopyConstructLicense(FNELicense* d, FNELicense* _Right)
	{
		StringInitEmpty((std.basic_string_char*)d);
		StringInitEmpty((std.basic_string_char*)((byte*)d + 24));
		StringAssignOperator((std.basic_string_char*)d, (std.basic_string_char*)_Right);
		StringAssignOperator((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)_Right + 24));
		memcpy((byte*)d + 48, (byte*)_Right + 48, 40u);
	}

	/// <summary>
	/// Move-constructs a licence: the strings are taken over and the source's left empty.
	/// </summary>
	internal unsafe static void MoveConstructLicense(FNELicense* d, FNELicense* _Right)
	{
		StringTakeContents((std.basic_string_char*)d, (std.basic_string_char*)_Right, default(std.true_type));
		StringTakeContents((std.basic_string_char*)((byte*)d + 24), (std.basic_string_char*)((byte*)_Right + 24), default(std.true_type));
		memcpy((byte*)d + 48, (byte*)_Right + 48, 40u);
	}

	internal unsafe static void DestroyLicenseRange(FNELicense* _First, FNELicense* _Last, std.allocator_FNELicense* _Al)
	{
		for (; _First != _Last; _First = (FNELicense*)((byte*)_First + LicenseRecordSize))
		{
			StringTidy((std.basic_string_char*)_First);
			StringTidy((std.basic_string_char*)((byte*)_First + 24));
		}
	}

	internal unsafe static void LicenseVectorTidy(std.vector_FNELicense* d)
	{
		DestroyLicenseRange(*(FNELicense**)d, *(FNELicense**)((byte*)d + 4), (std.allocator_FNELicense*)d);
		VectorFree(d);
	}

	internal unsafe static void StringVectorTidy(std.vector_basic_string_char* d)
	{
		for (std.basic_string_char* stringEntry = StringVectorBegin(d); stringEntry != StringVectorEnd(d); stringEntry = (std.basic_string_char*)((byte*)stringEntry + 24))
		{
			StringTidy(stringEntry);
		}
		VectorFree(d);
	}

	/// <summary>
	/// Grows the licence vector by half, puts a copy of _Val at _Where and moves the others around
	/// it.
	/// </summary>
	internal unsafe static void EmplaceLicenseReallocate(std.vector_FNELicense* d, FNELicense* _Where, FNELicense* _Val)
	{
		FNELicense* first = *(FNELicense**)d;
		FNELicense* last = *(FNELicense**)((byte*)d + 4);
		uint size = LicenseVectorSize(d);
		uint cap = GetLicenseVectorCapacity(d);
		uint newCap = VectorGrowth(cap, size);
		FNELicense* newStorage = AllocateLicenses((std.allocator_FNELicense*)d, newCap);
		FNELicense* at = (FNELicense*)((byte*)newStorage + ((byte*)_Where - (byte*)first));
		CopyConstructLicense(at, _Val);
		MoveLicensesUninitialized(first, _Where, newStorage, default(std._General_ptr_iterator_tag));
		MoveLicensesUninitialized(_Where, last, (FNELicense*)((byte*)at + LicenseRecordSize), default(std._General_ptr_iterator_tag));
		LicenseVectorTidy(d);
		*(FNELicense**)d = newStorage;
		*(byte**)((byte*)d + 4) = (byte*)newStorage + (size + 1u) * (uint)LicenseRecordSize;
		*(byte**)((byte*)d + 8) = (byte*)newStorage + newCap * (uint)LicenseRecordSize;
	}

	/// <summary>
	/// push_back into the vector of 104-byte SKU records: a licence, then 16 bytes of plain data.
	/// </summary>
	internal unsafe static void EmplaceBackSku(std.vector_SKU_FNELicense* d, SKU_FNELicense* _Val)
	{
		byte* first = *(byte**)d;
		byte* end = *(byte**)((byte*)d + 4);
		uint size = (uint)((end - first) / SkuRecordSize);
		uint cap = (uint)((*(byte**)((byte*)d + 8) - first) / SkuRecordSize);
		uint newCap = VectorGrowth(cap, size);
		byte* newStorage = null;
		if (cap == size)
		{
			newStorage = (byte*)AllocateBlock(newCap * (uint)SkuRecordSize);
			end = newStorage + size * (uint)SkuRecordSize;
		}
		CopyConstructLicense((FNELicense*)end, (FNELicense*)_Val);
		memcpy(end + LicenseRecordSize, (byte*)_Val + LicenseRecordSize, 16u);
		if (newStorage != null)
		{
			for (uint i = 0u; i < size; i++)
			{
				MoveConstructLicense((FNELicense*)(newStorage + i * (uint)SkuRecordSize), (FNELicense*)(first + i * (uint)SkuRecordSize));
				memcpy(newStorage + i * (uint)SkuRecordSize + LicenseRecordSize, first + i * (uint)SkuRecordSize + LicenseRecordSize, 16u);
			}
			SkuVectorTidy(d);
			*(byte**)d = newStorage;
			*(byte**)((byte*)d + 8) = newStorage + newCap * (uint)SkuRecordSize;
		}
		*(byte**)((byte*)d + 4) = end + SkuRecordSize;
	}

	internal unsafe static void SkuVectorTidy(std.vector_SKU_FNELicense* d)
	{
		for (byte* skuEntry = *(byte**)d; skuEntry != *(byte**)((byte*)d + 4); skuEntry += SkuRecordSize)
		{
			StringTidy((std.basic_string_char*)skuEntry);
			StringTidy((std.basic_string_char*)(skuEntry + 24));
		}
		VectorFree(d);
	}

	internal unsafe static void DestroyUTF8StringBase(UTF8StringBase* d)
	{
		StringTidy((std.basic_string_char*)d);
	}

	/// <summary>
	/// Tears down the helper: both licence vectors and the current licence.
	/// </summary>
	internal unsafe static void DestroyFNEActivationHelperBase(FNEActivationHelperBase* d)
	{
		LicenseVectorTidy((std.vector_FNELicense*)((byte*)d + 8));
		LicenseVectorTidy((std.vector_FNELicense*)((byte*)d + 20));
		DestroyLicenseRange((FNELicense*)((byte*)d + 32), (FNELicense*)((byte*)d + 120), null);
	}
}
