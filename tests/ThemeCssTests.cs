/*
 * Tests check the CSS that theme class serializers write for switch, file upload, rating,
 * dashboard and query viewer styles. Style builds a model with a single theme from inline style
 * descriptions and returns the named style. Css asserts that WriteCss reports output and WriteJson
 * does not, then returns the CSS text. The dashboard and query viewer serializers are created by
 * assembly and type name through Create instead of with new.
 */
using System.IO;
using GeneXus.uc.Rating;
using GeneXus.uc.Switch;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Services;
using Jalnora.uc.FileUpload;
using Xunit;
using static Kb;

public class ThemeCssTests
{
	private static ThemeStyle Style(string name, string styles)
	{
		// The styles text is spliced into an array, so a caller can pass several comma-separated
		// styles, as the dashboard test does.
		return ((Theme)Open("{ objects: [ { type: 'Theme', name: 'T', styles: [" + styles + "] } ] }").Get("T")).GetStyle(name);
	}

	private static string Css(IControlThemeStyleSerializer serializer, ThemeStyle style)
	{
		StringWriter css = new StringWriter();
		Assert.True(serializer.WriteCss(style, css, false));
		Assert.False(serializer.WriteJson(style, new Jayrock.Json.JsonTextWriter()));
		// Stripping carriage returns lets the expected strings use "\n" regardless of platform
		// newlines.
		return css.ToString().Replace("\r", "");
	}

	private static IControlThemeStyleSerializer Internal(string assembly, string typeName)
	{
		return Create<IControlThemeStyleSerializer>(assembly, typeName);
	}

	[Fact]
	public void SwitchWritesItsOnAndOffBlocks()
	{
		// The empty SwitchOffColor in defaults adds nothing, so each block holds only its one set
		// property.
		ThemeStyle style = Style("Big", "{ name: 'Big', properties: { SwitchOnColor: '#00aa00', SwitchOffTextColor: 'gray' }, defaults: { SwitchOffColor: '' } }");
		Assert.Equal(".gx-switch-Big .on\n{\n\tbackground-color: #00aa00 !important;\n}\n.gx-switch-Big .off\n{\n\tcolor: gray !important;\n}\n",
			Css(new SwitchThemeClassSerializer(), style));
	}

	[Fact]
	public void FileUploadHidesTheSwitchedOffColumnsInOneRule()
	{
		// The string 'false' acts like boolean false. Preview (first column) and buttons (fourth
		// column) are hidden under one selector list.
		ThemeStyle style = Style("Up", "{ name: 'Up', properties: { ShowFilePreview: false, ShowFileSize: true, ShowFileButtons: 'false', ShowButtonsIcons: true } }");
		Assert.Equal(".Up.gx-fileupload table td:first-child, .Up.gx-fileupload table td:nth-child(4)\n{\n\tdisplay: none\n}\n",
			Css(new FileUploadThemeClassSerializer(), style));
		// With every column on there is nothing to hide, so the output is empty.
		ThemeStyle allOn = Style("On", "{ name: 'On', defaults: { ShowFilePreview: true, ShowFileSize: true, ShowFileButtons: true, ShowButtonsIcons: true } }");
		Assert.Equal("", Css(new FileUploadThemeClassSerializer(), allOn));
	}

	[Fact]
	public void RatingWritesItsTwoColoursAndNothingForAnUnsetOne()
	{
		Assert.Equal(".Gold.rating-container .rating-stars\n{\n\tcolor: gold;\n}\n.Gold.rating-container\n{\n\tcolor: #ccc;\n}\n",
			Css(new RatingThemeClassSerializer(), Style("Gold", "{ name: 'Gold', properties: { RatingSelectedColor: 'gold', RatingUnselectedColor: '#ccc' } }")));
		// Without RatingSelectedColor the stars rule is dropped entirely.
		Assert.Equal(".Dim.rating-container\n{\n\tcolor: #ccc;\n}\n",
			Css(new RatingThemeClassSerializer(), Style("Dim", "{ name: 'Dim', properties: { RatingUnselectedColor: '#ccc' } }")));
	}

	[Fact]
	public void DashboardWritesItsTintThenTheReferencedQueryViewerClassScopedUnderIt()
	{
		// DVMainColor #FF0000 becomes rgba(255,0,0,a) with alphas 0.1, 0.2 and 0.05.
		// DVObjectsClass names the sibling style Charts, whose chart colours come last, scoped
		// under .Board.
		ThemeStyle style = Style("Board", @"{ name: 'Board', properties: { DVMainColor: '#FF0000', DVObjectsClass: 'Charts' } },
			{ name: 'Charts', properties: { QVChartColor0: '#00FF00' } }");
		string css = Css(Internal("011_DashboardViewer", "GeneXus.uc.DashboardViewer.DashboardViewerThemeClassSerializer"), style);
		Assert.Contains(".Board .daterangepicker td.in-range {\n\tbackground-color: rgba(255,0,0,0.1);\n}", css);
		Assert.Contains(".Board .gx-db-filter-value.btn.btn-default:hover, .Board  .gx-db-widget .bootstrap-select .bs-actionsbox button:hover {\n\tbackground-color: rgba(255,0,0,0.2);\n}", css);
		Assert.Contains(".gx-db-object-table .oatgrid .even {\n\tbackground-color: rgba(255,0,0,0.05);\n}", css);
		Assert.EndsWith(".Board .gx-db-object-chart .highcharts-color-0 {\n\tfill: #00FF00;\n\tstroke: #00FF00;\n}\n", css);
	}

	[Fact]
	public void DashboardWritesNothingForADefaultColourOrAnUnknownClass()
	{
		// A main colour that exists only in defaults writes nothing, and an unknown class name
		// adds nothing.
		ThemeStyle style = Style("Board", "{ name: 'Board', defaults: { DVMainColor: '#FF0000' }, properties: { DVObjectsClass: 'Missing' } }");
		Assert.Equal("", Css(Internal("011_DashboardViewer", "GeneXus.uc.DashboardViewer.DashboardViewerThemeClassSerializer"), style));
	}

	[Fact]
	public void QueryViewerWritesTheStyleThenItsSubstyles()
	{
		// QVChartColor4 is in defaults and is skipped. QVSub's rule uses its own name as prefix,
		// and the nested QVDeep's colour does not appear in the expected output.
		ThemeStyle style = Style("QV", @"{ name: 'QV', properties: { QVChartColor3: 'red' }, defaults: { QVChartColor4: 'blue' },
			styles: [ { name: 'QVSub', properties: { QVPivotTableDataTitleFontSize: '12px' },
				styles: [ { name: 'QVDeep', properties: { QVChartColor0: 'green' } } ] } ] }");
		Assert.Equal(".QV-chart .highcharts-color-3 {\n\tfill: red;\n\tstroke: red;\n}\n.QVSub-pivottable .pivot_table th.h2titlewhite {\n\tfont-size: 12px;\n}\n",
			Css(Internal("012_GeneXusucQueryViewerResolvers", "GeneXus.uc.QueryViewer.QueryViewerThemeClassSerializer"), style));
	}

	[Fact]
	public void QueryViewerTableRulesFollowTheirProperties()
	{
		// One border colour yields a three-sided border on the top div and a full border on the
		// container. The string 'False' hides the per-page selector, the fill becomes rgba with
		// alpha 1, and setting a border width also adds a solid border style.
		ThemeStyle style = Style("QV", "{ name: 'QV', properties: { QVTableBorderColor: '#123456', QVTableFooterRowsPerPage: 'False', QVChartBackgroundFillColor: '#FF0000', QVChartBackgroundBorderWidth: '2px' } }");
		string css = Css(Internal("012_GeneXusucQueryViewerResolvers", "GeneXus.uc.QueryViewer.QueryViewerThemeClassSerializer"), style);
		Assert.Contains(".QV-table .oatgrid_top_div {\n\tborder-top: 1px solid #123456;\n\tborder-right: 1px solid #123456;\n\tborder-left: 1px solid #123456;\n}", css);
		Assert.Contains(".QV-table .oat_winrect_container {\n\tborder: 1px solid #123456;\n}", css);
		Assert.Contains(".QV-table #tablePagination_perPage {\n\tdisplay: none;\n}", css);
		Assert.Contains(".QV-chart.qv-chart {\n\tbackground-color: rgba(255,0,0,1);\n\tborder-width: 2px;\n\tborder-style: solid;\n}", css);
		Assert.Contains(".QV-chart .highcharts-background {\n\tfill: transparent;\n}", css);
	}
}
