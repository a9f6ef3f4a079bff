/*
 * Makes the WidgetsExpanded property visible only while a file named EnableWidgetsExpandedProperty
 * exists in the executing assembly's folder.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using System.IO;
using System.Reflection;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
	internal class WidgetsExpandedResolver : ResolverBase, IVisibleResolver
    {
		public bool IsVisible(IPropertyBag properties)
		{
			string assembly = Assembly.GetExecutingAssembly().Location;
			string asmFolder = Path.GetDirectoryName(assembly);
			string fileName = Path.Combine(asmFolder, "EnableWidgetsExpandedProperty");

			// The file is checked again on every call, so adding or deleting it takes effect at
			// the next visibility query.
			return File.Exists(fileName);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
