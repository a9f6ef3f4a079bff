/*
 * Decides when a layout-remembering property is shown. In UserMode "1" it is hidden for external
 * queries; in any other mode it is always visible.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class RememberLayoutResolver : ResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				return !ResolverHelper.IsExternalQuery(properties);
			}
			return true;
		}

		public string[] GetDependencies()
		{
			// Yields IsExternalQuery and its SDQueryViewer_ form, so the flag is listed under both
			// of the names it may be stored under.
			return ResolverHelper.GetDependencies(new string[1]
			{
				"IsExternalQuery"
			});
		}
	}
}
