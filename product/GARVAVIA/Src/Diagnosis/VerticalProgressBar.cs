/*
 * ProgressBar whose CreateParams getter ORs one extra window style bit into the base control's
 * style.
 */
using System.Windows.Forms;

namespace GARVAVIA.Src.Diagnosis
{
    public class VerticalProgressBar : ProgressBar
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style |= 0x04;
                return p;
            }
        }
    }
}
