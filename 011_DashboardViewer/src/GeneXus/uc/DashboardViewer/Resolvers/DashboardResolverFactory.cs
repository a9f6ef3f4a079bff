/*
 * Maps dashboard viewer property names to resolvers. Only the default-value and visibility lookups
 * can return an object; every other lookup returns null for any name. Each request builds a new
 * resolver instance, so calls share no state. The DashboardSpecResolver type serves as both the
 * default resolver and the visibility resolver for DashboardSpec.
 */
using Jalnora.Common.Properties;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
	public class DashboardResolverFactory : IResolverFactory
	{
		public IApplyResolver GetApplyResolver(string propName)
		{
			return null;
		}

		public IContextResolver GetContextResolver()
		{
			return null;

		}

		public IApplyResolver GetCustomApplyResolver(string propName)
		{

			return null;

		}

		public IDefaultResolver GetCustomDefaultResolver(string propName)
		{

			return null;

		}

		public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
		{

			return null;

		}

		public IValidResolver GetCustomValidResolver(string propName)
		{

			return null;

		}

		public IValuesResolver GetCustomValuesResolver(string propName)
		{

			return null;

		}

		public IVisibleResolver GetCustomVisibleResolver(string propName)
		{

			return null;

		}

		public IDefaultResolver GetDefaultResolver(string propName)
		{
			// Any name other than DashboardSpec falls through to null. For example,
			// WidgetsExpanded has a visibility resolver but no default resolver.
			switch (propName)
			{
				case DashboardViewerProperties.DashboardSpec:
					return new DashboardSpecResolver();
			}

			return null;
		}

		public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
		{
			return null;

		}

		public IReadOnlyResolver GetReadOnlyResolver(string propName)
		{

			return null;

		}

		public IResourceManagerResolver GetResourceManagerResolver(string propName)
		{

			return null;

		}

		public IValidResolver GetValidResolver(string propName)
		{

			return null;

		}

		public IValuesResolver GetValuesResolver(string propName)
		{

			return null;

		}

		public IVisibleResolver GetVisibleResolver(string propName)
		{
			// Each case matches a constant from DashboardViewerProperties. Because the switch
			// compares strings exactly, an unlisted name or one with different letter case yields
			// null.
			switch (propName)
			{
				case DashboardViewerProperties.DashboardSpec:
					return new DashboardSpecResolver();
				case DashboardViewerProperties.ReturnSampleData:
					return new ReturnSampleDataResolver();
				case DashboardViewerProperties.WidgetsExpanded:
					return new WidgetsExpandedResolver();
				case DashboardViewerProperties.CSSRules:
					return new CSSRulesResolver();
			}
			
			return null;
		}
	}
}
