/*
 * Always hidden when ResolverHelper.IsSDPlatform is true. Otherwise, when CompareFromContext for
 * UserMode against "1" returns 0, it is visible unless Type equals "chart" ignoring case. In every
 * other case it is visible.
 */
using System;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class AutoResizeResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (ResolverHelper.IsSDPlatform(properties))
			{
				return false;
			}
			if (CompareFromContext(properties, "UserMode", "1") == 0)
			{
				return !IsPropEqual("Type", properties, "chart");
			}
			return true;
		}

		private static bool IsPropEqual(string propName, IPropertyBag properties, string propValue)
		{
			return StringComparer.InvariantCultureIgnoreCase.Equals(ResolverHelper.GetPropertyValue<string>(properties, propName), propValue);
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
		}
	}
}
