using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// The root under which every product keeps its keys.
	/// </summary>
	internal const string SecurityKeyRoot = "Software\\Security";

	/// <summary>
	/// True while the legacy activation code path is in use instead of FlexNet.
	/// </summary>
	[FixedAddressValueType]
	internal static bool useLegacyActivation;
	/// <summary>
	/// The writable registry branch once probed: 1 HKLM, 2 HKCU, 3 neither.
	/// </summary>
	[FixedAddressValueType]
	internal static int writeableRegistryBranch;
	/// <summary>
	/// The activation cache: set flag, then the version, level and product that were found.
	/// </summary>
	[FixedAddressValueType]
	internal static bool activationCacheSet;
	[FixedAddressValueType]
	internal static OfficeVer activationCacheVer;
	[FixedAddressValueType]
	internal static LevCode activationCacheLev;
	[FixedAddressValueType]
	internal static ProdCode activationCacheProd;

	internal unsafe static sbyte* FNE_Feature_co_profe = (sbyte*)Marshal.StringToHGlobalAnsi("co_profe");
	internal unsafe static sbyte* FNE_Feature_cd_profe = (sbyte*)Marshal.StringToHGlobalAnsi("cd_profe");
	internal unsafe static sbyte* FNE_Feature_cd_prime = (sbyte*)Marshal.StringToHGlobalAnsi("cd_prime");

	/// <summary>
	/// True for a version number that names no version, such as the 0.0 of an unknown code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsUnknownVersion(double ver)
	{
		return ver < 0.01;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsValidatedBy(ProdCode prod, LevCode lev, ProdCode potentialParentProd, LevCode potentialParentLev)
	{
		return prod == potentialParentProd && lev == potentialParentLev;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckForWriteableKey(RegistryKey root)
	{
		RegistryKey key;
		try
		{
			key = root.OpenSubKey("Software", true);
		}
		catch (SecurityException)
		{
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
		if (key == null)
		{
			return false;
		}
		key.Close();
		return true;
	}

	internal static string CreateSecurityKeyString(ProdCode prod, LevCode lev, OfficeVer ver, int posseId)
	{
		return SecurityKeyRoot + "\\" + prod + "\\" + lev + "\\" + ver + "\\" + posseId;
	}

	internal static RegistryKey OpenFNECallHomeSecurityKey(OfficeVer ver)
	{
		return OpenSubkeyIfDataExists(SecurityKeyRoot + "\\" + ver, true);
	}

	/// <summary>
	/// -1 when the value is missing, 1 when it is not a number; else the number, unscrambled when
	/// encrypted.
	/// </summary>
	internal static long GetTimeFromOpenKey(RegistryKey key, string name, [MarshalAs(UnmanagedType.U1)] bool encrypted)
	{
		object value = key.GetValue(name);
		if (value == null)
		{
			return -1L;
		}
		long parsedTime;
		if (!long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedTime))
		{
			return 1L;
		}
		return encrypted ? ScrambleLong(parsedTime) : parsedTime;
	}

	/// <summary>
	/// Runs the 8 bytes of a stored long through ActCodeEncrypt, which undoes itself on an even
	/// byte count.
	/// </summary>
	internal unsafe static long ScrambleLong(long value)
	{
		long result;
		ActCodeEncrypt((byte*)&value, (byte*)&result, 8);
		return result;
	}

	internal unsafe static int DecryptLaunchCount(long encryptedCount, ProgInfo* pi)
	{
		return (int)ScrambleLong(encryptedCount) ^ GetPosseId(pi);
	}

	/// <summary>
	/// The code's hex pairs, unscrambled: the first 8 bytes are the timebomb in Unix seconds, 0 for
	/// none; -1 for text that is not at least 16 hex digits of even length.
	/// </summary>
	internal unsafe static long GetTimebombFromActCode(std.basic_string_char* actcode)
	{
		string actCodeText = GetString(actcode);
		if (actCodeText.Length < 16 || actCodeText.Length % 2 != 0)
		{
			return -1L;
		}
		byte[] code = new byte[actCodeText.Length / 2];
		for (int i = 0; i < code.Length; i++)
		{
			if (!byte.TryParse(actCodeText.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code[i]))
			{
				return -1L;
			}
		}
		byte[] plain = new byte[code.Length];
		fixed (byte* codePtr = code, plainPtr = plain)
		{
			ActCodeEncrypt(codePtr, plainPtr, code.Length);
		}
		return BitConverter.ToInt64(plain, 0);
	}

	/// <summary>
	/// 0 for no timebomb, -1 for a negative or past one, else the whole days left, rounded up.
	/// </summary>
	internal static int GetTimebombStatus(long tb)
	{
		if (tb == 0L)
		{
			return 0;
		}
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (tb < 0L || tb <= now)
		{
			return -1;
		}
		return (int)ceil(DiffTime(tb, now) / 86400.0);
	}

	internal unsafe static long FNEGetTimebombFromExpirationDate(tm* expiration)
	{
		return MakeTime(expiration);
	}

	internal unsafe delegate bool FNEFeatureVisitor(flcFeature* feature, flcError* error);

	/// <summary>
	/// Opens FlexNet licensing over its trusted storage and hands each feature found there to
	/// visit, until visit answers true.
	/// </summary>
	internal unsafe static void ForEachTrustedStorageFeature(FNEFeatureVisitor visit)
	{
		flcError* error = null;
		flcLicensing* licensing = null;
		flcFeatureCollection* features = null;
		FlcErrorCreate(&error);
		if (FlcLicensingCreate(&licensing, null, 0u, null, null, error) != 0)
		{
			if (FlcAddTrustedStorageLicenseSource(licensing, error) != 0 && FlcGetTrustedStorageFeatureCollection(licensing, &features, 1, error) != 0)
			{
				uint count = 0u;
				FlcFeatureCollectionSize(features, &count, error);
				for (uint i = 0u; i < count; i++)
				{
					flcFeature* feature = null;
					if (FlcFeatureCollectionGet(features, &feature, i, error) != 0 && visit(feature, error))
					{
						break;
					}
				}
				FlcFeatureCollectionDelete(&features, error);
			}
			FlcLicensingDelete(&licensing, error);
		}
		FlcErrorDelete(&error);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FNEFeatureExpired(flcFeature* feature, flcError* error)
	{
		tm* expiration = null;
		int expired = 0;
		return FlcFeatureGetExpiration(feature, &expiration, error) != 0 && FlcDateIsExpired(expiration, &expired, error) != 0 && expired != 0;
	}

	/// <summary>
	/// The trusted storage's first feature that FeatureNameToProductAndLevel maps to a product and level that pi accepts
	/// and that has not expired; a hit fills the activation cache.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FindFNEFeature(ProgInfo* pi)
	{
		bool found = false;
		ForEachTrustedStorageFeature(delegate(flcFeature* feature, flcError* error)
		{
			sbyte* name = null;
			std.basic_string_char featureNameString = default(std.basic_string_char);
			StringInitEmpty(&featureNameString);
			ProdCode prod = ProdCode.MsUnknown;
			LevCode lev = LevCode.MsUnknown;
			if (FlcFeatureGetName(feature, &name, error) != 0)
			{
				StringAssignOperator(&featureNameString, name);
				found = FeatureNameToProductAndLevel(&featureNameString, &prod, &lev) != 0 && IsValidatedBy(pi, prod, lev) && !FNEFeatureExpired(feature, error);
				StringTidy(&featureNameString);
			}
			return found;
		});
		if (found)
		{
			activationCacheSet = true;
			activationCacheVer = ProgInfoGetVersion(pi);
			activationCacheLev = ProgInfoGetLevel(pi);
			activationCacheProd = ProgInfoGetProduct(pi);
		}
		return found;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsProductActivated(ProgInfo* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return (fastFNECheck && IsActivationCacheValid(d, false)) || FindFNEFeature(d);
	}

	internal unsafe static SKUActivated GetActivatedSku(ProgInfo* d, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return IsProductActivated(d, fastFNECheck) ? ProductAndLevelToSKU(activationCacheProd, activationCacheLev) : SKUActivated.None;
	}

	internal unsafe static ActivationReturnValue GetFNEActivationStatus(ActivateCheck* d)
	{
		return IsProductActivated(d, false) ? ActivationReturnValue.Activated : ActivationReturnValue.NotActivated;
	}

	/// <summary>
	/// The legacy path: the activation code stored under the product's key, valid while its
	/// timebomb has not gone off.
	/// </summary>
	internal unsafe static ActivationReturnValue GetLegacyActivationStatus(ActivateCheck* d)
	{
		ProgInfo* pi = (ProgInfo*)((byte*)d + 96);
		RegistryKey key = OpenSubkeyIfDataExists(CreateSecurityKeyString(GetActivateCheckProduct(d), GetActivateCheckLevel(d), GetActivateCheckVersion(d), GetPosseId(pi)), true);
		if (key == null)
		{
			return ActivationReturnValue.NotActivated;
		}
		string code = key.GetValue("Activation Code") as string;
		key.Close();
		if (code == null)
		{
			return ActivationReturnValue.NotActivated;
		}
		std.basic_string_char actCodeString = default(std.basic_string_char);
		StringInitEmpty(&actCodeString);
		IntPtr ansi = Marshal.StringToHGlobalAnsi(code);
		StringAssignOperator(&actCodeString, (sbyte*)ansi);
		Marshal.FreeHGlobal(ansi);
		int status = GetTimebombStatusFromActCode(&actCodeString);
		StringTidy(&actCodeString);
		return (status != -1) ? ActivationReturnValue.Activated : ActivationReturnValue.NotActivated;
	}

	internal unsafe static int CheckActivatedAndWarn(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool showWarning)
	{
		if (GetActivationStatus(d) != ActivationReturnValue.Activated)
		{
			if (showWarning)
			{
				ShowTopMostMessageBox("This product is not activated.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Tries to activate: shows the activation page for the check's user and version, then asks
	/// FlexNet again.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryToActivate(ActivateCheck* d)
	{
		UserInfo* user = (UserInfo*)d;
		CreateAndShowActivationHTMLPage("registerproduct.html", GetString((std.basic_string_char*)user), VersionCodeToVersionDouble(GetActivateCheckVersion(d)).ToString("0.0", CultureInfo.InvariantCulture), GetString((std.basic_string_char*)((byte*)user + 72)), GetString((std.basic_string_char*)((byte*)user + 24)), GetString((std.basic_string_char*)((byte*)user + 48)), "");
		return IsProductActivated(d, false);
	}

	/// <summary>
	/// Reads FlexNet's features into licence records once: expired ones to the vector at 20, the
	/// others to the one at 8, the first of those also becoming the current licence at 32.
	/// </summary>
	internal unsafe static void LoadFNELicenses(FNEActivationHelperBase* d)
	{
		if (*((byte*)d + 4) != 0)
		{
			return;
		}
		*((byte*)d + 4) = 1;
		ForEachTrustedStorageFeature(delegate(flcFeature* feature, flcError* error)
		{
			byte* license = stackalloc byte[LicenseRecordSize];
			sbyte* featureString = null;
			tm* expiration = null;
			int perpetual = 1;
			memset(license, 0, (uint)LicenseRecordSize);
			StringInitEmpty((std.basic_string_char*)license);
			StringInitEmpty((std.basic_string_char*)(license + 24));
			if (FlcFeatureGetName(feature, &featureString, error) != 0)
			{
				StringAssignOperator((std.basic_string_char*)license, featureString);
			}
			if (FlcFeatureGetVendorString(feature, &featureString, error) != 0 && featureString != null)
			{
				StringAssignOperator((std.basic_string_char*)(license + 24), featureString);
			}
			if (FlcFeatureGetExpiration(feature, &expiration, error) != 0 && FlcDateIsPerpetual(expiration, &perpetual, error) != 0 && perpetual == 0)
			{
				*(license + 48) = 1;
				*(license + 49) = 1;
				memcpy(license + 52, expiration, 36u);
			}
			if (FNEFeatureExpired(feature, error))
			{
				PushBackLicense((std.vector_FNELicense*)((byte*)d + 20), (FNELicense*)license);
			}
			else
			{
				if (LicenseVectorEmpty((std.vector_FNELicense*)((byte*)d + 8)))
				{
					SetLicenseFeatureName((FNELicense*)((byte*)d + 32), (std.basic_string_char*)license);
					SetLicenseVendorString((FNELicense*)((byte*)d + 32), (std.basic_string_char*)(license + 24));
					memcpy((byte*)d + 32 + 48, license + 48, 40u);
				}
				PushBackLicense((std.vector_FNELicense*)((byte*)d + 8), (FNELicense*)license);
			}
			DestroyLicenseRange((FNELicense*)license, (FNELicense*)(license + LicenseRecordSize), null);
			return false;
		});
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LicenseVectorContains(std.vector_FNELicense* d, FNELicense* lic)
	{
		for (FNELicense* licenseEntry = *(FNELicense**)d; licenseEntry != *(FNELicense**)((byte*)d + 4); licenseEntry = (FNELicense*)((byte*)licenseEntry + LicenseRecordSize))
		{
			if (LicenseEquals(licenseEntry, lic))
			{
				return true;
			}
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LicenseVectorContainsFeature(std.vector_FNELicense* d, std.basic_string_char* featureName)
	{
		for (FNELicense* licenseEntry = *(FNELicense**)d; licenseEntry != *(FNELicense**)((byte*)d + 4); licenseEntry = (FNELicense*)((byte*)licenseEntry + LicenseRecordSize))
		{
			if (StringContentEquals((std.basic_string_char*)licenseEntry, featureName))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Fills a template from html/ beside this library (where it was loaded from, not a shadow
	/// copy) with the values, HTML-encoded, writes it to the temp
	/// folder under the template's name and returns that path; "" when the template cannot be read.
	/// </summary>
	internal static string CreateModifiedActivationHTMLPage(string filename, string name, string version, string serial, string company, string email, string faxPage, string emailPage, string actcode)
	{
		string pageText;
		try
		{
			pageText = File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Module1).Assembly.CodeBase).LocalPath), "html", filename));
		}
		catch (Exception readError) when (readError is IOException || readError is UnauthorizedAccessException)
		{
			return "";
		}
		Func<string, string> html = WebUtility.HtmlEncode;
		pageText = pageText.Replace("[NAME]", html(name)).Replace("[VERSION]", html(version)).Replace("[SERIAL]", html(serial)).Replace("[COMPANY]", html(company))
			.Replace("[EMAIL]", html(email)).Replace("[FAXPAGE]", html(faxPage)).Replace("[EMAILPAGE]", html(emailPage)).Replace("[ACTCODE]", html(actcode));
		string path = Path.Combine(Path.GetTempPath(), filename);
		File.WriteAllText(path, pageText);
		return path;
	}

	internal unsafe static void ShowWebPage(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
	{
		IntPtr file = Marshal.StringToHGlobalAnsi(url);
		IntPtr verb = Marshal.StringToHGlobalAnsi("open");
		ShellExecuteA(null, (sbyte*)verb, (sbyte*)file, null, null, 1);
		Marshal.FreeHGlobal(verb);
		Marshal.FreeHGlobal(file);
	}
}
