// Stand-in for the framework's control item handler (DTGCtrlItemHandler), written from its
// callers: an invisible control that registers, unregisters and asks all IRegUnregister controls
// inside its owner (at any depth) at once.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGCtrlItemHandler : UserControl
    {
        readonly List<IRegUnregister> _controls = new List<IRegUnregister>();

        /// <summary>Whether the last Register registered every control.</summary>
        public bool RegisterStatus { get; set; }

        /// <summary>Registers the owner's IRegUnregister controls with the owner's resources.</summary>
        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource owner)
        {
            UnRegister();
            Collect(owner as Control ?? Parent);
            GeneralCodes result = GeneralCodes.OK;
            foreach (IRegUnregister control in _controls)
                result |= control.Register(clsAppletItemManager, owner);
            RegisterStatus = result == GeneralCodes.OK;
            return result;
        }

        void Collect(Control parent)
        {
            if (parent == null)
                return;
            foreach (Control control in parent.Controls)
            {
                if (control is IRegUnregister)
                    _controls.Add((IRegUnregister)control);
                else
                    Collect(control);
            }
        }

        public GeneralCodes UnRegister()
        {
            GeneralCodes result = GeneralCodes.OK;
            foreach (IRegUnregister control in _controls)
                result |= control.UnRegister();
            _controls.Clear();
            RegisterStatus = false;
            return result;
        }

        /// <summary>Drops the edits the controls have not written.</summary>
        public void DiscardDataChanges()
        {
            foreach (IRegUnregister control in _controls)
                control.DiscardParameterChange();
        }

        /// <summary>The controls' worst data state: Invalid, then Modified, then None.</summary>
        public DataState ControlDataModifiedStatus()
        {
            DataState state = DataState.None;
            foreach (IRegUnregister control in _controls)
            {
                DataState changed = control.ControlDataChanged();
                if (changed == DataState.Invalid || (changed != DataState.None && state == DataState.None))
                    state = changed;
            }
            return state;
        }
    }
}
