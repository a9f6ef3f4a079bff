/*
 * Holds the property-name strings that DashboardResolverFactory matches exactly in its switch
 * statements.
 */
using System;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
    internal static class DashboardViewerProperties
    {
        public const String DashboardSpec = "DashboardSpec";
		public const String ReturnSampleData = "ReturnSampleData";
		public const string WidgetsExpanded = "WidgetsExpanded";
		public const String CSSRules = "CSSRules";
	}
}
