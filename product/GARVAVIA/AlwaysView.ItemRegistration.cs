/*
 * Registers every applet item that the always view reads or writes with the host's applet item
 * manager, at the point the host hands that manager to the view. The method wraps the manager and
 * view handle in one DTGSVItems object and shares it with the menu, record and sequence managers.
 * It then reads the delay response file and runs a long, fixed sequence of Register calls, each
 * checked for a null result and logged. Apart from the menus and the delay response reader,
 * nothing here reads the items back. The fields assigned here stay set on the partial class once
 * the method returns.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


namespace GARVAVIA
{
    /// <summary>
    /// The always view of the DTM. The alway view handle all the functions available in the Always view of the WITH HART DTM
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {

        /// <summary>
        /// clsAppletItemManager an Id associated with this applet instance.
        /// This method is called when the Always or Local Display is initialized.
        /// Unlike Class constructors, this class gives the DTM an opportunity to
        /// return Failure to the PACTware framework.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {

            // The method always returns Success once the body runs to the end, even when isSuccess
            // is false; only a NullReferenceException escaping the body turns into Failure, so a
            // registration that returns null is logged and then ignored by the host.
            try
            {
                // _objDtgItems must be created first: the menu, record and sequence managers below
                // all take it in their constructors, and every Register call goes through it.
                _objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

                // get the objects of the classes

                _objMenuManager = new DTGMenuManager(_objDtgItems);
                // The item manager reference is kept in a field as well as being handed to
                // DTGSVItems, so other members of this partial class can use it after this call
                // returns.
                _objAppletItemManager = clsAppletItemManager;

                // isSuccess starts true and is only ever set to false, never back to true. One
                // failing registration that clears it is enough to produce the summary log line at
                // the end, however many others succeed.
                bool isSuccess = true;

                // RegisterMenus runs after _objMenuManager and _objAppletItemManager are set and
                // before the record and sequence managers exist, so it can only rely on the
                // objects created above it.
                RegisterMenus();

                // The record manager is built on the same _objDtgItems instance as the menu
                // manager. Items registered later through that wrapper are therefore registered on
                // the object the record manager holds. It is created after RegisterMenus, so
                // RegisterMenus cannot reach it.
                _objRecordManager = new DTGRecordManager(_objDtgItems);

                // The sequence manager shares the same _objDtgItems instance too. It is assigned
                // before any item below is registered, so it exists even when every later
                // registration fails.
                _objSequenceManager = new DTGSequenceManager(_objDtgItems);
                // Dlg.GetInstance is read before the try block below, because that block builds
                // the delay response path from _objDlg.GetInstallationRoot.
                _objDlg = Dlg.GetInstance;

                // load all the SVD objects here

                // Private object for connect
                if (_objDtgItems.Register(DataTypeId.Int, "&&private&&Connect", false) == null)
                {
                    // Private items log through the two-argument LogError overload, with no
                    // Severity. The sub-device index and update period items pass Severity.Error
                    // instead, so the two groups can appear differently in the trace.
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item connect");
                }

                // Private Declared in Framework to support Menu State Manager
                if (_objDtgItems.Register(DataTypeId.Int, "&&Menu_State&&Connect", false) == null)
                {
                    // This item uses the "&&Menu_State&&" prefix rather than "&&private&&", but
                    // like the other private items a failure is only logged and leaves isSuccess
                    // unchanged.
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item MenuStateConnect");
                }

                // The prepare-to-release item and its communication variant write the same log
                // text, so the log alone does not tell which of the two failed.
                if (_objDtgItems.Register(DataTypeId.DTGType_Bool, "&&private&&PreparetoRelease", false) == null)
                {
                    // PreparetoRelease is registered as DTGType_Bool, not Int like the connect
                    // items above it. Its log text uses a constant-style name rather than the
                    // registered string, so search the log for PRIV_APPLETITEM_PREPARE_TO_RELEASE.
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                // The communication variant is a separate name with the same Bool type, registered
                // straight after its plain counterpart.
                if (_objDtgItems.Register(DataTypeId.DTGType_Bool, "&&private&&PreparetoReleaseComm", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                //Used for showing Not equal when we rt clk a while transmission
                if (_objDtgItems.Register(DataTypeId.Int, "&&private&&CurrentSource", false) == null)
                {
                    // CurrentSource is an Int private item; a failure here is logged only and does
                    // not affect isSuccess.
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item PRIV_APPLETITEM_CURRENTSOURCE");
                }
                // The three sub-device index items clear isSuccess on failure, unlike the private
                // items above.
                if (_objDtgItems.Register(DataTypeId.Int, "SUB_DEVICE_INDEX_OBJ", false) == null)
                {
                    // The sub-device index failures use the Severity.Error overload, and their log
                    // text joins "SVD Object" to the item name with no space.
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register SVD ObjectSUB_DEVICE_INDEX_OBJ");

                    isSuccess = false;
                }
                // The three sub-device index items differ only in a suffix of none, 1 and 2. Each
                // is registered and checked separately, so one failing does not stop the next from
                // being tried.
                if (_objDtgItems.Register(DataTypeId.Int, "SUB_DEVICE_INDEX_OBJ1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register SVD ObjectSUB_DEVICE_INDEX_OBJ1");

                    isSuccess = false;
                }
                // This is the last of the three index items; after it, the method goes back to
                // private items that do not clear isSuccess.
                if (_objDtgItems.Register(DataTypeId.Int, "SUB_DEVICE_INDEX_OBJ2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register SVD ObjectSUB_DEVICE_INDEX_OBJ2");

                    isSuccess = false;
                }
                // CountryCode and UserLevel are private Int items; like the other "&&private&&"
                // items, a failure leaves isSuccess as it was.
                if (_objDtgItems.Register(DataTypeId.Int, "&&private&&CountryCode", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item country code");
                }
                if (_objDtgItems.Register(DataTypeId.Int, "&&private&&UserLevel", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register private applet item user level");
                }
                // CommunicationActive is registered as DTGType_Bool. Its log line names
                // PRIV_APPLETITEM_COMMUNICATION_ACTIVE rather than the registered string.
                if (_objDtgItems.Register(DataTypeId.DTGType_Bool, "&&private&&CommunicationActive", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register PRIV_APPLETITEM_COMMUNICATION_ACTIVE");
                }
                // An IOException while reading the delay response file is logged and setup goes
                // on, so _objDelayResponseRdr can stay null after this method returns. Other
                // exception types are not caught here; a NullReferenceException thrown in this
                // block reaches the outer catch and makes the method return Failure.
                try
                {
                    // The installation root and the help file name are joined with no separator
                    // added here. Whatever backslash the path needs must already be at the end of
                    // the root or the start of the file name.
                    String xmlPath = _objDlg.GetInstallationRoot + _objDtgItems.FetchHelpFileName();
                    // The help file path is cut after its last backslash, so DelayResponse.xml is
                    // looked for in the same folder. For example "C:\Root\Help\Tx.chm" gives
                    // "C:\Root\Help\DelayResponse.xml". If the path has no backslash, LastIndexOf
                    // returns -1, Substring(0, 0) is empty, and the bare file name is used as a
                    // relative path.
                    string delayResponsePath = xmlPath.Substring(0, xmlPath.LastIndexOf('\\') + 1) + "DelayResponse.xml";
                    // The field is assigned only if the DelayResponseReader constructor returns.
                    // If it throws an IOException, the field keeps whatever value it held before
                    // this call.
                    _objDelayResponseRdr = new DelayResponseReader(delayResponsePath);
                }
                catch (IOException ioex)
                {
                    // The IOException message and its stack trace are written as two separate log
                    // entries. The outer NullReferenceException handler joins both into one entry
                    // instead.
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Exception:" + ioex.Message);
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Stack Trace :" + ioex.StackTrace);
                }
                // Items with the "&&ObjectLimit&&" prefix are registered as UInt, while the plain
                // item of the same name is registered later as Int with a fourth argument of 4.
                // Keep the two types as they are when adding a new pair.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&CFG_PV_SELECT", false) == null)
                {
                    // The log line drops the "&&ObjectLimit&&" prefix and names only
                    // CFG_PV_SELECT. It cannot be told apart by text alone from a failure of the
                    // plain CFG_PV_SELECT registration, which logs "SVD Object CFG_PV_SELECT".
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item CFG_PV_SELECT");
                    isSuccess = false;
                }

                // The secondary selector limit is registered the same way as the primary one, as
                // UInt; each of these limit items clears isSuccess on failure.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&CFG_SV_SELECT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item CFG_SV_SELECT");
                    isSuccess = false;
                }
                // Third selector limit item, also UInt. Its plain TV counterpart is not registered
                // anywhere in this method.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&CFG_TV_SELECT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item CFG_TV_SELECT");
                    isSuccess = false;
                }

                // The QV selector limit is the only selector whose plain item is registered
                // immediately after its limit item. The PV plain item comes much later, and SV and
                // TV plain items are not registered here.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&CFG_QV_SELECT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item CFG_QV_SELECT");
                    isSuccess = false;
                }

                // CFG_QV_SELECT is registered here as a plain Int item, next to the
                // "&&ObjectLimit&&" UInt items. The prefix makes these different names, so both
                // registrations exist side by side.
                if (_objDtgItems.Register(DataTypeId.Int, "CFG_QV_SELECT", false) == null)
                {
                    // The log names SVD_CFG_QV_SELECT although the registered name is
                    // CFG_QV_SELECT. Unlike the later plain CFG_PV_SELECT, this call passes no
                    // fourth argument.
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item SVD_CFG_QV_SELECT");
                    isSuccess = false;
                }

                // The plain PRIMARY_UNITS item is registered later as Int with GROUP_HANDLE_COMM.
                // These two names must both succeed for isSuccess to stay true.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&PRIMARY_UNITS", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item PRIMARY_UNITS");
                    isSuccess = false;
                }
                // AO_REACTION follows the same pairing: UInt limit item here, plain Int item with
                // GROUP_HANDLE_COMM later.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&AO_REACTION", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item AO_REACTION");
                    isSuccess = false;
                }

                // MEASTYPE_CJMODE2 has a limit item only. No plain MEASTYPE_CJMODE2 is registered
                // in this method; the later measurement type items are named MEASTYPE_RUI1 and
                // MEASTYPE_RUI2.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&MEASTYPE_CJMODE2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item MEASTYPE_CJMODE2");
                    isSuccess = false;
                }
                // The wire number limit items for sensors 1 and 2 pair with plain WIRE_NUMBER1 and
                // WIRE_NUMBER2 registered further down with GROUP_HANDLE_COMM.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&WIRE_NUMBER1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item WIRE_NUMBER1");
                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&WIRE_NUMBER2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item WIRE_NUMBER2");
                    isSuccess = false;
                }

                // The sensor type limit items likewise pair with plain SENSORTYPE1 and SENSORTYPE2
                // registered later with GROUP_HANDLE_COMM.
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&SENSORTYPE1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item SENSORTYPE1");
                    isSuccess = false;
                }
                if (_objDtgItems.Register(DataTypeId.UInt, "&&ObjectLimit&&SENSORTYPE2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to register Object Limit Item SENSORTYPE2");
                    isSuccess = false;
                }

                // Getting object for DriftMonitoring in order to control Drift Limit and Drift Alert
                if (_objDtgItems.Register(DataTypeId.Int,
                                                 "&&CurrentLimitMax&&DriftMonitoring", false) == null)
                {
                    // This item uses the "&&CurrentLimitMax&&" prefix and Int type. The plain
                    // DriftMonitoring item is registered later as Int with no group handle.
                    DebugTrace.LogError(StrComponentName, "Failed to Register Currnet Limit Object DRIFT MONITORING");
                    isSuccess = false;
                }

                // Version is a String item, and its failure is logged through the two-argument
                // overload without touching isSuccess.
                if (_objDtgItems.Register(DataTypeId.String, "Version", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register Version");
                }

                // MFR_ID and MFR_DEVICE_TYPE are the only items here registered with true as the
                // third argument and 4 as the fourth; all other identity items pass false.
                if (_objDtgItems.Register(DataTypeId.Int, "MFR_ID", true, GROUP_HANDLE_COMM) == null)
                {
                    // The manufacturer identity log lines omit the "SVD Object" wording used by
                    // most later items, so their text is just "Failed to Register" plus the name.
                    DebugTrace.LogError(StrComponentName, "Failed to Register MFR_ID");
                    isSuccess = false;
                }
                if (_objDtgItems.Register(DataTypeId.Int, "MFR_DEVICE_TYPE", true, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register MFR_DEVICE_TYPE");
                    isSuccess = false;
                }

                // DEVICE_PROFILE_CODE passes GROUP_HANDLE_COMM like the two items above, but with
                // false as the third argument.
                if (_objDtgItems.Register(DataTypeId.Int, "DEVICE_PROFILE_CODE", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register DEVICE_PROFILE_CODE");
                    isSuccess = false;
                }

                // DEVICE_ID_DISPLAY is a String item, while DEVICE_ID_SERIAL_DISPLAY below is Int.
                // Both pass GROUP_HANDLE_COMM.
                if (_objDtgItems.Register(DataTypeId.String, "DEVICE_ID_DISPLAY", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register DEVICE_ID_DISPLAY");
                    isSuccess = false;
                }

                // DEVICE_ID_SERIAL_DISPLAY logs the text for DEVICE_ID_DISPLAY, so a failure of
                // either item shows the same log line.
                if (_objDtgItems.Register(DataTypeId.Int, "DEVICE_ID_SERIAL_DISPLAY", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register DEVICE_ID_DISPLAY");
                    isSuccess = false;
                }

                // The hardware and software revision parts are registered as separate Int items.
                // The combined HARDWARE_REVISION and SOFTWARE_REVISION further down are String
                // items.
                if (_objDtgItems.Register(DataTypeId.Int, "HARDW_REV_MAJOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectHARDW_REV_MAJOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "HARDW_REV_MINOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectHARDW_REV_MINOR");

                    isSuccess = false;
                }

                // The software version has three Int parts (major, minor, revision), while the
                // hardware revision has two.
                if (_objDtgItems.Register(DataTypeId.Int, "SOFTW_VER_MAJOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectSOFTW_VER_MAJOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SOFTW_VER_MINOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectSOFTW_VER_MINOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SOFTW_VER_REV", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectSOFTW_VER_REV");

                    isSuccess = false;
                }

                // The String revision items are registered after all numeric parts. Each clears
                // isSuccess on failure like its numeric neighbours.
                if (_objDtgItems.Register(DataTypeId.String, "HARDWARE_REVISION", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectHARDWARE_REVISION");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.String, "SOFTWARE_REVISION", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectSOFTWARE_REVISION");

                    isSuccess = false;
                }

                // The "&&private_PM&&" items differ from the "&&private&&" items above: a failure
                // here clears isSuccess.
                if (_objDtgItems.Register(DataTypeId.String, "&&private_PM&&TagName", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object&&private_PM&&TagName");

                    isSuccess = false;
                }

                // Descriptor follows TagName with the same String type and prefix.
                if (_objDtgItems.Register(DataTypeId.String, "&&private_PM&&Descriptor", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object&&private_PM&&Descriptor");

                    isSuccess = false;
                }

                // TAG and DESCRIPTOR are registered as PackedAscii, while the "&&private_PM&&"
                // TagName and Descriptor above are String items.
                if (_objDtgItems.Register(DataTypeId.PackedAscii, "TAG", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectTAG");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.PackedAscii, "DESCRIPTOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object DESCRIPTOR");

                    isSuccess = false;
                }

                // None of the update period registrations below clear isSuccess, so a failure in
                // this group only produces its own log line.
                if (_objDtgItems.Register(DataTypeId.Double, "UPDATE_PERIOD_OBJ_DIS", false) == null)
                {
                    // The _DIS update period items are Double. The plain, _TXT and _60_3600 update
                    // period items below are Int.
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS");
                }
                // Each MAX_ item is registered straight after its UPDATE_PERIOD item of the same
                // suffix.
                if (_objDtgItems.Register(DataTypeId.Double, "MAX_UPDATE_PERIOD_OBJ_DIS", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ_DIS");

                }

                // The items with suffix 1 and 2 are logged under the names 2 and 3, so a log entry
                // for "…_DIS2" points to the item registered with suffix 1.
                if (_objDtgItems.Register(DataTypeId.Double, "UPDATE_PERIOD_OBJ_DIS1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS2");
                }
                if (_objDtgItems.Register(DataTypeId.Double, "MAX_UPDATE_PERIOD_OBJ_DIS1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ_DIS2");

                }


                if (_objDtgItems.Register(DataTypeId.Double, "UPDATE_PERIOD_OBJ_DIS2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS3");
                }
                if (_objDtgItems.Register(DataTypeId.Double, "MAX_UPDATE_PERIOD_OBJ_DIS2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ_DIS3");

                }


                // The plain UPDATE_PERIOD_OBJ items are Int, unlike the Double _DIS items above.
                // Their failures log with Severity.Error and leave isSuccess alone.
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ");
                }
                if (_objDtgItems.Register(DataTypeId.Int, "MAX_UPDATE_PERIOD_OBJ", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ");
                }

                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ1", false) == null)
                {
                    // The same naming offset as the _DIS items applies here: the item with suffix
                    // 1 logs as UPDATE_PERIOD_OBJ2, and the one with suffix 2 logs as ..._OBJ3.
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ2");

                }
                if (_objDtgItems.Register(DataTypeId.Int, "MAX_UPDATE_PERIOD_OBJ1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ2");

                }

                // Suffix 2 here logs as UPDATE_PERIOD_OBJ3, so a log entry naming OBJ3 points to
                // this registration.
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ3");

                }
                if (_objDtgItems.Register(DataTypeId.Int, "MAX_UPDATE_PERIOD_OBJ2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ3");

                }



                // The _TXT items log under their own registered names, with no suffix offset,
                // unlike the UPDATE_PERIOD_OBJ items above.
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_TXT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_TXT");

                }

                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_TXT1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_TXT1");

                }
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_TXT2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_TXT2");
                }

                // The _60_3600 items have suffixes none, _1 and _2. Each logs its own name, and a
                // failure does not clear isSuccess.
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_DIS_60_3600", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS_60_3600");

                }
                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_DIS_60_3600_1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS_60_3600_1");

                }

                if (_objDtgItems.Register(DataTypeId.Int, "UPDATE_PERIOD_OBJ_DIS_60_3600_2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS_60_3600_2");

                }

                //local progress bar
                if (_objDtgItems.Register(DataTypeId.UInt, "LOCAL_SEQ_PROGRESS", false) == null)
                {
                    // The LOCAL_ items from here on clear isSuccess on failure, unlike the update
                    // period group just before them.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD ObjectLOCAL_SEQ_PROGRESS");

                    isSuccess = false;
                }
                // Variable to know whether OK button is enabled or disabled
                if (_objDtgItems.Register(DataTypeId.DTGType_Bool, "LOCAL_ENABLE_USER", false) == null)
                {
                    // LOCAL_ENABLE_USER and LOCAL_GOTFOCUS are DTGType_Bool, while the progress
                    // item above is UInt.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object LOCAL_ENABLE_USER");

                    isSuccess = false;
                }
                //variable to see whether Edit box is focussed or not
                if (_objDtgItems.Register(DataTypeId.DTGType_Bool, "LOCAL_GOTFOCUS", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object LOCAL_GOTFOCUS");

                    isSuccess = false;
                }
                // LOCAL_LAST_ERROR_TEXT is a String item and the last of the LOCAL_ group.
                if (_objDtgItems.Register(DataTypeId.String, "LOCAL_LAST_ERROR_TEXT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object LOCAL_LAST_ERROR_TEXT");

                    isSuccess = false;
                }
                // CFG_PV_SELECT is registered as a plain Int item with a fourth argument of 4,
                // apart from its "&&ObjectLimit&&" counterpart registered above as UInt.
                if (_objDtgItems.Register(DataTypeId.Int, "CFG_PV_SELECT", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object CFG_PV_SELECT");

                    isSuccess = false;
                }
                // The primary range limits pass GROUP_HANDLE_COMM. The warning limits right after
                // them do not, while the alarm limits after those do again.
                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_RANGE_LOW", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_RANGE_LOW");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_RANGE_HIGH", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_RANGE_HIGH");

                    isSuccess = false;
                }

                // The warning limits are Double items with no group handle; the low limit is
                // registered before the high one.
                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_WARNING_LOW_LIMIT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_WARNING_LOW_LIMIT");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_WARNING_HIGH_LIMIT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_WARNING_HIGH_LIMIT");

                    isSuccess = false;
                }

                // The alarm limits are registered high first, then low, the reverse of the range
                // and warning pairs.
                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_ALARM_HIGH_LIMIT", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_ALARM_HIGH_LIMIT");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_ALARM_LOW_LIMIT", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_ALARM_LOW_LIMIT");

                    isSuccess = false;
                }

                // The _TEMP sensor limits pass no group handle. For the secondary sensor, high is
                // registered before low.
                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_SENSOR_LOW_LIMIT_TEMP", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT_TEMP");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_SENSOR_HIGH_LIMIT_TEMP", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT_TEMP");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "SECONDARY_SENSOR_HIGH_LIMIT_TEMP", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT_TEMP");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "SECONDARY_SENSOR_LOW_LIMIT_TEMP", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT_TEMP");

                    isSuccess = false;
                }

                // The plain primary sensor limits pass GROUP_HANDLE_COMM. The plain secondary
                // sensor limits and both MIN_SPAN items do not.
                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_SENSOR_LOW_LIMIT", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_SENSOR_HIGH_LIMIT", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "PRIMARY_SENSOR_MIN_SPAN", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_SENSOR_MIN_SPAN");

                    isSuccess = false;
                }

                // As with the _TEMP items, the secondary sensor high limit is registered before
                // the low limit.
                if (_objDtgItems.Register(DataTypeId.Double, "SECONDARY_SENSOR_HIGH_LIMIT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT");

                    isSuccess = false;
                }
                if (_objDtgItems.Register(DataTypeId.Double, "SECONDARY_SENSOR_LOW_LIMIT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "SECONDARY_SENSOR_MIN_SPAN", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_MIN_SPAN");

                    isSuccess = false;
                }

                // PRIMARY_RANGE_UNITS has no group handle, while PRIMARY_UNITS just below passes
                // GROUP_HANDLE_COMM.
                if (_objDtgItems.Register(DataTypeId.Int, "PRIMARY_RANGE_UNITS", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_RANGE_UNITS");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "PRIMARY_UNITS", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMARY_UNITS");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "PRIMARY_SENSOR_UNITS", false) == null)
                {
                    // The log text spells the name PRIMAY_SENSOR_UNITS, so search the log for that
                    // spelling, not the registered name.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object PRIMAY_SENSOR_UNITS");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SECONDARY_SENSOR_UNITS", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SECONDARY_SENSOR_UNITS");

                    isSuccess = false;
                }

                // AO_REACTION here is the plain Int counterpart of the
                // "&&ObjectLimit&&AO_REACTION" UInt item registered earlier.
                if (_objDtgItems.Register(DataTypeId.Int, "AO_REACTION", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object AO_REACTION");

                    isSuccess = false;
                }

                // The measurement type items are MEASTYPE_RUI1 and MEASTYPE_RUI2. The earlier
                // limit item is named MEASTYPE_CJMODE2, so neither plain item here pairs with it
                // by name.
                if (_objDtgItems.Register(DataTypeId.Int, "MEASTYPE_RUI1", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object MEASTYPE_RUI1");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "MEASTYPE_RUI2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object MEASTYPE_RUI2");

                    isSuccess = false;
                }

                // Only entries VALUE0 and VALUE31 of fixpoint tables 0 to 4 are registered here;
                // no other table entries are registered in this method.
                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE0_VALUE0_y", false) == null)
                {
                    // This name ends in lowercase y, while every other fixpoint entry ends in
                    // uppercase Y; the string is passed as written. The log lines for all fixpoint
                    // entries use the FIXEDPOINT spelling.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE0_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE1_VALUE0_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE0_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE2_VALUE0_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE0_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE3_VALUE0_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE0_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE4_VALUE0_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE0_Y");

                    isSuccess = false;
                }

                // The VALUE31 entries are registered in the same table order, 0 to 4, as the
                // VALUE0 entries above.
                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE0_VALUE31_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE31_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE1_VALUE31_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE31_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE2_VALUE31_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE31_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE3_VALUE31_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE31_Y");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Double, "FIXPOINT_TABLE4_VALUE31_Y", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE31_Y");

                    isSuccess = false;
                }

                // The plain wire number items pass GROUP_HANDLE_COMM and pair with the
                // "&&ObjectLimit&&WIRE_NUMBER" items registered earlier.
                if (_objDtgItems.Register(DataTypeId.Int, "WIRE_NUMBER1", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object WIRE_NUMBER1");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "WIRE_NUMBER2", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object WIRE_NUMBER2");

                    isSuccess = false;
                }

                // For the engineering unit items, only the sensor 1 entries pass
                // GROUP_HANDLE_COMM; the sensor 2 entries do not.
                if (_objDtgItems.Register(DataTypeId.Int, "INPUT_ENG_UNIT_SENSOR1", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "INPUT_ENG_UNIT_SENSOR2", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR2");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "OUTPUT_ENG_UNIT_SENSOR1", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "OUTPUT_ENG_UNIT_SENSOR2", false) == null)
                {
                    // The log text reads OUPUT_ENG_UNIT_SENSOR2, so this is the string to search
                    // for when the OUTPUT_ENG_UNIT_SENSOR2 registration fails.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object OUPUT_ENG_UNIT_SENSOR2");

                    isSuccess = false;
                }


                // DriftMonitoring is the plain Int counterpart of the
                // "&&CurrentLimitMax&&DriftMonitoring" item registered earlier. It passes no group
                // handle.
                if (_objDtgItems.Register(DataTypeId.Int, "DriftMonitoring", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object DRIFTMONITORING");


                    isSuccess = false;
                }
                // Both sensor type items pass GROUP_HANDLE_COMM and pair with the
                // "&&ObjectLimit&&SENSORTYPE" UInt items above.
                if (_objDtgItems.Register(DataTypeId.Int, "SENSORTYPE1", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSORTYPE1");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SENSORTYPE2", false, GROUP_HANDLE_COMM) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSORTYPE2");

                    isSuccess = false;
                }
               
                // The sensor application and boot share versions are each split into major, minor
                // and revision Int items, registered one part at a time.
                if (_objDtgItems.Register(DataTypeId.Int, "SENSOR_APP_VER_MAJOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSOR_APP_VER_MAJOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SENSOR_APP_VER_MINOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSOR_APP_VER_MINOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "SENSOR_APP_VER_REV", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSOR_APP_VER_REV");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "BOOT_SHARE_VER_MAJOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object BOOT_SHARE_VER_MAJOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "BOOT_SHARE_VER_MINOR", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object BOOT_SHARE_VER_MINOR");

                    isSuccess = false;
                }

                if (_objDtgItems.Register(DataTypeId.Int, "BOOT_SHARE_VER_REV", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object BOOT_SHARE_VER_REV");

                    isSuccess = false;
                }

                // SENSOR_ADC_IDENT still clears isSuccess; the next item, SENSOR_APP_TYPE, is the
                // exception.
                if (_objDtgItems.Register(DataTypeId.Int, "SENSOR_ADC_IDENT", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSOR_ADC_IDENT");

                    isSuccess = false;
                }

                // Only this sensor identity item leaves isSuccess set when it fails; its
                // neighbours all clear it.
                if (_objDtgItems.Register(DataTypeId.Int, "SENSOR_APP_TYPE", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object SENSOR_APP_TYPE");

                }

                if (_objDtgItems.Register(DataTypeId.Int, "HMI_REV_NUMBER", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object HMI_REV_NUMBER");

                    isSuccess = false;
                }

                // This is the first of the two HART_WRITE_PROTECTION registrations, made with
                // false as the third argument.
                if (_objDtgItems.Register(DataTypeId.Int, "HART_WRITE_PROTECTION", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object HART_WRITE_PROTECTION");

                    isSuccess = false;
                }

                // HART_WRITE_PROTECTION is registered twice, the first time with false and here
                // with true as the third argument, so two registrations of the same name exist
                // after setup.
                if (_objDtgItems.Register(DataTypeId.Int, "HART_WRITE_PROTECTION", true) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object HART_WRITE_PROTECTION");

                    isSuccess = false;
                }

                // WRITE_PROTECTION_SOFTWARE is registered with true here, while
                // WRITE_PROTECTION_HARDWARE just below uses false.
                if (_objDtgItems.Register(DataTypeId.Int, "WRITE_PROTECTION_SOFTWARE", true) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object WRITE_PROTECTION_SOFTWARE");

                    isSuccess = false;
                }
                if (_objDtgItems.Register(DataTypeId.Int, "WRITE_PROTECTION_HARDWARE", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object WRITE_PROTECTION_HARDWARE");

                    isSuccess = false;
                }
              
                // ErrorSignalingText is registered as Double even though its name reads like a
                // text item; the host stores the value with that type.
                if (_objDtgItems.Register(DataTypeId.Double, "ErrorSignalingText", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object ERRORSIGNALINGTEXT");

                    isSuccess = false;
                }

                // ErrorSignaling is Int, while ErrorSignalingText above is Double.
                if (_objDtgItems.Register(DataTypeId.Int, "ErrorSignaling", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object ERRORSIGNALING");

                    isSuccess = false;
                }

                // DriftLimitUnit is an Int item and clears isSuccess on failure, like the two
                // error signaling items before it.
                if (_objDtgItems.Register(DataTypeId.Int, "DriftLimitUnit", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object DRIFTLIMITUNIT");

                    isSuccess = false;
                }
                //time stamp object
                if (_objDtgItems.Register(DataTypeId.String, "TIMESTAMP_UPLOAD", false) == null)
                {
                    // Both timestamp items are String items and clear isSuccess on failure.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object TIMESTAMP_UPLOAD");

                    isSuccess = false;
                }
                if (_objDtgItems.Register(DataTypeId.String, "TIMESTAMP_DOWNLOAD", false) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object TIMESTAMP_DOWNLOAD");

                    isSuccess = false;
                }
                // registration for hart Address. This is used in Address edit box in always view
                if (_objDtgItems.Register(DataTypeId.Int, "Address", false) == null)
                {
                    // Address is registered as a plain Int item with no group handle.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD Object Address");

                    isSuccess = false;
                }
                // WRITE_PROTECTION_SOFTWARE was already registered above with the same type and
                // flag; this second call repeats that registration.
                if (_objDtgItems.Register(DataTypeId.Int, "WRITE_PROTECTION_SOFTWARE", true) == null)
                {
                    // This log text, "SVD_WRITE_PROTECTION_SOFTWARE", differs from the first
                    // registration's "SVD Object WRITE_PROTECTION_SOFTWARE". The log therefore
                    // shows which of the two calls failed.
                    DebugTrace.LogError(StrComponentName, "Failed to Register SVD_WRITE_PROTECTION_SOFTWARE");
                    isSuccess = false;
                }
               


                // isSuccess only gathers the outcome for this single summary log line. It never
                // changes the return value, and some registrations (private items, Version, the
                // update period objects, SENSOR_APP_TYPE) do not clear it even when they fail.
                if (!isSuccess)
                {
                    // The summary line uses the two-argument overload with no Severity. It is the
                    // only place where the combined outcome of the registrations becomes visible.
                    DebugTrace.LogError(StrComponentName, "Some objects failed to register in AlwaysView");
                }

                // Success is returned whatever isSuccess holds, so the host framework goes on to
                // use this view even when some items are not registered.
                return ViewResult.Success;

            }
            catch (NullReferenceException ex)
            {
                // The message and stack trace are joined with no separator between them.
                DebugTrace.LogError(StrComponentName, Severity.Error, ex.Message + ex.StackTrace);

                // Only a NullReferenceException is turned into Failure; any other exception type
                // leaves the method uncaught. Fields assigned before the exception, such as
                // _objDtgItems and the managers, keep their values, so the view can be left partly
                // set up.
                return ViewResult.Failure;
            }

        }
    }
}
