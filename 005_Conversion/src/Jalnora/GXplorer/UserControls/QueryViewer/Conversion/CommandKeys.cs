/*
 * Holds the one command key for inspect-and-convert, built from the conversion package's guid and
 * kept as a static shared instance.
 */
using Jalnora.Common.Framework.Commands;

namespace Jalnora.GXplorer.UserControls.QueryViewer.Conversion
{
    class CommandKeys
    {
        private static CommandKey myInspectAndConvert = new CommandKey(QueryViewerConversionPackage.guid, "InspectAndConvert");
        public static CommandKey MyInspectAndConvert
        {
            get { return myInspectAndConvert; }
        }
    }
}
