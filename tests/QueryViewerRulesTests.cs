/*
 * Tests cover the property resolvers that a query viewer control and a dashboard control use to
 * choose default values, decide which properties are visible, and react after a value is set. Each
 * test builds a property bag through Control, which adds the shared model and, when given a name,
 * a reference to that model object. It then asks a resolver from the factory for a default or a
 * visibility answer. One test creates a marker file beside the resolver assembly and deletes it in
 * a finally block, so it touches the file system.
 */
using System.IO;
using GeneXus.uc.DashboardViewer.Resolvers;
using GeneXus.uc.QueryViewer.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Xunit;
using static Kb;

public class QueryViewerRulesTests
{
	/// <summary>
	/// xUnit builds a new class instance for each test, so the factory and model are rebuilt per
	/// test and no state carries between tests.
	/// </summary>
	private readonly QueryViewerResolverFactory factory = new QueryViewerResolverFactory();
	/// <summary>
	/// The two queries differ in output type and paging, and the data provider has no output
	/// format. The model-level Theme and ServiceUrl properties feed the model-default test.
	/// </summary>
	private readonly KBModel model = Open(@"{
		properties: { Theme: { object: 'Carmine' }, ServiceUrl: 'http://localhost/qv' },
		objects: [
			{ type: 'Query', name: 'SalesByMonth', outputFormat: { OutputType: 'OutputTypeChartLine', Title: 'Sales', Paging: false } },
			{ type: 'Query', name: 'Customers', outputFormat: { OutputType: 'OutputTypeTable', Paging: true, PageSize: 50 } },
			{ type: 'DataProvider', name: 'SalesData' },
			{ type: 'Theme', name: 'Carmine' },
			{ type: 'Dashboard', name: 'SalesBoard', root: { name: 'Dashboard', attributes: { Title: 'Sales' },
				children: [ { name: 'Widget', attributes: { Object: 'SalesByMonth' } } ] } }
		] }");

	/// <summary>
	/// Callers pass namesAndValues as alternating name and value. A null objectName leaves Object
	/// unset, which is how the tests reach the control's own defaults.
	/// </summary>
	private PropertyManager Control(string objectName, params object[] namesAndValues)
	{
		PropertyManager bag = Bag(namesAndValues);
		bag.SetPropertyValue("Model", model);
		if (objectName != null)
			bag.SetPropertyValue("Object", new KBObjectReference(model.Get(objectName)));
		return bag;
	}

	/// <summary>
	/// The assertion makes a resolver that reports no default fail the test instead of yielding an
	/// unset value.
	/// </summary>
	private object Default(IResolverFactory resolvers, string property, PropertyManager bag)
	{
		object value;
		Assert.True(resolvers.GetDefaultResolver(property).GetDefaultValue(bag, out value));
		return value;
	}

	[Fact]
	public void DefaultsComeFromTheChosenQuerysOutputFormat()
	{
		// A line-chart output type maps to Type Chart and ChartType Line. The table query below
		// yields Table, and ChartType falls back to Column.
		Assert.Equal("Chart", Default(factory, "Type", Control("SalesByMonth")));
		Assert.Equal("Line", Default(factory, "ChartType", Control("SalesByMonth")));
		// With Type set to Default, or left empty as below, the design render type follows the
		// query's output type.
		Assert.Equal("Line", Default(factory, "DesignRenderOutputType", Control("SalesByMonth", "Type", "Default")));
		Assert.Equal("Sales", Default(factory, "Title", Control("SalesByMonth")));
		Assert.Equal("Table", Default(factory, "Type", Control("Customers")));
		Assert.Equal("Column", Default(factory, "ChartType", Control("Customers")));
		Assert.Equal("Table", Default(factory, "DesignRenderOutputType", Control("Customers", "Type", "")));
		// The query's page size comes back as the number 50, while the control's own default comes
		// back as the string "20".
		Assert.Equal(50, Default(factory, "PageSize", Control("Customers")));
		Assert.Equal("Query", Default(factory, "ObjectType", Control("Customers")));
	}

	[Fact]
	public void DefaultsWithoutAQueryAreTheControlsOwn()
	{
		Assert.Equal("Default", Default(factory, "Type", Control(null)));
		Assert.Equal("Column", Default(factory, "ChartType", Control(null)));
		Assert.Equal("20", Default(factory, "PageSize", Control(null)));
		// A data provider has no output format, so Paging defaults to true and the render type is
		// PivotTable.
		Assert.Equal(true, Default(factory, "Paging", Control("SalesData")));
		Assert.Equal("PivotTable", Default(factory, "DesignRenderOutputType", Control("SalesData", "Type", "Default")));
		Assert.Equal("DataProvider", Default(factory, "ObjectType", Control("SalesData")));
		Assert.Equal("", Default(factory, "ObjectType", Control(null)));
		// With no object, an explicit Chart type with ChartType Pie renders as Pie.
		Assert.Equal("Pie", Default(factory, "DesignRenderOutputType", Control(null, "Type", "Chart", "ChartType", "Pie")));
	}

	[Fact]
	public void ThemeAndServiceUrlDefaultsComeFromTheModel()
	{
		Assert.Equal("Carmine", Default(factory, "Theme", Control(null)));
		Assert.Equal("http://localhost/qv", Default(factory, "ServiceUrl", Control(null)));
		// This model has no properties and the bag has no Object, so both defaults fall to the
		// empty string.
		PropertyManager bare = Bag("Model", Open("{ objects: [] }"));
		Assert.Equal("", Default(factory, "Theme", bare));
		Assert.Equal("", Default(factory, "ServiceUrl", bare));
	}

	[Fact]
	public void VisibilityFollowsUserModeAndType()
	{
		// In UserMode 1, PageSize shows only for a Table with Paging true. In UserMode 0 it shows
		// even for a chart.
		IVisibleResolver pageSize = factory.GetVisibleResolver("PageSize");
		Assert.True(pageSize.IsVisible(Control(null, "UserMode", "1", "Type", "Table", "Paging", "true")));
		Assert.False(pageSize.IsVisible(Control(null, "UserMode", "1", "Type", "Table", "Paging", "false")));
		Assert.False(pageSize.IsVisible(Control(null, "UserMode", "1", "Type", "Chart", "Paging", "true")));
		Assert.True(pageSize.IsVisible(Control(null, "UserMode", "0", "Type", "Chart")));
		// The type check ignores case, because "CHART" still shows ChartType.
		Assert.True(factory.GetVisibleResolver("ChartType").IsVisible(Control(null, "UserMode", "1", "Type", "CHART")));
		Assert.False(factory.GetVisibleResolver("ObjectName").IsVisible(Control(null, "UserMode", "1")));
		// Horizontal auto-resize keeps Height editable and hides Width.
		Assert.True(factory.GetVisibleResolver("Height").IsVisible(Control(null, "UserMode", "1", "AutoResize", "true", "AutoResizeType", "Horizontal", "Type", "Table")));
		Assert.False(factory.GetVisibleResolver("Width").IsVisible(Control(null, "UserMode", "1", "AutoResize", "true", "AutoResizeType", "Horizontal", "Type", "Table")));
	}

	[Fact]
	public void AnExternalQueryHidesTheQuerysSettings()
	{
		// These settings would otherwise make the properties visible. The last assertion shows
		// that Title reappears when IsExternalQuery is absent.
		foreach (string property in new[] { "Title", "PageSize", "Type", "Parameters", "PlotSeries" })
			Assert.False(factory.GetVisibleResolver(property).IsVisible(Control(null, "UserMode", "1", "IsExternalQuery", "true", "Type", "Default", "Paging", "true")));
		Assert.False(factory.GetVisibleResolver("Object").IsVisible(Control(null, "IsExternalQuery", "true")));
		Assert.True(factory.GetVisibleResolver("Title").IsVisible(Control(null, "UserMode", "1", "Type", "Default")));
	}

	[Fact]
	public void TheSDPlatformReadsAndWritesPrefixedNames()
	{
		// The prefixed and plain Type values disagree here, so the results show which one the
		// resolvers read.
		PropertyManager bag = Control(null, "SDQueryViewer_IsSDPlatform", "true", "UserMode", "1", "SDQueryViewer_Type", "Chart", "Type", "Table");
		Assert.True(factory.GetVisibleResolver("Title").IsVisible(bag));
		Assert.False(factory.GetVisibleResolver("Width").IsVisible(bag));
		Assert.False(factory.GetVisibleResolver("ItemClickData").IsVisible(bag));
		bag.SetPropertyValue("SDQueryViewer_Object", new KBObjectReference(model.Get("Customers")));
		// The handler reads the prefixed Object and writes the prefixed ObjectName.
		factory.GetOnAfterSetValueHandler("Object").OnAfterSetValueHandler(bag, new PropertyValueChangedArgs());
		Assert.Equal("Customers", bag.GetPropertyValue("SDQueryViewer_ObjectName"));
		// Both plain and prefixed names are listed, so AutoResize visibility is recomputed when
		// either changes.
		Assert.Equal(new[] { "Object", "Type", "SDQueryViewer_Object", "SDQueryViewer_Type" }, factory.GetVisibleResolver("AutoResize").GetDependencies());
	}

	[Fact]
	public void SettingObjectRefreshesObjectName()
	{
		// The stale "Old" name must be replaced from the referenced object.
		PropertyManager bag = Control("SalesByMonth", "ObjectName", "Old");
		factory.GetOnAfterSetValueHandler("Object").OnAfterSetValueHandler(bag, new PropertyValueChangedArgs());
		Assert.Equal("SalesByMonth", bag.GetPropertyValue("ObjectName"));
		Assert.Equal("SalesByMonth", Default(factory, "ObjectName", bag));
		// Properties with no after-set behaviour get null from the factory, not a no-op handler.
		Assert.Null(factory.GetOnAfterSetValueHandler("Type"));
	}

	[Fact]
	public void DashboardSpecDefaultIsTheDashboardAsJson()
	{
		DashboardResolverFactory dashboard = new DashboardResolverFactory();
		// The dashboard tree is written with Name, Attributes and Children keys, and a leaf widget
		// gets an empty Children array.
		Assert.Equal("{\"Name\":\"Dashboard\",\"Attributes\":{\"Title\":\"Sales\"},\"Children\":[{\"Name\":\"Widget\",\"Attributes\":{\"Object\":\"SalesByMonth\"},\"Children\":[]}]}",
			Default(dashboard, "DashboardSpec", Control("SalesBoard")));
		// Any object that is not a dashboard, or no object at all, gives an empty spec.
		Assert.Equal("", Default(dashboard, "DashboardSpec", Control("SalesByMonth")));
		Assert.Equal("", Default(dashboard, "DashboardSpec", Control(null)));
	}

	[Fact]
	public void AMarkerFileBesideTheAssemblyShowsItsProperty()
	{
		DashboardResolverFactory dashboard = new DashboardResolverFactory();
		// Only the file's presence in the assembly's directory matters; the test writes it empty.
		string marker = Path.Combine(Path.GetDirectoryName(typeof(DashboardResolverFactory).Assembly.Location), "EnableWidgetsExpandedProperty");
		Assert.False(dashboard.GetVisibleResolver("WidgetsExpanded").IsVisible(Bag()));
		File.WriteAllText(marker, "");
		try
		{
			Assert.True(dashboard.GetVisibleResolver("WidgetsExpanded").IsVisible(Bag()));
			Assert.False(dashboard.GetVisibleResolver("DashboardSpec").IsVisible(Bag()));
		}
		finally
		{
			// Deleting the marker in finally keeps later runs starting with the property hidden.
			File.Delete(marker);
		}
	}
}
