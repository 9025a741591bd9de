using System;
using System.Runtime.InteropServices;

// Calls the library the way an add-in does: which SKU a product and level are, whether an owned
// product covers what is to be activated, and which Office a version code names.
internal static unsafe class Program
{
	private static void Main()
	{
		Console.WriteLine("IntPtr.Size: " + IntPtr.Size);
		Console.WriteLine("Word Personal is SKU " + Module1.ProductAndLevelToSKU(ProdCode.MsWord, LevCode.MsPersonal));

		ProgInfo* pi = (ProgInfo*)Marshal.AllocHGlobal(sizeof(ProgInfo));
		Module1.InitProductLevelVector((std.vector_ValidProductAndLevel*)pi);
		ProgInfo.ValidProductAndLevel pair;
		Module1.PushBackProductLevel((std.vector_ValidProductAndLevel*)pi, Module1.InitValidProductAndLevel(&pair, ProdCode.MsWord, LevCode.MsPersonal));
		Module1.PushBackProductLevel((std.vector_ValidProductAndLevel*)pi, Module1.InitValidProductAndLevel(&pair, ProdCode.MsProject, LevCode.MsProfessional));
		bool covered = Module1.IsValidatedBy(pi, ProdCode.MsProject, LevCode.MsProfessional);
		Console.WriteLine("Project Professional covers the list: " + covered + ", taking " + Module1.ProgInfoGetProduct(pi) + " " + Module1.ProgInfoGetLevel(pi));
		Console.WriteLine("Excel Personal covers the list: " + Module1.IsValidatedBy(pi, ProdCode.MsExcel, LevCode.MsPersonal));
		Module1.DestroyProgInfo(pi);
		Marshal.FreeHGlobal((IntPtr)pi);

		foreach (OfficeVer ver in new[] { OfficeVer.MsOffice2010, OfficeVer.MsOffice2016, OfficeVer.MsOffice365 })
		{
			Console.WriteLine(ver + " is version " + Module1.VersionCodeToVersionDouble(ver).ToString("0.0"));
		}
	}
}
