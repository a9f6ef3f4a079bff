/*
 * Builds CSS for one switch-control theme class. WriteCss reads the on-state and off-state
 * background and text colors from the style and appends two rule blocks to a buffer, which is
 * written to the writer in one call. Each block is scoped by the style name. WriteJson contributes
 * nothing.
 */
using System;
using System.Text;
using System.IO;
using Jalnora.Genexus.Common;
using Jalnora.Genexus.Common.Entities;
using Jalnora.Genexus.Common.Objects;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Parts.SDPanel;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;

namespace GeneXus.uc.Switch
{
    public class SwitchThemeClassSerializer : IControlThemeStyleSerializer
    {
		#region Write CSS

		/// <summary>
		/// Always returns true, even when every color is empty and both blocks come out with no
		/// declarations.
		/// </summary>
		public bool WriteCss(ThemeStyle style, TextWriter writer, bool forDesigner)
		{
			StringBuilder styleCssRules = new StringBuilder();
			string backColor = style.GetPropertyCssValue("SwitchOnColor", forDesigner);
			string textColor = style.GetPropertyCssValue("SwitchOnTextColor", forDesigner);
			// The "on" block is appended before the "off" block, so the output keeps that order.
			WriteSwitchCSS(style, styleCssRules, backColor, textColor,"on");

			backColor = style.GetPropertyCssValue("SwitchOffColor", forDesigner);
			textColor = style.GetPropertyCssValue("SwitchOffTextColor", forDesigner);
			WriteSwitchCSS(style, styleCssRules, backColor, textColor,"off");

			writer.Write(styleCssRules);
			return true;
		}

		private static void WriteSwitchCSS(ThemeStyle style, StringBuilder styleRule, string backColor, string textColor, string cssName)
		{
			// For a style named "Big" and cssName "on", the selector line reads ".gx-switch-Big
			// .on".
			styleRule.AppendLine(String.Format(".gx-switch-{0} .{1}", style.Name, cssName));
			styleRule.AppendLine("{");
			// A null or empty color skips only its declaration. The braces are still written, so
			// an empty block can result.
			if (!String.IsNullOrEmpty(backColor))
			{
				styleRule.AppendLine(String.Format("\tbackground-color: {0} !important;", backColor));
			}

			if (!String.IsNullOrEmpty(textColor))
			{
				styleRule.AppendLine(String.Format("\tcolor: {0} !important;", textColor));
			}
			styleRule.AppendLine("}");
		}
		#endregion

		#region Write Json
		public bool WriteJson(ThemeStyle style, JsonTextWriter writer)
		{
			// Returns false without writing anything to the writer.
			return false;
		}
		#endregion
	}
}
