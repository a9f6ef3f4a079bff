/*
 * Shows the CSSRules property only while a file named EnableCSSRulesProperty exists in the
 * executing assembly's folder.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using System.IO;
using System.Reflection;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
	internal class CSSRulesResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			string assembly = Assembly.GetExecutingAssembly().Location;
			string asmFolder = Path.GetDirectoryName(assembly);
			string fileName = Path.Combine(asmFolder, "EnableCSSRulesProperty");

			return File.Exists(fileName);
		}

		/// <summary>
		/// Returns null rather than a list of property names.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
