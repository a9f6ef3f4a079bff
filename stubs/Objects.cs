// Stand-in for the IDE's object types, as the KB stand-in reads them from its file: queries and their
// default output format, themes and their styles, dashboard pattern instances, SDTs and web panels.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;
using Newtonsoft.Json.Linq;

namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>The output types as the query's format names them.</summary>
	public static class OutputType
	{
		public const string Default = "OutputTypeDefault";
		public const string Card = "OutputTypeCard";
		public const string PivotTable = "OutputTypePivotTable";
		public const string Table = "OutputTypeTable";
	}

	public class QueryOutputFormat
	{
		public enum OrientationOption { Vertical, Horizontal }
		public enum PlotSeriesOption { Low, High }
		public enum ShowDataAsOption { Values, Percentages }
		public enum ShowDataLabelsPosition { Undefined, Rows, Columns }
		public enum TrendPeriodOption { Undefined, SinceTheBeginning, LastYear }
		public enum XAxisLabelsPosition { Undefined, Horizontal, Vertical }

		private string outputTypeResolved;

		public string OutputType { get; set; } = Parts.OutputType.Default;
		/// <summary>The output type a Default format comes to; the output type itself where none is given.</summary>
		public string OutputTypeResolved { get { return outputTypeResolved ?? OutputType; } set { outputTypeResolved = value; } }
		public string Title { get; set; } = "";
		public string XAxisTitle { get; set; } = "";
		public string YAxisTitle { get; set; } = "";
		public XAxisLabelsPosition XAxisLabels { get; set; }
		public bool ShowValues { get; set; }
		public bool Paging { get; set; }
		public int PageSize { get; set; }
		public PlotSeriesOption PlotSeries { get; set; }
		public ShowDataLabelsPosition ShowDataLabelsIn { get; set; }
		public ShowDataAsOption ShowDataAs { get; set; }
		public OrientationOption Orientation { get; set; }
		public bool IncludeTrend { get; set; }
		public TrendPeriodOption TrendPeriod { get; set; }
		public bool IncludeSparkline { get; set; }
		public bool IncludeMaxAndMin { get; set; }
		public bool XAxisIntersectionAtZero { get; set; }
	}

	public class QueryStructurePart
	{
		public QueryOutputFormat DefaultOutputFormat { get; set; }
	}
}

namespace Jalnora.GXplorer.Common.Objects
{
	[Guid("e2b7c9d4-5a6f-4c1e-8d3b-7f9a0c2e4b68")]
	public class QueryObject : KBObject
	{
		internal QueryObject(KBModel model, JObject json) : base(model, json)
		{
			QueryStructurePart = new QueryStructurePart { DefaultOutputFormat = (json["outputFormat"] ?? new JObject()).ToObject<QueryOutputFormat>() };
		}

		public QueryStructurePart QueryStructurePart { get; private set; }

		public static Guid GuidType()
		{
			return typeof(QueryObject).GUID;
		}
	}
}

namespace Jalnora.Genexus.Common.Objects.Themes
{
	[Guid("a4d8f2c6-9b1e-4f7a-a3c5-1e6b8d0f2a94")]
	public class Theme : KBObject
	{
		private readonly List<ThemeStyle> styles;

		internal Theme(KBModel model, JObject json) : base(model, json)
		{
			styles = ThemeStyle.Read(this, json["styles"]);
		}

		/// <summary>The style of that name anywhere in the theme, or null.</summary>
		public ThemeStyle GetStyle(string name)
		{
			return Find(styles, name);
		}

		private static ThemeStyle Find(IEnumerable<ThemeStyle> styles, string name)
		{
			foreach (ThemeStyle style in styles)
			{
				ThemeStyle found = style.Name == name ? style : Find(style.Styles, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	/// <summary>A theme class: its property definitions with their defaults, its own values and its substyles.</summary>
	public class ThemeStyle : PropertiesObject
	{
		private readonly Dictionary<string, object> defaults = new Dictionary<string, object>();

		private ThemeStyle(Theme part, string name)
		{
			Part = part;
			Name = name;
			Styles = new List<ThemeStyle>();
		}

		public string Name { get; private set; }
		public Theme Part { get; private set; }
		public List<ThemeStyle> Styles { get; private set; }

		internal static List<ThemeStyle> Read(Theme part, JToken styles)
		{
			List<ThemeStyle> list = new List<ThemeStyle>();
			foreach (JObject json in (styles ?? new JArray()).Children<JObject>())
			{
				ThemeStyle style = new ThemeStyle(part, (string)json["name"]);
				foreach (JProperty definition in ((JObject)json["defaults"] ?? new JObject()).Properties())
					style.Define(definition.Name, definition.Value.ToObject<object>());
				foreach (JProperty value in ((JObject)json["properties"] ?? new JObject()).Properties())
					style.SetPropertyValue(value.Name, value.Value.ToObject<object>());
				style.Styles.AddRange(Read(part, json["styles"]));
				list.Add(style);
			}
			return list;
		}

		private void Define(string name, object defaultValue)
		{
			defaults[name] = defaultValue;
		}

		public bool ContainsPropertyDefinition(string name)
		{
			return defaults.ContainsKey(name) || values.ContainsKey(name);
		}

		public bool IsPropertyDefault(string name)
		{
			return !values.ContainsKey(name);
		}

		public override object GetPropertyValue(string name)
		{
			object value;
			return values.TryGetValue(name, out value) || defaults.TryGetValue(name, out value) ? value : null;
		}

		public string GetPropertyCssValue(string name, bool forDesigner)
		{
			object value = GetPropertyValue(name);
			return value == null ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}

namespace Jalnora.Packages.Patterns.Objects
{
	public class PatternInstanceElement
	{
		public string Name { get; set; }
		public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
		public List<PatternInstanceElement> Children { get; set; } = new List<PatternInstanceElement>();
	}

	public class PatternInstancePart
	{
		public PatternInstanceElement RootElement { get; set; }
	}

	[Guid("c7e1a3b5-8d2f-4e6c-9a0b-3f5d7e9c1a26")]
	public class PatternInstance : KBObject
	{
		internal PatternInstance(KBModel model, JObject json) : base(model, json)
		{
			PatternPart = new PatternInstancePart { RootElement = (json["root"] ?? new JObject()).ToObject<PatternInstanceElement>() };
		}

		public PatternInstancePart PatternPart { get; private set; }
	}
}
