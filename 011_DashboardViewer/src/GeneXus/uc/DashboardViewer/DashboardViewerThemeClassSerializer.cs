/*
 * Emits the CSS for a dashboard viewer theme class. WriteCss sends the style and then each of its
 * direct substyles through ThemeSerializer.WriteCSSMain, each under its own name, and then returns
 * true. WriteJson writes nothing and returns false.
 */
using Jalnora.Common.Collections;
using Jalnora.Genexus.Common;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;
using System.IO;

namespace GeneXus.uc.DashboardViewer
{
    internal class DashboardViewerThemeClassSerializer : IControlThemeStyleSerializer
    {
        public bool WriteCss(ThemeStyle style, TextWriter writer, bool forDesigner)
        {
            ThemeSerializer.WriteCSSMain(style, style.Name, writer, forDesigner);

            foreach (ThemeStyle substyle in style.Styles)
            {
                ThemeSerializer.WriteCSSMain(substyle, substyle.Name, writer, forDesigner);
            }

            return true;
        }

        public bool WriteJson(ThemeStyle style, JsonTextWriter writer)
        {
            return false;
        }
    }
}
