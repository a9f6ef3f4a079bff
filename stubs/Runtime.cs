// Stand-in for the runtime that generated programs run on: the base of the generated data types,
// which collects what ToJSON adds and gives it as JSON text, their REST wrapper base, the context,
// and the text and number conversions.
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
	public interface IGxContext { }

	public class GxContext : IGxContext { }
}

namespace GeneXus.Utils
{
	using GeneXus.Application;

	[Serializable]
	public abstract class GxUserType
	{
		protected IGxContext context;
		[NonSerialized]
		private JObject json = new JObject();

		public abstract string JsonMap(string value);
		public abstract void ToJSON();
		public abstract void ToJSON(bool includeState);

		public void SetDirty(string name) { }

		/// <summary>Adds a member; a nested data type comes in as a nested object.</summary>
		public void AddObjectProperty(string name, object value, bool includeState)
		{
			GxUserType nested = value as GxUserType;
			if (nested != null)
			{
				nested.ToJSON(includeState);
				json[name] = nested.json;
			}
			else
			{
				json[name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
			}
		}

		/// <summary>The JSON text of what ToJSON adds.</summary>
		public string ToJsonString()
		{
			json = new JObject();
			ToJSON();
			return json.ToString(Formatting.None);
		}
	}

	[DataContract]
	public class GxGenericCollectionItem<T> where T : GxUserType
	{
		public GxGenericCollectionItem() { }

		public GxGenericCollectionItem(T sdt)
		{
			Sdt = sdt;
		}

		public GxUserType Sdt { get; set; }
	}

	public static class StringUtil
	{
		public static string RTrim(string text)
		{
			return text == null ? "" : text.TrimEnd(' ');
		}

		public static string LTrim(string text)
		{
			return text == null ? "" : text.TrimStart(' ');
		}

		/// <summary>The number with that many decimals, right-aligned in that many characters.</summary>
		public static string Str(decimal value, int length, int decimals)
		{
			return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
		}
	}

	public static class NumberUtil
	{
		/// <summary>The number in the text, whose decimal separator is given; 0 where there is none.</summary>
		public static decimal Val(string text, string decimalPoint)
		{
			decimal value;
			string invariant = (text ?? "").Trim().Replace(decimalPoint, ".");
			return decimal.TryParse(invariant, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}
}
