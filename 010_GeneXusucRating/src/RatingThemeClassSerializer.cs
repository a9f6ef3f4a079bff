/*
 * Builds CSS for a rating control's theme style from two colour properties, with each rule scoped
 * to the style's name, and writes no JSON. Alongside sit constant holders for two key strings, a
 * year string and four obsolescence flags, none of which the serializer reads.
 */
using System.Text;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;
using System.IO;
using Jalnora.Common.Diagnostics;
using System.Xml.XPath;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers;

internal class ProductPublicKeyConstants
{
	/// <summary>
	/// 2018.0.0.0 - KEY1
	/// </summary>
	public const string KEY1 = "0024000004800000940000000602000000240000525341310004000001000100e52e348955bc6a30ec9c7319f94e2ec18fd73d4445273f81bd2132e7309b52f3582b72d9dcd0231806e6eea947b40d948767cd8bdc33b738e2787bef3d0c8200979748684fe3aa4a39adc2e81e05750291dde1b82362d82dc0e611c6048d51483f67bd656f21db0a70679b30ec744b3e66d518d25b66f66be72674f664c58c97";

	/// <summary>
	/// Always - same package
	/// </summary>
	public const string KEY2 = "0024000004800000940000000602000000240000525341310004000001000100f9740de4754b900c75bd03c55877e6edc4645cbc9ade32f80b1425d0505cace7ad07c6457f0d69102b52977480a2d0721ac48aa129ac7b04f3673f153fcf1f60f087fd7401ebfe9d5ea03859ae5879ba0f2e620f792e2fda8e60234e0726b3bfb350cd011253ea87c98a2011aa5a8fc0d8281a9ddf2ac412da681b57700e9cc0";
}

internal class AssemblyPackageInfo
{
	// UC Model Start Year
	public const string START_YEAR = "2016";
}

internal class ProductObsoleteConstants
{
	public const bool OBSOLETE_FROM_1 = true;
	public const bool OBSOLETE_FROM_10 = false;
	public const bool OBSOLETE_FROM_11 = false;
	public const bool OBSOLETE_FROM_11_ERROR = true;
}

namespace GeneXus.uc.Rating
{
	/// <summary>
	/// Only WriteCss produces output for a theme style; WriteJson adds nothing.
	/// </summary>
	public class RatingThemeClassSerializer : IControlThemeStyleSerializer
	{
		public bool WriteCss(ThemeStyle style, TextWriter writer, bool forDesigner)
		{
			StringBuilder additionalCSS = new StringBuilder();
			// forDesigner is passed through, so the same style may resolve to different colour
			// values in the designer.
			string selectedColor = style.GetPropertyCssValue("RatingSelectedColor", forDesigner);
			string unselectedColor = style.GetPropertyCssValue("RatingUnselectedColor", forDesigner);

			// Each rule is emitted only when its property has a value. With neither set, an empty
			// builder is written and the method still returns true.
			if (!string.IsNullOrEmpty(selectedColor))
			{
				// Example: style "Gold" with selected colour "#fc0" gives ".Gold.rating-container
				// .rating-stars { color: #fc0; }", so the stars inside the container take this
				// colour while the container rule below sets the unselected one.
				additionalCSS.AppendLine(string.Format(".{0}.rating-container .rating-stars", style.Name));
				additionalCSS.AppendLine("{");
				additionalCSS.AppendLine(string.Format("\tcolor: {0};", selectedColor));
				additionalCSS.AppendLine("}");
			}

			if (!string.IsNullOrEmpty(unselectedColor))
			{
				additionalCSS.AppendLine(string.Format(".{0}.rating-container", style.Name));
				additionalCSS.AppendLine("{");
				additionalCSS.AppendLine(string.Format("\tcolor: {0};", unselectedColor));
				additionalCSS.AppendLine("}");
			}

			// Write CSS styles.
			writer.Write(additionalCSS);

			// Return 'true' if this style contains all the configuration applied to the rating control, otherwise, return 'false'.
			return true;
		}

		/// <summary>
		/// Returns false without writing to the writer.
		/// </summary>
		public bool WriteJson(ThemeStyle style, JsonTextWriter writer)
		{
			return false;
		}
	}
}
