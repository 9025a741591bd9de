/*
 * Checks Module1's activation helpers against known values: reversible scrambling, parsing
 * activation codes into timebombs, whole days left before a timebomb, local-time conversion, the
 * static activation cache, and scrambled times and launch counts read from registry keys. Several
 * tests change Module1's static fields and write under HKCU, so each sets the values it relies on
 * and removes its keys in finally blocks.
 */
using System;
using Microsoft.Win32;
using Xunit;

public unsafe class ActivationTests
{
	[Fact]
	public void ActCodeEncryptUndoesItselfOnEvenLengths()
	{
		// Eight bytes is an even length, the only case in which two passes are expected to restore
		// the input.
		byte[] plain = { 1, 2, 3, 250, 0, 77, 9, 128 };
		byte[] once = new byte[8], twice = new byte[8];
		fixed (byte* p = plain, o = once, t = twice)
		{
			Module1.ActCodeEncrypt(p, o, 8);
			Module1.ActCodeEncrypt(o, t, 8);
		}
		Assert.NotEqual(plain, once);
		Assert.Equal(plain, twice);
		// ScrambleLong applied twice gives back its input, which the registry tests rely on when
		// they store scrambled values.
		Assert.Equal(0x0102030405060708L, Module1.ScrambleLong(Module1.ScrambleLong(0x0102030405060708L)));
	}

	[Fact]
	public void InvalidActivationCodesAreRefused()
	{
		// An empty code, 13- and 17-character codes, and an 18-character code ending in the
		// non-hex "zz" all give -1.
		Assert.Equal(-1L, Module1.GetTimebombFromActCode(Native.Str("")));
		Assert.Equal(-1L, Module1.GetTimebombFromActCode(Native.Str("0011223344556")));
		Assert.Equal(-1L, Module1.GetTimebombFromActCode(Native.Str("00112233445566778")));
		Assert.Equal(-1L, Module1.GetTimebombFromActCode(Native.Str("0011223344556677zz")));
		Assert.Equal(-1, Module1.GetTimebombStatusFromActCode(Native.Str("not a code at all")));
	}

	[Fact]
	public void TimebombStatusCountsWholeDaysLeft()
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// A timebomb of 0 gives status 0, while any past time, even a negative one, gives -1.
		Assert.Equal(0, Module1.GetTimebombStatus(0L));
		Assert.Equal(-1, Module1.GetTimebombStatus(now - 60L));
		Assert.Equal(-1, Module1.GetTimebombStatus(-5L));
		// Two days and one hour ahead gives 3, so a part day counts as a whole day left.
		Assert.Equal(3, Module1.GetTimebombStatus(now + 2L * 86400L + 3600L));
		// DiffTime returns the first time minus the second: 1000 - 400 = 600.
		Assert.Equal(600.0, Module1.DiffTime(1000L, 400L));
	}

	[Fact]
	public void MakeTimeGivesTheUnixTimeOfALocalDate()
	{
		// C tm fields in order: second 30, minute 15, hour 12, day 29, zero-based month 1
		// (February), year 124 since 1900 (2024), weekday, day of year, and -1 to let the library
		// decide daylight saving.
		int* t = stackalloc int[9] { 30, 15, 12, 29, 1, 124, 0, 0, -1 };
		long expected = new DateTimeOffset(new DateTime(2024, 2, 29, 12, 15, 30, DateTimeKind.Local)).ToUnixTimeSeconds();
		Assert.Equal(expected, Module1.MakeTime((tm*)t));
		Assert.Equal(expected, Module1.FNEGetTimebombFromExpirationDate((tm*)t));
		// Day 32 of January normalises to 1 February, and MakeTime writes the normalised day and
		// month back into the record.
		t[3] = 32;
		t[4] = 0;
		Module1.MakeTime((tm*)t);
		Assert.Equal(1, t[3]);
		Assert.Equal(1, t[4]);
	}

	/// <summary>
	/// Fills product at 12, level at 16, version at 20 and id at 28 in a zeroed 40-byte block; the
	/// pair vector at 0 stays empty.
	/// </summary>
	private static ProgInfo* Prog(ProdCode prod, LevCode lev, OfficeVer ver, int posseId)
	{
		ProgInfo* pi = (ProgInfo*)Native.Alloc(40);
		*(int*)((byte*)pi + 12) = (int)prod;
		*(int*)((byte*)pi + 16) = (int)lev;
		*(int*)((byte*)pi + 20) = (int)ver;
		*(int*)((byte*)pi + 28) = posseId;
		return pi;
	}

	[Fact]
	public void ActivationCacheMatchesProductLevelAndVersion()
	{
		// The cache is static and shared between tests, so it is cleared first.
		Module1.BAResetCache();
		Assert.False(Module1.BAIsCacheSet());
		ProgInfo* pi = Prog(ProdCode.MsWord, LevCode.MsPersonal, OfficeVer.MsOffice2016, 7);
		Assert.False(Module1.IsActivationCacheValid(pi, false));
		Module1.activationCacheSet = true;
		Module1.activationCacheProd = ProdCode.MsWord;
		Module1.activationCacheLev = LevCode.MsPersonal;
		Module1.activationCacheVer = OfficeVer.MsOffice2016;
		Assert.True(Module1.BAIsCacheSet());
		Assert.True(Module1.IsActivationCacheValid(pi, true));
		Assert.False(Module1.IsActivationCacheValid(Prog(ProdCode.MsWord, LevCode.MsPersonal, OfficeVer.MsOffice2019, 7), false));
		// With the legacy flag on, the same matching cache is refused when the second argument is
		// true and accepted only when it is false.
		Module1.useLegacyActivation = true;
		Assert.True(Module1.GetLegacyFlag());
		Assert.False(Module1.IsActivationCacheValid(pi, true));
		Assert.True(Module1.IsActivationCacheValid(pi, false));
		Module1.useLegacyActivation = false;
		Module1.BAResetCache();
		Assert.False(Module1.IsActivationCacheValid(pi, false));
	}

	[Fact]
	public void RegistryBranchesAndCallHomeTime()
	{
		Registry.CurrentUser.CreateSubKey("Software").Close();
		// 0 makes the call choose a branch and store 1 for HKLM or 2 for HKCU; 3 yields null and 2
		// yields HKCU directly.
		Module1.writeableRegistryBranch = 0;
		RegistryKey branch = Module1.GetWriteableRegistryBranch();
		Assert.NotNull(branch);
		Assert.Equal(branch == Registry.LocalMachine ? 1 : 2, Module1.writeableRegistryBranch);
		Module1.writeableRegistryBranch = 3;
		Assert.Null(Module1.GetWriteableRegistryBranch());
		Module1.writeableRegistryBranch = 2;
		Assert.Same(Registry.CurrentUser, Module1.GetWriteableRegistryBranch());

		string path = Module1.SecurityKeyRoot + "\\" + OfficeVer.MsOffice2021;
		Assert.Equal(-1L, Module1.GetFNECallHomeTime(OfficeVer.MsOffice2021));
		using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
		{
			// The time is stored scrambled and read back as 1700000000, since ScrambleLong undoes
			// itself.
			key.SetValue("FNECallHome", Module1.ScrambleLong(1700000000L), RegistryValueKind.QWord);
		}
		try
		{
			Assert.Equal(1700000000L, Module1.GetFNECallHomeTime(OfficeVer.MsOffice2021));
			Assert.NotNull(Module1.OpenSubkeyReadonly("HKCU\\" + path));
			Assert.Null(Module1.OpenSubkeyReadonly("HKLM\\" + path));
			// A lowercase "hkcu" prefix gives null, so the prefix match is case-sensitive; the
			// HKLM path fails because the key exists only under HKCU.
			Assert.Null(Module1.OpenSubkeyReadonly("hkcu\\" + path));
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
			{
				// A string in place of the QWORD makes GetTimeFromOpenKey return 1 here, and
				// GetFNECallHomeTime then returns -1.
				key.SetValue("FNECallHome", "soon");
				Assert.Equal(1L, Module1.GetTimeFromOpenKey(key, "FNECallHome", true));
			}
			Assert.Equal(-1L, Module1.GetFNECallHomeTime(OfficeVer.MsOffice2021));
		}
		finally
		{
			Registry.CurrentUser.DeleteSubKeyTree(path);
		}
	}

	[Fact]
	public void LaunchCountReadsBackFromTheProductKey()
	{
		Registry.CurrentUser.CreateSubKey("Software").Close();
		Module1.writeableRegistryBranch = 0;
		RegistryKey branch = Module1.GetWriteableRegistryBranch();
		ProgInfo* pi = Prog(ProdCode.MsVisio, LevCode.MsProfessional, OfficeVer.MsOffice2013, 4242);
		string path = Module1.CreateSecurityKeyString(ProdCode.MsVisio, LevCode.MsProfessional, OfficeVer.MsOffice2013, 4242);
		Assert.Equal(-1, Module1.GetLaunchCountValue(pi));
		using (RegistryKey key = branch.CreateSubKey(path))
		{
			// The count is stored as ScrambleLong(count XOR id): 12 ^ 4242 = 4254, which
			// GetLaunchCountValue unscrambles and XORs with the id at 28 to give 12.
			key.SetValue("Launch Count", Module1.ScrambleLong(12 ^ 4242), RegistryValueKind.QWord);
		}
		try
		{
			Assert.Equal(12, Module1.GetLaunchCountValue(pi));
		}
		finally
		{
			// Removing the product's whole subtree makes the count read -1 again.
			branch.DeleteSubKeyTree(Module1.SecurityKeyRoot + "\\" + ProdCode.MsVisio);
		}
		Assert.Equal(-1, Module1.GetLaunchCountValue(pi));
	}
}
