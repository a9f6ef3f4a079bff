/*
 * Resolves the x-axis label position. In UserMode "1" it is hidden for external queries and
 * visible only for Chart or Default types. Its default is the query's XAxisLabels value, falling
 * back to Undefined when Object does not lead to a query.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class XAxisLabelsResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				if (ResolverHelper.IsExternalQuery(properties))
				{
					return false;
				}
				string type = ResolverHelper.GetPropertyValue<string>(properties, "Type");
				// Lowering both sides lets "chart", "Chart" or "CHART" pass alike.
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
				value = defaultOutputFormat.XAxisLabels;
			}
			else
			{
				value = QueryOutputFormat.XAxisLabelsPosition.Undefined;
			}
			return true;
		}
	}
}
