/*
 * Resolves a data-labels-position property. In UserMode "1" it is hidden for external queries and
 * otherwise shown only for PivotTable or Default types. Its default comes from the query's output
 * format, or Undefined when no query is referenced.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class ShowDataLabelsInResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				// The external-query check comes first, so Type is not read at all for an external
				// query.
				if (ResolverHelper.IsExternalQuery(properties))
				{
					return false;
				}
				string type = ResolverHelper.GetType(properties);
				return type.ToLower() == "pivottable" || type.ToLower() == "default";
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
				value = defaultOutputFormat.ShowDataLabelsIn;
			}
			else
			{
				// Undefined is used when Object does not resolve to a QueryObject.
				value = QueryOutputFormat.ShowDataLabelsPosition.Undefined;
			}
			return true;
		}
	}
}
