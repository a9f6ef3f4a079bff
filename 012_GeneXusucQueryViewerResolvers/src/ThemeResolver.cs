/*
 * Provides a property that is never shown. Its default is the name of the theme the model
 * references, or an empty string when the model has no Theme set.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Udm.Framework;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class ThemeResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The bag is cast to PropertyManager to get the Model. The theme comes from the
			// model's own properties, not from the query object.
			KBModel model = (properties as PropertyManager).GetPropertyValue<KBModel>("Model");
			KBObjectReference themeReference = model.GetPropertyValue<KBObjectReference>("Theme");
			if (themeReference != null)
			{
				KBObject theme = themeReference.GetKBObject(model);
				value = ((Entity)theme).Name;
				return true;
			}
			value = "";
			return true;
		}
	}
}
