/*
 * Finds the pattern instance that a property bag's "Object" reference points to, loading the
 * object through the bag's "Model" value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System;
using Jalnora.Packages.Patterns.Objects;
using GeneXus.uc.DashboardViewer.Resolvers;

namespace GeneXus.uc.DashboardViewer.Helpers
{
	public static class DashboardHelper
    {
		public static PatternInstance GetQueryDashboardInstance(IPropertyBag properties)
		{
			KBObjectReference refObject = properties.GetPropertyValue<KBObjectReference>("Object");

			if (refObject != null)
			{
				KBModel model = (properties as PropertyManager).GetPropertyValue<KBModel>("Model");

				KBObject kbObject = refObject.GetKBObject(model);

				if (kbObject != null)
				{
					// The result is null when the loaded object is not a PatternInstance, just as
					// when the reference or the object is missing.
					return kbObject as PatternInstance;
				}
			}

			return null;
		}
	}
}
