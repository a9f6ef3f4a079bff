/*
 * Reports visible only when a file named EnableAppSettingsProperty exists in the executing
 * assembly's directory, and returns an empty dependency list.
 */
using System.IO;
using System.Reflection;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	internal class AppSettingsResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			return File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableAppSettingsProperty"));
		}

		public string[] GetDependencies()
		{
			return new string[] { };
		}
	}
}
