using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal partial class ServiceUrlResolver
	{
		/// <summary>
		/// The default is the model's ServiceUrl; with none on the model it is an empty string.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = (properties as PropertyManager).GetPropertyValue<KBModel>("Model");
			value = model.GetPropertyValue<string>("ServiceUrl") ?? "";
			return true;
		}
	}
}
