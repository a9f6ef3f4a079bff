/*
 * Decides whether a chart property is shown by comparing the bag's chart-type value, ignoring
 * case, with "pie" or "timeline", as chosen at construction; an unset chart type shows the
 * property.
 */
using System;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDCharts.PropertiesResolvers
{
	internal class ChartTypePropsVisibleResolver : IVisibleResolver
	{
		#region Fields

		/// <summary>
		/// The same array instance is returned on every call, so a caller that edits it changes it
		/// for all later calls.
		/// </summary>
		private string[] mdependencies = new string[] { "SD Charts_DataBindingType", "SD Charts_ChartType" };
		private bool _isPieChart;

		#endregion

		#region IVisibleResolver Members

		public ChartTypePropsVisibleResolver(bool isPieChart)
		{
			_isPieChart  = isPieChart;
		}

		public bool IsVisible(IPropertyBag properties)
		{
			string chartType = properties.GetPropertyValue<string>("SD Charts_ChartType");
			// For example, with _isPieChart true, "PIE" gives true and "timeline" gives false.
			if (chartType != null)
				return chartType.Equals(_isPieChart ? "pie" : "timeline", StringComparison.OrdinalIgnoreCase);
			else
				return true;
		}

		public string[] GetDependencies()
		{
			return mdependencies;
		}

		#endregion
	}
}
