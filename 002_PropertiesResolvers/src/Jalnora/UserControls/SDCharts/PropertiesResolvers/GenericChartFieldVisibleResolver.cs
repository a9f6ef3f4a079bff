/*
 * Joins a chart-type visibility check with a GenericFieldResolver check, both built from the
 * constructor arguments. A field is shown only when both checks agree. Its dependencies are the
 * union of both resolvers' lists plus the chart type. Validation uses the field check only when
 * the configured attribute property belongs to the current chart type, and passes otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDCharts.PropertiesResolvers
{
  internal class GenericChartFieldVisibleResolver : IVisibleResolver, IValidResolver
  {
    /// <summary>
    /// Both resolvers live for the life of this object and are never replaced.
    /// </summary>
    ChartTypePropsVisibleResolver chartResolver;
    GenericFieldResolver fieldResolver;
    string attributePropertyName;

    public GenericChartFieldVisibleResolver(string attributePropertyName, bool canBeEmpty, bool isPieChart)
    {
      chartResolver = new ChartTypePropsVisibleResolver(isPieChart);
      fieldResolver = new GenericFieldResolver(attributePropertyName, canBeEmpty);
      this.attributePropertyName = attributePropertyName;
    }

    public string[] GetDependencies()
    {
			string[] depGenericField = fieldResolver.GetDependencies();
		  string[] depVisibleField = chartResolver.GetDependencies();

			// Names from the field resolver come first, unchanged; chart names are appended only
			// when not already present.
			List<string> depFields = new List<string>();
			depFields.AddRange(depGenericField);

			for (int i = 0; i < depVisibleField.Length; i++)
			{
				if (!depFields.Contains(depVisibleField[i]))
					depFields.Add(depVisibleField[i]);
			}

			// Makes sure the chart type is listed even if neither resolver reports it.
			if(!depFields.Contains("SD Charts_ChartType"))
				depFields.Add("SD Charts_ChartType");

			return depFields.ToArray();
    }

    public bool IsVisible(IPropertyBag properties)
    {
      // Short-circuits, so the field check is not run when the chart type already hides the
      // property.
      return chartResolver.IsVisible(properties) && fieldResolver.IsVisible(properties);
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// With no chart type set, the field is checked as on a timeline.
			string chartType = propertyBag.GetPropertyValue<string>("SD Charts_ChartType")?.ToLower();
			bool isApplied = true;
      // The field check always runs, even when its result is later ignored.
      bool valid = fieldResolver.IsValid(propertyBag, value);
      if (chartType == "pie")
      {
        // On a pie chart only category, value and comments are checked. For example, the time
        // attribute on a pie returns true whatever the field check gave.
        isApplied = this.attributePropertyName == "SD Charts_CategoryAttribute" ||
                    this.attributePropertyName == "SD Charts_ValueAttribute" ||
                    this.attributePropertyName == "SD Charts_CommentsAttribute";
      }
			else
      {
        isApplied = this.attributePropertyName == "SD Charts_TimeAttribute";
      }

      if (isApplied)
        return valid;
      return true;
    }
  }
}
