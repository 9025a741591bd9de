using System.Runtime.InteropServices;

/// <summary>A licence: feature name 0, vendor string 24, timebomb flag 48, has-expiration flag 49,
/// expiration tm 52.</summary>
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct FNELicense { }

/// <summary>A licence, then plain data.</summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct SKU_FNELicense { }

/// <summary>Key string 0, activation code 24, UserInfo 48, flags 144/145/146, timebomb 152.</summary>
[StructLayout(LayoutKind.Sequential, Size = 160)]
internal struct ActivationRegEntry { }

/// <summary>Strings: name 0, company 24, email 48, serial 72.</summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct UserInfo { }

/// <summary>The list of valid pairs (a vector) at 0, product 12, level 16, version 20, version 24,
/// posse id 28, then two ints at 32 and 36.</summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct ProgInfo
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ValidProductAndLevel { }
}

/// <summary>UserInfo, then ProgInfo at 96.</summary>
[StructLayout(LayoutKind.Sequential, Size = 136)]
internal struct ActivateCheck { }

/// <summary>Loaded flag 4, activated licences 8, expired licences 20, current licence 32.</summary>
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct FNEActivationHelperBase { }

[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct FNEActivationHelperWin { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FNEActivation { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct UTF8StringBase { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct UTF8String { }

/// <summary>Default flag 0, path parts at 1, 261, 264, 520 and 776.</summary>
[StructLayout(LayoutKind.Sequential, Size = 1032)]
internal struct DosPath
{
	internal enum DefaultBehaviorType { DefaultMissingParts = 1 }
}

/// <summary>A DosPath at 4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 1036)]
internal struct Filename { }

internal static class cs
{
	/// <summary>A Windows CRITICAL_SECTION.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CriticalSection { }

	/// <summary>The section it holds, at 0.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CriticalSectionLocker { }

	internal enum csMatchCase { }

	internal enum csWholeWordOnly { }
}

internal static class b
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct Progress { }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CBlowFish { }

[StructLayout(LayoutKind.Sequential, Size = 4168)]
internal struct SBlock { }
