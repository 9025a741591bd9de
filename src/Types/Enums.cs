/// <summary>
/// Enumerations naming a product, its level, a version, the SKU found activated, and the result of
/// an activation check. ProdCode's unknown value is -1, so MsProject is 0 and each later member
/// counts up by one.
/// </summary>
internal enum ProdCode
{
	MsUnknown = -1,
	MsProject, MsAccess, MsWord, MsExcel, MsPowerPoint, MsFrontpage, MsPublisher, MsGoldCluster,
	MsMap, MsVisio, MsOutlook, MsMcis, MsMediaSpo, MsPhoto55, MsPowerpoint30, MsProjectPsrv,
	MsPssystem1, MsPssystem2, MsPssystem3, MsPssystem4, MsPssystem5, MsPssystem55, MsPubExpress,
	MsWd4misc, MsPublisherPsrv, MsSchedule, MsSdk, MsSped2, MsSped3, MsSped4, MsSpsystem1,
	MsSpsystem2, MsSpsystem3, MsWskiffnot
}

internal enum LevCode
{
	/// <summary>
	/// LevCode's unknown value is 0, unlike ProdCode's -1, so a zeroed record reads as unknown
	/// level but as product MsProject.
	/// </summary>
	MsUnknown = 0,
	MsProfessional = 1,
	MsPersonal = 2
}

internal enum OfficeVer
{
	/// <summary>
	/// None of these members has an explicit value: MsOffice35 is 0 and each member counts up by
	/// one, so stored ints and casts depend on this order.
	/// </summary>
	MsOffice35, MsOffice40, MsOffice45, MsOffice50, MsOffice60, MsOffice70, MsOffice97,
	MsOffice2000, MsOfficeXp, MsOffice2003, MsOffice2007, MsOffice2010, MsOffice2013,
	MsOffice2016, MsOffice2019, MsOfficeAll, MsOffice365, MsOffice2021, MsOffice2024
}

internal enum SKUActivated
{
	None, OutlookPersonal, WordPersonal, ProjectProfessional
}

internal enum ActivationReturnValue
{
	NotActivated, Activated
}
