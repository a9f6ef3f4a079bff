/*
 * Checks the property resolvers of several user controls. A factory hands out, for each property
 * name, resolvers that decide visibility, applicability, validity and read-only state, and that
 * list the properties a rule depends on. Each rule is fed a PropertyManager from Kb.Bag. Keys
 * carry the control's prefix, such as "SD Charts_" or "SD Maps_", while FileUpload keys have none.
 * The cases pin down how each rule treats missing values, AttributeVariableReference.NONE, null
 * and letter case.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.uc.FileUpload;
using Jalnora.UserControls.SDCharts.PropertiesResolvers;
using Jalnora.UserControls.SDImageGallery.PropertiesResolvers;
using Jalnora.UserControls.SDMaps.PropertiesResolvers;
using Xunit;
using static Kb;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PropertyRulesTests
{
	/// <summary>
	/// xUnit makes a new class instance for each test, so each test gets its own factories.
	/// </summary>
	private readonly SDChartsResolverFactory charts = new SDChartsResolverFactory();
	private readonly SDMapsResolverFactory maps = new SDMapsResolverFactory();

	[Fact]
	public void ChartFieldShowsForItsChartTypeOnceItsAttributeIsSet()
	{
		IVisibleResolver timeField = charts.GetVisibleResolver("TimeField");
		// TimeField shows only when the chart type is Timeline and a time attribute is set, so the
		// next two lines hide it for Pie and for a missing attribute.
		Assert.True(timeField.IsVisible(Bag("SD Charts_ChartType", "Timeline", "SD Charts_TimeAttribute", "Date")));
		Assert.False(timeField.IsVisible(Bag("SD Charts_ChartType", "Pie", "SD Charts_TimeAttribute", "Date")));
		Assert.False(timeField.IsVisible(Bag("SD Charts_ChartType", "Timeline")));
	}

	[Fact]
	public void ChartTypeRuleIgnoresCaseAndShowsAllWhileNoTypeIsSet()
	{
		IVisibleResolver pieOnly = charts.GetVisibleResolver("ShowinPercentage");
		// "PIE" passes, so the chart-type match ignores case, and an empty bag shows the property.
		Assert.True(pieOnly.IsVisible(Bag("SD Charts_ChartType", "PIE")));
		Assert.False(pieOnly.IsVisible(Bag("SD Charts_ChartType", "Timeline")));
		Assert.True(pieOnly.IsVisible(Bag()));
		// A property with no validity rule gives a null resolver, not one that always passes.
		Assert.Null(charts.GetValidResolver("SeriesFieldCollection"));
	}

	[Fact]
	public void ChartFieldIsCheckedOnlyForTheCurrentChartType()
	{
		IValidResolver categoryField = charts.GetValidResolver("CategoryField");
		// An empty CategoryField fails only while the chart type is Pie. Under Timeline or with no
		// type set, the empty value passes.
		Assert.False(categoryField.IsValid(Bag("SD Charts_ChartType", "Pie"), ""));
		Assert.True(categoryField.IsValid(Bag("SD Charts_ChartType", "Pie"), "Name"));
		Assert.True(categoryField.IsValid(Bag("SD Charts_ChartType", "Timeline"), ""));
		Assert.True(categoryField.IsValid(Bag(), ""));
	}

	[Fact]
	public void ChartFieldDependsOnItsAttributeAndTheChartTypeOnce()
	{
		// The attribute, then DataBindingType, then ChartType, with ChartType listed once.
		Assert.Equal(new[] { "SD Charts_CategoryAttribute", "SD Charts_DataBindingType", "SD Charts_ChartType" },
			charts.GetVisibleResolver("CategoryField").GetDependencies());
	}

	[Fact]
	public void MapCenterAppliesOnlyWhileCenterModeIsCustom()
	{
		Assert.True(maps.GetApplyResolver("CenterAtt").IsApplicable(Bag("SD Maps_Center", "Custom")));
		// Unlike the chart-type rule, the map's Center check is case-sensitive, so "custom" does
		// not apply.
		Assert.False(maps.GetApplyResolver("CenterAtt").IsApplicable(Bag("SD Maps_Center", "custom")));
		Assert.False(maps.GetApplyResolver("CenterField").IsApplicable(Bag()));
		Assert.True(maps.GetApplyResolver("CenterField").IsApplicable(Bag("SD Maps_Center", "Custom")));
	}

	[Fact]
	public void MapCenterAndZoomRadiusAttributesMayStayEmpty()
	{
		// Both NONE and null count as acceptable empty values for these attributes.
		Assert.True(maps.GetValidResolver("CenterAtt").IsValid(Bag("SD Maps_Center", "Custom"), AttributeVariableReference.NONE));
		Assert.True(maps.GetValidResolver("ZoomRadiusAtt").IsValid(Bag("SD Maps_InitialZoomBehavior", "Radius"), null));
	}

	[Fact]
	public void MapLayerFlagsGateTheirProperties()
	{
		// The flags are given as the text "true", the bool true and the text "True", and each
		// counts as on.
		PropertyManager layersOn = Bag("SD Maps_DirectionsLayer", "true", "SD Maps_SelectionLayer", true, "SD Maps_AnimationsLayer", "True");
		foreach (string property in new[] { "TransportType", "SelectionTargetImage", "AnimationKeyAtt", "AnimationKeyField", "AnimationDuration" })
		{
			Assert.True(maps.GetApplyResolver(property).IsApplicable(layersOn));
			Assert.False(maps.GetApplyResolver(property).IsApplicable(Bag()));
		}
		// When the animations layer is on, AnimationKeyAtt must be set, but AnimationDurationAtt
		// may be NONE.
		Assert.False(maps.GetValidResolver("AnimationKeyAtt").IsValid(layersOn, AttributeVariableReference.NONE));
		Assert.True(maps.GetValidResolver("AnimationDurationAtt").IsValid(layersOn, AttributeVariableReference.NONE));
		Assert.False(maps.GetReadOnlyResolver("AnimationKeyAtt").IsReadOnly(layersOn));
	}

	[Fact]
	public void MapRulesDependOnTheFlagsTheyRead()
	{
		Assert.True(maps.GetApplyResolver("ZoomRadiusField").IsApplicable(Bag("SD Maps_InitialZoomBehavior", "Radius")));
		// ZoomRadiusField depends on its attribute and the zoom mode, while ZoomRadiusAtt depends
		// only on the zoom mode.
		Assert.Equal(new[] { "SD Maps_ZoomRadiusAtt", "SD Maps_InitialZoomBehavior" }, maps.GetVisibleResolver("ZoomRadiusField").GetDependencies());
		Assert.Equal(new[] { "SD Maps_InitialZoomBehavior" }, maps.GetVisibleResolver("ZoomRadiusAtt").GetDependencies());
		Assert.Equal(new[] { "SD Maps_AnimationKeyAtt", "SD Maps_AnimationsLayer" }, maps.GetVisibleResolver("AnimationKeyField").GetDependencies());
	}

	[Fact]
	public void ImageMapFieldIsHiddenUntilItsAttributeIsSet()
	{
		// This factory is created by reflection from the assembly named 004_PropertiesResolvers.
		// Create passes true for nonPublic, so a non-public constructor also works.
		IResolverFactory factory = Create<IResolverFactory>("004_PropertiesResolvers", "Jalnora.UserControls.SDImageMap.PropertiesResolvers.SDImageMapResolverFactory");
		IVisibleResolver imageField = factory.GetVisibleResolver("ImageField");
		Assert.False(imageField.IsVisible(Bag()));
		// NONE counts as no attribute set, the same as a missing key.
		Assert.False(imageField.IsVisible(Bag("SD ImageMap_ImageAtt", AttributeVariableReference.NONE)));
		Assert.True(imageField.IsVisible(Bag("SD ImageMap_ImageAtt", "Photo")));
		// RotationField follows only its own RotationAtt; setting ImageAtt does not show it.
		Assert.False(factory.GetVisibleResolver("RotationField").IsVisible(Bag("SD ImageMap_ImageAtt", "Photo")));
		Assert.True(factory.GetVisibleResolver("RotationField").IsVisible(Bag("SD ImageMap_RotationAtt", "Angle")));
	}

	[Fact]
	public void GalleryNeedsItsDataWhileTitleMayStayEmpty()
	{
		SDImageGalleryResolverFactory gallery = new SDImageGalleryResolverFactory();
		// DataAtt and DataField are required even with an empty bag, while TitleAtt and TitleField
		// may stay empty.
		Assert.False(gallery.GetValidResolver("DataAtt").IsValid(Bag(), AttributeVariableReference.NONE));
		Assert.True(gallery.GetValidResolver("TitleAtt").IsValid(Bag(), AttributeVariableReference.NONE));
		Assert.False(gallery.GetValidResolver("DataField").IsValid(Bag(), ""));
		Assert.True(gallery.GetValidResolver("TitleField").IsValid(Bag(), ""));
		Assert.True(gallery.GetVisibleResolver("DataField").IsVisible(Bag("SD ImageGallery_DataAtt", "Photo")));
	}

	[Fact]
	public void CustomFileTypesFollowAcceptedFileTypesOnlyUnderUserModeOne()
	{
		IVisibleResolver customFileTypes = new FileUploadResolverFactory().GetVisibleResolver("CustomFileTypes");
		// CustomFileTypes is hidden only when UserMode is "1" and AcceptedFileTypes is not
		// "custom". UserMode "0" or no UserMode shows it whatever the file types are.
		Assert.False(customFileTypes.IsVisible(Bag("UserMode", "1", "AcceptedFileTypes", "image")));
		Assert.True(customFileTypes.IsVisible(Bag("UserMode", "1", "AcceptedFileTypes", "custom")));
		Assert.True(customFileTypes.IsVisible(Bag("UserMode", "0", "AcceptedFileTypes", "image")));
		Assert.True(customFileTypes.IsVisible(Bag("AcceptedFileTypes", "image")));
	}
}
