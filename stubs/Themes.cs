// Stand-ins for what the theme and dashboard serializers are handed: the IDE's theme class
// serializer interface, the JSON writer type of Jayrock.Json (no version of it is served here; none
// of its members is called), and the dashboard pattern's JSON helper.
using System.Collections.Generic;
using System.IO;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Packages.Patterns.Objects;
using Jayrock.Json;

namespace Jayrock.Json
{
	public class JsonTextWriter { }
}

namespace Jalnora.Genexus.Common.Services
{
	public interface IControlThemeStyleSerializer
	{
		bool WriteCss(ThemeStyle style, TextWriter writer, bool forDesigner);
		bool WriteJson(ThemeStyle style, JsonTextWriter writer);
	}
}

namespace Jalnora.Patterns.QueryDashboard.Helpers
{
	public static class JsonHelper
	{
		/// <summary>The element tree as JSON: each element's name, attributes and children.</summary>
		public static string DashboardToJson(PatternInstanceElement root, Dictionary<ThemeClassReference, bool> visitedCustomStyles)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(root);
		}
	}
}
