/*
 * Decides when a width property is shown. It is never shown on the SD platform. In UserMode "1" it
 * is shown only when auto-resize is off, the type is Chart, or auto-resize is Vertical.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class WidthResolver : ResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			// The platform check comes before the mode check, so the SD platform hides the
			// property in every mode.
			if (ResolverHelper.IsSDPlatform(properties))
			{
				return false;
			}
			if (base.CompareFromContext(properties, "UserMode", "1") == 0)
			{
				bool autoResize = ResolverHelper.GetPropertyValue<bool>(properties, "AutoResize");
				string type = ResolverHelper.GetPropertyValue<string>(properties, "Type");
				string autoResizeType = ResolverHelper.GetPropertyValue<string>(properties, "AutoResizeType");
				// Type is compared exactly here, without ToLower. For example, AutoResize true,
				// Type "Table" and AutoResizeType "Horizontal" hide the property.
				return !autoResize || type == "Chart" || (autoResize && autoResizeType == "Vertical");
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.GetDependencies(new string[4]
			{
				"AutoResize",
				"Object",
				"Type",
				"AutoResizeType"
			});
		}
	}
}
