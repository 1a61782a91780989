/*
 * Holds string keys for looking up burst-related objects, limits and sequences, plus a stateless
 * helper that shows or hides a control group by command number and scales values by a fixed factor
 * in either direction. The object keys come in three parallel sets: unsuffixed, suffix 1 and
 * suffix 2. Since neither helper method keeps state, they can be called in any order.
 */
using System.Windows.Forms;
using VELSAZO.Src.BurstMessages;
namespace VELSAZO.Src.BurstMessages
{
public sealed class BurstSettingConstants
{
	public const string UPDATE_PERIOD_OBJ = "UPDATE_PERIOD_OBJ";
	public const string MAX_UPDATE_PERIOD_OBJ = "MAX_UPDATE_PERIOD_OBJ";
	public const string UPDATE_PERIOD_OBJ_DIS = "UPDATE_PERIOD_OBJ_DIS";
	public const string MAX_UPDATE_PERIOD_OBJ_DIS = "MAX_UPDATE_PERIOD_OBJ_DIS";
	public const string UPDATE_PERIOD_OBJ1 = "UPDATE_PERIOD_OBJ1";
	public const string MAX_UPDATE_PERIOD_OBJ1 = "MAX_UPDATE_PERIOD_OBJ1";
	public const string UPDATE_PERIOD_OBJ_DIS1 = "UPDATE_PERIOD_OBJ_DIS1";
	public const string MAX_UPDATE_PERIOD_OBJ_DIS1 = "MAX_UPDATE_PERIOD_OBJ_DIS1";
	public const string UPDATE_PERIOD_OBJ2 = "UPDATE_PERIOD_OBJ2";
	public const string MAX_UPDATE_PERIOD_OBJ2 = "MAX_UPDATE_PERIOD_OBJ2";
	public const string UPDATE_PERIOD_OBJ_DIS2 = "UPDATE_PERIOD_OBJ_DIS2";
	public const string MAX_UPDATE_PERIOD_OBJ_DIS2 = "MAX_UPDATE_PERIOD_OBJ_DIS2";
	public const string UPDATE_PERIOD_OBJ_TXT = "UPDATE_PERIOD_OBJ_TXT";
	public const string UPDATE_PERIOD_OBJ_TXT1 = "UPDATE_PERIOD_OBJ_TXT1";
	public const string UPDATE_PERIOD_OBJ_TXT2 = "UPDATE_PERIOD_OBJ_TXT2";
	/// <summary>
	/// The digits in these three keys are only part of the key text; nothing here parses them as
	/// numbers.
	/// </summary>
	public const string UPDATE_PERIOD_OBJ_DIS_60_3600 = "UPDATE_PERIOD_OBJ_DIS_60_3600";
	public const string UPDATE_PERIOD_OBJ_DIS_60_3600_1 = "UPDATE_PERIOD_OBJ_DIS_60_3600_1";
	public const string UPDATE_PERIOD_OBJ_DIS_60_3600_2 = "UPDATE_PERIOD_OBJ_DIS_60_3600_2";

	# region HELPID DEFINES
	public enum HelpIdDefines
	{
		HID_BurstConfiguration=1059
	}
	#endregion // End of HELPID DEFINES
	
	internal const string BURST_COMMAND_OBJ="BURST_COMMAND_OBJ";
	internal const string BURST_COMMAND_OBJ1="BURST_COMMAND_OBJ1";
	internal const string BURST_COMMAND_OBJ2="BURST_COMMAND_OBJ2";
	internal const string STATUSACTIVEFLAG="StatusActiveFlag";

	internal const string SUB_DEVICE_INDEX_OBJ="SUB_DEVICE_INDEX_OBJ";
	internal const string SUB_DEVICE_INDEX_OBJ1="SUB_DEVICE_INDEX_OBJ1";
	internal const string SUB_DEVICE_INDEX_OBJ2="SUB_DEVICE_INDEX_OBJ2";
	internal const string BURST_MODE_OBJ="BURST_MODE_OBJ";
	internal const string BURST_MODE_OBJ1="BURST_MODE_OBJ1";
	internal const string BURST_MODE_OBJ2="BURST_MODE_OBJ2";

	internal const string SEQ_DOWNLOAD_BURSTMESSAGE1="Download_BurstMessage1"; 
	internal const string SEQ_DOWNLOAD_BURSTMESSAGE2="Download_BurstMessage2";
	internal const string SEQ_DOWNLOAD_BURSTMESSAGE3="Download_BurstMessage3";
	internal const string SEQ_EASYSETUP_DOWNLOAD_1="EasySetup_Download_1";

	/// <summary>
	/// This key joins a prefix and a sequence name with double ampersands, the same pattern the
	/// ObjectLimit keys below use.
	/// </summary>
	internal const string SEQUENCE_STATE_EASYSETUP_UPLOAD="&&Sequence_State&&EasySetUp_Upload";
	/// <summary>
	/// Each ObjectLimit key is the matching object key with the &amp;&amp;ObjectLimit&amp;&amp;
	/// prefix, so keep both in step when renaming an object key.
	/// </summary>
	internal const string OBJECTLIMIT_BURST_MODE_OBJ="&&ObjectLimit&&BURST_MODE_OBJ";
	internal const string OBJECTLIMIT_BURST_COMMAND_OBJ="&&ObjectLimit&&BURST_COMMAND_OBJ";
	internal const string OBJECTLIMIT_SUB_DEVICE_INDEX_OBJ="&&ObjectLimit&&SUB_DEVICE_INDEX_OBJ";

	internal const string OBJECTLIMIT_BURST_MODE_OBJ1="&&ObjectLimit&&BURST_MODE_OBJ1";
	internal const string OBJECTLIMIT_BURST_COMMAND_OBJ1="&&ObjectLimit&&BURST_COMMAND_OBJ1";
	internal const string OBJECTLIMIT_SUB_DEVICE_INDEX_OBJ1="&&ObjectLimit&&SUB_DEVICE_INDEX_OBJ1";

	internal const string OBJECTLIMIT_BURST_MODE_OBJ2="&&ObjectLimit&&BURST_MODE_OBJ2";
	internal const string OBJECTLIMIT_BURST_COMMAND_OBJ2="&&ObjectLimit&&BURST_COMMAND_OBJ2";
	internal const string OBJECTLIMIT_SUB_DEVICE_INDEX_OBJ2="&&ObjectLimit&&SUB_DEVICE_INDEX_OBJ2";

	internal const string MODE_SELECTION="Mode_Selection";
	internal const string EASYSETUP_CURRENTCONTROL="EasySetup_CurrentActiveControl";
	internal const string JOINMODE_RESETS="JoinMode_Resets";

}
public class BurstVariableVisibilityHelper
{
	/// <summary>
	/// Only commands 9 and 33 make the group visible; any other value, including zero or negatives,
	/// hides it. Visible is assigned on every call, so a later call with another command hides a
	/// group that an earlier call showed.
	/// </summary>
	public static void ChangeVisualPropertyOfCommandVariables(int commandSelected,Control commandVariableGroupControl,Control actualForm,Control referenceGroupControl,Control referenceControl)
	{
		if (commandSelected == 9)
		{	
			commandVariableGroupControl.Visible = true;
		}
		else if (commandSelected == 33)
		{
			commandVariableGroupControl.Visible = true;
		}
		else
		{
			commandVariableGroupControl.Visible = false;		
		}
	}

	/// <summary>
	/// The flag picks the direction. True multiplies intValue by 3.125E-5 and ignores fltValue;
	/// false divides fltValue by the same factor and ignores intValue. For example, 32000 from the
	/// device gives 1.0, and 1.0 sent back gives 32000.0, returned as a float that is not rounded.
	/// </summary>
	public static float ConvertionMstoS(bool blnfromDevice, int intValue, float fltValue)
	{
		float f_value;
		if (blnfromDevice == true)
		{
			// The product is computed as a double and then narrowed to float, so very large counts
			// keep only float precision.
			f_value = (float)(3.125E-5 * intValue);
		}
		else
		{
			f_value = (float)(fltValue / 3.125E-5);
		}

		return f_value;
	}
}
}
