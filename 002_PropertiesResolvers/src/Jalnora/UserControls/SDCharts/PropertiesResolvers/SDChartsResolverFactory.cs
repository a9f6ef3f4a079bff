/*
 * Maps chart property names to resolver objects. Only the default, read-only, valid and visible
 * lookups return anything; every other lookup returns null, and each switch returns null for
 * unlisted names. Attribute properties get a GenericAttributeOfGridResolver, while field
 * properties get a GenericChartFieldVisibleResolver tied to a matching "SD Charts_" attribute name
 * and to pie or timeline. Every call builds a new resolver.
 */
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDCharts.PropertiesResolvers
{
	public class SDChartsResolverFactory : IResolverFactory
	{
		#region IResolverFactory Members

		/// <summary>
		/// Always null whatever the name; the same holds for each lookup below that has no switch.
		/// </summary>
		public IApplyResolver GetApplyResolver(string propName)
		{
			return null;
		}

		public IContextResolver GetContextResolver()
		{
			return null;
		}

		public IApplyResolver GetCustomApplyResolver(string propName)
		{
			return null;
		}

		public IDefaultResolver GetCustomDefaultResolver(string propName)
		{
			return null;
		}

		public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
		{
			return null;
		}

		public IValidResolver GetCustomValidResolver(string propName)
		{
			return null;
		}

		public IValuesResolver GetCustomValuesResolver(string propName)
		{
			return null;
		}

		public IVisibleResolver GetCustomVisibleResolver(string propName)
		{
			return null;
		}

		public IDefaultResolver GetDefaultResolver(string propName)
		{
			// Category and value pass false, while comments, time and the series collection pass
			// true.
			switch (propName)
			{
				case "CategoryAttribute":
				case "ValueAttribute":
					return new GenericAttributeOfGridResolver(false);
				case "CommentsAttribute":
					return new GenericAttributeOfGridResolver(true);
				case "TimeAttribute":
				case "SeriesAttributeCollection":
					return new GenericAttributeOfGridResolver(true);
			}
			return null;
		}

		public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
		{
			return null;
		}

		public IReadOnlyResolver GetReadOnlyResolver(string propName)
		{
			// Uses the same name-to-argument mapping as GetDefaultResolver.
			switch (propName)
			{
				case "CategoryAttribute":
				case "ValueAttribute":
					return new GenericAttributeOfGridResolver(false);
				case "CommentsAttribute":
					return new GenericAttributeOfGridResolver(true);
				case "TimeAttribute":
				case "SeriesAttributeCollection":
					return new GenericAttributeOfGridResolver(true);
			}
			return null;
		}

		public IResourceManagerResolver GetResourceManagerResolver(string propName)
		{
			return null;
		}

		public IValidResolver GetValidResolver(string propName)
		{
			// Every attribute name gets the true argument here, unlike the default and read-only
			// lookups, where category and value get false.
			switch (propName)
			{
				case "CategoryAttribute":
				case "ValueAttribute":
				case "CommentsAttribute":
				case "TimeAttribute":
				case "SeriesAttributeCollection":
					return new GenericAttributeOfGridResolver(true);
				// Category and value pass canBeEmpty false; comments and time pass true. Time is
				// the only field tied to the timeline.
				case "CategoryField":
					return new GenericChartFieldVisibleResolver("SD Charts_CategoryAttribute", false, true);
				case "ValueField":
					return new GenericChartFieldVisibleResolver("SD Charts_ValueAttribute", false, true);
				case "CommentsField":
					return new GenericChartFieldVisibleResolver("SD Charts_CommentsAttribute", true, true);
				case "TimeField":
					return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
				case "SeriesFieldCollection":
					// The series field collection has no validator here, though GetVisibleResolver
					// returns one for it.
					return null;
			}
			return null;
		}

		public IValuesResolver GetValuesResolver(string propName)
		{
			return null;
		}

		public IVisibleResolver GetVisibleResolver(string propName)
		{
			// Pie-only properties use ChartTypePropsVisibleResolver(true) and timeline-only ones
			// use false. For example, "XAxisPosition" is hidden unless the chart type is
			// "timeline" or unset.
			switch (propName)
			{
				case "CategoryAttribute":
				case "ValueAttribute":
				case "CommentsAttribute":
				case "ShowinPercentage":
					return new ChartTypePropsVisibleResolver(true);
				case "TimeAttribute":
				case "SeriesLabelCollection":
				case "SeriesAttributeCollection":
				case "XAxisPosition":
				case "YAxisPosition":
				case "TimePeriodCollection":
					return new ChartTypePropsVisibleResolver(false);
				case "CategoryField":
					return new GenericChartFieldVisibleResolver("SD Charts_CategoryAttribute", false, true);
				case "ValueField":
					return new GenericChartFieldVisibleResolver("SD Charts_ValueAttribute", false, true);
				case "CommentsField":
					return new GenericChartFieldVisibleResolver("SD Charts_CommentsAttribute", true, true);
				case "TimeField":
					return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
				case "SeriesFieldCollection":
					// Reuses the time attribute name and the timeline setting, so its visibility
					// follows that of the time field.
					return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
			}
			return null;
		}

		#endregion
	}
}
