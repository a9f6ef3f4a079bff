/*
 * Decides, for each property of a query viewer control, whether it is shown, what its default
 * value is, and how setting Object keeps ObjectName in step. QueryViewerResolverFactory is the
 * entry point: given a property name, each Get*Resolver method builds a new resolver or returns
 * null. Most visibility checks branch on the UserMode context value. When it matches "1", they
 * show or hide a property based on Type, IsExternalQuery, AutoResize, Paging or the SD platform
 * check; otherwise they show it. Default resolvers read the referenced query's default output
 * format through ResolverHelper and fall back to fixed values when it is null. A few properties
 * are shown only when a marker file sits beside the executing assembly.
 */
using System;
using System.IO;
using System.Reflection;
using Jalnora.Genexus.Common;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Udm.Framework;

namespace GeneXus.uc.QueryViewer.Resolvers
{
   /// <summary>
   /// Controls visibility of AutoResizeType. It is hidden on the SD platform in every mode. In
   /// UserMode "1" it is hidden for a chart Type and otherwise follows AutoResize. In any other
   /// mode it is shown.
   /// </summary>
   class AutoResizeTypeResolver : ResolverBase, IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           // The platform check comes before the UserMode branch, so it hides the property even
           // when UserMode does not match "1".
           if (ResolverHelper.IsSDPlatform(properties))
           {
               return false;
           }
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               // ToLower makes "Chart", "CHART" and "chart" all count as chart.
               if (ResolverHelper.GetPropertyValue<string>(properties, "Type").ToLower() == "chart")
               {
                   return false;
               }
               // With AutoResize off, the resize kind has no effect, so this property is shown
               // only while AutoResize is true.
               return ResolverHelper.GetPropertyValue<bool>(properties, "AutoResize");
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           // The listed names are passed through ResolverHelper.GetDependencies, and its result is
           // returned unchanged.
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type", "AutoResize" });
       }
   }

   

   /// <summary>
   /// Visibility ignores the property bag entirely. The property is shown only if a file named
   /// EnableAvoidAutomaticShowProperty exists in the directory of the executing assembly, so adding
   /// or removing that file toggles it per installation.
   /// </summary>
   class AvoidAutomaticShowResolver : ResolverBase, IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           return File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableAvoidAutomaticShowProperty"));
       }

       public string[] GetDependencies()
       {
           // Empty because the answer depends only on the file system, not on any other property.
           return new string[] { };
       }
   }

    /// <summary>
    /// Hides Axes for external queries when UserMode matches "1", and shows it in every other case.
    /// ParametersResolver applies the same rule.
    /// </summary>
    class AxesResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                return !ResolverHelper.IsExternalQuery(properties);
            }
            else
            {
                return true;
            }
        }

        public string[] GetDependencies()
        {
            return ResolverHelper.GetDependencies(new string[] { "IsExternalQuery" });
        }
    }

    /// <summary>
    /// Shows ChartType only for chart-capable Types and derives its default from the query's
    /// default output format.
    /// </summary>
    class ChartTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // External queries hide the property before Type is even read.
                if (ResolverHelper.IsExternalQuery(properties))
                {
                    return false;
                }
                string pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
                // For example, Type "DEFAULT" lowercases to "default" and shows the property,
                // while "Card" hides it.
                return pType.ToLower() == "chart" || pType.ToLower() == "default";
            }
            else
            {
                return true;
            }
        }

        public string[] GetDependencies()
        {
            return ResolverHelper.GetDependencies(new string[] { "Object", "Type", "IsExternalQuery" });
        }

        /// <summary>
        /// Builds the default chart type from the name of the default output format's OutputType
        /// enum value. It always returns true, so a value is always supplied.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
            // Column is the answer when ResolverHelper finds no default output format.
            value = "Column";
            if (outputFormat != null)
            {
                string qof = outputFormat.OutputType.ToString();
                // Non-chart formats still need a chart type name, so they map to Column.
                if (qof == "OutputTypeDefault" || qof == "OutputTypeCard" || qof == "OutputTypePivotTable" || qof == "OutputTypeTable")
                {
                    value = "Column";
                }
                else
                {
                    // Removes the "OutputTypeChart" prefix, so that prefix followed by a suffix S
                    // yields just S. A name without the prefix passes through unchanged.
                    value = outputFormat.OutputType.ToString().Replace("OutputTypeChart", "");
                }
            }
            return true;
        }
    }
   
   /// <summary>
   /// Always hidden; this class matters for its default value. That default is a render output type
   /// string chosen from Type, the referenced query's format, or ChartType.
   /// </summary>
   class DesignRenderOutputTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           return false;
       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type", "ChartType", "IsExternalQuery" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           // This reads Object straight from the bag, not through ResolverHelper as most resolvers
           // here do.
           KBObjectReference pObject = properties.GetPropertyValue<KBObjectReference>("Object");
           string sType = ResolverHelper.GetType(properties);
           // A "Default" or blank Type defers to the referenced query's own default output format.
           if (sType == "Default" || sType.Trim() == "")
           {
               // PivotTable remains the result when there is no Object, or when it does not
               // resolve to a QueryObject.
               value = "PivotTable";
               if (pObject != null)
               {
                   // The Model value in the bag is what turns the reference into a KBObject.
                   KBObject currObj = pObject.GetKBObject(properties.GetPropertyValue("Model") as KBModel);
                   if (currObj is QueryObject)
                   {
                       // This uses OutputTypeResolved from the query structure part, not
                       // ResolverHelper.GetDefaultOutputFormat.
                       string qof = (currObj as QueryObject).QueryStructurePart.DefaultOutputFormat.OutputTypeResolved.ToString();
                       // The chart check must come first because chart names also contain
                       // "OutputType". If the order were reversed, "OutputTypeChart" plus suffix S
                       // would become "ChartS" instead of S.
                       if (qof.Contains("OutputTypeChart"))
                       {
                           value = qof.Replace("OutputTypeChart", "").Trim();
                           return true;
                       } else if (qof.Contains("OutputType"))
                       {
                           // For example, OutputTypeTable becomes Table, matching the names used
                           // in the Type branch below.
                           value = qof.Replace("OutputType", "").Trim();
                           return true;
                       }
                       value = qof;
                   }
               }
           }
           else if (sType == "Card" || sType == "PivotTable" || sType == "Table")
           {
               value = sType;
               return true;
           }
           else
           {
               // Any other Type, such as Chart, takes its value from ResolverHelper.GetChartType.
               value = ResolverHelper.GetChartType(properties);
               return true;
           }
           return true;
       }
   }


   /// <summary>
   /// In UserMode "1", shows DisableColumnSort for every Type except chart (in any casing). In all
   /// other modes it is shown.
   /// </summary>
   class DisableColumnSortResolver : ResolverBase, IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               // Any Type whose lowercase form differs from "chart" makes the first operand true.
               // For example, "Table" gives true and "Chart" gives false.
               return (pType.ToLower() != "chart" || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
       }
   }

    /// <summary>
    /// Shown only if a file named EnableExecuteShowProperty exists beside the executing assembly;
    /// the property bag is ignored.
    /// </summary>
    class ExecuteShowResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableExecuteShowProperty"));
        }

        public string[] GetDependencies()
        {
            return new string[] { };
        }
    }

    /// <summary>
    /// Reverses the usual pattern: visible only when UserMode does not match "1".
    /// IsExternalQueryResolver uses the same test.
    /// </summary>
    class ExternalQueryResultResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return CompareFromContext(properties, "UserMode", "1") != 0;
        }

        public string[] GetDependencies()
        {
            return new string[] { };
        }
    }  

   /// <summary>
   /// Always hidden. Unlike most resolvers here, it does not derive from ResolverBase, and
   /// GetDependencies returns null instead of an empty array.
   /// </summary>
   class GenTypeResolver : IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           return false;
       }

       public string[] GetDependencies()
       {
           return null;
       }

   }

   /// <summary>
   /// Shows Paging, in UserMode "1", for pivot table, table or default Types of non-external
   /// queries. Its default comes from the query format.
   /// </summary>
   class PagingResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               if (ResolverHelper.IsExternalQuery(properties))
               {
                   return false;
               }
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               // For example, "PivotTable" lowercases to "pivottable" and shows the property,
               // while "Card" hides it.
               return (pType.ToLower() == "pivottable" || pType.ToLower() == "table" || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }


       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Type", "IsExternalQuery" });
       }

       /// <summary>
       /// Paging copies the format's Paging setting when one exists and defaults to true otherwise.
       /// </summary>
       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.Paging;
           }
           else
           {
               value = true;
           }

           return true;
       }
   }

   /// <summary>
   /// Controls visibility of Height. It is hidden on the SD platform and, in UserMode "1", depends
   /// on AutoResize, Type and AutoResizeType.
   /// </summary>
   class HeightResolver : ResolverBase, IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (ResolverHelper.IsSDPlatform(properties))
           {
               return false;
           }
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               bool bAutoResize = ResolverHelper.GetPropertyValue<bool>(properties, "AutoResize");
               string sType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               string sAutoResize = ResolverHelper.GetPropertyValue<string>(properties, "AutoResizeType");
               // Worked cases: AutoResize off gives true; Type "Chart" gives true; AutoResize on
               // with "Horizontal" gives true; AutoResize on with any other resize type and a
               // non-"Chart" Type gives false. "Chart" is compared case-sensitively here.
               return !bAutoResize || sType == "Chart" || (bAutoResize && sAutoResize == "Horizontal");
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           // Listing AutoResizeType here ties Height's visibility to changes in the resize kind,
           // not just to the AutoResize flag.
           return ResolverHelper.GetDependencies(new string[] { "AutoResize", "Object", "Type", "AutoResizeType" });
       }
   }

   /// <summary>
   /// Hides a property on the SD platform and shows it elsewhere. The factory uses this class for
   /// all six *Data event properties.
   /// </summary>
   class IfSDSetInvisibleResolver : IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           return !ResolverHelper.IsSDPlatform(properties);
       }

       public string[] GetDependencies()
       {
           return null;
       }
   }

   /// <summary>
   /// In UserMode "1", shows IncludeMaxAndMin only for card or default Types. Its default comes
   /// from the query's output format.
   /// </summary>
   class IncludeMaxAndMinResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               return (pType.ToLower() == "card" || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }
       }
       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           // Copies IncludeMaxAndMin from the format; false when there is no format.
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.IncludeMaxAndMin;
           }
           else
           {
               value = false;
           }
           return true;
       }
   }

   /// <summary>
   /// Same visibility rule as IncludeMaxAndMin: in UserMode "1", only card or default Types show
   /// it.
   /// </summary>
   class IncludeSparklineResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               return (pType.ToLower() == "card"  || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }
       }
       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           // Copies IncludeSparkline from the format, or uses false when ResolverHelper finds
           // none.
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.IncludeSparkline;
           }
           else
           {
               value = false;
           }
           return true;
       }
   }

   /// <summary>
   /// Shows IncludeTrend, in UserMode "1", only for card or default Types. In other modes it is
   /// always shown.
   /// </summary>
   class IncludeTrendResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               return (pType.ToLower() == "card" || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           // Copies IncludeTrend from the format, or uses false when there is no format.
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.IncludeTrend;
           }
           else
           {
               value = false;
           }
           return true;
       }
   }

    /// <summary>
    /// Visible only when UserMode does not match "1". Other resolvers read the IsExternalQuery
    /// value only inside that mode.
    /// </summary>
    class IsExternalQueryResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return CompareFromContext(properties, "UserMode", "1") != 0;
        }

        public string[] GetDependencies()
        {
            return new string[] { };
        }
    }

    /// <summary>
    /// Always hidden, whatever the bag holds; GetDependencies returns null.
    /// </summary>
    class IsSDPlatformResolver : IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Always hidden. Its default is the referenced object's entity key id as a string.
    /// </summary>
    public class ObjectIdResolver : IVisibleResolver, IDefaultResolver
   {
       /// <summary>
       /// GetDependencies hands out this same array instance, so a caller that edits it changes
       /// what later calls return.
       /// </summary>
       string[] mdependencies = new string[] { "Object", "IsExternalQuery" };

       public bool IsVisible(IPropertyBag properties)
       {
           return false;
       }

       public string[] GetDependencies()
       {
           return mdependencies;
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           KBObjectReference pObject = ResolverHelper.GetPropertyValue<KBObjectReference>(properties, "Object");
           if (pObject != null)
           {
               // Id is turned into text with ToString, so the property always holds a string.
               value = pObject.EntityKey.Id.ToString();
           }
           else
           {
               // With no Object, the id falls back to the text "0".
               value = "0";
           }
           return true;
       }
   }

   /// <summary>
   /// Shown only if a file named EnableObjectInfoProperty exists beside the executing assembly.
   /// </summary>
   class ObjectInfoResolver : ResolverBase, IVisibleResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           return File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableObjectInfoProperty"));
       }

       public string[] GetDependencies()
       {
           return new string[] { };
       }
   }

    /// <summary>
    /// Visible only when UserMode does not match "1". Its default is the referenced object's plain
    /// Name, or "" with no Object.
    /// </summary>
    public class ObjectNameResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        string[] mdependencies = new string[] { "Object", "IsExternalQuery" };

        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public string[] GetDependencies()
        {
            return mdependencies;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObjectReference pObject = ResolverHelper.GetPropertyValue<KBObjectReference>(properties, "Object");
            if (pObject != null)
            {
                // This requires the bag to be a PropertyManager, because its Model value resolves
                // the reference.
                KBModel model = (properties as PropertyManager).GetPropertyValue<KBModel>("Model");
                KBObject obj = pObject.GetKBObject(model);
                // This is the plain Name. ObjectResolver instead stores the significant qualified
                // name when Object is set.
                value = obj.Name;
            }
            else
            {
                value = "";
            }
            return true;

        }
    }

    /// <summary>
    /// Keeps ObjectName in step with Object. After a set, it writes the object's significant
    /// qualified name; after a reset, it clears ObjectName. Object is visible unless the query is
    /// external, in every mode.
    /// </summary>
    public class ObjectResolver : ResolverBase, IAfterSetValueHandler, IVisibleResolver
    {
        string[] mdependencies = new string[] { "IsExternalQuery" };
        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            KBObjectReference pObject = ResolverHelper.GetPropertyValue<KBObjectReference>(properties, "Object");
            // Setting Object to null leaves ObjectName unchanged; only the reset handler clears
            // it.
            if (pObject != null)
            {
                KBModel model = (properties as PropertyManager).GetPropertyValue<KBModel>("Model");
                KBObject obj = pObject.GetKBObject(model);
                ResolverHelper.SetPropertyValue(properties, "ObjectName", obj.GetSignificantQualifiedNameString());
            }

        }
        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            ResolverHelper.SetPropertyValue(properties, "ObjectName", "");
        }

        public bool IsVisible(IPropertyBag properties)
        {
            return !ResolverHelper.IsExternalQuery(properties);
        }
        public string[] GetDependencies()
        {
            return mdependencies;
        }
    }
   

    /// <summary>
    /// Always hidden. Its default labels the referenced object by comparing its entity key type
    /// with QueryObject's type guid.
    /// </summary>
    public class ObjectTypeResolver : IVisibleResolver, IDefaultResolver
    {
        string[] mdependencies = new string[] { "Object", "IsExternalQuery" };

        public bool IsVisible(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return mdependencies;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObjectReference pObject = properties.GetPropertyValue<KBObjectReference>("Object");
            if (pObject != null)
            {
                // Only a QueryObject gives "Query". Every other referenced type is labeled
                // "DataProvider".
                value = pObject.EntityKey.Type.Equals(QueryObject.GuidType()) ? "Query" : "DataProvider";
            }
            else
            {
                // Empty string when no Object is set.
                value = "";
            }
            return true;
        }
    }  

   /// <summary>
   /// In UserMode "1", shows Orientation for card or default Types. Its default comes from the
   /// format.
   /// </summary>
   class OrientationResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               return (pType.ToLower() == "card" || pType.ToLower() == "default");
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Object", "Type" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.Orientation;
           }
           else
           {
               // Vertical is used when ResolverHelper finds no default output format.
               value = QueryOutputFormat.OrientationOption.Vertical;
           }
           return true;
       }
   }

   /// <summary>
   /// Shows PageSize under the same rule as Paging, plus the requirement that Paging is on. Its
   /// default comes from the format.
   /// </summary>
   class PageSizeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
   {
       public bool IsVisible(IPropertyBag properties)
       {
           if (CompareFromContext(properties, "UserMode", "1") == 0)
           {
               if (ResolverHelper.IsExternalQuery(properties))
               {
                   return false;
               }
               var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
               var pPaging = ResolverHelper.GetPropertyValue<bool>(properties, "Paging");
               // For example, Type "Table" with Paging false hides PageSize, and turning Paging on
               // shows it again. Paging is listed in the dependencies for this reason.
               return ((pType.ToLower() == "pivottable" || pType.ToLower() == "table" || pType.ToLower() == "default") && pPaging);
           }
           else
           {
               return true;
           }
       }

       public string[] GetDependencies()
       {
           return ResolverHelper.GetDependencies(new string[] { "Type", "Paging", "IsExternalQuery" });
       }

       public bool GetDefaultValue(IPropertyBag properties, out object value)
       {
           QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
           if (outputFormat != null)
           {
               value = outputFormat.PageSize;
           }
           else
           {
               // The fallback is the text "20", while the format branch assigns
               // outputFormat.PageSize as it is.
               value = "20";
           }
           return true;

       }
   }

    /// <summary>
    /// Same rule as AxesResolver: in UserMode "1", hidden for external queries; otherwise shown.
    /// </summary>
    class ParametersResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                return !ResolverHelper.IsExternalQuery(properties);
            }
            else
            {
                return true;
            }
        }

        public string[] GetDependencies()
        {
            return ResolverHelper.GetDependencies(new string[] { "IsExternalQuery" });
        }
    }

    /// <summary>
    /// In UserMode "1", shows PlotSeries for non-external chart or default Types. Its default comes
    /// from the format.
    /// </summary>
    class PlotSeriesResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                if (ResolverHelper.IsExternalQuery(properties))
                {
                    return false;
                }
                var pType = ResolverHelper.GetPropertyValue<string>(properties, "Type");
                return (pType.ToLower() == "chart" || pType.ToLower() == "default");
            }
            else
            {
                return true;
            }
        }

        public string[] GetDependencies()
        {
            return ResolverHelper.GetDependencies(new string[] { "Object", "Type", "IsExternalQuery" });
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            QueryOutputFormat outputFormat = ResolverHelper.GetDefaultOutputFormat(properties);
            if (outputFormat != null)
            {
                value = outputFormat.PlotSeries;
            }
            else
            {
                // Low is the PlotSeries option when no default output format is found.
                value = QueryOutputFormat.PlotSeriesOption.Low;                
            }
            return true;            
        }
    }

    /// <summary>
    /// Shown only if a file named EnableQueryInfoProperty exists in the executing assembly's
    /// directory.
    /// </summary>
    class QueryInfoResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableQueryInfoProperty"));
        }

        public string[] GetDependencies()
        {
            return new string[] { };
        }

    }

    /// <summary>
    /// Maps property names to resolvers. Every call constructs a new instance, and an unmatched
    /// name or an unsupported resolver kind yields null.
    /// </summary>
    public class QueryViewerResolverFactory : IResolverFactory
   {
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
	

       /// <summary>
       /// Default resolvers. Names are matched exactly by a case-sensitive switch, and a name with
       /// no case falls through to null.
       /// </summary>
       public IDefaultResolver GetDefaultResolver(string propName)
       {
          
  			switch (propName)
			{
				case "QueryViewerVersion":
					return new QueryViewerVersionResolver();
				case "ObjectId":
					return new ObjectIdResolver();
				case "ObjectType":
					return new ObjectTypeResolver();
				case "ObjectName":
					return new ObjectNameResolver();
				case "Type":
					return new TypeResolver();
				case "ChartType":
					return new ChartTypeResolver();
				case "DesignRenderOutputType":
					return new DesignRenderOutputTypeResolver();
				case "ServiceUrl":
					return new ServiceUrlResolver();
				case "XAxisTitle":
					return new XAxisTitleResolver();
				case "YAxisTitle":
					return new YAxisTitleResolver();
                case "XAxisIntersectionAtZero":
                    return new XAxisIntersectionAtZeroResolver();
                case "ShowValues":
                    return new ShowValuesResolver();
                case "Title":
                    return new TitleResolver();
                case "PlotSeries":
                    return new PlotSeriesResolver();
                case "XAxisLabels":
                    return new XAxisLabelsResolver();
                case "ShowDataLabelsIn":
                    return new ShowDataLabelsInResolver();
                case "Paging":
                    return new PagingResolver();
                case "PageSize":
                    return new PageSizeResolver();
                case "ShowDataAs":
                    return new ShowDataAsResolver();
                case "Orientation":
                    return new OrientationResolver();
                case "IncludeTrend":
                    return new IncludeTrendResolver();
                case "TrendPeriod":
                    return new TrendPeriodResolver();
                case "IncludeSparkline":
                    return new IncludeSparklineResolver();
                case "IncludeMaxAndMin":
                    return new IncludeMaxAndMinResolver();                
                case "Theme":
                    return new ThemeResolver();

            }
           return null;  
       }

       /// <summary>
       /// Only QueryViewerVersion has a read-only resolver.
       /// </summary>
       public IReadOnlyResolver GetReadOnlyResolver(string propName)
       {
          
  			switch (propName)
			{
				case "QueryViewerVersion":
					return new QueryViewerVersionResolver();

			}
           return null;  
       }

       public IResourceManagerResolver GetResourceManagerResolver(string propName)
       {
           return null;
       }
	
       public IValidResolver GetValidResolver(string propName)
       {
           return null;
       }
	

       public IValuesResolver GetValuesResolver(string propName)
       {
           return null;
       }
	
       /// <summary>
       /// Visible resolvers. Several classes are also returned by the default switch, so one
       /// property can get two separate instances of the same class.
       /// </summary>
       public IVisibleResolver GetVisibleResolver(string propName)
       {
          
  			switch (propName)
			{
				case "QueryViewerVersion":
					return new QueryViewerVersionResolver();
				case "AutoResize":
					return new AutoResizeResolver();
				case "AutoResizeType":
					return new AutoResizeTypeResolver();
				case "ObjectId":
					return new ObjectIdResolver();
				case "ObjectType":
					return new ObjectTypeResolver();
				case "ObjectName":
					return new ObjectNameResolver();
				case "ServiceUrl":
					return new ServiceUrlResolver();
				case "ChartType":
					return new ChartTypeResolver();
				case "DesignRenderOutputType":
					return new DesignRenderOutputTypeResolver();                
				case "Paging":
					return new PagingResolver();
                case "PageSize":
                    return new PageSizeResolver();
				case "Height":
					return new HeightResolver();
				case "Width":
					return new WidthResolver();
				case "GenType":
					return new GenTypeResolver();                
				case "XAxisIntersectionAtZero":
					return new XAxisIntersectionAtZeroResolver();
                case "ShowValues":
                    return new ShowValuesResolver();
                case "PlotSeries":             
					return new PlotSeriesResolver();
                case "Title":
                    return new TitleResolver();
                case "XAxisLabels":
                    return new XAxisLabelsResolver();                
                case "QueryInfo":
                    return new QueryInfoResolver();
                case "ExecuteShow":
                    return new ExecuteShowResolver();
                case "AvoidAutomaticShow":
                    return new AvoidAutomaticShowResolver();
                case "ObjectInfo":
                    return new ObjectInfoResolver();
                case "DisableColumnSort":
                    return new DisableColumnSortResolver();
                case "XAxisTitle":
                    return new XAxisTitleResolver();
                case "YAxisTitle":
                    return new YAxisTitleResolver();
                case "Object":
                    return new ObjectResolver();
                case "Type":  
                    return new TypeResolver();
                case "RememberLayout":
                    return new RememberLayoutResolver();
                case "AllowChangeAxesOrder":
                    return new AllowChangeAxesOrderResolver();
                case "Parameters":
                    return new ParametersResolver();
                case "Axes":
                    return new AxesResolver();
                case "ExternalQueryResult":
                    return new ExternalQueryResultResolver();                
                case "IsExternalQuery":
                    return new IsExternalQueryResolver();
                case "ShowDataLabelsIn":
                    return new ShowDataLabelsInResolver();
                case "AppSettings":
                    return new AppSettingsResolver();
                case "ShowDataAs":
                    return new ShowDataAsResolver();
                case "Orientation":
                    return new OrientationResolver();
                case "IncludeTrend":
                    return new IncludeTrendResolver();
                case "TrendPeriod":
                    return new TrendPeriodResolver();
                case "IncludeSparkline":
                    return new IncludeSparklineResolver();
                case "IncludeMaxAndMin":
                    return new IncludeMaxAndMinResolver();
                case "IsSDPlatform":
                    return new IsSDPlatformResolver();
                case "Theme":
                    return new ThemeResolver();
                // These six cases fall through to one IfSDSetInvisibleResolver, hiding each of
                // them on the SD platform.
                case "DragAndDropData":
                case "ItemExpandData":
                case "ItemCollapseData":
                case "FilterChangedData":
                case "ItemClickData":
                case "ItemDoubleClickData":
                    return new IfSDSetInvisibleResolver();

            }
           return null;  
       }

        /// <summary>
        /// Only Object gets an after-set handler. ObjectResolver uses it to rewrite ObjectName
        /// whenever Object changes.
        /// </summary>
        public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            switch (propName)
            {
                case "Object":
                    return new ObjectResolver();          
            }

            return null;
        }
    }
}
