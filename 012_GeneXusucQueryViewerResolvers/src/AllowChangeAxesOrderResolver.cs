/*
 * Decides visibility: when CompareFromContext for UserMode against "1" returns 0 it is visible
 * only for non-external queries, otherwise always visible.
 */
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class AllowChangeAxesOrderResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (CompareFromContext(properties, "UserMode", "1") == 0)
			{
				return !ResolverHelper.IsExternalQuery(properties);
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return new string[] { "IsExternalQuery" };
		}
	}
}
