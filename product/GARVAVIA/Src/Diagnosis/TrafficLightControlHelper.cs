using System.Collections.Generic;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// Reads the device's join status mask (the JoinStatusConstants bits) as the three states the
    /// traffic light shows (1 failed, 2 in progress, 3 joined) and as the text of the join stage.
    /// </summary>
    internal sealed class TrafficLightControlHelper
    {
        /// <summary>
        /// The join stages in the order the device passes them; "all bits zero" comes first.
        /// </summary>
        private static readonly int[] JoinStatusBits =
        {
            JoinStatusConstants.FAILED_ALLBITSZERO,
            JoinStatusConstants.WIRELESS_SIGNAL_FOUND_1_ST_BITSET,
            JoinStatusConstants.WIRELESS_SIGNAL_IDENTIFIED_2_ND_BITSET,
            JoinStatusConstants.WIRELESS_TIME_SYNCRHONIZED_3_RD_BITSET,
            JoinStatusConstants.WIRELESS_HART_SIGNAL_IDENTIFIED_4_TH_BITSET,
            JoinStatusConstants.NETWORK_ADMISSION_REQUESTED_5_TH_BITSET,
            JoinStatusConstants.JOIN_RETRY_6_TH_BISET,
            JoinStatusConstants.JOIN_FAILED_7_TH_BITSET,
            JoinStatusConstants.NETWORK_SECURITY_CLEARANCE_GRANTED_8_TH_BITSET,
            JoinStatusConstants.NETWORK_JOINED_9_TH_BITSET,
            JoinStatusConstants.NETWORK_BANDWIDTH_REQUESTED_10_TH_BITSET,
            JoinStatusConstants.JOIN_COMPLETE_11_TH_BITSET
        };

        private readonly IAlwaysView _objAlwaysView;

        internal TrafficLightControlHelper(IAlwaysView objAlwaysView)
        {
            _objAlwaysView = objAlwaysView;
        }

        /// <summary>
        /// Adds the text of every join stage (key: its bit) that the dictionary does not hold yet.
        /// </summary>
        internal void FillAllPossibleJoinStatusIfNotAvailable(IDictionary<int, string> joinStatus)
        {
            foreach (int bit in JoinStatusBits)
            {
                if (!joinStatus.ContainsKey(bit))
                {
                    joinStatus.Add(bit, _objAlwaysView.LoadResString("ENM_JOINSTATUS_" + bit));
                }
            }
        }

        /// <summary>
        /// All bits set is no status (Unknown); no bit, or the join failed bit, is Failed; the join
        /// complete bit is Successful; any other stage is InProgress.
        /// </summary>
        internal JoinStatusEnum GetThreeStateFromActualJoinStatusFromDevice(int joinStatus)
        {
            if (joinStatus == JoinStatusConstants.JOIN_ALLBIT_SET)
            {
                return JoinStatusEnum.Unknown;
            }
            if (joinStatus == JoinStatusConstants.FAILED_ALLBITSZERO
                || (joinStatus & JoinStatusConstants.JOIN_FAILED_7_TH_BITSET) != 0)
            {
                return JoinStatusEnum.Failed;
            }
            if ((joinStatus & JoinStatusConstants.JOIN_COMPLETE_11_TH_BITSET) != 0)
            {
                return JoinStatusEnum.Successful;
            }
            return JoinStatusEnum.InProgress;
        }

        /// <summary>
        /// The text of the furthest stage whose bit is set; empty when the status is Unknown.
        /// </summary>
        internal void GetJoinStatusString(int joinStatus, ref string status)
        {
            status = string.Empty;
            if (GetThreeStateFromActualJoinStatusFromDevice(joinStatus) == JoinStatusEnum.Unknown)
            {
                return;
            }
            int stage = JoinStatusConstants.FAILED_ALLBITSZERO;
            foreach (int bit in JoinStatusBits)
            {
                if ((joinStatus & bit) == bit)
                {
                    stage = bit;
                }
            }
            status = _objAlwaysView.LoadResString("ENM_JOINSTATUS_" + stage);
        }
    }
}
