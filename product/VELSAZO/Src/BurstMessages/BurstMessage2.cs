/*
 * A WinForms panel that shows one burst message's settings and keeps them in step with applet
 * items through the IView interface. SetAppletItemManagRef must run first: it creates the
 * DTGSVItems collection and stores the item manager, and NotifyChanged, the update-period handling
 * and CleanUp all use them. Change notifications enter through NotifyChanged, are moved onto the
 * UI thread, and DoActionOnNotify routes them by item name, either to the layout code for the
 * burst command or to the update-period logic. The update-period path writes the displayed period,
 * reads it back as a float and stores a converted integer into UPDATE_PERIOD_OBJ1, with a flag
 * that blocks re-entry while it runs. CleanUp disposes the item collection, after which
 * notifications are refused.
 */
#region Namespace Declaration

using GARVAVIA;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

#endregion Namespace Declaration

#region Source Code Area Start

namespace VELSAZO.Src.BurstMessages
{
	/// <summary> 
	/// Class Level Details
	/// <para></para>
	/// <para><B>Class Name:</B> BurstMessage2</para>
	/// <para><B>Namespace:</B> VELSAZO.Src.BurstMessages</para>
	/// <para><B>File Name:</B> BurstMessage2.cs</para>
	/// </summary>	

	#region Class BurstMessage2

	public sealed partial class BurstMessage2 : UserControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IContextHelp
	{
		#region Private variables

		/// <summary>
		/// Object for DTGDebuggerHelper
		/// </summary>
		internal DTGDebuggerHelper ObjDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

		/// <summary>
		/// Object for DTGSVItems
		/// </summary>
		private DTGSVItems _objSvItems;

		/// <summary>
		/// Applet item manager reference
		/// </summary>
		private IAppletItemManager _appletItemManager;

		/// <summary>
		/// Object to hold AlwaysView instance.
		/// </summary>
		private IAlwaysView _objAlwaysView;

		/// <summary>
		/// This holds the class name in string format
		/// </summary>
		private const string StrComponentName = "Burst Message 2";
        /// <summary>
        /// Common width for the combo and text parts of the field controls in ApplySize; the
        /// update-period combo is the one field set apart, at 105.
        /// </summary>
        private const int IntWidth = 210;
		#endregion Private variables

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public BurstMessage2()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the field controls it sizes are created
			// there.
			this.ApplySize();
		}
		/// <summary>
		/// Sets fixed widths on the field controls: every burst variable code combo and every other
		/// field gets IntWidth, except the update-period combo, which gets 105, half of IntWidth.
		/// </summary>
		private void ApplySize()
		{
			this.dtgLCUBurstMode.ComboWidth = IntWidth;

			this.dtgLCUBurstCommand.ComboWidth = IntWidth;
			
			this.dtgLCUUPDATE_PERIOD.ComboWidth = 105;

			this.dtgLTUMaxUpdatePeriod.TextWidth = IntWidth;
			
			this.dtgLCUBurstMsgTriggerMode.ComboWidth = IntWidth;
			
			this.dtgLCUBusrtTriggerClass.ComboWidth = IntWidth;

			this.dtgLCUBurstTriggerUnits.ComboWidth = IntWidth;

			this.dtgLTUBurstTriggerLevel.TextWidth = IntWidth;

			this.dtgLCUBVarCode0.ComboWidth = IntWidth;

			this.dtgLCUBVarCode1.ComboWidth = IntWidth;

			this.dtgLCUBVarCode2.ComboWidth = IntWidth;

			this.dtgLCUBVarCode3.ComboWidth = IntWidth;

			this.dtgLCUBVarCode4.ComboWidth = IntWidth;

			this.dtgLCUBVarCode5.ComboWidth = IntWidth;

			this.dtgLCUBVarCode6.ComboWidth = IntWidth;

			this.dtgLCUBVarCode7.ComboWidth = IntWidth;
		}
		#endregion Constructors

		#region Functions
		#region Internal Functions

		/// <summary>
		/// Method for Setting Always View object.
		/// </summary>
		/// <param name="objAlwysView">AlwaysView object</param>
		public void SetAlwaysViewObject(IAlwaysView objAlwysView)
		{
			_objAlwaysView = objAlwysView;
		}
		#endregion Internal Functions

		/// <summary>
		/// True while TxtUpdatePeriodLeave is running; DoActionOnNotify checks it so that a
		/// text-item notification arriving during the write does not start a second pass. Every
		/// exit path of TxtUpdatePeriodLeave resets it to false.
		/// </summary>
		private bool _blnUpdateDisplayvalue = false;
        /// <summary>
        /// Last period value handled by TxtUpdatePeriodLeave, starting at 0; if the same value
        /// arrives again, the method returns early and writes nothing.
        /// </summary>
        private int _oldUpdateDisplayvalue ;
		/// <summary>
		/// Commits an update period. It skips a repeat of the last value and, while the text box is
		/// enabled, enforces 60 to 3600 seconds. It then writes the value to
		/// UPDATE_PERIOD_OBJ_DIS1, reads that item back and stores the converted integer in
		/// UPDATE_PERIOD_OBJ1. Any exception is traced and swallowed.
		/// </summary>
		private void TxtUpdatePeriodLeave(object objValue)
		{
			try
			{
				this._blnUpdateDisplayvalue = true;
				// Convert.ToInt32 rounds a floating value to the nearest integer, so 120.4 and 120
				// count as the same value here.
				if (this._oldUpdateDisplayvalue != System.Convert.ToInt32(objValue))
					this._oldUpdateDisplayvalue = System.Convert.ToInt32(objValue);
				else
				{
					this._blnUpdateDisplayvalue = false;
					return;
				}
				if (this.txtUpdatePeriod.Enabled)
				{
					// Bounds are inclusive: 60 and 3600 pass, while 59 or 3601 show the message
					// and nothing is written. When the text box is disabled, no range check is
					// made.
					if ((System.Convert.ToInt32(objValue) < 60) || (System.Convert.ToInt32(objValue) > 3600))
					{
						MessageBox.Show("Please enter update period in between 60s...3600s", StrComponentName);
						this._blnUpdateDisplayvalue = false;
						return;
					}
				}
				{

					GeneralCodes rtnCode = GeneralCodes.OK;
					// A failed write is traced but does not stop the next step, which reads the
					// item back from the item manager.
					rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ_DIS1", objValue);

					if (rtnCode != GeneralCodes.OK)
					{
						ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, " Error starting Sequence  UPDATE_PERIOD_OBJ_DIS1, Reason: " + rtnCode);
					}

					// Reads the non-shadow value back as a float, converts it with ConvertionMstoS
					// and casts it to int, which truncates toward zero, so 59.9 would become 59.
					this._objSvItems.PutItemValue("UPDATE_PERIOD_OBJ1", (int)BurstVariableVisibilityHelper.ConvertionMstoS(false,0,this.GetFloatObjectValue("UPDATE_PERIOD_OBJ_DIS1",false)));
					
				}
				this._blnUpdateDisplayvalue = false;
			}
			catch (Exception ex)
			{
				// Errors, including a value that Convert.ToInt32 cannot parse, are traced, and the
				// flag is cleared so that later notifications are still handled.
				ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, ex.StackTrace);
				this._blnUpdateDisplayvalue = false;
			}
		}
		/// <summary>
		/// Looks up the item handle by name and reads its float value through the applet item
		/// manager, which must already be set by SetAppletItemManagRef. The value starts at -1, so
		/// a failed handle lookup returns -1 after tracing; a failed read is traced and the value
		/// is returned as it stands after the call.
		/// </summary>
		private float GetFloatObjectValue(string objectName, bool shadow)
		{
			Int32 itemHandle;
			float objectValue = -1;
			// Get the item handle of the variable
			GeneralCodes rtnCode = _appletItemManager.GetItemHandle(objectName, out itemHandle);
			if (rtnCode != GeneralCodes.OK)
			{
				ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to get the Item Handle for " + objectName);
			}
			else
			{
				// Get the value of the handle and store it on the ITEM.
				rtnCode = _appletItemManager.GetFloat(itemHandle, ref objectValue, shadow);
				if (rtnCode != GeneralCodes.OK)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to get the Item Handle for " + objectName);
				}

			}
			return objectValue;
		}

		/// <summary>
		/// Method to actions on the notify change
		/// </summary>
		/// <param name="objSvItem">Item</param>
		/// <param name="objValue">Item Value</param>
		private void DoActionOnNotify(DTGSVItem objSvItem, object objValue)
		{
			// BeginInvoke queues the layout change on the UI thread and returns at once, so the
			// caller does not wait for it.
			if (objSvItem.ItemName == "BURST_COMMAND_OBJ1")
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new MethodInvoker(ExecuteCmdVaraiables));
					return;
				}
				else 
				{
					this.ExecuteCmdVaraiables();
				}				
			}
			else if (objSvItem.ItemName == "UPDATE_PERIOD_OBJ_TXT1")
			{
                // Only values of 60 or more are committed, and not while a commit is already
                // running; Convert.ToInt32 rounds floating values, so 59.6 becomes 60 and passes.
                if ((System.Convert.ToInt32(objValue) >= 60) && (this._blnUpdateDisplayvalue ==false))
				{
					this.TxtUpdatePeriodLeave(objValue);
				}
			}
			else if (objSvItem.ItemName == "UPDATE_PERIOD_OBJ_DIS_60_3600_1")
			{
                // A selection of 60 or more shows and focuses the period text box for typed entry.
                // A smaller selection hides the box and commits the selected value directly, with
                // the same write, read-back and conversion steps as TxtUpdatePeriodLeave but
                // without its range check or repeat test.
                if ((System.Convert.ToInt32(objValue) >= 60))
				{
					this.txtUpdatePeriod.Visible = true;
					this.txtUpdatePeriod.Enabled = true;
					this.txtUpdatePeriod.Focus();
				}
				else
				{
					this.txtUpdatePeriod.Visible = false;
					this.txtUpdatePeriod.Enabled = false;
					GeneralCodes rtnCode = GeneralCodes.OK;
					rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ_DIS1", objValue);

					if (rtnCode != GeneralCodes.OK)
					{
						ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, " Error starting Sequence  UPDATE_PERIOD_OBJ_DIS1, Reason: " + rtnCode);
					}

					
						rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ1", (int)BurstVariableVisibilityHelper.ConvertionMstoS(false,0,this.GetFloatObjectValue("UPDATE_PERIOD_OBJ_DIS1",false)));

						if (rtnCode != GeneralCodes.OK)
						{
							ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, " Error starting Sequence UPDATE_PERIOD_OBJS1, Reason: " + rtnCode);
						}
				}
				
			}
		}
		/// <summary>
		/// Lays out the control for the current burst command. After the helper applies its own
		/// visibility changes, command 9 shows variable codes 4 to 7, command 33 hides them, and
		/// any other command hides the whole variables group. Each height is the bottom edge of the
		/// last shown child plus a 6-pixel margin.
		/// </summary>
		private void ExecuteCmdVaraiables()
		{
			int commandType = 0;
			// If the read does not set commandType, it stays 0 and falls to the branch that hides
			// the group.
			this._objSvItems.GetItemCurrentUIntValue("BURST_COMMAND_OBJ1", ref commandType);

			BurstVariableVisibilityHelper.ChangeVisualPropertyOfCommandVariables(commandType, this.grpBurstVariables, this, this.grpburstMessage1, this.dtgLCUBVarCode7);

			if (commandType == 9)
			{
				this.grpBurstVariables.Visible = true;
				// Example: if dtgLCUBVarCode7 sits at Y 180 with height 24, the group becomes 180
				// + 24 + 6 = 210 pixels tall, and the control then ends 6 pixels below the group's
				// bottom edge.
				this.grpBurstVariables.Height = this.dtgLCUBVarCode7.Location.Y + this.dtgLCUBVarCode7.Size.Height + 6;
				this.Height = this.grpBurstVariables.Location.Y + this.grpBurstVariables.Size.Height + 6;
				this.dtgLCUBVarCode4.Visible = true;
				this.dtgLCUBVarCode5.Visible = true;
				this.dtgLCUBVarCode6.Visible = true;
				this.dtgLCUBVarCode7.Visible = true;
			}
			else if (commandType == 33)
			{
				this.grpBurstVariables.Visible = true;
				this.grpBurstVariables.Height = this.dtgLCUBVarCode3.Location.Y + this.dtgLCUBVarCode3.Size.Height + 6;
				this.Height = this.grpBurstVariables.Location.Y + this.grpBurstVariables.Size.Height + 6;
				this.dtgLCUBVarCode4.Visible = false;
				this.dtgLCUBVarCode5.Visible = false;
				this.dtgLCUBVarCode6.Visible = false;
				this.dtgLCUBVarCode7.Visible = false;
			}
			else
			{
				this.grpBurstVariables.Visible = false;
				// With the variables group hidden, the control ends 6 pixels below the first
				// group.
				this.Height = this.grpburstMessage1.Location.Y + this.grpburstMessage1.Size.Height + 6;
			}
		}
		/// <summary>
		/// Loads the two group captions and the update-period label from the given view's resource
		/// strings; a null view leaves the designer texts in place.
		/// </summary>
		internal void ApplyResources(IAlwaysView objAlwaysView)
		{
			if (objAlwaysView != null)
			{
				this.grpburstMessage1.Text = objAlwaysView.LoadResString("BURSTMESSAGE2");
				this.grpBurstVariables.Text = objAlwaysView.LoadResString("BURST_VARIABLES");
				this.dtgLCUUPDATE_PERIOD.Text = objAlwaysView.LoadResString("UPDATE_PERIOD");
			}
		}

		/// <summary>
		/// Disposes and drops the item collection. It dereferences _objSvItems, so it must run
		/// after SetAppletItemManagRef and only once; afterwards NotifyChanged traces an error and
		/// returns NotOK.
		/// </summary>
		internal void CleanUp()
		{
			_objSvItems.Dispose();
			_objSvItems = null;
		}
		#region Implemented the APIs of IView interface

		/// <summary>
		/// Method is to destroy the applet
		/// </summary>
		/// <returns>OK or Unknown</returns>
		ViewResult IView.Destroy()
		{
			// Nothing is released here; the item collection is disposed only by CleanUp.
			return ViewResult.OK;
		}

		/// <summary>
		/// Method is to hide the applet
		/// </summary>
		/// <returns>OK or Unknown</returns>
		ViewResult IView.Hide()
		{
			// Hiding needs no work in this view and always reports OK.
			return ViewResult.OK;
		}

		/// <summary>
		/// Method for notification change event
		/// </summary>
		/// <param name="lAppletItemHandle">Applet Item handle for the modified Item</param>
		/// <param name="bShadowValue">True for shadow value</param>
		/// <param name="lStateInfo">State of the modified item</param>
		/// <param name="lUserlong">User long false</param>
		/// <returns>OK or Unknown</returns>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{
				// Notifications that carry the PutCalling state bit are acknowledged without any
				// action.
				if ((lStateInfo & (int)StateInfo.PutCalling) > 0)
				{
					return ViewResult.OK;
				}
				// Notifications may arrive off the UI thread. DoActionOnNotify changes controls and
				// shows a message box, so the notification is handled again on the UI thread.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new MethodInvoker(() => ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong)));
					// The caller gets OK at once; the queued call does the real work, and its own
					// result is discarded.
					return ViewResult.OK;
				}
				if (_objSvItems == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to retrieve any items using DTGSVItems ");
					return ViewResult.NotOK;
				}
				// get registered item by its handle 
				DTGSVItem objSvItem = _objSvItems.GetItemByHandle(lAppletItemHandle);
				object objValue = _objSvItems.GetItemCurrentValue(objSvItem);

				if (objSvItem == null)
				{
					return ViewResult.NotOK;
				}
				DoActionOnNotify(objSvItem, objValue);
				return ViewResult.OK;
			}
			catch (Exception exObject)
			{
				ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, exObject.Message + exObject.StackTrace);
				return ViewResult.NotOK;
			}
		}

		/// <summary>
		/// Method to set the Application Item    Manager Reference
		/// </summary>
		/// <param name="lViewHandle">Hanle for the view</param>
		/// <param name="clsAppletItemManager">Reference for the  Applet Item Manager</param>
		/// <returns>OK or Unknown</returns>
		ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
			try
			{
				// Each call replaces any earlier collection with a new one; both fields must be
				// set before the first notification is handled.
				_objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
				_appletItemManager = clsAppletItemManager;

				// The first five registrations are required: a failure returns NotOK and leaves
				// the later items unregistered. From the sub-device object-limit item onward, a
				// failure is only traced and registration continues.
				if (_objSvItems.Register(DataTypeId.Unsigned32, "BURST_MODE_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register BURST_MODE_OBJ1");
					return ViewResult.NotOK;
				}
				if (_objSvItems.Register(DataTypeId.Unsigned32, "BURST_COMMAND_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register BURST_COMMAND_OBJ1");
					return ViewResult.NotOK;
				}
				if (_objSvItems.Register(DataTypeId.Unsigned32, "SUB_DEVICE_INDEX_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register SUB_DEVICE_INDEX_OBJ1");
					return ViewResult.NotOK;
				}
				if (_objSvItems.Register(DataTypeId.Strg, "&&ObjectLimit&&BURST_COMMAND_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_BURST_COMMAND_OBJ1");
					return ViewResult.NotOK;
				}
				if (_objSvItems.Register(DataTypeId.Strg, "&&ObjectLimit&&BURST_MODE_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_BURST_MODE_OBJ1");
					return ViewResult.NotOK;
				}
				if (_objSvItems.Register(DataTypeId.Strg, "&&ObjectLimit&&SUB_DEVICE_INDEX_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_SUB_DEVICE_INDEX_OBJ1");
				}
				if (_objSvItems.Register(DataTypeId.Unsigned32, "Mode_Selection", false, DTGSVItemType.AppletItems) == null)
				{
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MODE_SELECTION");
				}
				if (_objSvItems.Register(DataTypeId.Unsigned32, "UPDATE_PERIOD_OBJ_DIS_60_3600_1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS_60_3600_1");
				}
                // The displayed period items are registered as floats, while UPDATE_PERIOD_OBJ1
                // and MAX_UPDATE_PERIOD_OBJ1 are unsigned, which is why the converted period is
                // cast to int before it is written.
                if (_objSvItems.Register(DataTypeId.FloatIEEE754, "UPDATE_PERIOD_OBJ_DIS1", false, DTGSVItemType.AppletItems) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS1");
                }
                if (_objSvItems.Register(DataTypeId.FloatIEEE754, "MAX_UPDATE_PERIOD_OBJ_DIS1", false, DTGSVItemType.AppletItems) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ_DIS1");
                }
				if (_objSvItems.Register(DataTypeId.Unsigned32, "UPDATE_PERIOD_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ2");
				}
				if (_objSvItems.Register(DataTypeId.Unsigned32, "MAX_UPDATE_PERIOD_OBJ1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ2");
				}
				if (_objSvItems.Register(DataTypeId.FloatIEEE754, "UPDATE_PERIOD_OBJ_TXT1", false, DTGSVItemType.AppletItems) == null)
				{
					ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_TXT1");
				}
				return ViewResult.OK;
			}
			catch (NullReferenceException exObject)
			{
				// Only a NullReferenceException is caught here; any other exception propagates to
				// the caller.
				ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Exception Occured in Sensor Configuration :" + exObject.Message);
				ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName,Severity.Error,"Stack Trace :" + exObject.StackTrace);
				return ViewResult.NotOK;
			}
		}
		
		/// <summary>
		/// Method to Show tha applet
		/// </summary>
		/// <returns>OK or Unknown</returns>
		ViewResult IView.Show()
		{
			// Always reports OK without changing any control; the layout follows the burst command
			// notifications instead.
			return ViewResult.OK;
		}

		#endregion Implemented the APIs of IView interface

		/// <summary>
		/// Get the Context Help ID of the Active Window
		/// </summary>
		int IContextHelp.ContextHelpID
		{
			// The help ID is fixed and does not depend on the command or the visibility state.
			get { return (int)BurstSettingConstants.HelpIdDefines.HID_BurstConfiguration; }
		}

		#endregion Functions
	}

	#endregion Class BurstMessage2
}

#endregion Source Code Area End
