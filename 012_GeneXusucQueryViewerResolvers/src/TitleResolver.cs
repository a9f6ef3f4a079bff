/*
 * Resolves a title property. In UserMode "1" it is hidden for external queries and visible only
 * for Chart or Default types; in any other mode it is always visible. Its default is the
 * output-format Title of the referenced query, or empty.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class TitleResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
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
				value = defaultOutputFormat.Title;
			}
			else
			{
				value = "";
			}
			return true;
		}

		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				if (ResolverHelper.IsExternalQuery(properties))
				{
					return false;
				}
				// Reads Type through the prefix-aware lookup, the same lookup
				// ResolverHelper.GetType uses.
				string type = ResolverHelper.GetPropertyValue<string>(properties, "Type");
				return type.ToLower() == "chart" || type.ToLower() == "default";
			}
			return true;
		}
	}
}
