/*
 * Supplies a property that is always visible, never read-only and has no dependencies. Its default
 * is the shared QueryViewerVersion value.
 */
using Jalnora.Common.Properties;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	public class QueryViewerVersionResolver : IVisibleResolver, IResolver, IReadOnlyResolver, IDefaultResolver
	{
		/// <summary>
		/// Public, static and writable, so any assignment changes the default that GetDefaultValue
		/// hands out from then on.
		/// </summary>
		public static double QueryViewerVersion = 1.0;

		public bool IsVisible(IPropertyBag properties)
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
			return false;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = QueryViewerVersion;
			return true;
		}
	}
}
