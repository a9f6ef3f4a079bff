/*
 * Controls the DashboardSpec property. It is visible only while a file named
 * EnableDashboardSpecProperty exists beside the executing assembly. Its default value is the JSON
 * of the query dashboard that the bag's Object property references.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.QueryDashboard.Helpers;
using GeneXus.uc.DashboardViewer.Helpers;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
	internal class DashboardSpecResolver : ResolverBase, IVisibleResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			string assembly = Assembly.GetExecutingAssembly().Location;
			string asmFolder = Path.GetDirectoryName(assembly);
			string fileName = Path.Combine(asmFolder, "EnableDashboardSpecProperty");

			return File.Exists(fileName);
		}

		public string[] GetDependencies()
		{
			return null;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PatternInstance dashboard = DashboardHelper.GetQueryDashboardInstance(properties);

			// Created empty on every call, so no record of visited styles carries over between
			// default-value requests.
			Dictionary<ThemeClassReference, bool> visitedCustomStyles = new Dictionary<ThemeClassReference, bool>(); //Preventive criteria   

			// With no dashboard instance the default is an empty string, and the method still
			// returns true, so a default value is always reported.
			value = dashboard != null ? JsonHelper.DashboardToJson(dashboard.PatternPart.RootElement, visitedCustomStyles) : "";

			return true;
		}
	}
}
