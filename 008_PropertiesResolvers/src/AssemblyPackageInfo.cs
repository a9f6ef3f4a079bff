/// <summary>
/// Holds one string constant, START_YEAR, whose value is "2011".
/// </summary>
internal class AssemblyPackageInfo
{
  public const string START_YEAR = "2011";
}
