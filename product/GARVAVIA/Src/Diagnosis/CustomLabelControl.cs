using System.Windows.Forms;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// A text with a tick box in front of it: Checked ticks it. The page shows it disabled, so only
    /// the device's value sets it.
    /// </summary>
    public class CustomLabelControl : CheckBox
    {
    }
}
