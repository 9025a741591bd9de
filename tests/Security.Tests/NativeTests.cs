/*
 * Exercises Module1's string, vector and memory routines against expected values. It covers narrow
 * strings moving from the 15-character inline buffer to the heap, insert, replace and find
 * (including self-insertion and positions past the end), and wide strings. It also covers
 * 32-byte-aligned large blocks and their recovery before deletion, wide copies, copying and
 * comparing activation entries and user info, and growth and lookup in licence, SKU and
 * product-level vectors.
 */
using System;
using Xunit;

public unsafe class NativeTests
{
	[Fact]
	public void NarrowStringsGrowPastTheInlineBuffer()
	{
		std.basic_string_char* s = Native.Str("hello");
		Module1.StringAppend(s, Native.Ansi("-world"));
		Assert.Equal("hello-world", Module1.GetString(s));
		// "hello-world" is 11 characters and fits the 15-character inline buffer, so the capacity
		// stays 15.
		Assert.Equal(15u, Module1.StringCapacity(s));
		// The 27 characters that result exceed 15, so the text moves to a heap buffer of at least
		// that capacity.
		Module1.StringAppend(s, Native.Ansi(" and a long tail"));
		Assert.Equal("hello-world and a long tail", Module1.GetString(s));
		Assert.True(Module1.StringCapacity(s) >= 27u);
		Module1.StringInsert(s, 5u, Native.Ansi(", big"));
		Assert.Equal("hello, big-world and a long tail", Module1.GetString(s));
		Module1.StringReplace(s, 0u, 5u, Native.Ansi("Hi"));
		Assert.Equal("Hi, big-world and a long tail", Module1.GetString(s));
		// Replacing the 3 characters of "big" at 4 with a 38-character text grows the string
		// inside the replace.
		Module1.StringReplace(s, 4u, 3u, Native.Ansi("enormous, gigantic and truly oversized"));
		Assert.Equal("Hi, enormous, gigantic and truly oversized-world and a long tail", Module1.GetString(s));
		Module1.StringPushBack(s, (sbyte)'!');
		// The 64 characters after the replace plus the pushed '!' make 65.
		Assert.Equal(65u, Module1.StringSize(s));
		// StringEnd points one past the last character.
		Assert.Equal((sbyte)'!', *(Module1.StringEnd(s) - 1));
		Module1.StringAssign(s, Native.Ansi("short"));
		Assert.Equal("short", Module1.GetString(s));
	}

	[Fact]
	public void InsertingAStringIntoItselfReadsItsOldText()
	{
		std.basic_string_char* s = Native.Str("abc");
		// Inserting "abc" into itself at 1 gives "a" + "abc" + "bc", so the inserted text is the
		// string as it was before its tail moved.
		Module1.StringInsert(s, 1u, s);
		Assert.Equal("aabcbc", Module1.GetString(s));
	}

	[Fact]
	public void FindReportsThePositionOrNotFound()
	{
		std.basic_string_char* s = Native.Str("the quick brown fox jumps");
		Assert.Equal(10u, Module1.StringFindChars(s, Native.Ansi("brown"), 0u));
		// Starting at 11, past the match at 10, finds nothing and returns uint.MaxValue.
		Assert.Equal(uint.MaxValue, Module1.StringFindChars(s, Native.Ansi("brown"), 11u));
		Assert.Equal(uint.MaxValue, Module1.StringFindChars(s, Native.Ansi("cat"), 0u));
		Assert.Equal(16u, Module1.StringFindChars(s, (sbyte)'f', 3u));
		Assert.Equal(4u, Module1.StringFind(s, Native.Str("quick"), 0u));
		Assert.True(Module1.StringEquals(s, Native.Ansi("the quick brown fox jumps")));
		Assert.False(Module1.StringEquals(s, Native.Ansi("the quick")));
	}

	[Fact]
	public void InsertPastTheSizeIsAnInvalidPosition()
	{
		std.basic_string_char* s = Native.Str("abc");
		// Positions 4 and 9 lie beyond the size 3, so both calls throw and the text is left
		// unchanged.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.StringInsert(s, 4u, Native.Ansi("x")));
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.StringReplace(s, 9u, 1u, Native.Ansi("x")));
		Assert.Equal("abc", Module1.GetString(s));
	}

	[Fact]
	public void WideStringsAssignAndGrow()
	{
		std.basic_string_wchar* w = (std.basic_string_wchar*)Native.Alloc(24);
		Module1.InitEmptyWideString(w);
		fixed (char* text = "wide")
		{
			Module1.WideStringAssign(w, text);
		}
		foreach (char c in " text!")
		{
			Module1.WideStringAppendChar(w, c);
		}
		Assert.Equal("wide text!", Module1.wGetString(w));
		// The 10 characters exceed the 7 wide characters of the inline buffer, so the text is on
		// the heap.
		Assert.True(Module1.WideStringUsesHeap((std._String_val_wchar*)w));
		Assert.Equal(10u, Module1.WideCharTraitsLength(Module1.WideStringData(w)));
	}

	[Fact]
	public void LargeBlocksAreAlignedAndComeBackThroughRecoverAlignedBlock()
	{
		// A 5000-byte request gets a 32-byte-aligned pointer with the raw block's address stored
		// in the 4 bytes just before it.
		byte* p = (byte*)Module1.AllocateBlock(5000u);
		Assert.Equal(0u, (uint)p % 32u);
		uint raw = *(uint*)(p - 4);
		void* q = p;
		uint size = 5000u;
		Module1.RecoverAlignedBlock(&q, &size);
		Assert.Equal(raw, (uint)q);
		// Recovery restores the raw address and a size of 5000 + 35, the 31 bytes of alignment
		// slack plus the 4-byte stored address.
		Assert.Equal(5035u, size);
		Assert.InRange((uint)p - raw, 4u, 35u);
		Module1.delete(q, size);
		// A zero count gives null.
		Assert.True(Module1.AllocateBlock(0u) == null);
		Assert.True(Module1.AllocateLicenses(null, 0u) == null);
		char* w = Module1.AllocateWideChars(null, 4000u);
		Assert.Equal(0u, (uint)w % 32u);
		// 4000 wide characters are 8000 bytes, the size passed back to Deallocate.
		Module1.Deallocate(w, 8000u);
	}

	[Fact]
	public void WideCopiesCountCharacters()
	{
		char* buf = stackalloc char[8];
		fixed (char* src = "abcdef")
		{
			// Counts are in characters, not bytes.
			Module1.wmemcpy(buf, src, 6u);
		}
		// The ranges overlap; moving "abcde" one place right gives "aabcde".
		Module1.wmemmove(buf + 1, buf, 5u);
		Assert.Equal("aabcde", new string(buf, 0, 6));
	}

	[Fact]
	public void ActivationEntriesCopyAndCompare()
	{
		// Strings at 0 and 24 are the key and the activation code, and 48 to 120 are UserInfo's
		// four strings.
		ActivationRegEntry* a = (ActivationRegEntry*)Native.Alloc(160, 0, 24, 48, 72, 96, 120);
		ActivationRegEntry* b = (ActivationRegEntry*)Native.Alloc(160, 0, 24, 48, 72, 96, 120);
		Module1.SetActivationEntryKey(a, Native.Str("entry"));
		Module1.SetActivationCode(a, Native.Str("00112233445566778899"));
		// With arguments true and false, the entry reads back as having timebomb info and an
		// expired licence, but not as a trial.
		Module1.SetTimebombInfo(a, true, false, 1234567L);
		UserInfo* user = Module1.GetActivationUserInfo(a);
		Module1.StringAssignOperator((std.basic_string_char*)user, Native.Ansi("Ada Lovelace"));
		Module1.AssignActivationRegEntry(b, a);
		Assert.True(Module1.ActivationRegEntryEquals(b, a));
		Assert.Equal("Ada Lovelace", Module1.GetString((std.basic_string_char*)Module1.GetActivationUserInfo(b)));
		Assert.True(Module1.HasTimebombInfo(b) && Module1.HadExpiredLicense(b) && !Module1.IsTrialActivation(b));
		Assert.False(Module1.IsActivationCodeEmpty(b));
		Assert.True(Module1.UserInfoHasDetails(Module1.GetActivationUserInfo(b)));

		*((byte*)b + 145) = 1;
		Module1.SetActivationEntryKey(b, Native.Str("other"));
		Assert.True(Module1.ActivationRegEntryEquals(b, a));
		Module1.SetActivationCode(b, Native.Str("ffff"));
		Assert.True(Module1.ActivationRegEntryNotEquals(b, a));

		// A UserInfo whose four strings are empty reports no details.
		UserInfo* copy = (UserInfo*)Native.Alloc(96, 0, 24, 48, 72);
		Assert.False(Module1.UserInfoHasDetails(copy));
		Module1.AssignUserInfo(copy, user);
		Assert.Equal("Ada Lovelace", Module1.GetString((std.basic_string_char*)copy));
	}

	private static FNELicense* License(string name, string vendor)
	{
		FNELicense* lic = (FNELicense*)Native.Alloc(88, 0, 24);
		Module1.SetLicenseFeatureName(lic, Native.Str(name));
		Module1.SetLicenseVendorString(lic, Native.Str(vendor));
		return lic;
	}

	[Fact]
	public void LicenceListsGrowAndFind()
	{
		// With the loaded flag at 4 already set, the count below reports the seven licences pushed
		// here.
		FNEActivationHelperBase* helper = (FNEActivationHelperBase*)Native.Alloc(120, 32, 56);
		*((byte*)helper + 4) = 1;
		std.vector_FNELicense* vec = (std.vector_FNELicense*)((byte*)helper + 8);
		// Seven pushes make the vector grow past any small first capacity.
		for (int i = 0; i < 7; i++)
		{
			Module1.PushBackLicense(vec, License("feature" + i, "vendor string number " + i));
		}
		Assert.Equal(7u, Module1.LicenseVectorSize(vec));
		Assert.Equal(7, Module1.GetActivatedLicenseCount(helper));
		Assert.True(Module1.GetLicenseVectorCapacity(vec) >= 7u);
		Assert.Equal("feature3", Module1.GetString(Module1.GetLicenseFeatureName(Module1.LicenseVectorAt(vec, 3u))));
		Assert.Equal("vendor string number 6", Module1.GetString(Module1.GetLicenseVendorString(Module1.LicenseVectorAt(vec, 6u))));
		Assert.True(Module1.HasLicenseWithFeatureName(helper, vec, Native.Str("feature5")));
		Assert.False(Module1.HasLicenseWithFeatureName(helper, vec, Native.Str("feature9")));
		// A match needs both the feature name and the vendor string; the same name with another
		// vendor is not found.
		Assert.True(Module1.HasActivatedLicense(helper, License("feature2", "vendor string number 2")));
		Assert.False(Module1.HasActivatedLicense(helper, License("feature2", "another vendor")));
		Assert.True(Module1.LicenseNotEquals(Module1.LicenseVectorAt(vec, 0u), Module1.LicenseVectorAt(vec, 1u)));
		// Destroying the helper empties the licence vector at 8.
		Module1.DestroyActivationHelperWin((FNEActivationHelperWin*)helper);
		Assert.True(Module1.LicenseVectorEmpty(vec));
	}

	[Fact]
	public void SkuListIteratesOverItsRecords()
	{
		std.vector_SKU_FNELicense* skus = Module1.InitSkuVector((std.vector_SKU_FNELicense*)Native.Alloc(12));
		for (int i = 0; i < 4; i++)
		{
			SKU_FNELicense* sku = (SKU_FNELicense*)Native.Alloc(104, 0, 24);
			Module1.SetLicenseFeatureName((FNELicense*)sku, Native.Str("sku" + i));
			*(int*)((byte*)sku + 88) = i * 10;
			Module1.PushBackSku(skus, sku);
		}
		std._Vector_iterator_SKU_FNELicense it, end;
		Module1.SkuVectorBegin(skus, &it);
		Module1.SkuVectorEnd(skus, &end);
		string seen = "";
		// Walks from begin to end with the const-iterator helpers, reading each record's name and
		// its int at 88.
		for (; Module1.SkuIteratorNotEquals((std._Vector_const_iterator_SKU_FNELicense*)&it, (std._Vector_const_iterator_SKU_FNELicense*)&end); Module1.IncrementSkuIterator((std._Vector_const_iterator_SKU_FNELicense*)&it))
		{
			SKU_FNELicense* sku = Module1.DereferenceSkuIterator((std._Vector_const_iterator_SKU_FNELicense*)&it);
			seen += Module1.GetString((std.basic_string_char*)sku) + "=" + *(int*)((byte*)sku + 88) + " ";
		}
		Assert.Equal("sku0=0 sku1=10 sku2=20 sku3=30 ", seen);
		Module1.DestroySkuVector(skus);
		// After destruction the begin pointer at 0 is null.
		Assert.Equal(0, *(int*)skus);
	}

	[Fact]
	public void ProductListCoverage()
	{
		ProgInfo* pi = (ProgInfo*)Native.Alloc(40);
		Module1.InitProductLevelVector((std.vector_ValidProductAndLevel*)pi);
		ProgInfo.ValidProductAndLevel pair;
		Module1.PushBackProductLevel((std.vector_ValidProductAndLevel*)pi, Module1.InitValidProductAndLevel(&pair, ProdCode.MsWord, LevCode.MsPersonal));
		// Level 5 has no named LevCode value but is still stored and matched.
		Module1.PushBackProductLevel((std.vector_ValidProductAndLevel*)pi, Module1.InitValidProductAndLevel(&pair, ProdCode.MsProject, (LevCode)5));
		Assert.Equal(2u, Module1.GetProductLevelVectorSize((std.vector_ValidProductAndLevel*)pi));

		// A listed pair is accepted, and the product and level then read back as that pair's
		// values.
		Assert.True(Module1.IsValidatedBy(pi, ProdCode.MsProject, (LevCode)5));
		Assert.Equal(ProdCode.MsProject, Module1.ProgInfoGetProduct(pi));
		Assert.Equal((LevCode)5, Module1.ProgInfoGetLevel(pi));
		Module1.ProgInfoSetProduct(pi, ProdCode.MsUnknown);
		Module1.ProgInfoSetLevel(pi, LevCode.MsUnknown);
		// A pair not in the list is refused and the product stays MsUnknown.
		Assert.False(Module1.IsValidatedBy(pi, ProdCode.MsExcel, LevCode.MsPersonal));
		Assert.Equal(ProdCode.MsUnknown, Module1.ProgInfoGetProduct(pi));

		// SelectStandardLevel puts back a product from the list, here MsProject.
		Module1.SelectStandardLevel(pi);
		Assert.Equal(ProdCode.MsProject, Module1.ProgInfoGetProduct(pi));

		// The double overload accepts 15 against both 16 and 14.995, so a value 0.005 above the
		// second one still passes, but it refuses 17 against 16 and 0 against 0.
		Assert.True(Module1.IsValidatedBy(15.0, 16.0));
		Assert.True(Module1.IsValidatedBy(15.0, 14.995));
		Assert.False(Module1.IsValidatedBy(17.0, 16.0));
		Assert.False(Module1.IsValidatedBy(0.0, 0.0));
		Module1.DestroyProgInfo(pi);
		// Destroying the ProgInfo empties its pair vector.
		Assert.True(Module1.ProductLevelVectorEmpty((std.vector_ValidProductAndLevel*)pi));
	}
}
