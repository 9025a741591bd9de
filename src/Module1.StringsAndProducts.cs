/*
 * Low-level helpers that work directly on the byte layouts of native narrow strings, stream
 * buffers, heap blocks and a ProgInfo record, plus lookup tables between product, level, SKU and
 * version codes. A string value is 24 bytes: the first 16 hold either the characters inline or a
 * pointer to heap characters, the length sits at offset 16 and the capacity at offset 20, and a
 * capacity of 16 or more selects the heap pointer. Blocks of 4096 bytes or more go through
 * AllocateAlignedBlock, which stores the raw pointer just before the aligned address so that
 * RecoverAlignedBlock can find it again. A ProgInfo starts with begin and end pointers to 8-byte
 * product/level pairs; IsValidatedBy walks them and writes the first match to offsets 12 and 16,
 * where the getters at the end read it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Placement form: no memory is allocated; the given address is returned unchanged so the
	/// caller constructs in place.
	/// </summary>
	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* _Ptr)
	{
		Module1.__ExceptionPtrDestroy((void*)_Ptr);
	}

	[SpecialName]
	internal unsafe static std.exception_ptr* CopyExceptionPtr(std.exception_ptr* _Left, std.exception_ptr* _Right)
	{
		// Returning the left operand lets calls be chained the way an assignment result would be.
		Module1.__ExceptionPtrCopy((void*)_Left, (void*)_Right);
		return _Left;
	}

	internal static int GetIntMaxValue()
	{
		return int.MaxValue;
	}

	internal unsafe static int CharTraitsCompare(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return Module1.memcmp(_First1, _First2, _Count);
	}

	internal unsafe static uint CharTraitsLength(sbyte* _First)
	{
		return Module1.strlen(_First);
	}

	internal unsafe static sbyte* CharTraitsCopy(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)Module1.memcpy(_First1, _First2, _Count);
	}

	internal unsafe static sbyte* CharTraitsFind(sbyte* _First, uint _Count, sbyte* _Ch)
	{
		// memchr takes the character as an int and returns null when it is absent from the first
		// _Count bytes.
		return (sbyte*)Module1.memchr(_First, (int)(*_Ch), _Count);
	}

	internal unsafe static sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)Module1.memmove(_First1, _First2, _Count);
	}

	internal unsafe static void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharTraitsEq(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	internal unsafe static sbyte CharTraitsToCharType(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	internal unsafe static int CharTraitsToIntType(sbyte* _Ch)
	{
		// Casting through byte maps every character to 0..255, so no real character can equal the
		// end-of-file value -1; for example sbyte -1 becomes 255.
		return (int)(byte)(*_Ch);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharTraitsEqIntType(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Returns the value unchanged unless it is -1, in which case the result is 0, because value is
	/// -1 and so the comparison with 0 fails.
	/// </summary>
	internal unsafe static int CharTraitsNotEof(int* _Meta)
	{
		int value = -1;
		int result;
		if (*_Meta != -1)
		{
			result = *_Meta;
		}
		else
		{
			bool eofIsZero = value == 0;
			result = (eofIsZero ? 1 : 0);
		}
		return result;
	}

	internal static int CharTraitsEof()
	{
		return -1;
	}

	internal unsafe static void IgnoreContainerBase(std._Container_base0* __unnamed000)
	{
	}

	[SpecialName]
	internal unsafe static std._Container_base12* CopyContainerBase(std._Container_base12* _Left, std._Container_base12* __unnamed001)
	{
		*(int*)_Left = 0;
		return _Left;
	}

	/// <summary>
	/// Copies the parent's proxy pointer from its first slot into the iterator's first slot; with a
	/// null parent the iterator is left as it was.
	/// </summary>
	internal unsafe static void IteratorAdoptProxy(std._Iterator_base12* _Right, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			std._Container_proxy* proxy = *(std._Container_proxy**)_Parent;
			*(std._Container_proxy**)_Right = proxy;
		}
	}

	internal static uint GetCharAllocationSize(uint _Count)
	{
		return _Count;
	}

	internal unsafe static void* DefaultAllocate(uint _Bytes)
	{
		return Module1.@new(_Bytes);
	}

	/// <summary>
	/// Precondition: *_Ptr must come from AllocateAlignedBlock and *_Bytes is the size given to it.
	/// </summary>
	internal unsafe static void RecoverAlignedBlock(void** _Ptr, uint* _Bytes)
	{
		*_Bytes += 35u;
		uint rawPointer = (uint)(*(int*)((byte*)*_Ptr - 4));
		uint alignGap = (uint)(*(int*)_Ptr) - rawPointer;
		bool outOfRange = alignGap < 4u || alignGap > 35u;
		if (outOfRange)
		{
			Module1._invalid_parameter_noinfo_noreturn();
		}
		*(int*)_Ptr = (int)rawPointer;
	}

	internal static uint ConvertStringSize(uint _Len)
	{
		return _Len;
	}

	internal unsafe static std.ios_base* StreamSetFixed(std.ios_base* _Iosbase)
	{
		// Passes 8192 as the new flag bits and 12288 as the mask of bits they replace, and returns
		// the same stream so calls can be chained.
		Module1.StreamSetFlagsWrapper(_Iosbase, 8192, 12288);
		return _Iosbase;
	}

	internal unsafe static std.vector_ValidProductAndLevel* ProgInfoGetProductLevels(ProgInfo* _Left)
	{
		// The product/level vector sits at offset 0 of ProgInfo, so the record pointer is reused
		// as the vector pointer.
		return (std.vector_ValidProductAndLevel*)_Left;
	}

	/// <summary>
	/// Offset 12 is the product the IsValidatedBy walk sets on a match; offset 16, set by ProgInfoSetLevel, is
	/// the level.
	/// </summary>
	internal unsafe static void ProgInfoSetProduct(ProgInfo* _Left, ProdCode p)
	{
		*(int*)((byte*)_Left + 12) = (int)p;
	}

	/// <summary>
	/// Writes the level half of a match; see the note on ProgInfoSetProduct for the offsets.
	/// </summary>
	internal unsafe static void ProgInfoSetLevel(ProgInfo* _Left, LevCode l)
	{
		*(int*)((byte*)_Left + 16) = (int)l;
	}

	internal static double VersionCodeToVersionDouble(OfficeVer ver)
	{
		OfficeVer verCopy = ver;
		OfficeVer verSwitch = verCopy;
		double result;
		// MsOffice97 through MsOffice2021 map to the numbers 8.0 through 19.0 in enum order, and
		// the early codes map to 3.5 through 7.0; MsOffice2024 and any unlisted code both give
		// 0.0.
		switch (verSwitch)
		{
		case OfficeVer.MsOffice35:
			result = 3.5;
			break;
		case OfficeVer.MsOffice40:
			result = 4.0;
			break;
		case OfficeVer.MsOffice45:
			result = 4.5;
			break;
		case OfficeVer.MsOffice50:
			result = 5.0;
			break;
		case OfficeVer.MsOffice60:
			result = 6.0;
			break;
		case OfficeVer.MsOffice70:
			result = 7.0;
			break;
		case OfficeVer.MsOffice97:
			result = 8.0;
			break;
		case OfficeVer.MsOffice2000:
			result = 9.0;
			break;
		case OfficeVer.MsOfficeXp:
			result = 10.0;
			break;
		case OfficeVer.MsOffice2003:
			result = 11.0;
			break;
		case OfficeVer.MsOffice2007:
			result = 12.0;
			break;
		case OfficeVer.MsOffice2010:
			result = 13.0;
			break;
		case OfficeVer.MsOffice2013:
			result = 14.0;
			break;
		case OfficeVer.MsOffice2016:
			result = 15.0;
			break;
		case OfficeVer.MsOffice2019:
			result = 16.0;
			break;
		case OfficeVer.MsOfficeAll:
			result = 17.0;
			break;
		case OfficeVer.MsOffice365:
			result = 18.0;
			break;
		case OfficeVer.MsOffice2021:
			result = 19.0;
			break;
		case OfficeVer.MsOffice2024:
			result = 0.0;
			break;
		default:
			result = 0.0;
			break;
		}
		return result;
	}

	internal static OfficeVer VersionDoubleToVersionCode(double ver)
	{
		// Each threshold sits halfway between two numbers, so a value is rounded to the nearest:
		// 11.4 gives MsOffice2003, 11.5 gives MsOffice2007. Anything below 8.5, including 0.0 and
		// 3.5 through 7.0, gives MsOffice97, and 19.5 or above gives MsOffice2024.
		bool below8Point5 = ver < 8.5;
		OfficeVer result;
		if (below8Point5)
		{
			result = OfficeVer.MsOffice97;
		}
		else
		{
			bool below9Point5 = ver < 9.5;
			if (below9Point5)
			{
				result = OfficeVer.MsOffice2000;
			}
			else
			{
				bool below10Point5 = ver < 10.5;
				if (below10Point5)
				{
					result = OfficeVer.MsOfficeXp;
				}
				else
				{
					bool below11Point5 = ver < 11.5;
					if (below11Point5)
					{
						result = OfficeVer.MsOffice2003;
					}
					else
					{
						bool below12Point5 = ver < 12.5;
						if (below12Point5)
						{
							result = OfficeVer.MsOffice2007;
						}
						else
						{
							bool below13Point5 = ver < 13.5;
							if (below13Point5)
							{
								result = OfficeVer.MsOffice2010;
							}
							else
							{
								bool below14Point5 = ver < 14.5;
								if (below14Point5)
								{
									result = OfficeVer.MsOffice2013;
								}
								else
								{
									bool below15Point5 = ver < 15.5;
									if (below15Point5)
									{
										result = OfficeVer.MsOffice2016;
									}
									else
									{
										bool below16Point5 = ver < 16.5;
										if (below16Point5)
										{
											result = OfficeVer.MsOffice2019;
										}
										else
										{
											bool below17Point5 = ver < 17.5;
											if (below17Point5)
											{
												result = OfficeVer.MsOfficeAll;
											}
											else
											{
												bool below18Point5 = ver < 18.5;
												if (below18Point5)
												{
													result = OfficeVer.MsOffice365;
												}
												else
												{
													bool below19Point5 = ver < 19.5;
													if (below19Point5)
													{
														result = OfficeVer.MsOffice2021;
													}
													else
													{
														result = OfficeVer.MsOffice2024;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}

	internal unsafe static void DestroyStreamObjectAndIos(std.dr* p)
	{
		// Both steps work on the part that starts 80 bytes into the object: the string-stream part
		// is torn down first, then the stream state at that same address.
		Module1.DestroyInputStringStreamFromIos((std.dr*)((byte*)p + 80));
		Module1.StreamStateDestroyWrapper((std.basic_ios_char*)((byte*)p + 80));
	}

	internal static SKUActivated ProductAndLevelToSKU(ProdCode prod, LevCode lev)
	{
		// Only three product and level pairs have an SKU; every other pair gives
		// SKUActivated.None. SKUToProductAndLevel maps the same three back the other way.
		bool isOutlookPersonal = prod == ProdCode.MsOutlook && lev == LevCode.MsPersonal;
		SKUActivated result;
		if (isOutlookPersonal)
		{
			result = SKUActivated.OutlookPersonal;
		}
		else
		{
			bool isWordPersonal = prod == ProdCode.MsWord && lev == LevCode.MsPersonal;
			if (isWordPersonal)
			{
				result = SKUActivated.WordPersonal;
			}
			else
			{
				bool isProjectProfessional = prod == ProdCode.MsProject && lev == LevCode.MsProfessional;
				if (isProjectProfessional)
				{
					result = SKUActivated.ProjectProfessional;
				}
				else
				{
					result = SKUActivated.None;
				}
			}
		}
		return result;
	}

	internal unsafe static void SKUToProductAndLevel(SKUActivated inSKU, ProdCode* outProd, LevCode* outLev)
	{
		SKUActivated skuCopy = inSKU;
		SKUActivated skuSwitch = skuCopy;
		// Any SKU other than the three known ones writes MsUnknown to both outputs, so the outputs
		// are always set.
		if (skuSwitch != SKUActivated.OutlookPersonal)
		{
			if (skuSwitch != SKUActivated.WordPersonal)
			{
				if (skuSwitch != SKUActivated.ProjectProfessional)
				{
					*outProd = ProdCode.MsUnknown;
					*outLev = LevCode.MsUnknown;
				}
				else
				{
					*outProd = ProdCode.MsProject;
					*outLev = LevCode.MsProfessional;
				}
			}
			else
			{
				*outProd = ProdCode.MsWord;
				*outLev = LevCode.MsPersonal;
			}
		}
		else
		{
			*outProd = ProdCode.MsOutlook;
			*outLev = LevCode.MsPersonal;
		}
	}

	internal static ProdCode ProductCodeToProductFamilyCode(ProdCode prod)
	{
		// Groups products under one representative code: for example MsWord and MsAccess give
		// MsProject, and MsPowerPoint gives MsExcel. Most other listed codes map to themselves,
		// and any code not listed gives MsUnknown.
		switch (prod)
		{
		case ProdCode.MsProject:
		case ProdCode.MsAccess:
		case ProdCode.MsWord:
			return ProdCode.MsProject;
		case ProdCode.MsExcel:
		case ProdCode.MsPowerPoint:
			return ProdCode.MsExcel;
		case ProdCode.MsFrontpage:
		case ProdCode.MsPublisher:
			return ProdCode.MsFrontpage;
		case ProdCode.MsGoldCluster:
			return ProdCode.MsGoldCluster;
		case ProdCode.MsMap:
		case ProdCode.MsVisio:
		case ProdCode.MsOutlook:
			return ProdCode.MsMap;
		case ProdCode.MsMcis:
			return ProdCode.MsMcis;
		case ProdCode.MsMediaSpo:
			return ProdCode.MsMediaSpo;
		case ProdCode.MsPhoto55:
			return ProdCode.MsPhoto55;
		case ProdCode.MsPowerpoint30:
			return ProdCode.MsPowerpoint30;
		case ProdCode.MsProjectPsrv:
			return ProdCode.MsProjectPsrv;
		case ProdCode.MsPssystem1:
			return ProdCode.MsPssystem1;
		case ProdCode.MsPssystem2:
			return ProdCode.MsPssystem2;
		case ProdCode.MsPssystem3:
			return ProdCode.MsPssystem3;
		case ProdCode.MsPssystem4:
			return ProdCode.MsPssystem4;
		case ProdCode.MsPssystem5:
			return ProdCode.MsPssystem5;
		case ProdCode.MsPssystem55:
			return ProdCode.MsPssystem55;
		case ProdCode.MsPubExpress:
		case ProdCode.MsWd4misc:
			return ProdCode.MsPubExpress;
		case ProdCode.MsPublisherPsrv:
			return ProdCode.MsPublisherPsrv;
		case ProdCode.MsSchedule:
			return ProdCode.MsSchedule;
		case ProdCode.MsSdk:
			return ProdCode.MsSdk;
		case ProdCode.MsSped2:
			return ProdCode.MsSped2;
		case ProdCode.MsSped3:
			return ProdCode.MsSped3;
		case ProdCode.MsSped4:
			return ProdCode.MsSped4;
		case ProdCode.MsSpsystem1:
			return ProdCode.MsSpsystem1;
		case ProdCode.MsSpsystem2:
			return ProdCode.MsSpsystem2;
		case ProdCode.MsSpsystem3:
			return ProdCode.MsSpsystem3;
		case ProdCode.MsWskiffnot:
			return ProdCode.MsWskiffnot;
		}
		return ProdCode.MsUnknown;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsValidatedBy(ProgInfo* whatToActivate, ProdCode potentialParentProd, LevCode potentialParentLev)
	{
		std.vector_ValidProductAndLevel* vec = (std.vector_ValidProductAndLevel*)whatToActivate;
		// Begin is the pointer at offset 0 and end the pointer at offset 4, and pairs are 8 bytes
		// (product, then level). The first pair the four-argument overload accepts wins, so list
		// order matters; an empty list returns false and leaves offsets 12 and 16 untouched.
		for (ProgInfo.ValidProductAndLevel* pairPtr = *(ProgInfo.ValidProductAndLevel**)vec; pairPtr != *(ProgInfo.ValidProductAndLevel**)((byte*)vec + 4); pairPtr = (ProgInfo.ValidProductAndLevel*)((byte*)pairPtr + 8))
		{
			ProgInfo.ValidProductAndLevel* currentPair = pairPtr;
			ProdCode allowedProd = (ProdCode)(*(int*)currentPair);
			ProdCode parentProd = potentialParentProd;
			LevCode allowedLev = (LevCode)(*(int*)((byte*)currentPair + 4));
			LevCode parentLev = potentialParentLev;
			bool pairCovered = Module1.IsValidatedBy(allowedProd, allowedLev, parentProd, parentLev);
			if (pairCovered)
			{
				ProdCode matchedProd = (ProdCode)(*(int*)currentPair);
				*(int*)((byte*)whatToActivate + 12) = (int)matchedProd;
				LevCode matchedLev = (LevCode)(*(int*)((byte*)currentPair + 4));
				*(int*)((byte*)whatToActivate + 16) = (int)matchedLev;
				return true;
			}
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
	{
		bool result;
		// The 0.01 tolerance allows for floating-point rounding: checking 11.0 against a parent of
		// 10.995 gives 10.99 <= 10.995, so it passes. It still fails whenever IsUnknownVersion
		// reports the parent version as unknown.
		if (verToBeChecked - 0.01 <= potentialParentVer)
		{
			bool parentKnown = !Module1.IsUnknownVersion(potentialParentVer);
			result = parentKnown;
		}
		else
		{
			result = false;
		}
		return result;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* ProductLevelVectorEnd(std.vector_ValidProductAndLevel* _Left)
	{
		// Reads the end pointer at offset 4, the same slot IsValidatedBy stops at.
		return *(ProgInfo.ValidProductAndLevel**)((byte*)_Left + 4);
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* ProductLevelVectorBegin(std.vector_ValidProductAndLevel* _Left)
	{
		return *(ProgInfo.ValidProductAndLevel**)_Left;
	}

	internal unsafe static uint StringFindChars(std.basic_string_char* pThis, sbyte* _Ptr, uint _Off)
	{
		std._String_val_char* stringVal = (std._String_val_char*)pThis;
		uint needleLength = Module1.strlen(_Ptr);
		sbyte* stringData = (sbyte*)stringVal;
		// A capacity of 16 or more means the first 16 bytes hold a heap pointer rather than the
		// characters themselves.
		bool usesHeap = 16u <= *(uint*)((byte*)stringVal + 20);
		if (usesHeap)
		{
			stringData = *(sbyte**)stringVal;
		}
		// Returns the index of the first occurrence at or after _Off, or uint.MaxValue when there
		// is none.
		return Module1.TraitsFindSubstring(stringData, *(uint*)((byte*)stringVal + 16), _Off, _Ptr, needleLength);
	}

	internal unsafe static std.basic_string_char* StringReplace(std.basic_string_char* _Left, uint _Off, uint _N0, sbyte* _Ptr)
	{
		uint insertLength = Module1.strlen(_Ptr);
		return Module1.StringReplace(_Left, _Off, _N0, _Ptr, insertLength);
	}

	internal unsafe static int StringBufPutBackFail(std.basic_stringbuf_char* p, int _Meta)
	{
		int value = -1;
		sbyte* getPointer = Module1.GetBufferCurrentWrapper((std.basic_streambuf_char*)p);
		// A character may be put back only if there is a previous buffer position and the value is
		// -1, equals the previous character, or bit 2 of the int at offset 60 is clear. That last
		// case allows overwriting the previous character with a different one.
		bool canPutBack = getPointer != null && (ulong)getPointer > (ulong)Module1.GetBufferBeginWrapper((std.basic_streambuf_char*)p)
			&& (-1 == _Meta || (sbyte)_Meta == *(getPointer - 1) || (*(int*)((byte*)p + 60) & 2) == 0);
		int result;
		if (canPutBack)
		{
			Module1.AdvanceGetPointerWrapper((std.basic_streambuf_char*)p, -1);
			bool notEof = -1 != _Meta;
			if (notEof)
			{
				sbyte putBackChar = (sbyte)_Meta;
				*Module1.GetBufferCurrentWrapper((std.basic_streambuf_char*)p) = putBackChar;
			}
			// A put-back -1 reports 0, since value is -1 and fails the comparison with 0; a
			// refusal reports -1.
			result = ((_Meta != -1) ? _Meta : ((value == 0) ? 1 : 0));
		}
		else
		{
			result = -1;
		}
		return result;
	}

	internal unsafe static void IgnoreStringAlloc(std._String_alloc_char* __unnamed000)
	{
	}

	internal unsafe static void IgnoreStringPair(std._Compressed_pair_String_val_char* __unnamed000)
	{
	}

	internal unsafe static void IgnoreStringValue(std._String_val_char* __unnamed000)
	{
	}

	internal unsafe static sbyte* AddressOfChar(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel** GetProductLevelLastSlot(std._Vector_alloc_ValidProductAndLevel* p)
	{
		// Gives the address of the slot at offset 4, which IsValidatedBy and ProductLevelVectorEnd
		// read as the end pointer.
		return (ProgInfo.ValidProductAndLevel**)((byte*)p + 4);
	}

	internal unsafe static ProgInfo.ValidProductAndLevel** GetProductLevelFirstSlot(std._Vector_alloc_ValidProductAndLevel* p)
	{
		return (ProgInfo.ValidProductAndLevel**)p;
	}

	internal unsafe static void IgnoreStringBufferUnion(std._String_val_char._Bxty* __unnamed000)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringValueIsLarge(std._String_val_char* pThis)
	{
		// Same test StringFindChars uses: capacity at offset 20 of 16 or more means heap storage.
		return 16u <= *(uint*)((byte*)pThis + 20);
	}

	internal unsafe static sbyte* StringValueData(std._String_val_char* pThis)
	{
		sbyte* stringData = (sbyte*)pThis;
		bool usesHeap = 16u <= *(uint*)((byte*)pThis + 20);
		if (usesHeap)
		{
			stringData = *(sbyte**)pThis;
		}
		return stringData;
	}

	internal unsafe static sbyte* StringValueDataConst(std._String_val_char* pThis)
	{
		sbyte* stringData = (sbyte*)pThis;
		bool usesHeap = 16u <= *(uint*)((byte*)pThis + 20);
		if (usesHeap)
		{
			stringData = *(sbyte**)pThis;
		}
		return stringData;
	}

	internal unsafe static std.allocator_char* CopyCharAllocator(std.allocator_char* pThis, std.allocator_char* _Al)
	{
		return pThis;
	}

	internal unsafe static std._String_val_char* StringAllocGetValue(std._String_alloc_char* pThis)
	{
		return (std._String_val_char*)pThis;
	}

	internal unsafe static std._String_val_char* StringAllocGetValueConst(std._String_alloc_char* pThis)
	{
		return (std._String_val_char*)pThis;
	}

	internal unsafe static std.allocator_char* StringAllocGetAllocator(std._String_alloc_char* pThis)
	{
		return (std.allocator_char*)pThis;
	}

	internal unsafe static std.allocator_char* StringAllocGetAllocatorConst(std._String_alloc_char* pThis)
	{
		return (std.allocator_char*)pThis;
	}

	internal unsafe static void IgnoreStringAllocProxy(std._String_alloc_char* __unnamed000)
	{
	}

	internal unsafe static void StringInitEmpty(std.basic_string_char* pThis)
	{
		std._String_val_char* stringVal = (std._String_val_char*)pThis;
		*(uint*)((byte*)stringVal + 16) = 0u;
		*(uint*)((byte*)stringVal + 20) = 15u;
		sbyte nulChar = 0;
		*(sbyte*)stringVal = nulChar;
	}

	internal unsafe static uint* MaxUInt(uint* _Left, uint* _Right)
	{
		// On equal values the left pointer is returned; MinUInt and MaxCharPointer break ties the
		// same way.
		bool leftSmaller = *_Left < *_Right;
		uint* result;
		if (leftSmaller)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static void StringReplaceIntoNewBuffer(std.basic_string_char_replace_lambda.__l2.cb* __unnamed000, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		Module1.memcpy((void*)_New_ptr, (void*)_Old_ptr, _Off);
		Module1.memcpy((void*)(_New_ptr + _Off), (void*)_Ptr, _Count);
		Module1.memcpy((void*)(_New_ptr + _Off + _Count), (void*)(_Old_ptr + _Off + _N0), _Old_size - _N0 - _Off + 1u);
	}

	internal unsafe static std.basic_string_char* StringAssign(std.basic_string_char* _Left, sbyte* _Ptr)
	{
		uint textLength = Module1.strlen(_Ptr);
		return Module1.StringAssign(_Left, _Ptr, textLength);
	}

	internal unsafe static void StringAssignIntoNewBuffer(std.basic_string_char_assign_lambda.__l2.cd* __unnamed000, sbyte* _New_ptr, uint _Count, sbyte* _Ptr)
	{
		// _New_ptr needs room for _Count + 1 bytes, since the terminator is written after the
		// copied text.
		Module1.memcpy((void*)_New_ptr, (void*)_Ptr, _Count);
		sbyte nulChar = 0;
		*(_New_ptr + _Count) = nulChar;
	}

	internal unsafe static void StringTakeContents(std.basic_string_char* pThis, std.basic_string_char* _Right, std.true_type __unnamed002)
	{
		std._String_val_char* destVal = (std._String_val_char*)pThis;
		std._String_val_char* right = (std._String_val_char*)_Right;
		byte* desst = (byte*)destVal;
		byte* srcc = (byte*)right;
		// The 24-byte raw copy moves either the inline characters or the heap pointer; the
		// destination's previous contents are overwritten without being released here.
		Module1.memcpy((void*)desst, (void*)srcc, 24u);
		std._String_val_char* sourceVal = (std._String_val_char*)_Right;
		*(uint*)((byte*)sourceVal + 16) = 0u;
		*(uint*)((byte*)sourceVal + 20) = 15u;
		sbyte nulChar = 0;
		*(sbyte*)sourceVal = nulChar;
	}

	/// <summary>
	/// Same size rule as AllocateBlock: 4096 bytes or more aligned, smaller plain, zero gives null.
	/// </summary>
	internal unsafe static sbyte* AllocateChars(std.allocator_char* A_0, uint _Count)
	{
		void* allocatedBlock;
		bool isLarge = _Count >= 4096u;
		if (isLarge)
		{
			allocatedBlock = Module1.AllocateAlignedBlock(_Count);
		}
		else
		{
			bool nonZero = _Count > 0u;
			if (nonZero)
			{
				allocatedBlock = Module1.@new(_Count);
			}
			else
			{
				allocatedBlock = null;
			}
		}
		return (sbyte*)allocatedBlock;
	}

	internal unsafe static long FposToStreamOffset(std.fpos_Mbstatet* p)
	{
		// The stream offset is the sum of the two 64-bit fields at offsets 0 and 8.
		return *(long*)p + *(long*)((byte*)p + 8);
	}

	internal unsafe static std._Vector_val_ValidProductAndLevel* GetProductLevelVectorData(std._Vector_alloc_ValidProductAndLevel* p)
	{
		return (std._Vector_val_ValidProductAndLevel*)p;
	}

	internal unsafe static std._String_val_char* StringPairGetValue(std._Compressed_pair_String_val_char* pThis)
	{
		return (std._String_val_char*)pThis;
	}

	internal unsafe static std._String_val_char* StringPairGetValueConst(std._Compressed_pair_String_val_char* pThis)
	{
		return (std._String_val_char*)pThis;
	}

	internal unsafe static std.allocator_char* StringPairGetAllocator(std._Compressed_pair_String_val_char* pThis)
	{
		return (std.allocator_char*)pThis;
	}

	internal unsafe static std.allocator_char* StringPairGetAllocatorConst(std._Compressed_pair_String_val_char* pThis)
	{
		return (std.allocator_char*)pThis;
	}

	internal unsafe static void StringCheckOffset(std._String_val_char* pThis, uint _Off)
	{
		// An offset equal to the length is accepted, since it points just past the last character;
		// only a larger offset throws.
		bool offsetPastEnd = *(uint*)((byte*)pThis + 16) < _Off;
		if (offsetPastEnd)
		{
			Module1.ThrowInvalidStringPosition();
		}
	}

	internal unsafe static uint CharAllocatorMaxSize(std.allocator_char* A_0)
	{
		return uint.MaxValue;
	}

	internal static int StringBufStateFromMode(int _Mode)
	{
		// Each mode bit maps to its own state bit: bit 1 clear sets 4, bit 2 clear sets 2, bit 8
		// sets 8 and bit 4 sets 16. For example, mode 1 gives 2, mode 3 gives 0 and mode 10 gives
		// 4 | 8 = 12.
		int stateFlags = 0;
		bool bit1Clear = (_Mode & 1) == 0;
		if (bit1Clear)
		{
			stateFlags |= 4;
		}
		bool bit2Clear = (_Mode & 2) == 0;
		if (bit2Clear)
		{
			stateFlags |= 2;
		}
		bool bit8Set = (_Mode & 8) != 0;
		if (bit8Set)
		{
			stateFlags |= 8;
		}
		bool bit4Set = (_Mode & 4) != 0;
		if (bit4Set)
		{
			stateFlags |= 16;
		}
		return stateFlags;
	}

	internal unsafe static std.allocator_char* InitCharAllocator(std.allocator_char* pThis)
	{
		return pThis;
	}

	internal unsafe static std._Vector_val_ValidProductAndLevel* GetProductLevelStorageData(std._Compressed_pair_Vector_val_ValidProductAndLevel* pThis)
	{
		return (std._Vector_val_ValidProductAndLevel*)pThis;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringEquals(std.basic_string_char* _Left, sbyte* _Right)
	{
		return Module1.StringContentEquals(_Left, _Right);
	}

	internal unsafe static uint TraitsFindSubstring(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
	{
		// The needle cannot fit when it is longer than the haystack or starts past the last
		// possible start position. An empty needle that passes this check matches at _Start_at,
		// which is at most _Hay_size.
		bool cannotFit = _Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size;
		uint result;
		if (cannotFit)
		{
			result = uint.MaxValue;
		}
		else
		{
			bool emptyNeedle = _Needle_size == 0u;
			if (emptyNeedle)
			{
				result = _Start_at;
			}
			else
			{
				// searchEnd lies one past the last valid start position, so memchr never scans a
				// start from which the needle would run off the end.
				sbyte* searchEnd = _Haystack + (int)(_Hay_size - _Needle_size) + 1;
				sbyte* cursor = _Haystack + (int)_Start_at;
				result = uint.MaxValue;
				for (;;)
				{
					// memchr jumps to the next candidate first byte; memcmp then checks the whole
					// needle, and on a mismatch the search resumes one byte later. For "abcab",
					// needle "ab" and start 1, it finds 'a' at 3, matches and returns 3.
					cursor = (sbyte*)Module1.memchr((void*)cursor, (int)(*_Needle), (uint)(searchEnd - cursor));
					bool notFound = cursor == null;
					if (notFound)
					{
						break;
					}
					bool fullMatch = Module1.memcmp((void*)cursor, (void*)_Needle, _Needle_size) == 0;
					if (fullMatch)
					{
						result = (uint)(cursor - _Haystack);
						break;
					}
					cursor++;
				}
			}
		}
		return result;
	}

	internal unsafe static uint* MinUInt(uint* _Left, uint* _Right)
	{
		bool rightSmaller = *_Right < *_Left;
		uint* result;
		if (rightSmaller)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static sbyte* GetRawCharPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.allocator_char* ForwardCharAllocator(std.allocator_char* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.basic_string_char* ForwardString(std.basic_string_char* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** MaxCharPointer(sbyte** _Left, sbyte** _Right)
	{
		bool leftSmaller = *_Left < *_Right;
		sbyte** result;
		if (leftSmaller)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static sbyte* ForwardChar(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** AddressOfCharPointer(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void IgnoreCharPointerSlot(std.allocator_char* __unnamed000, sbyte** _Ptr)
	{
	}

	internal unsafe static void ConstructCharPointer(std.allocator_char* __unnamed000, sbyte** _Ptr, sbyte** __unnamed002)
	{
		*_Ptr = *__unnamed002;
	}

	internal unsafe static std._String_val_char* ForwardStringValue(std._String_val_char* _Val)
	{
		return _Val;
	}

	internal unsafe static void* AllocateBlock(uint _Bytes)
	{
		// Blocks of 4096 bytes or more take the aligned path, and a zero size returns null without
		// allocating; the size rule matches AllocateChars.
		bool isLarge = _Bytes >= 4096u;
		void* result;
		if (isLarge)
		{
			result = Module1.AllocateAlignedBlock(_Bytes);
		}
		else
		{
			bool nonZero = _Bytes > 0u;
			if (nonZero)
			{
				result = Module1.@new(_Bytes);
			}
			else
			{
				result = null;
			}
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContentEquals(std.basic_string_char* pThis, sbyte* _Ptr)
	{
		std._String_val_char* stringVal = (std._String_val_char*)pThis;
		uint otherLength = Module1.strlen(_Ptr);
		sbyte* stringData = (sbyte*)stringVal;
		bool usesHeap = 16u <= *(uint*)((byte*)stringVal + 20);
		if (usesHeap)
		{
			stringData = *(sbyte**)stringVal;
		}
		uint ownLength = *(uint*)((byte*)stringVal + 16);
		// The length comes from strlen on _Ptr, so comparison stops at its first nul; lengths must
		// match before memcmp runs.
		return ownLength == otherLength && Module1.memcmp(stringData, _Ptr, ownLength) == 0;
	}

	internal unsafe static std._String_val_char._Bxty* InitStringBufferUnion(std._String_val_char._Bxty* pThis)
	{
		return pThis;
	}

	internal unsafe static std.allocator_char* MoveCharAllocator(std.allocator_char* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** ForwardCharPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* AllocateAlignedBlock(uint _Bytes)
	{
		// Padding by 35 bytes leaves room for 32-byte alignment plus the 4-byte saved pointer. If
		// the addition wraps around, the size becomes uint.MaxValue so that @new is asked for an
		// impossible size instead of a too-small one.
		uint paddedSize = _Bytes + 35u;
		bool wrapped = paddedSize <= _Bytes;
		if (wrapped)
		{
			paddedSize = uint.MaxValue;
		}
		void* rawBlock;
		rawBlock = Module1.@new(paddedSize);
		bool allocFailed = rawBlock == null;
		if (allocFailed)
		{
			Module1._invalid_parameter_noinfo_noreturn();
		}
		// Adding 35 and clearing the low five bits rounds down to a multiple of 32 that is at
		// least 4 bytes past the raw start: raw 1000 gives 1035 & ~31 = 1024, and the raw pointer
		// 1000 is saved at 1020.
		void* alignedBlock = (void*)((uint)rawBlock + 35u & 4294967264u);
		*(int*)((byte*)alignedBlock - 4) = (int)rawBlock;
		return alignedBlock;
	}

	internal unsafe static std.allocator_char* ForwardCharAllocatorArgument(std.allocator_char* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TraitsRangesEqual(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
	{
		return _Left_size == _Right_size && Module1.memcmp(_Left, _Right, _Left_size) == 0;
	}

	internal unsafe static int CopyFile(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
	{
		// Calls the Win32 ANSI CopyFileA; a nonzero bFailIfExists makes the call fail when the
		// target exists, and a nonzero result means success.
		return Module1.CopyFileA(lpExistingFileName, lpNewFileName, bFailIfExists);
	}

	internal unsafe static char* wmemcpy(char* _S1, char* _S2, uint _N)
	{
		// _N counts 2-byte characters, so memcpy is given _N * 2 bytes; wmemmove does the same for
		// overlapping ranges.
		return (char*)Module1.memcpy(_S1, _S2, _N * 2u);
	}

	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)Module1.memmove(_S1, _S2, _N * 2u);
	}

	internal unsafe static void IgnoreIteratorAdopt(std._Iterator_base0* __unnamed000, void* __unnamed001)
	{
	}

	/// <summary>
	/// Pairs are 8 bytes: the product code at offset 0 and the level code at offset 4, the layout
	/// IsValidatedBy reads.
	/// </summary>
	internal unsafe static ProgInfo.ValidProductAndLevel* InitValidProductAndLevel(ProgInfo.ValidProductAndLevel* @this)
	{
		*(int*)@this = (int)ProdCode.MsUnknown;
		*(int*)((byte*)@this + 4) = (int)LevCode.MsUnknown;
		return @this;
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* InitValidProductAndLevel(ProgInfo.ValidProductAndLevel* @this, ProdCode pc, LevCode lc)
	{
		*(int*)@this = (int)pc;
		*(int*)((byte*)@this + 4) = (int)lc;
		return @this;
	}

	internal unsafe static ProdCode ProgInfoGetProduct(ProgInfo* pThis)
	{
		// Reads the product IsValidatedBy stored on a match.
		return (ProdCode)(*(int*)((byte*)pThis + 12));
	}

	internal unsafe static LevCode ProgInfoGetLevel(ProgInfo* pThis)
	{
		return (LevCode)(*(int*)((byte*)pThis + 16));
	}

	internal unsafe static OfficeVer ProgInfoGetVersion(ProgInfo* pThis)
	{
		// Reads the version code stored as an int at offset 20; ProgInfoGetSecondVersion reads
		// offset 24 the same way.
		return (OfficeVer)(*(int*)((byte*)pThis + 20));
	}

	internal unsafe static OfficeVer ProgInfoGetSecondVersion(ProgInfo* pThis)
	{
		return (OfficeVer)(*(int*)((byte*)pThis + 24));
	}

	internal unsafe static int ProgInfoGetExtraValue1(ProgInfo* pThis)
	{
		return *(int*)((byte*)pThis + 32);
	}

	internal unsafe static int ProgInfoGetExtraValue2(ProgInfo* pThis)
	{
		return *(int*)((byte*)pThis + 36);
	}
}
