using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Jigfdt.Fdt100;

namespace PRISATIA.Src.Network
{
    /// <summary>
    /// The network settings the frame opens through IDtmActiveXControl: the <see cref="Network"/>
    /// page, handed the frame, its invoke id and the always view, registered as a view with the
    /// applet item manager, and released again on PrepareToRelease.
    /// </summary>
    public sealed class NetworkSettings : Network, IDtmActiveXControl
    {
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            ObjFDTManagerRef = dtm as IFDTManagerCallback;
            if (ObjFDTManagerRef == null)
                return false;
            StrInvokeID = invokeId;
            // The page reads the always view while it registers, so it is handed on first.
            SetAlwaysViewObject(ObjFDTManagerRef.FetchStartAlwaysView() as IAlwaysView);
            IView view = this;
            if (!ObjFDTManagerRef.InvokeSVAppletRegisterView(ref view, invokeId, functionCall))
                return false;
            ApplyResources(ObjAlwaysView);
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            Cleanup();
            return true;
        }
    }
}
