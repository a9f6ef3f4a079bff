/*
 * Resolves a field of the attribute property named in the constructor. It applies only while "SD
 * Maps_AnimationsLayer" is true, and appends that name to the base dependency list.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomAnimationsLayerFieldResolver : GenericFieldResolver, IApplyResolver
	{
		public CustomAnimationsLayerFieldResolver(string attributePropertyName, bool canBeEmpty)
			: base(attributePropertyName, canBeEmpty)
		{
		}

		public override string[] GetDependencies()
		{
			// Builds a new array from the base list plus the layer name, the same result
			// CustomAnimationsLayerBasedResolver.AddParentDependency gives.
			return new List<string>(base.GetDependencies()) { "SD Maps_AnimationsLayer" }.ToArray();
		}

		public bool IsApplicable(IPropertyBag properties)
		{
			return properties.GetPropertyValue<bool>("SD Maps_AnimationsLayer");
		}
	}
}
