/*
 * Checks Module1's lookups between Office version codes and numbers, products, levels and SKUs,
 * and product families, plus name splitting and field extraction from a server reply. The assembly
 * attribute below runs every test in the assembly one at a time, so PATH changes and static state
 * are not raced.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ProductTests
{
	[Fact]
	public void VersionCodesAndNumbersMapBothWays()
	{
		Assert.Equal(16.0, Module1.VersionCodeToVersionDouble(OfficeVer.MsOffice2019));
		Assert.Equal(8.0, Module1.VersionCodeToVersionDouble(OfficeVer.MsOffice97));
		// A code outside the enum maps to 0.0.
		Assert.Equal(0.0, Module1.VersionCodeToVersionDouble((OfficeVer)99));
		// 15.2 lies between known versions and maps to MsOffice2016, while 0.0 maps to MsOffice97
		// and 25.0 to MsOffice2024.
		Assert.Equal(OfficeVer.MsOffice2016, Module1.VersionDoubleToVersionCode(15.2));
		Assert.Equal(OfficeVer.MsOffice2019, Module1.VersionDoubleToVersionCode(Module1.VersionCodeToVersionDouble(OfficeVer.MsOffice2019)));
		Assert.Equal(OfficeVer.MsOffice97, Module1.VersionDoubleToVersionCode(0.0));
		Assert.Equal(OfficeVer.MsOffice2024, Module1.VersionDoubleToVersionCode(25.0));
	}

	[Fact]
	public void SkuAndFamilyMapping()
	{
		Assert.Equal(SKUActivated.WordPersonal, Module1.ProductAndLevelToSKU(ProdCode.MsWord, LevCode.MsPersonal));
		Assert.Equal(SKUActivated.ProjectProfessional, Module1.ProductAndLevelToSKU(ProdCode.MsProject, LevCode.MsProfessional));
		// Word has no Professional SKU, so the pair maps to None.
		Assert.Equal(SKUActivated.None, Module1.ProductAndLevelToSKU(ProdCode.MsWord, LevCode.MsProfessional));
		ProdCode prod;
		LevCode lev;
		// Results come back through pointers, hence the unsafe class, and the same locals are
		// reused, so the None call must overwrite both.
		Module1.SKUToProductAndLevel(SKUActivated.OutlookPersonal, &prod, &lev);
		Assert.Equal(ProdCode.MsOutlook, prod);
		Assert.Equal(LevCode.MsPersonal, lev);
		Module1.SKUToProductAndLevel(SKUActivated.None, &prod, &lev);
		Assert.Equal(ProdCode.MsUnknown, prod);
		Assert.Equal(LevCode.MsUnknown, lev);
		// Family codes are ProdCode values too: Word maps to MsProject, Outlook to MsMap, and
		// MsUnknown passes through.
		Assert.Equal(ProdCode.MsProject, Module1.ProductCodeToProductFamilyCode(ProdCode.MsWord));
		Assert.Equal(ProdCode.MsMap, Module1.ProductCodeToProductFamilyCode(ProdCode.MsOutlook));
		Assert.Equal(ProdCode.MsUnknown, Module1.ProductCodeToProductFamilyCode(ProdCode.MsUnknown));
	}

	[Fact]
	public void NameSplitsAtTheLastSpace()
	{
		string first = null, last = null;
		// Outer spaces are trimmed and the split is at the last inner space, so the middle name
		// stays with the first name.
		Module1.NameSplit("  Ada Maria Lovelace ", ref first, ref last);
		Assert.Equal("Ada Maria", first);
		Assert.Equal("Lovelace", last);
		// With no space the first name is empty and the whole word is the last name, and both ref
		// values are overwritten.
		Module1.NameSplit("Plato", ref first, ref last);
		Assert.Equal("", first);
		Assert.Equal("Plato", last);
	}

	[Fact]
	public void ServerReplyFieldsAreTakenFromTheirTags()
	{
		var reply = new System.Collections.Generic.Dictionary<string, string> { { "id", "old" } };
		const string text = "<reply><id> 7 </id><status>ok</status><broken>x</reply>";
		// The text between <id> and </id> is trimmed to 7 and replaces the earlier old value.
		Module1.ExtractResponseField(reply, "id", text);
		Module1.ExtractResponseField(reply, "status", text);
		Module1.ExtractResponseField(reply, "broken", text);
		Module1.ExtractResponseField(reply, "missing", text);
		Assert.Equal("7", reply["id"]);
		Assert.Equal("ok", reply["status"]);
		// A tag with no closing tag and a tag absent from the text add nothing, so only id and
		// status remain.
		Assert.False(reply.ContainsKey("broken"));
		Assert.Equal(2, reply.Count);
	}
}
