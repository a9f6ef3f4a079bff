/*
 * Resolves a trend-period property. In UserMode "1" it is visible only for Card or Default types
 * that also have IncludeTrend set. Its default is the query's TrendPeriod, or Undefined when no
 * query is referenced.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class TrendPeriodResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				string type = ResolverHelper.GetPropertyValue<string>(properties, "Type");
				// Both conditions must hold. For example, Type "Card" with IncludeTrend false
				// hides the property, which is why IncludeTrend is among the dependencies.
				return (type.ToLower() == "card" || type.ToLower() == "default") && ResolverHelper.GetPropertyValue<bool>(properties, "IncludeTrend");
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[3]
			{
				"Object",
				"Type",
				"IncludeTrend"
			});
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			QueryOutputFormat defaultOutputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
			if (defaultOutputFormat != null)
			{
				value = defaultOutputFormat.TrendPeriod;
			}
			else
			{
				// Undefined is used when no QueryObject is reachable through Object.
				value = QueryOutputFormat.TrendPeriodOption.Undefined;
			}
			return true;
		}
	}
}
