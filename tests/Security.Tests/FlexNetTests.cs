/*
 * Checks the mapping from feature names to product and level codes, that a freshly built
 * ActivateCheck reads as not activated through every status query under either legacy setting, and
 * that an activation helper holding no licences reports zero counts and an empty current licence.
 */
using Xunit;

public unsafe class FlexNetTests
{
	[Fact]
	public void FeatureNamesMapToProductAndLevel()
	{
		ProdCode prod = ProdCode.MsUnknown;
		LevCode lev = LevCode.MsUnknown;
		// The return values differ per name: 1, 2 and 4 for recognised names, 0 for "co_prof".
		Assert.Equal(1, Module1.FeatureNameToProductAndLevel(Native.Str("co_profe"), &prod, &lev));
		// Counting from MsProject = 0, code 31 is MsSpsystem2 and 30 is MsSpsystem1.
		Assert.Equal((ProdCode)31, prod);
		Assert.Equal(LevCode.MsProfessional, lev);
		Assert.Equal(2, Module1.FeatureNameToProductAndLevel(Native.Str("cd_profe"), &prod, &lev));
		Assert.Equal((ProdCode)30, prod);
		Assert.Equal(4, Module1.FeatureNameToProductAndLevel(Native.Str("cd_prime"), &prod, &lev));
		Assert.Equal((ProdCode)0, prod);
		Assert.Equal((LevCode)2, lev);
		// An unrecognised name returns 0 and leaves prod and lev as the call before set them: 0
		// and 2.
		Assert.Equal(0, Module1.FeatureNameToProductAndLevel(Native.Str("co_prof"), &prod, &lev));
		Assert.Equal((ProdCode)0, prod);
		Assert.Equal((LevCode)2, lev);
	}

	private static ActivateCheck* Check(ProdCode prod, LevCode lev)
	{
		// UserInfo's four strings sit at 0, 24, 48 and 72, and ProgInfo starts at 96.
		ActivateCheck* check = (ActivateCheck*)Native.Alloc(136, 0, 24, 48, 72);
		ProgInfo* pi = (ProgInfo*)((byte*)check + 96);
		ProgInfo.ValidProductAndLevel pair;
		// ProgInfo's pair vector is at its offset 0 and gets one valid pair, for this product and
		// level.
		Module1.PushBackProductLevel((std.vector_ValidProductAndLevel*)pi, Module1.InitValidProductAndLevel(&pair, prod, lev));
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
		Module1.useLegacyActivation = false;
		Assert.Equal(ActivationReturnValue.NotActivated, Module1.GetActivationStatus(check));
		Module1.useLegacyActivation = true;
		Assert.Equal(ActivationReturnValue.NotActivated, Module1.GetActivationStatus(check));
		Assert.True(Module1.IsStillNotActivated(check, false, false));
		Module1.useLegacyActivation = false;
		Assert.Equal(-1, Module1.CheckActivatedAndWarn(check, false));
		Assert.Equal(SKUActivated.None, Module1.GetActivatedSku(check, true));
		Assert.False(Module1.IsProductActivated(check, true));
		// None of the queries for this not-activated product leaves the cache set.
		Assert.False(Module1.BAIsCacheSet());
		Assert.Equal((ProdCode)31, Module1.GetActivateCheckProduct(check));
		Assert.Equal(LevCode.MsProfessional, Module1.GetActivateCheckLevel(check));
		Assert.Equal(OfficeVer.MsOffice2016, Module1.GetActivateCheckVersion(check));
	}

	[Fact]
	public void TheHelperFindsNoLicences()
	{
		// The current licence at 32 has its feature-name string at 32 and its vendor string at 24
		// further on, at 56.
		FNEActivationHelperBase* helper = (FNEActivationHelperBase*)Native.Alloc(120, 32, 56);
		Assert.Equal(0, Module1.GetActivatedLicenseCount(helper));
		// Counting licences sets the loaded flag at 4 to 1.
		Assert.Equal(1, *((byte*)helper + 4));
		Assert.Equal(0, Module1.GetExpiredLicenseCount(helper));
		Assert.Equal(0L, Module1.GetCurrentLicenseTimebomb(helper));
		Assert.Equal("", Module1.GetString(Module1.GetLicenseFeatureName(Module1.GetCurrentLicense(helper))));
		Assert.False(Module1.HasLicenseWithFeatureName(helper, (std.vector_FNELicense*)((byte*)helper + 8), Native.Str("co_profe")));
		Module1.DestroyActivationHelperWin((FNEActivationHelperWin*)helper);
	}
}
