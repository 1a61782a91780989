using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Jigfdt.Fdt100;

namespace VELSAZO.Src.BurstMessages
{
    /// <summary>
    /// The burst settings the frame opens through IDtmActiveXControl: burst messages 1 and 2, each
    /// handed the always view and registered as a view with the applet item manager, their
    /// controls registered through the item handler, their texts applied (again on a culture
    /// change), and all released again on PrepareToRelease.
    /// </summary>
    public sealed class BurstSettings : UserControl, IDtmActiveXControl
    {
        private readonly BurstMessage1 _burstMessage1 = new BurstMessage1 { Dock = DockStyle.Top };
        private readonly BurstMessage2 _burstMessage2 = new BurstMessage2 { Dock = DockStyle.Top };
        private readonly DTGCtrlItemHandler _dtgCtrlItemHandler = new DTGCtrlItemHandler { Visible = false };
        private IAppletItemManager _appletItemManager;
        private IAlwaysView _objAlwaysView;

        public BurstSettings()
        {
            AutoScroll = true;
            // Docked at the top, the last added comes first.
            Controls.AddRange(new Control[] { _dtgCtrlItemHandler, _burstMessage2, _burstMessage1 });
        }

        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            var fdtManager = dtm as IFDTManagerCallback;
            if (fdtManager == null)
                return false;
            _objAlwaysView = fdtManager.FetchStartAlwaysView() as IAlwaysView;
            _appletItemManager = fdtManager.FetchAppletItemmanager();
            _burstMessage1.SetAlwaysViewObject(_objAlwaysView);
            _burstMessage2.SetAlwaysViewObject(_objAlwaysView);
            if (_appletItemManager.fncRegisterView(_burstMessage1) != GeneralCodes.OK
                || _appletItemManager.fncRegisterView(_burstMessage2) != GeneralCodes.OK)
                return false;
            _dtgCtrlItemHandler.Register(_appletItemManager, _objAlwaysView as IResource);
            ApplyResources(this, null);
            if (_objAlwaysView != null)
                _objAlwaysView.OnCultureChanged += ApplyResources;
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (_appletItemManager == null)
                return true;
            if (_objAlwaysView != null)
                _objAlwaysView.OnCultureChanged -= ApplyResources;
            _dtgCtrlItemHandler.UnRegister();
            _appletItemManager.fncUnRegisterView(_burstMessage1);
            _appletItemManager.fncUnRegisterView(_burstMessage2);
            _burstMessage1.CleanUp();
            _burstMessage2.CleanUp();
            _appletItemManager = null;
            _objAlwaysView = null;
            return true;
        }

        private void ApplyResources(object sender, CultureArgs e)
        {
            _burstMessage1.ApplyResources(_objAlwaysView);
            _burstMessage2.ApplyResources(_objAlwaysView);
        }
    }
}
