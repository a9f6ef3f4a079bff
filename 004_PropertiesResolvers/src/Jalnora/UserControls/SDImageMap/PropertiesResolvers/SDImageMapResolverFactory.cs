/*
 * Registers the property resolvers for the SD ImageMap control, entirely in the constructor, so
 * each new factory instance is populated before any lookup. Seven properties come in pairs: each
 * name ending in "Att" gets a grid attribute resolver, and the matching "Field" name gets a field
 * resolver tied back to that "Att" partner.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDImageMap.PropertiesResolvers
{
	#region "Factory"

	/// <summary>
	/// Resolvedor de propiedades del control SD ImageMap.
	/// </summary>
	internal class SDImageMapResolverFactory : GenericResolverFactory
	{
		public SDImageMapResolverFactory()
		{
			AddResolver("ImageAtt", new GenericAttributeOfGridResolver(true));
			// The field resolver's key joins the prefix "SD ImageMap_" with its paired Att name,
			// so renaming an Att key requires changing this string too.
			AddResolver("ImageField", new GenericFieldResolver("SD ImageMap_ImageAtt", true));
			AddResolver("HCoordAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("HCoordField", new GenericFieldResolver("SD ImageMap_HCoordAtt", true));
			AddResolver("VCoordAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("VCoordField", new GenericFieldResolver("SD ImageMap_VCoordAtt", true));
			AddResolver("SizeAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("SizeField", new GenericFieldResolver("SD ImageMap_SizeAtt", true));
			AddResolver("WidthAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("WidthField", new GenericFieldResolver("SD ImageMap_WidthAtt", true));
			AddResolver("HeightAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("HeightField", new GenericFieldResolver("SD ImageMap_HeightAtt", true));
			AddResolver("RotationAtt", new GenericAttributeOfGridResolver(true));
			AddResolver("RotationField", new GenericFieldResolver("SD ImageMap_RotationAtt", true));
		}
	}

	#endregion
}
