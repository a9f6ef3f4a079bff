/*
 * Controls a show-data-as property. In UserMode "1" it is visible only for Card or Default types,
 * and in any other mode it is always visible. Its default is the referenced query's own ShowDataAs
 * setting.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class ShowDataAsResolver : ResolverBase, IVisibleResolver, IResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				string type = ResolverHelper.GetType(properties);
				// The type is lowered before comparing, so "CARD" and "card" both match.
				return type.ToLower() == "card" || type.ToLower() == "default";
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[2]
			{
				"Object",
				"Type"
			});
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			QueryOutputFormat defaultOutputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
			if (defaultOutputFormat != null)
			{
				value = defaultOutputFormat.ShowDataAs;
			}
			else
			{
				// With no query output format to read from, the enum's default value is used.
				value = default(QueryOutputFormat.ShowDataAsOption);
			}
			return true;
		}
	}
}
