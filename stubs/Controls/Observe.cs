// Stand-in for the framework's observe control (Observe), written from its callers: Init shows
// one row per observe object, the object's name from the resources and its value (two decimals),
// kept up to date.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class Observe : UserControl
    {
        readonly List<DTGLabelTextUnit> _rows = new List<DTGLabelTextUnit>();

        public string ObjectNameObserve { get; set; }

        /// <summary>Shows the objects' values in place of those shown before; null entries are skipped.</summary>
        public void Init(IAppletItemManager appletItemManager, IResource resource, ObserveObject_struct[] observeObjects)
        {
            foreach (DTGLabelTextUnit row in _rows)
            {
                row.UnRegister();
                Controls.Remove(row);
                row.Dispose();
            }
            _rows.Clear();
            foreach (ObserveObject_struct observeObject in observeObjects ?? new ObserveObject_struct[0])
            {
                if (observeObject.DisplaySVDObject == null)
                    continue;
                var row = new DTGLabelTextUnit
                {
                    Name = observeObject.DisplaySVDObject,
                    LabelTextId = observeObject.DisplaySVDObject,
                    ObjectNameText = observeObject.DisplaySVDObject,
                    ReadOnly = true,
                    SetPrecision = 2,
                    WidthLabel = 195,
                    LeftText = 200,
                    TextWidth = 150,
                    LeftUnit = 360,
                    Width = 400
                };
                row.Top = _rows.Count * (row.Height + 4);
                Controls.Add(row);
                _rows.Add(row);
                row.Register(appletItemManager, resource);
            }
        }
    }
}
