// Stand-in for the framework's print view (DTMPrintView), written from its callers: an IView a
// view registers at the item manager and then shows. Show opens, without waiting, a window named
// "DTMPrintView" that lists the device items (name = value) the views registered before it listen
// to; it prints nothing.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class DTMPrintView : IView
    {
        IAppletItemManager _manager;
        int _handle;
        Form _form;

        ViewResult IView.SetAppletItemManagRef(int iViewHandle, IAppletItemManager clsAppletItemManager)
        {
            _handle = iViewHandle;
            _manager = clsAppletItemManager;
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            var manager = _manager as AppletItemManager;
            if (manager == null)
                return ViewResult.Error;
            var lines = manager.Data.Items.Keys.Where(name => !name.StartsWith("&&")).OrderBy(name => name)
                .Select(name => manager.Find(name))
                .Where(item => Enumerable.Range(1, _handle - 1).Any(view => manager.IsRegistered(view, item.Handle)))
                .Select(item => item.Name + " = " + AppletItemManager.AsString(item.Value));
            if (_form == null || _form.IsDisposed)
            {
                _form = new Form { Name = "DTMPrintView", Text = "Print", Size = new Size(400, 500) };
                _form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill });
            }
            _form.Controls[0].Text = string.Join("\r\n", lines);
            _form.Show();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            if (_form != null)
                _form.Hide();
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            if (_form != null)
                _form.Close();
            if (_manager != null)
                _manager.fncUnRegisterView(this);
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int iAppletItemHandle, bool bShadowValue, int iStateInfo, int iUserlong)
        {
            return ViewResult.OK;
        }
    }
}
