/*
 * Resolves the viewer's Type property. In UserMode "1" it is hidden for external queries. Its
 * default is a type name taken from the referenced query's OutputType, and the other resolvers'
 * visibility checks read that name.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.GXplorer.Common.Parts;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class TypeResolver : ResolverBase, IDefaultResolver, IResolver, IVisibleResolver
	{
		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[2]
			{
				"Object",
				"IsExternalQuery"
			});
		}

		public bool IsVisible(IPropertyBag properties)
		{
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				return !ResolverHelper.IsExternalQuery(properties);
			}
			return true;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			QueryOutputFormat defaultOutputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
			if (defaultOutputFormat != null)
			{
				// Maps each listed OutputType to its name string. Any other OutputType value
				// yields "Chart".
				switch (defaultOutputFormat.OutputType)
				{
				case OutputType.Default:
					value = "Default";
					break;
				case OutputType.Card:
					value = "Card";
					break;
				case OutputType.PivotTable:
					value = "PivotTable";
					break;
				case OutputType.Table:
					value = "Table";
					break;
				default:
					value = "Chart";
					break;
				}
			}
			else
			{
				// With no referenced query the type is "Default". The ToLower checks in the other
				// resolvers accept "Default" alongside each of their specific types.
				value = "Default";
			}
			return true;
		}
	}
}
