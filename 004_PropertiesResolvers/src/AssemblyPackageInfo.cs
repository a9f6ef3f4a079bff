/// <summary>
/// Holds one string constant, START_YEAR, giving a starting year value.
/// </summary>
internal class AssemblyPackageInfo
{
	public const string START_YEAR = "2012";
};
