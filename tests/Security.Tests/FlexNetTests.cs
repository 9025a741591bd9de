using Xunit;

public unsafe class FlexNetTests
{
	[Fact]
	public void FeatureNamesMapToProductAndLevel()
	{
		ProdCode prod = ProdCode.MsUnknown;
		LevCode lev = LevCode.MsUnknown;
		Assert.Equal(1, Module1.bog(Native.Str("co_profe"), &prod, &lev));
		Assert.Equal((ProdCode)31, prod);
		Assert.Equal(LevCode.MsProfessional, lev);
		Assert.Equal(2, Module1.bog(Native.Str("cd_profe"), &prod, &lev));
		Assert.Equal((ProdCode)30, prod);
		Assert.Equal(4, Module1.bog(Native.Str("cd_prime"), &prod, &lev));
		Assert.Equal((ProdCode)0, prod);
		Assert.Equal((LevCode)2, lev);
		Assert.Equal(0, Module1.bog(Native.Str("co_prof"), &prod, &lev));
		Assert.Equal((ProdCode)0, prod);
		Assert.Equal((LevCode)2, lev);
	}

	private static ActivateCheck* Check(ProdCode prod, LevCode lev)
	{
		ActivateCheck* check = (ActivateCheck*)Native.Alloc(136, 0, 24, 48, 72);
		ProgInfo* pi = (ProgInfo*)((byte*)check + 96);
		ProgInfo.ValidProductAndLevel pair;
		Module1.bdj((std.dq*)pi, Module1.azv(&pair, prod, lev));
		*(int*)((byte*)pi + 12) = (int)prod;
		*(int*)((byte*)pi + 16) = (int)lev;
		*(int*)((byte*)pi + 20) = (int)OfficeVer.MsOffice2016;
		return check;
	}

	[Fact]
	public void ANewProductIsNotActivatedOnEitherPath()
	{
		ActivateCheck* check = Check((ProdCode)31, LevCode.MsProfessional);
		Module1.BAResetCache();
		Module1.ada = false;
		Assert.Equal(ActivationReturnValue.NotActivated, Module1.bcc(check));
		Module1.ada = true;
		Assert.Equal(ActivationReturnValue.NotActivated, Module1.bcc(check));
		Assert.True(Module1.bbz(check, false, false));
		Module1.ada = false;
		Assert.Equal(-1, Module1.bcb(check, false));
		Assert.Equal(SKUActivated.None, Module1.bcg(check, true));
		Assert.False(Module1.bcf(check, true));
		Assert.False(Module1.BAIsCacheSet());
		Assert.Equal((ProdCode)31, Module1.bcq(check));
		Assert.Equal(LevCode.MsProfessional, Module1.bct(check));
		Assert.Equal(OfficeVer.MsOffice2016, Module1.bcu(check));
	}

	[Fact]
	public void TheHelperFindsNoLicences()
	{
		FNEActivationHelperBase* helper = (FNEActivationHelperBase*)Native.Alloc(120, 32, 56);
		Assert.Equal(0, Module1.boc(helper));
		Assert.Equal(1, *((byte*)helper + 4));
		Assert.Equal(0, Module1.bod(helper));
		Assert.Equal(0L, Module1.bob(helper));
		Assert.Equal("", Module1.GetString(Module1.bmp(Module1.bny(helper))));
		Assert.False(Module1.boo(helper, (std.kz*)((byte*)helper + 8), Native.Str("co_profe")));
		Module1.baw((FNEActivationHelperWin*)helper);
	}
}
