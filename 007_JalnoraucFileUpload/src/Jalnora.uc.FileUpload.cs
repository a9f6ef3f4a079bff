/*
 * Supplies compile-time constants and design-time support for a file upload control. The resolver
 * factory returns an object only when asked for the visibility resolver of CustomFileTypes, and
 * returns null for every other request. That resolver decides from the UserMode context and the
 * AcceptedFileTypes property. The theme serializer turns four boolean style properties into one
 * CSS rule that hides the matching parts of the upload table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;

/// <summary>
/// Holds two hexadecimal strings as const fields; C# copies const values into referencing
/// assemblies at compile time, so callers must be rebuilt after any change.
/// </summary>
internal class ProductPublicKeyConstants
{
    public const string KEY1 = "0024000004800000940000000602000000240000525341310004000001000100e52e348955bc6a30ec9c7319f94e2ec18fd73d4445273f81bd2132e7309b52f3582b72d9dcd0231806e6eea947b40d948767cd8bdc33b738e2787bef3d0c8200979748684fe3aa4a39adc2e81e05750291dde1b82362d82dc0e611c6048d51483f67bd656f21db0a70679b30ec744b3e66d518d25b66f66be72674f664c58c97";
    public const string KEY2 = "0024000004800000940000000602000000240000525341310004000001000100f9740de4754b900c75bd03c55877e6edc4645cbc9ade32f80b1425d0505cace7ad07c6457f0d69102b52977480a2d0721ac48aa129ac7b04f3673f153fcf1f60f087fd7401ebfe9d5ea03859ae5879ba0f2e620f792e2fda8e60234e0726b3bfb350cd011253ea87c98a2011aa5a8fc0d8281a9ddf2ac412da681b57700e9cc0";
}

internal class ProductObsoleteConstants
{
    /// <summary>
    /// Boolean const flags; like every const here, their values are inlined into callers when those
    /// callers compile.
    /// </summary>
    public const bool OBSOLETE_FROM_1 = true;
    public const bool OBSOLETE_FROM_10 = false;
    public const bool OBSOLETE_FROM_11 = false;
    public const bool OBSOLETE_FROM_11_ERROR = true;
}

internal class AssemblyPackageInfo
{
    /// <summary>
    /// Kept as a string constant, not a number.
    /// </summary>
    public const string START_YEAR = "2015";
}

namespace Jalnora.uc.FileUpload
{
    #region Resolvers

    public class CustomFileTypesVisibleResolver : ResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
            // When the context comparison for UserMode against "1" is nonzero, the property is
            // always shown and AcceptedFileTypes is not read.
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            // Uses exact, case-sensitive string equality, so a value such as "Custom" or null
            // hides the property.
            return properties.GetPropertyValue<string>("AcceptedFileTypes") == "custom";
        }

        public string[] GetDependencies()
        {
            // Returns the single property that IsVisible reads from the bag.
            return new string[] { "AcceptedFileTypes" };
        }

        #endregion
    }

    #endregion

    public class FileUploadResolverFactory : IResolverFactory
    {
        #region IResolverFactory Members

        public IApplyResolver GetApplyResolver(string propName)
        {
            return null;
        }

        public IContextResolver GetContextResolver()
        {
            return null;
        }

        public IApplyResolver GetCustomApplyResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetCustomDefaultResolver(string propName)
        {
            return null;
        }

        public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetCustomValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetCustomValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetCustomVisibleResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetDefaultResolver(string propName)
        {
            return null;
        }

        public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            return null;
        }

        public IReadOnlyResolver GetReadOnlyResolver(string propName)
        {
            return null;
        }

        public IResourceManagerResolver GetResourceManagerResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetVisibleResolver(string propName)
        {
            // Matching is exact and case-sensitive, and each call builds a new resolver instance.
            switch (propName)
            {
                case "CustomFileTypes":
                    return new CustomFileTypesVisibleResolver();
                default:
                    return null;
            }
        }

        #endregion
    }
    public class FileUploadThemeClassSerializer : IControlThemeStyleSerializer
    {
        #region IControlThemeStyleSerializer Members

        public bool WriteCss(ThemeStyle style, System.IO.TextWriter writer, bool forDesigner)
        {
            List<string> HideElements = new List<string>();
            // The cast throws InvalidCastException if the style is not a PropertiesObject; each
            // property that is false adds one selector to the list.
            if (!((PropertiesObject)style).GetPropertyValue<bool>("ShowFilePreview"))
            {
                // Selectors combine the style name as a class with gx-fileupload, so only elements
                // carrying both classes are hidden.
                HideElements.Add("." + style.Name + ".gx-fileupload table td:first-child");			
            }

            if (!((PropertiesObject)style).GetPropertyValue<bool>("ShowFileSize"))
            {
                HideElements.Add("." + style.Name + ".gx-fileupload table td:nth-child(3)");			
            }

            if (!((PropertiesObject)style).GetPropertyValue<bool>("ShowFileButtons"))
            {
                HideElements.Add("." + style.Name + ".gx-fileupload table td:nth-child(4)");			
            }

            if (!((PropertiesObject)style).GetPropertyValue<bool>("ShowButtonsIcons"))
            {
                HideElements.Add("." + style.Name + ".gx-fileupload table .glyphicon");			
            }

            // Skipping this block when the list is empty avoids writing a rule with no selector.
            // For example, style "Upload" with ShowFileSize and ShowButtonsIcons false writes
            // ".Upload.gx-fileupload table td:nth-child(3), .Upload.gx-fileupload table
            // .glyphicon" followed by a block setting display: none.
            if (HideElements.Count > 0)
            {
                writer.WriteLine(string.Join(", ", HideElements));
                writer.WriteLine("{");
                writer.WriteLine("\tdisplay: none");
                writer.WriteLine("}");
            }
            // Returns true even when no CSS was written.
            return true;
        }

        public bool WriteJson(ThemeStyle style, JsonTextWriter writer)
        {
            // Writes no JSON and reports false.
            return false;
        }

        #endregion
    }
}
