/*
 * Resolves a field of the "SD Maps_CenterAtt" property, with empty values allowed. Its
 * dependencies and applicability come from CustomCenterResolver.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomCenterFieldResolver : GenericFieldResolver, IApplyResolver
    {
        public CustomCenterFieldResolver()
			: base("SD Maps_CenterAtt", true)
		{
		}

		public override string[] GetDependencies()
		{
            return CustomCenterResolver.AddParentDependency(base.GetDependencies());
		}

		public bool IsApplicable(IPropertyBag properties)
		{
            // Builds a fresh CustomCenterResolver on each call, which works because its
            // applicability reads only the property bag.
            return new CustomCenterResolver().IsApplicable(properties);
		}
	}
}
