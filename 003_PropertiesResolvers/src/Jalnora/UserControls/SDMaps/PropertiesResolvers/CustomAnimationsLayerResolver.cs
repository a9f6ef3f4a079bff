/*
 * A stand-alone resolver with no base class: it reports "SD Maps_AnimationsLayer" as its only
 * dependency and applies exactly when that boolean is true.
 */
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomAnimationsLayerResolver : IApplyResolver
	{
		public string[] GetDependencies()
		{
			return new string[] { "SD Maps_AnimationsLayer" };
		}

		public bool IsApplicable(IPropertyBag properties)
		{
			return properties.GetPropertyValue<bool>("SD Maps_AnimationsLayer");
		}
	}
}
