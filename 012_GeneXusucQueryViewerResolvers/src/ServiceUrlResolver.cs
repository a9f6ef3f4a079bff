/*
 * Hides the property in every context and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal partial class ServiceUrlResolver : IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
