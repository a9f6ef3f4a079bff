/// <summary>
/// Holds a single public string constant naming a starting year.
/// </summary>
internal class AssemblyPackageInfo
{
    public const string START_YEAR = "2011";
}
