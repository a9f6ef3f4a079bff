/*
 * Resolves a field of the "SD Maps_ZoomRadiusAtt" property, with empty values allowed. Its
 * dependencies and applicability come from ZoomRadiusResolver.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class ZoomRadiusFieldResolver : GenericFieldResolver, IApplyResolver
    {
        public ZoomRadiusFieldResolver()
			: base("SD Maps_ZoomRadiusAtt", true)
		{
		}

		public override string[] GetDependencies()
		{
            return ZoomRadiusResolver.AddParentDependency(base.GetDependencies());
		}

		public bool IsApplicable(IPropertyBag properties)
		{
            // A new ZoomRadiusResolver is made per call; its applicability reads only the property
            // bag.
            return new ZoomRadiusResolver().IsApplicable(properties);
		}
	}
}
