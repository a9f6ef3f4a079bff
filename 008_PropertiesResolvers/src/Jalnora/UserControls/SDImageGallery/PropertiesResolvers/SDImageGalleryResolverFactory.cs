/*
 * Builds the resolver set for SD ImageGallery properties: the three attribute properties get
 * grid-attribute resolvers and the three field properties get field resolvers.
 */
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDImageGallery.PropertiesResolvers
{
	public class SDImageGalleryResolverFactory : GenericResolverFactory
	{
		public SDImageGalleryResolverFactory() : base()
		{
			// DataAtt passes false while TitleAtt and SubtitleAtt pass true.
			this.AddResolver("DataAtt", new GenericAttributeOfGridResolver(false));
			this.AddResolver("TitleAtt", new GenericAttributeOfGridResolver(true));
			this.AddResolver("SubtitleAtt", new GenericAttributeOfGridResolver(true));
			// Each field resolver names its matching attribute property, prefixed with "SD
			// ImageGallery_", and repeats that attribute's flag.
			this.AddResolver("DataField", new GenericFieldResolver("SD ImageGallery_DataAtt", false));
			this.AddResolver("TitleField", new GenericFieldResolver("SD ImageGallery_TitleAtt", true));
			this.AddResolver("SubtitleField", new GenericFieldResolver("SD ImageGallery_SubtitleAtt", true));
		}
	}
}
