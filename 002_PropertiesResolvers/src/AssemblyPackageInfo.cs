/// <summary>
/// Holds a single year string as a compile-time constant for other code to read.
/// </summary>
internal class AssemblyPackageInfo
{
  public const string START_YEAR = "2011";
}
