/*
 * Registers one resolver for each map property key with the GenericResolverFactory base, all in
 * the constructor. Keys ending in Att get grid attribute resolvers. Each key ending in Field gets
 * a field resolver naming its matching "SD Maps_…Att" property. Every Att and Field pair passes
 * the same empty-allowed flag. Layer-driven keys use resolvers that apply only while their layer
 * boolean or choice property is set.
 */
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	public class SDMapsResolverFactory : GenericResolverFactory
	{
		public SDMapsResolverFactory()
			: base()
		{
			// Location is required: both its attribute and field resolvers pass false, the flag
			// the subclasses name canBeEmpty.
			AddResolver("LocationAtt", new GenericAttributeOfGridResolver(false));
			AddResolver("LocationField", new GenericFieldResolver("SD Maps_LocationAtt", false));
			AddResolver("PinImageAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("PinImageField", new GenericFieldResolver("SD Maps_PinImageAtt", true));
            // Center and zoom radius apply only for the "Custom" center and "Radius" zoom choices,
            // and allow empty values.
            AddResolver("CenterAtt", new CustomCenterResolver());
            AddResolver("CenterField", new CustomCenterFieldResolver());
            AddResolver("ZoomRadiusAtt", new ZoomRadiusResolver());
            AddResolver("ZoomRadiusField", new ZoomRadiusFieldResolver());

            // Both selection keys depend on "SD Maps_SelectionLayer"; both default constructors
            // leave empty values rejected by IsValid.
            AddResolver("SelectionTargetImage",new CustomSelectionTargetImageResolver());
            AddResolver("SelectionTargetImageClass", new CustomSelectionTargetImageClassResolver());
            // Two separate instances of one resolver type serve the two routing keys.
            AddResolver("TransportType", new CustomRoutingLayerBasedResolver());
            AddResolver("DefaultRouteClass", new CustomRoutingLayerBasedResolver());
            // The key attribute is required (false, false), while the duration and end-behaviour
            // attributes pass true for canBeEmpty.
            AddResolver("AnimationKeyAtt", new CustomAnimationsLayerBasedResolver(false,false));
            AddResolver("AnimationKeyField", new CustomAnimationsLayerFieldResolver("SD Maps_AnimationKeyAtt",false));
            // Plain animation settings need only the layer check; their Att and Field variants add
            // attribute and field handling.
            AddResolver("AnimationDuration", new CustomAnimationsLayerResolver());
            AddResolver("AnimationDurationAtt", new CustomAnimationsLayerBasedResolver(false,true));
            AddResolver("AnimationDurationField", new CustomAnimationsLayerFieldResolver("SD Maps_AnimationDurationAtt", true));
            AddResolver("AnimationEndBehavior", new CustomAnimationsLayerResolver());
            AddResolver("AnimationEndBehaviorAtt", new CustomAnimationsLayerBasedResolver(false, true));
            AddResolver("AnimationEndBehaviorField", new CustomAnimationsLayerFieldResolver("SD Maps_AnimationEndBehaviorAtt", true));
		}
	}
}
