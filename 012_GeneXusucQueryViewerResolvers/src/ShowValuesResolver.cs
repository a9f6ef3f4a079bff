/*
 * Resolves a show-values property for charts. In UserMode "1" it is hidden for external queries
 * and shown only for Chart or Default types. Its default is the query's ShowValues setting.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class ShowValuesResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				if (ResolverHelper.IsExternalQuery(properties))
				{
					return false;
				}
				string type = ResolverHelper.GetType(properties);
				// For example, Type "Chart" or "DEFAULT" shows the property, while "Card" hides
				// it.
				return type.ToLower() == "chart" || type.ToLower() == "default";
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[3]
			{
				"Object",
				"Type",
				"IsExternalQuery"
			});
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			QueryOutputFormat defaultOutputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
			if (defaultOutputFormat != null)
			{
				value = defaultOutputFormat.ShowValues;
			}
			else
			{
				// Without a query format, values default to shown. The other resolvers here fall
				// back to false, empty or Undefined instead.
				value = true;
			}
			return true;
		}
	}
}
