/*
 * Turns a theme style's QueryViewer properties into CSS text.
 * QueryViewerThemeClassSerializer.WriteCss passes the style and each of its child styles to
 * ThemeSerializer.WriteCSSMain, which emits card, chart, pivot table and table rules in that
 * order. Each rule builder reads values through GetPropertyCssValue, which yields null for
 * properties that are undefined or left at their default. It scopes its selectors with
 * GetFullSelector to a class built from the style name and output type. It then hands a property
 * map to WriteCSSRule, which drops blank values and writes nothing when none remain. Main-color
 * rules derive rgba backgrounds at fixed opacities from one color.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;
using System.IO;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Resolvers;
using System.Globalization;
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer
{
    /// <summary>
    /// Adapter exposing ThemeSerializer through IControlThemeStyleSerializer; it holds no fields,
    /// so one instance can serve any number of styles.
    /// </summary>
    internal class QueryViewerThemeClassSerializer : IControlThemeStyleSerializer
    {
        #region IControlThemeStyleSerializer Members

        /// <summary>
        /// Writes the parent style first, then each child in style.Styles under the child's own
        /// name. A child named Sub therefore gets selectors such as .Sub-chart rather than the
        /// parent's prefix. Returns true in every case.
        /// </summary>
        public bool WriteCss(ThemeStyle style, TextWriter writer, bool forDesigner)
        {
            ThemeSerializer.WriteCSSMain(style, style.Name, writer, forDesigner);
            foreach (ThemeStyle curStyle in style.Styles)
            {
               ThemeSerializer.WriteCSSMain(curStyle, curStyle.Name, writer, forDesigner);
            }

            return true;
        }

        /// <summary>
        /// Produces no JSON: it returns false and leaves the writer untouched.
        /// </summary>
        public bool WriteJson(ThemeStyle style, JsonTextWriter writer)
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Static helpers with no state. WriteCSSRule, WriteCSSMain and WriteMainColorCSSRules are the
    /// public entry points; the private methods each assemble one rule or a small group of rules.
    /// </summary>
    public static class ThemeSerializer
    {
        /// <summary>
        /// Buffers the whole rule before writing, so a rule whose values are all null, empty or
        /// whitespace is discarded instead of leaving an empty block. Example: selector .S-chart .x
        /// with fill null and stroke red writes the selector line, one tab-indented stroke: red;
        /// line, and the closing brace.
        /// </summary>
        public static void WriteCSSRule(TextWriter writer, string selector, Dictionary<string, string> properties)
        {
            StringBuilder css = new StringBuilder();
            css.Append(selector);
            css.AppendLine(" {");
            bool anyProperty = false;
            foreach (KeyValuePair<string, string> keyValuePair in properties)
            {
                if (!String.IsNullOrWhiteSpace(keyValuePair.Value))
                {
                    css.AppendLine(String.Format("\t{0}: {1};", keyValuePair.Key, keyValuePair.Value));
                    anyProperty = true;
                }
            }
            css.AppendLine("}");
            // Only here does anything reach the writer. The flag tells a map whose values are all
            // blank, including an empty map, apart from one with real declarations.
            if (anyProperty)
            {
                writer.Write(css);
            }
        }

        /// <summary>
        /// Each call scopes its selectors with a different output type (card, chart, pivottable,
        /// table), so the four groups target containers classed .S-card, .S-chart, .S-pivottable
        /// and .S-table for a style named S.
        /// </summary>
        public static void WriteCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            WriteCardCSSMain(style, styleName, writer, forDesigner);
            WriteChartCSSMain(style, styleName, writer, forDesigner);
            WritePivotTableCSSMain(style, styleName, writer, forDesigner);
            WriteTableCSSMain(style, styleName, writer, forDesigner);
        }

        /// <summary>
        /// Writes only the main-color-derived rules for both table kinds, taking the color as an
        /// argument instead of reading it from a ThemeStyle. A null or whitespace color writes
        /// nothing, because every underlying rule checks it.
        /// </summary>
        public static void WriteMainColorCSSRules(string styleName, TextWriter writer, string mainColor)
        {
            WriteTableMainColorCSSRules(styleName, writer, mainColor);
            WritePivotTableMainColorCSSRules(styleName, writer, mainColor);
        }

        private static void WriteCardCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            // The card uses the ungrouped text properties (QVFontFamily, QVForeColor and so on)
            // with an empty selector. GetFullSelector turns that into .S-card followed by a space,
            // which CSS ignores, so the rule styles the card container itself.
            WriteDIVTextCSSRule("", "", "card", "", style, styleName, writer, forDesigner);

            // With multipleColors false, the sparkline reads the single property
            // QVCardSparklineColor and always targets .highcharts-color-0.
            WriteHighChartsColor("Card", "Sparkline", "card", false, 0, style, styleName, writer, forDesigner);
        }

        private static void WriteChartCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            // The ungrouped font properties apply to every SVG text node in the chart. The grouped
            // text rules below match narrower nodes and come later in the output, so their values
            // win on the nodes they match.
            WriteSVGTextCSSRule("", "", ".highcharts-root text", style, styleName, writer, forDesigner);
            // The timeline header container and its links and selects get the ungrouped div text
            // properties. The TimelineControls rules further down target .QVTimelineHeader and its
            // controls.
            WriteDIVTextCSSRule("", "", "chart", ".QVTimelineHeaderContainer", style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("", "", "chart", ".QVTimelineHeaderContainer a, .QVTimelineHeaderContainer select", style, styleName, writer, forDesigner);

            // The selection color carries !important (see WriteHighChartSelectionColor), so a
            // selected point keeps it despite the .highcharts-color-N fill and stroke written
            // after it.
            WriteHighChartSelectionColor("Chart", "", "chart", style, styleName, writer, forDesigner);
            // Series colors 0 through 9. For i = 3 this reads QVChartColor3 and writes fill and
            // stroke for .S-chart .highcharts-color-3.
            for (int i = 0; i < 10; i++)
            {
                WriteHighChartsColor("Chart", "", "chart", true, i, style, styleName, writer, forDesigner);
            }

            // The chart background goes on the container itself through the non-descendant form
            // .S-chart.qv-chart. MakeChartTransparent then clears the SVG background and timeline
            // header backgrounds, so the container's color shows through.
            WriteDIVRectCSSRule("Chart", "Background", ".qv-chart", style, styleName, writer, forDesigner);
            MakeChartTransparent("Chart", "Background", style, styleName, writer, forDesigner);

            WriteDIVTextCSSRule("Chart", "TimelineControls", "chart", ".QVTimelineHeader", style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Chart", "TimelineControls", "chart", ".QVTimelineHeader a, .QVTimelineHeader select", style, styleName, writer, forDesigner);

            // SVG text is colored through fill, so WriteSVGTextCSSRule maps ForeColor to fill.
            // Title and axis titles target tspan nodes; the other text rules target text nodes.
            WriteSVGTextCSSRule("Chart", "Title", ".highcharts-title tspan", style, styleName, writer, forDesigner);
            WriteSVGRectCSSRule("Chart", "Legend", ".highcharts-legend-box", style, styleName, writer, forDesigner);
            WriteSVGTextCSSRule("Chart", "Legend", ".highcharts-legend-item text", style, styleName, writer, forDesigner);
            WriteSVGTextCSSRule("Chart", "AxesTitle", ".highcharts-axis-title tspan", style, styleName, writer, forDesigner);
            WriteSVGTextCSSRule("Chart", "AxesLabels", ".highcharts-axis-labels text", style, styleName, writer, forDesigner);
            // Axis lines and tick marks share the AxesLine properties, written as two separate
            // rules with the same values.
            WriteSVGPathCSSRule("Chart", "AxesLine", ".highcharts-axis-line", style, styleName, writer, forDesigner);
            WriteSVGPathCSSRule("Chart", "AxesLine", ".highcharts-tick", style, styleName, writer, forDesigner);
            // Series labels and tooltips each get a box rule and a text rule from the same
            // subgroup, e.g. QVChartTooltipFillColor for the box and QVChartTooltipFontSize for
            // the text.
            WriteSVGRectCSSRule("Chart", "SeriesLabels", ".highcharts-data-label-box", style, styleName, writer, forDesigner);
            WriteSVGTextCSSRule("Chart", "SeriesLabels", ".highcharts-data-labels text", style, styleName, writer, forDesigner);
            WriteSVGRectCSSRule("Chart", "Tooltip", ".highcharts-tooltip-box", style, styleName, writer, forDesigner);
            WriteSVGTextCSSRule("Chart", "Tooltip", ".highcharts-tooltip text", style, styleName, writer, forDesigner);
        }

        /// <summary>
        /// Writes a general text rule over all table parts, then main-color rules, selection,
        /// borders, and last the per-part text rules. Each per-part rule targets a selector covered
        /// by the general one and comes later, so where both set a value the per-part one wins.
        /// </summary>
        private static void WriteTableCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string header = ".oatgrid_top_div";
            string body = ".oatgrid";
            string footer = ".pivot_pag_div";
            string dialogTitle = ".oat_winrect_title";
            string dialogContent = ".oat_winrect_content";
            // Example with style S: GetFullSelector expands selectorAll to .S-table
            // .oatgrid_top_div, .S-table .oatgrid, and so on for all five parts.
            string selectorAll = header + ", " + body + ", " + footer + ", " + dialogTitle + ", " + dialogContent;
            string axesTitle = ".oatgrid .header_value";
            // dataValues targets the .odd rows and dataTotals the .even rows; they feed the
            // BodyOdd and BodyEven properties below.
            string dataValues = ".oatgrid .odd";
            string dataTotals = ".oatgrid .even";

            WriteDIVTextCSSRule("", "", "table", selectorAll, style, styleName, writer, forDesigner);

            // Reads QVTableMainColor. When it is undefined or default the result is null, and
            // every main-color rule for the table is skipped.
            string mainColor = GetPropertyCssValue("Table", style, "MainColor", forDesigner);
            WriteTableMainColorCSSRules(styleName, writer, mainColor);

            WriteSelectionColorCSSRule("Table", "", "table", ".gx-qv-selected-element", style, styleName, writer, forDesigner);

            // Borders share QVTableBorderColor. The header skips its bottom edge and the footer
            // its top edge. Cells, filter grids and dialog containers get all four sides as one
            // border shorthand.
            WriteBorderColorCSSRule("Table", "", "table", ".oatgrid_top_div", style, styleName, writer, forDesigner, true, true, false, true);
            WriteBorderColorCSSRule("Table", "", "table", ".pivot_pag_div", style, styleName, writer, forDesigner, false, true, true, true);
            WriteBorderColorCSSRule("Table", "", "table", ".oatgrid thead td, .oatgrid td, .oatfilterwindowGrid", style, styleName, writer, forDesigner, true, true, true, true);
            WriteBorderColorCSSRule("Table", "", "table", ".oat_winrect_container", style, styleName, writer, forDesigner, true, true, true, true);

            WriteDIVTextCSSRule("Table", "Header", "table", header, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Table", "ColumnHeaders", "table", axesTitle, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Table", "BodyOdd", "table", dataValues, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Table", "BodyEven", "table", dataTotals, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Table", "Footer", "table", footer, style, styleName, writer, forDesigner);
            // Footer RowsPerPage shows or hides the per-page selector #tablePagination_perPage
            // inside the table container.
            WriteRowsPerPageCSSRule("Table", "Footer", "table", "#tablePagination_perPage", style, styleName, writer, forDesigner);
            // The Dialog rule covers title and content. DialogTitle is written afterwards with the
            // same .oat_winrect_title selector and equal specificity, so its values override
            // Dialog's on the title.
            WriteDIVTextCSSRule("Table", "Dialog", "table", dialogTitle + ", " + dialogContent, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("Table", "DialogTitle", "table", ".oat_winrect_title", style, styleName, writer, forDesigner);
        }

        /// <summary>
        /// Same layout as the table method, but with the pivot table's own element classes and the
        /// PivotTable property group, scoped under .S-pivottable.
        /// </summary>
        private static void WritePivotTableCSSMain(ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string header = ".pivot_filter_div";
            string body = ".pivot_table";
            string footer = ".pivot_pag_div";
            string dialogTitle = ".oat_winrect_title";
            string dialogContent = ".oat_winrect_content";
            string selectorAll = header + ", " + body + ", " + footer + ", " + dialogTitle + ", " + dialogContent;
            string axesTitle = ".pivot_table th.h2title";
            string dataValues = ".pivot_table th.even";
            string dataTotals = ".pivot_table th.h2subtitle";
            string data = ".pivot_table th.h2titlewhite";
            // The axes properties go to th cells, and the data properties split between
            // th.h2titlewhite (DataTitle) and td cells (DataValues, DataTotal).
            string dimensionValues = ".pivot_table td.even";
            string total = ".pivot_table td.subtotal, .pivot_table td.gtotal";

            WriteDIVTextCSSRule("", "", "pivottable", selectorAll, style, styleName, writer, forDesigner);

            string mainColor = GetPropertyCssValue("PivotTable", style, "MainColor", forDesigner);
            WritePivotTableMainColorCSSRules(styleName, writer, mainColor);

            WriteSelectionColorCSSRule("PivotTable", "", "pivottable", ".gx-qv-selected-element", style, styleName, writer, forDesigner);

            WriteBorderColorCSSRule("PivotTable", "", "pivottable", ".pivot_filter_div", style, styleName, writer, forDesigner, true, true, false, true);
            // One border rule covers every header and data cell class, with all four sides.
            WriteBorderColorCSSRule("PivotTable", "", "pivottable", ".pivot_table th, .pivot_table td, .pivot_table td.gtotal, .pivot_table td.total, .pivot_table th.h2title, .pivot_table th.h2subtitle, .pivot_table th.h2titlewhite", style, styleName, writer, forDesigner, true, true, true, true);
            WriteBorderColorCSSRule("PivotTable", "", "pivottable", ".pivot_pag_div", style, styleName, writer, forDesigner, false, true, true, true);
            WriteBorderColorCSSRule("PivotTable", "", "pivottable", ".oat_winrect_container", style, styleName, writer, forDesigner, true, true, true, true);

            WriteDIVTextCSSRule("PivotTable", "Header", "pivottable", header, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "AxesTitle", "pivottable", axesTitle, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "AxesValues", "pivottable", dataValues, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "AxesTotal", "pivottable", dataTotals, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "DataTitle", "pivottable", data, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "DataValues", "pivottable", dimensionValues, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "DataTotal", "pivottable", total, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "Footer", "pivottable", footer, style, styleName, writer, forDesigner);
            WriteRowsPerPageCSSRule("PivotTable", "Footer", "pivottable", "#tablePagination_perPage", style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "Dialog", "pivottable", dialogTitle + ", " + dialogContent, style, styleName, writer, forDesigner);
            WriteDIVTextCSSRule("PivotTable", "DialogTitle", "pivottable", ".oat_winrect_title", style, styleName, writer, forDesigner);
        }

        /// <summary>
        /// Tints the table from one main color at three strengths: even rows at 5%, header and
        /// footer bars at 25%, column headers and dialog titles at full strength. Icons and pager
        /// arrows take the color as text color, and dialog buttons take it as border color.
        /// </summary>
        private static void WriteTableMainColorCSSRules(string styleName, TextWriter writer, string mainColor)
        {
            decimal opacity1 = Decimal.One;
            decimal opacity25 = 0.25m;
            decimal opacity5 = 0.05m;

            WriteMainColorBackgroundCSSRule("table", ".oatgrid .even", styleName, writer, mainColor, opacity5);
            WriteMainColorBackgroundCSSRule("table", ".oatgrid_top_div, .pivot_pag_div", styleName, writer, mainColor, opacity25);
            WriteMainColorBackgroundCSSRule("table", ".oatgrid .header_value, .oat_winrect_title", styleName, writer, mainColor, opacity1);

            WriteMainColorForegroundCSSRule("table", ".exportOptionsAnchor, .pivot_pag_div .pagefirst, .pivot_pag_div .pageprev, .pivot_pag_div .pagenext, .pivot_pag_div .pagelast, .check_item_img i, .check_item_img_small i, .uncheck_item_img i, .uncheck_item_img_small i, .download_file_img, .download_file_img_small, .first_popup_subdiv i", styleName, writer, mainColor);

            SetDialogButtonsBorderColor("table", ".div_buttons_popup .btn", styleName, writer, mainColor);
        }

        /// <summary>
        /// Pivot tint levels: 2% for axis totals and grand total cells, 15% for first-level
        /// subtitles and values, 25% for the filter bar, footer and grand total headers, and full
        /// strength for titles. The foreground list adds filter-close and expand/collapse icons to
        /// the table's list.
        /// </summary>
        private static void WritePivotTableMainColorCSSRules(string styleName, TextWriter writer, string mainColor)
        {
            decimal opacity1 = Decimal.One;
            decimal opacity25 = 0.25m;
            decimal opacity15 = 0.15m;
            // Lighter than the table's 0.05 for even rows.
            decimal opacity2 = 0.02m;

            WriteMainColorBackgroundCSSRule("pivottable", ".pivot_table th.h2subtitle, .pivot_table td.gtotal", styleName, writer, mainColor, opacity2);
            WriteMainColorBackgroundCSSRule("pivottable", ".pivot_table th.subtitleFirstLevel, .pivot_table td.firstlevelvalue", styleName, writer, mainColor, opacity15);
            WriteMainColorBackgroundCSSRule("pivottable", ".pivot_filter_div, .pivot_pag_div, .pivot_table th.grandtotaltitle, .pivot_table td.grandtotalvalue", styleName, writer, mainColor, opacity25);
            WriteMainColorBackgroundCSSRule("pivottable", ".pivot_table th.h2title, .pivot_table th.h2titlewhite, .oat_winrect_title", styleName, writer, mainColor, opacity1);

            WriteMainColorForegroundCSSRule("pivottable", ".exportOptionsAnchor, .pivot_pag_div .pagefirst, .pivot_pag_div .pageprev, .pivot_pag_div .pagenext, .pivot_pag_div .pagelast, .check_item_img i, .check_item_img_small i, .uncheck_item_img i, .uncheck_item_img_small i, .download_file_img, .download_file_img_small, .first_popup_subdiv i, .close_span_filter i, .pivot_table th.even .expanded i, .pivot_table td.even .expanded i, .pivot_table th.even .collapsed i, .pivot_table td.even .collapsed i", styleName, writer, mainColor);

            SetDialogButtonsBorderColor("pivottable", ".div_buttons_popup .btn", styleName, writer, mainColor);
        }

        /// <summary>
        /// Builds the property name as group + subgroup + Color, plus the index when multipleColors
        /// is true. The selector is .highcharts-color-N, with N fixed at 0 when multipleColors is
        /// false. Fill and stroke get the same value, so a null color drops the whole rule.
        /// </summary>
        private static void WriteHighChartsColor(string propertyGroup, string propertySubGroup, string outputType, bool multipleColors, int i, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string color = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "Color" + (multipleColors ? i.ToString() : ""), forDesigner);
            string selector = GetFullSelector(styleName, outputType, ".highcharts-color-" + (multipleColors ? i.ToString() : "0"), true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "fill", color },
                { "stroke", color }
            };
            WriteCSSRule(writer, selector, properties);
        }

        private static void WriteHighChartSelectionColor(string propertyGroup, string propertySubGroup, string outputType, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            // Adds !important only to a real color. A null stays null, so WriteCSSRule drops both
            // declarations and no rule is written.
            string color = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "SelectionColor", forDesigner);
            if (!String.IsNullOrWhiteSpace(color))
            {
                color += " !important";
            }

            string selector = GetFullSelector(styleName, outputType, ".highcharts-point-select", true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "fill", color },
                { "stroke", color }
            };
            WriteCSSRule(writer, selector, properties);
        }

        /// <summary>
        /// Box styling for SVG chart elements. The output type is fixed to chart whatever the
        /// caller, and the four values map to SVG fill, fill-opacity, stroke and stroke-width.
        /// </summary>
        private static void WriteSVGRectCSSRule(string propertyGroup, string propertySubGroup, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string fillColor = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FillColor", forDesigner);
            string fillOpacity = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FillOpacity", forDesigner);
            string borderColor = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BorderColor", forDesigner);
            string borderWidth = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BorderWidth", forDesigner);
            string fullSelector = GetFullSelector(styleName, "chart", selector, true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "fill", fillColor },
                { "fill-opacity", fillOpacity },
                { "stroke", borderColor },
                { "stroke-width", borderWidth }
            };
            WriteCSSRule(writer, fullSelector, properties);
        }

        private static void WriteSVGTextCSSRule(string propertyGroup, string propertySubGroup, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string fontFamily = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontFamily", forDesigner);
            string fontSize = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontSize", forDesigner);
            string fontStyle = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontStyle", forDesigner);
            string fontVariant = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontVariant", forDesigner);
            string fontWeight = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontWeight", forDesigner);
            string textDecoration = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "TextDecoration", forDesigner);
            string foreColor = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "ForeColor", forDesigner);
            string fullSelector = GetFullSelector(styleName, "chart", selector, true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "font-family", fontFamily },
                { "font-size", fontSize },
                { "font-style", fontStyle },
                { "font-variant", fontVariant },
                { "font-weight", fontWeight },
                { "text-decoration", textDecoration },
                { "fill", foreColor }
            };
            WriteCSSRule(writer, fullSelector, properties);
        }

        /// <summary>
        /// Only stroke color and width are written for path elements; no fill is set.
        /// </summary>
        private static void WriteSVGPathCSSRule(string propertyGroup, string propertySubGroup, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string color = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "Color", forDesigner);
            string width = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "Width", forDesigner);
            string fullSelector = GetFullSelector(styleName, "chart", selector, true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "stroke", color },
                { "stroke-width", width }
            };
            WriteCSSRule(writer, fullSelector, properties);
        }

        /// <summary>
        /// HTML elements have no fill-opacity, so fill color and opacity are merged into one rgba
        /// background. Example: FillColor #FF8000 with FillOpacity 0.5 gives rgba(255,128,0,0.5);
        /// with no opacity set it becomes rgba(255,128,0,1).
        /// </summary>
        private static void WriteDIVRectCSSRule(string propertyGroup, string propertySubGroup, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string fillColorStr = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FillColor", forDesigner);
            string fillOpacityStr = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FillOpacity", forDesigner);
            string borderColorStr = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BorderColor", forDesigner);
            string borderWidth = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BorderWidth", forDesigner);
            string backgroundColor = "";
            if (!String.IsNullOrWhiteSpace(fillColorStr))
            {
                System.Drawing.Color fillColor = System.Drawing.ColorTranslator.FromHtml(fillColorStr);
                string fillOpacity = String.IsNullOrWhiteSpace(fillOpacityStr) ? "1" : fillOpacityStr;
                backgroundColor = "rgba(" + fillColor.R.ToString() + "," + fillColor.G.ToString() + "," + fillColor.B.ToString() + "," + fillOpacity + ")";
            }
            // Non-descendant form: with style S and selector .qv-chart the result is
            // .S-chart.qv-chart, matching one element that carries both classes.
            string fullSelector = GetFullSelector(styleName, "chart", selector, false);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "background-color", backgroundColor },
                { "border-color", borderColorStr },
                { "border-width", borderWidth }
            };
            // Browsers draw no border without a border style, so solid is added whenever a width
            // is set. A border color without a width adds no style.
            if (!String.IsNullOrWhiteSpace(borderWidth))
            {
                properties.Add("border-style", "solid");
            }
            WriteCSSRule(writer, fullSelector, properties);
        }

        /// <summary>
        /// Skipped entirely when no border color is set. When all four flags are true, one 1px
        /// solid border shorthand is written. Otherwise each true side gets its own declaration:
        /// top, right, false, left yields border-top, border-right and border-left but no bottom.
        /// </summary>
        private static void WriteBorderColorCSSRule(string propertyGroup, string propertySubGroup, string outputType, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner, bool top, bool right, bool bottom, bool left)
        {
            string borderColorStr = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BorderColor", forDesigner);
            if (!String.IsNullOrWhiteSpace(borderColorStr))
            {
                string fullSelector = GetFullSelector(styleName, outputType, selector, true);
                Dictionary<string, string> properties = new Dictionary<string, string>();
                if (top & right & bottom & left)
                {
                    properties.Add("border", "1px solid " + borderColorStr);
                }
                else
                {
                    if (top)
                    {
                        properties.Add("border-top", "1px solid " + borderColorStr);
                    }
                    if (right)
                    {
                        properties.Add("border-right", "1px solid " + borderColorStr);
                    }
                    if (bottom)
                    {
                        properties.Add("border-bottom", "1px solid " + borderColorStr);
                    }
                    if (left)
                    {
                        properties.Add("border-left", "1px solid " + borderColorStr);
                    }
                }
                WriteCSSRule(writer, fullSelector, properties);
            }
        }

        /// <summary>
        /// Ignores a null or whitespace main color. Otherwise ColorTranslator parses it into
        /// channels and the opacity is appended.
        /// </summary>
        private static void WriteMainColorBackgroundCSSRule(string outputType, string selector, string styleName, TextWriter writer, string mainColor, decimal opacity)
        {
            if (!String.IsNullOrWhiteSpace(mainColor))
            {
                string fillColor = "";
                System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml(mainColor);
                // For applying opacity while using 'rgba' browsers use dots and no commas for decimals (in any language)
                string fillOpacity = opacity.ToString().Replace(",", ".");
                // Example: main color #336699 with opacity 0.25m gives rgba(51,102,153,0.25).
                // Decimal.One prints as 1, so the full-strength case is rgba(51,102,153,1).
                fillColor = "rgba(" + color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString() + "," + fillOpacity + ")";
                string fullSelector = GetFullSelector(styleName, outputType, selector, true);
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("background-color", fillColor);
                WriteCSSRule(writer, fullSelector, properties);
            }
        }

        /// <summary>
        /// There is no guard here: when SelectionColor is unset the value is null and WriteCSSRule
        /// writes nothing.
        /// </summary>
        private static void WriteSelectionColorCSSRule(string propertyGroup, string propertySubGroup, string outputType, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string selectionColor = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "SelectionColor", forDesigner);
            string fullSelector = GetFullSelector(styleName, outputType, selector, true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "background-color", selectionColor }
            };
            WriteCSSRule(writer, fullSelector, properties);
        }

        /// <summary>
        /// The main color is used directly as text color, without the rgba conversion the
        /// background rules apply.
        /// </summary>
        private static void WriteMainColorForegroundCSSRule(string outputType, string selector, string styleName, TextWriter writer, string mainColor)
        {
            if (!String.IsNullOrWhiteSpace(mainColor))
            {
                string fullSelector = GetFullSelector(styleName, outputType, selector, true);
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("color", mainColor);
                WriteCSSRule(writer, fullSelector, properties);
            }
        }
        /// <summary>
        /// Only the null check decides whether anything is written. An unset or default property
        /// writes nothing. The value false in any letter case hides the selector with display none,
        /// and any other value, including empty, shows it inline.
        /// </summary>
        private static void WriteRowsPerPageCSSRule(string propertyGroup, string propertySubGroup, string outputType, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string rowsPerPage = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "RowsPerPage", forDesigner);
            if (rowsPerPage != null)
            {
                string display = rowsPerPage.ToLower() == "false" ? "none" : "inline";
                string fullSelector = GetFullSelector(styleName, outputType, selector, true);
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    { "display", display }
                };
                WriteCSSRule(writer, fullSelector, properties);
            }
        }

        /// <summary>
        /// Shared text-and-box rule for HTML parts: ForeColor maps to color and BackColor to the
        /// background shorthand, plus height and line-height. Property names gain the subgroup
        /// prefix, so group Table with subgroup Footer reads QVTableFooterFontSize.
        /// </summary>
        private static void WriteDIVTextCSSRule(string propertyGroup, string propertySubGroup, string outputType, string selector, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            string fontFamily = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontFamily", forDesigner);
            string fontSize = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontSize", forDesigner);
            string fontStyle = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontStyle", forDesigner);
            string fontVariant = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontVariant", forDesigner);
            string fontWeight = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FontWeight", forDesigner);
            string textDecoration = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "TextDecoration", forDesigner);
            string color = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "ForeColor", forDesigner);
            string backgroundColor = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "BackColor", forDesigner);
            string height = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "Height", forDesigner);
            string lineHeight = GetPropertyCssValue(propertyGroup, style, propertySubGroup + "LineHeight", forDesigner);
            string fullSelector = GetFullSelector(styleName, outputType, selector, true);
            Dictionary<string, string> properties = new Dictionary<string, string>
            {
                { "font-family", fontFamily },
                { "font-size", fontSize },
                { "font-style", fontStyle },
                { "font-variant", fontVariant },
                { "font-weight", fontWeight },
                { "text-decoration", textDecoration },
                { "color", color },
                { "background", backgroundColor },
                { "height", height},
                { "line-height", lineHeight}
            };
            WriteCSSRule(writer, fullSelector, properties);
        }

        /// <summary>
        /// Prefixes QV to group and name: group Chart with name TitleFontSize looks up
        /// QVChartTitleFontSize, while an empty group with FontFamily looks up QVFontFamily.
        /// Returning null for undefined or default properties lets the builders omit declarations,
        /// so a style left at defaults produces no CSS.
        /// </summary>
        private static string GetPropertyCssValue(string propertyGroup, ThemeStyle style, string propertyName, bool forDesigner)
        {
            string newPropertyName = "QV" + propertyGroup + propertyName;

            //If design property is overrided and different from default
            if (style.ContainsPropertyDefinition(newPropertyName))
            {
                if (!style.IsPropertyDefault(newPropertyName))
                {
                    return style.GetPropertyCssValue(newPropertyName, forDesigner);
                }
            }

            return null;
        }

        /// <summary>
        /// Splits on commas and prefixes each part with .styleName-outputType, adding a space
        /// before the part when descendant is true. Example: style S, type table, selector ".a, .b"
        /// gives .S-table .a, .S-table  .b; the doubled space left by the split does not change the
        /// CSS match.
        /// </summary>
        private static string GetFullSelector(string styleName, string outputType, string selector, bool descendant)
        {
            string[] selectors = selector.Split(',');
            string fullSelector = "";
            Array.ForEach(selectors, (s) => fullSelector = fullSelector + (fullSelector == "" ? "" : ", ") + String.Format(CultureInfo.InvariantCulture, descendant ? ".{0}-{1} {2}" : ".{0}-{1}{2}", styleName, outputType, s));
            return fullSelector;
        }

        /// <summary>
        /// Runs only when a chart background fill color is set. It makes the timeline header
        /// container and the Highcharts background rect transparent, so the rgba background on the
        /// .qv-chart container is what shows.
        /// </summary>
        private static void MakeChartTransparent(string propertyGroup, string propertySubGroup, ThemeStyle style, string styleName, TextWriter writer, bool forDesigner)
        {
            if (!String.IsNullOrWhiteSpace(GetPropertyCssValue(propertyGroup, style, propertySubGroup + "FillColor", forDesigner)))
            {
                string selector = GetFullSelector(styleName, "chart", ".QVTimelineHeaderContainer", true);
                Dictionary<string, string> properties = new Dictionary<string, string>()
                {
                    {"background-color", "transparent" }
                };
                WriteCSSRule(writer, selector, properties);

                selector = GetFullSelector(styleName, "chart", ".highcharts-background", true);
                properties = new Dictionary<string, string>()
                {
                    {"fill", "transparent" }
                };
                WriteCSSRule(writer, selector, properties);
            }
        }

        /// <summary>
        /// Gives dialog buttons a border in the main color, unchanged and without opacity; nothing
        /// is written for a blank color.
        /// </summary>
        private static void SetDialogButtonsBorderColor(string outputType, string selector, string styleName, TextWriter writer, string mainColor)
        {
            if (!String.IsNullOrWhiteSpace(mainColor))
            {
                string fullSelector = GetFullSelector(styleName, outputType, selector, true);
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    { "border-color", mainColor }
                };
                WriteCSSRule(writer, fullSelector, properties);
            }
        }
    }
}
