/*
 * Writes the CSS for a dashboard viewer theme style. WriteCSSMain first emits the main-color
 * rules. If the style's DVObjectsClass property then names another style in the same theme part,
 * QueryViewer.ThemeSerializer writes that style's CSS scoped to .gx-db-object elements under this
 * style. The main color comes from DVMainColor only when that property is defined and not left at
 * its default. It is applied to many widget selectors, some of them with transparency through
 * rgba. Each rule is scoped to the style class as a descendant selector and is skipped when none
 * of its properties has a value.
 */
using Jalnora.Common.Collections;
using Jalnora.Common.Util;
using Jalnora.Genexus.Common.Objects;
using Jalnora.Genexus.Common.Objects.Themes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;

namespace GeneXus.uc.DashboardViewer
{
	public static class ThemeSerializer
	{
		public static void WriteCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
		{
			WriteMainColorCSSRule(style, styleName, writer, forDesigner);

			// Only the empty string counts as no reference. A non-empty name that matches no style
			// in the part is dropped by the null check below.
			string referenceStyleName = style.GetPropertyCssValue("DVObjectsClass", forDesigner);

			if (referenceStyleName != "")
			{
				ThemeStyle referenceStyle = style.Part.GetStyle(referenceStyleName);

				if (referenceStyle != null)
				{
					// The scope uses style.Name rather than the styleName argument. For example,
					// Name "Dash" gives the prefix "Dash .gx-db-object".
					QueryViewer.ThemeSerializer.WriteCSSMain(referenceStyle, string.Format("{0} .gx-db-object", style.Name), writer, forDesigner);
				}
			}
		}

		private static void WriteMainColorCSSRule(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
		{
			// Null when DVMainColor is undefined or still at its default, and in that case none of
			// the rules below are written.
			string sMainColor = GetPropertyCssValue(style, "MainColor", forDesigner);

			if (!String.IsNullOrWhiteSpace(sMainColor))
			{
				//Color
				QueryViewer.ThemeSerializer.WriteMainColorCSSRules("gx-db-object", writer, sMainColor);

				WriteCSSRules(writer, styleName, ".gx-db-error", new List<string> { "color", "border-color" }, sMainColor);

				WriteCSSRules(writer, styleName, ".gx-db-widget input[type=checkbox] + i", new List<string> { "color" }, sMainColor);
				WriteCSSRules(writer, styleName, ".noUi-connect", new List<string> { "background-color" }, sMainColor);

				// Range cells get the main color at 10% opacity. For example, #336699 becomes
				// rgba(51,102,153,0.1).
				WriteCSSRules(writer, styleName, ".daterangepicker td.in-range", new List<string> { "background-color" }, GetRGBAColor(sMainColor, 0.1m));
				WriteCSSRules(writer, styleName, ".daterangepicker td.active, .daterangepicker td.active:hover", new List<string> { "background-color" }, sMainColor);
				WriteCSSRules(writer, styleName, ".daterangepicker button.btn-success, .daterangepicker button.btn-success:hover", new List<string> { "border-color","color" }, sMainColor);

				WriteCSSRules(writer, styleName, ".bootstrap-switch-on", new List<string> { "background-color", "border-color" }, sMainColor);
				WriteCSSRules(writer, styleName, ".bootstrap-switch .bootstrap-switch-handle-off.bootstrap-switch-primary, .bootstrap-switch .bootstrap-switch-handle-on.bootstrap-switch-primary", new List<string> { "background-color" }, sMainColor);

				WriteCSSRules(writer, styleName, ".bootstrap-select .dropdown-menu li a span.check-mark, .bootstrap-select.show-tick .dropdown-menu .selected span.check-mark", new List<string> { "color" }, sMainColor);

				WriteCSSRules(writer, styleName, ".gx-db-filter-value.btn.btn-default.active", new List<string> { "background-color" }, sMainColor);
				WriteCSSRules(writer, styleName, ".gx-db-filter-value.btn.btn-default:hover, .gx-db-widget .bootstrap-select .bs-actionsbox button:hover", new List<string> { "background-color" }, GetRGBAColor(sMainColor, 0.2m));
			}
		}

		private static string GetRGBAColor(string color, decimal opacity)
		{
			Color cColor = ColorTranslator.FromHtml(color);
			// Replacing commas keeps a decimal point for cultures that format 0.1m as "0,1", which
			// would otherwise break the rgba argument list.
			string sOpacity = opacity.ToString().Replace(",", ".");

			return "rgba(" + cColor.R + "," + cColor.G + "," + cColor.B + "," + sOpacity + ")";
		}


		#region CSS

		private static string GetPropertyCssValue(ThemeStyle style, string propertyName, bool forDesigner)
		{
			// Dashboard viewer theme properties carry a DV prefix, so "MainColor" reads
			// DVMainColor.
			string pName = "DV" + propertyName;

			if (style.ContainsPropertyDefinition(pName) && !style.IsPropertyDefault(pName))
			{
				return style.GetPropertyCssValue(pName, forDesigner);
			}

			return null;
		}

		private static string GetFullSelector(string styleName, string selector, bool descendant)
		{
			// Each comma-separated alternative is prefixed on its own, so the style scope applies
			// to all of them. For example, styleName "S" and selector ".a, .b" with descendant
			// give ".S .a, .S  .b", where the item's leading space is kept.
			string[] selectors = selector.Split(',');
			string result = "";

			foreach (string selectorItem in selectors)
			{
				result += (result == "" ? "" : ", ") + string.Format(CultureInfo.InvariantCulture, descendant ? ".{0} {1}" : ".{0}{1}", styleName, selectorItem);
			}

			return result;
		}

		private static void WriteCSSRule(TextWriter writer, string selector, Dictionary<string, string> properties)
		{
			StringBuilder sbCSSRule = new StringBuilder();
			sbCSSRule.Append(selector);
			sbCSSRule.AppendLine(" {");

			// Null or whitespace values are dropped. If none remain, the buffered rule is
			// discarded so no empty block is written.
			bool hasProperties = false;

			foreach (KeyValuePair<string, string> kvp in properties)
			{
				if (!String.IsNullOrWhiteSpace(kvp.Value))
				{
					sbCSSRule.AppendLine(String.Format("\t{0}: {1};", kvp.Key, kvp.Value));
					hasProperties = true;
				}
			}

			sbCSSRule.AppendLine("}");

			if (hasProperties)
			{
				writer.Write(sbCSSRule);
			}
		}

		private static void WriteCSSRules(TextWriter writer, string styleName, string selector, List<string> propertyNames, string propertyValue)
		{
			string fullSelector = GetFullSelector(styleName, selector, true);

			Dictionary<string, string> properties = new Dictionary<string, string>();

			foreach (string propertyName in propertyNames)
			{
				// Every listed property gets the same value. A name repeated in propertyNames
				// would make Dictionary.Add throw.
				properties.Add(propertyName, propertyValue);
			}

			WriteCSSRule(writer, fullSelector, properties);
		}

		#endregion
	}
}
