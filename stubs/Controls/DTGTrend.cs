// Stand-in for the framework's trend chart (DTGTrend), written from its callers: a plain control
// holding the values the designer sets; it draws no chart.
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public enum enmStatusType { None }

    public class DTGTrend : UserControl
    {
        public Color AreaColor { get; set; }
        public string CaptionId { get; set; }
        public Color ChartBackColor { get; set; }
        public string ConfigFilename { get; set; }
        public bool DrawGrid { get; set; }
        public bool EnableAutoSave { get; set; }
        public bool EnableAutoScroll { get; set; }
        public bool EnableZoom { get; set; }
        public Color GridColor { get; set; }
        public int HelpContextId { get; set; }
        public string LogFilename { get; set; }
        public string ObjectNameTrend { get; set; }
        public string SavePath { get; set; }
        public enmStatusType StatusType { get; set; }
        public string TimeBase { get; set; }
        public double TimeScopeInSeconds { get; set; }
        public string ToolTipTextId { get; set; }
        public int XAxisIntervals { get; set; }
        public int YAxisIntervals { get; set; }
    }
}
