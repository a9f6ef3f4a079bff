/*
 * Makes the ReturnSampleData property visible only while a file named
 * EnableReturnSampleDataProperty exists in the executing assembly's folder. The file's content is
 * never read, and the property bag is ignored.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using System.IO;
using System.Reflection;

namespace GeneXus.uc.DashboardViewer.Resolvers
{
	internal class ReturnSampleDataResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			string assembly = Assembly.GetExecutingAssembly().Location;
			string asmFolder = Path.GetDirectoryName(assembly);
			string fileName = Path.Combine(asmFolder, "EnableReturnSampleDataProperty");

			return File.Exists(fileName);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
