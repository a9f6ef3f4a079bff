/*
 * Declares two long hex string constants and four boolean constants for other code to read; no
 * logic runs here.
 */
using System;

internal class ProductPublicKeyConstants
{
    /// <summary>
    /// Each key is a concatenation of constant fragments that the compiler folds into one literal.
    /// KEY2 shares its first three fragments with KEY1 and differs after them.
    /// </summary>
    public const string KEY1 = "0024000004800000" + "940000000602000000240000" + "525341310004000001000100" + "e52e348955bc6a30" + "ec9c7319f94e2ec1" + "8fd73d4445273f81" + "bd2132e7309b52f3" + "582b72d9dcd02318" + "06e6eea947b40d94" + "8767cd8bdc33b738" + "e2787bef3d0c8200" + "979748684fe3aa4a" + "39adc2e81e057502" + "91dde1b82362d82d" + "c0e611c6048d5148" + "3f67bd656f21db0a" + "70679b30ec744b3e" + "66d518d25b66f66b" + "e72674f664c58c97";

    public const string KEY2 = "0024000004800000" + "940000000602000000240000" + "525341310004000001000100" + "f9740de4754b900c" + "75bd03c55877e6ed" + "c4645cbc9ade32f8" + "0b1425d0505cace7" + "ad07c6457f0d6910" + "2b52977480a2d072" + "1ac48aa129ac7b04" + "f3673f153fcf1f60" + "f087fd7401ebfe9d" + "5ea03859ae5879ba" + "0f2e620f792e2fda" + "8e60234e0726b3bf" + "b350cd011253ea87" + "c98a2011aa5a8fc0" + "d8281a9ddf2ac412" + "da681b57700e9cc0";
}

/// <summary>
/// Because these are const, their values are compiled into any code that reads them, so changing
/// one needs those callers to be rebuilt.
/// </summary>
internal class ProductObsoleteConstants
{
    public const Boolean OBSOLETE_FROM_1 = true;
    public const Boolean OBSOLETE_FROM_10 = false;
    public const Boolean OBSOLETE_FROM_11 = false;
    public const Boolean OBSOLETE_FROM_11_ERROR = true;
}
