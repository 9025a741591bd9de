using System;
using Xunit;

public unsafe class NativeTests
{
	[Fact]
	public void NarrowStringsGrowPastTheInlineBuffer()
	{
		std.dg* s = Native.Str("hello");
		Module1.bec(s, Native.Ansi("-world"));
		Assert.Equal("hello-world", Module1.GetString(s));
		Assert.Equal(15u, Module1.bjc(s));
		Module1.bec(s, Native.Ansi(" and a long tail"));
		Assert.Equal("hello-world and a long tail", Module1.GetString(s));
		Assert.True(Module1.bjc(s) >= 27u);
		Module1.bje(s, 5u, Native.Ansi(", big"));
		Assert.Equal("hello, big-world and a long tail", Module1.GetString(s));
		Module1.awk(s, 0u, 5u, Native.Ansi("Hi"));
		Assert.Equal("Hi, big-world and a long tail", Module1.GetString(s));
		Module1.awk(s, 4u, 3u, Native.Ansi("enormous, gigantic and truly oversized"));
		Assert.Equal("Hi, enormous, gigantic and truly oversized-world and a long tail", Module1.GetString(s));
		Module1.bmg(s, (sbyte)'!');
		Assert.Equal(65u, Module1.bdx(s));
		Assert.Equal((sbyte)'!', *(Module1.bmd(s) - 1));
		Module1.axr(s, Native.Ansi("short"));
		Assert.Equal("short", Module1.GetString(s));
	}

	[Fact]
	public void InsertingAStringIntoItselfReadsItsOldText()
	{
		std.dg* s = Native.Str("abc");
		Module1.bje(s, 1u, s);
		Assert.Equal("aabcbc", Module1.GetString(s));
	}

	[Fact]
	public void FindReportsThePositionOrNotFound()
	{
		std.dg* s = Native.Str("the quick brown fox jumps");
		Assert.Equal(10u, Module1.awj(s, Native.Ansi("brown"), 0u));
		Assert.Equal(uint.MaxValue, Module1.awj(s, Native.Ansi("brown"), 11u));
		Assert.Equal(uint.MaxValue, Module1.awj(s, Native.Ansi("cat"), 0u));
		Assert.Equal(16u, Module1.awj(s, (sbyte)'f', 3u));
		Assert.Equal(4u, Module1.StringFind(s, Native.Str("quick"), 0u));
		Assert.True(Module1.aym(s, Native.Ansi("the quick brown fox jumps")));
		Assert.False(Module1.aym(s, Native.Ansi("the quick")));
	}

	[Fact]
	public void InsertPastTheSizeIsAnInvalidPosition()
	{
		std.dg* s = Native.Str("abc");
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.bje(s, 4u, Native.Ansi("x")));
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.awk(s, 9u, 1u, Native.Ansi("x")));
		Assert.Equal("abc", Module1.GetString(s));
	}

	[Fact]
	public void WideStringsAssignAndGrow()
	{
		std.dv* w = (std.dv*)Native.Alloc(24);
		Module1.bfi(w);
		fixed (char* text = "wide")
		{
			Module1.bfl(w, text);
		}
		foreach (char c in " text!")
		{
			Module1.bds(w, c);
		}
		Assert.Equal("wide text!", Module1.wGetString(w));
		Assert.True(Module1.bgp((std.fb*)w));
		Assert.Equal(10u, Module1.bgz(Module1.bmb(w)));
	}

	[Fact]
	public void LargeBlocksAreAlignedAndComeBackToAvk()
	{
		byte* p = (byte*)Module1.azc(5000u);
		Assert.Equal(0u, (uint)p % 32u);
		uint raw = *(uint*)(p - 4);
		void* q = p;
		uint size = 5000u;
		Module1.avk(&q, &size);
		Assert.Equal(raw, (uint)q);
		Assert.Equal(5035u, size);
		Assert.InRange((uint)p - raw, 4u, 35u);
		Module1.delete(q, size);
		Assert.True(Module1.azc(0u) == null);
		Assert.True(Module1.AllocateLicenses(null, 0u) == null);
		char* w = Module1.bjf(null, 4000u);
		Assert.Equal(0u, (uint)w % 32u);
		Module1.Deallocate(w, 8000u);
	}

	[Fact]
	public void WideCopiesCountCharacters()
	{
		char* buf = stackalloc char[8];
		fixed (char* src = "abcdef")
		{
			Module1.wmemcpy(buf, src, 6u);
		}
		Module1.wmemmove(buf + 1, buf, 5u);
		Assert.Equal("aabcde", new string(buf, 0, 6));
	}

	[Fact]
	public void ActivationEntriesCopyAndCompare()
	{
		ActivationRegEntry* a = (ActivationRegEntry*)Native.Alloc(160, 0, 24, 48, 72, 96, 120);
		ActivationRegEntry* b = (ActivationRegEntry*)Native.Alloc(160, 0, 24, 48, 72, 96, 120);
		Module1.SetActivationEntryKey(a, Native.Str("entry"));
		Module1.SetActivationCode(a, Native.Str("00112233445566778899"));
		Module1.SetTimebombInfo(a, true, false, 1234567L);
		UserInfo* user = Module1.bak(a);
		Module1.bee((std.dg*)user, Native.Ansi("Ada Lovelace"));
		Module1.blf(b, a);
		Assert.True(Module1.blg(b, a));
		Assert.Equal("Ada Lovelace", Module1.GetString((std.dg*)Module1.bak(b)));
		Assert.True(Module1.bah(b) && Module1.baj(b) && !Module1.bai(b));
		Assert.False(Module1.bal(b));
		Assert.True(Module1.bae(Module1.bak(b)));

		*((byte*)b + 145) = 1;
		Module1.SetActivationEntryKey(b, Native.Str("other"));
		Assert.True(Module1.blg(b, a));
		Module1.SetActivationCode(b, Native.Str("ffff"));
		Assert.True(Module1.bag(b, a));

		UserInfo* copy = (UserInfo*)Native.Alloc(96, 0, 24, 48, 72);
		Assert.False(Module1.bae(copy));
		Module1.bao(copy, user);
		Assert.Equal("Ada Lovelace", Module1.GetString((std.dg*)copy));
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
		FNEActivationHelperBase* helper = (FNEActivationHelperBase*)Native.Alloc(120, 32, 56);
		*((byte*)helper + 4) = 1;
		std.kz* vec = (std.kz*)((byte*)helper + 8);
		for (int i = 0; i < 7; i++)
		{
			Module1.PushBackLicense(vec, License("feature" + i, "vendor string number " + i));
		}
		Assert.Equal(7u, Module1.bda(vec));
		Assert.Equal(7, Module1.boc(helper));
		Assert.True(Module1.bgc(vec) >= 7u);
		Assert.Equal("feature3", Module1.GetString(Module1.bmp(Module1.bpb(vec, 3u))));
		Assert.Equal("vendor string number 6", Module1.GetString(Module1.bmq(Module1.bpb(vec, 6u))));
		Assert.True(Module1.boo(helper, vec, Native.Str("feature5")));
		Assert.False(Module1.boo(helper, vec, Native.Str("feature9")));
		Assert.True(Module1.bon(helper, License("feature2", "vendor string number 2")));
		Assert.False(Module1.bon(helper, License("feature2", "another vendor")));
		Assert.True(Module1.LicenseNotEquals(Module1.bpb(vec, 0u), Module1.bpb(vec, 1u)));
		Module1.baw((FNEActivationHelperWin*)helper);
		Assert.True(Module1.bpc(vec));
	}

	[Fact]
	public void SkuListIteratesOverItsRecords()
	{
		std.ow* skus = Module1.InitSkuVector((std.ow*)Native.Alloc(12));
		for (int i = 0; i < 4; i++)
		{
			SKU_FNELicense* sku = (SKU_FNELicense*)Native.Alloc(104, 0, 24);
			Module1.SetLicenseFeatureName((FNELicense*)sku, Native.Str("sku" + i));
			*(int*)((byte*)sku + 88) = i * 10;
			Module1.PushBackSku(skus, sku);
		}
		std.ox it, end;
		Module1.SkuVectorBegin(skus, &it);
		Module1.SkuVectorEnd(skus, &end);
		string seen = "";
		for (; Module1.SkuIteratorNotEquals((std.ov*)&it, (std.ov*)&end); Module1.IncrementSkuIterator((std.ov*)&it))
		{
			SKU_FNELicense* sku = Module1.DereferenceSkuIterator((std.ov*)&it);
			seen += Module1.GetString((std.dg*)sku) + "=" + *(int*)((byte*)sku + 88) + " ";
		}
		Assert.Equal("sku0=0 sku1=10 sku2=20 sku3=30 ", seen);
		Module1.DestroySkuVector(skus);
		Assert.Equal(0, *(int*)skus);
	}

	[Fact]
	public void ProductListCoverage()
	{
		ProgInfo* pi = (ProgInfo*)Native.Alloc(40);
		Module1.bdn((std.dq*)pi);
		ProgInfo.ValidProductAndLevel pair;
		Module1.bdj((std.dq*)pi, Module1.azv(&pair, ProdCode.MsWord, LevCode.MsPersonal));
		Module1.bdj((std.dq*)pi, Module1.azv(&pair, ProdCode.MsProject, (LevCode)5));
		Assert.Equal(2u, Module1.bis((std.dq*)pi));

		Assert.True(Module1.IsValidatedBy(pi, ProdCode.MsProject, (LevCode)5));
		Assert.Equal(ProdCode.MsProject, Module1.azx(pi));
		Assert.Equal((LevCode)5, Module1.azy(pi));
		Module1.awd(pi, ProdCode.MsUnknown);
		Module1.awe(pi, LevCode.MsUnknown);
		Assert.False(Module1.IsValidatedBy(pi, ProdCode.MsExcel, LevCode.MsPersonal));
		Assert.Equal(ProdCode.MsUnknown, Module1.azx(pi));

		Module1.SelectStandardLevel(pi);
		Assert.Equal(ProdCode.MsProject, Module1.azx(pi));

		Assert.True(Module1.IsValidatedBy(15.0, 16.0));
		Assert.True(Module1.IsValidatedBy(15.0, 14.995));
		Assert.False(Module1.IsValidatedBy(17.0, 16.0));
		Assert.False(Module1.IsValidatedBy(0.0, 0.0));
		Module1.bbn(pi);
		Assert.True(Module1.bdi((std.dq*)pi));
	}
}
