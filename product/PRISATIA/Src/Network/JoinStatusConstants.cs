/*
 * Named integer bit flags for join progress, each a distinct power of two, so a value can combine
 * several flags and be tested with bitwise operators.
 */
namespace PRISATIA.Src.Network
{
    class JoinStatusConstants
    {
        /// <summary>
        /// Zero has no bits set, so it matches no single flag below.
        /// </summary>
        public const int FAILED_ALLBITSZERO = 0x0000;
        public const int WIRELESS_SIGNAL_FOUND_1_ST_BITSET = 0x0001;
        public const int WIRELESS_SIGNAL_IDENTIFIED_2_ND_BITSET = 0x0002;
        public const int WIRELESS_TIME_SYNCRHONIZED_3_RD_BITSET = 0x0004;
        public const int WIRELESS_HART_SIGNAL_IDENTIFIED_4_TH_BITSET = 0x0008;
        public const int NETWORK_ADMISSION_REQUESTED_5_TH_BITSET = 0x0010;
        public const int JOIN_RETRY_6_TH_BISET = 0x0020;
        public const int JOIN_FAILED_7_TH_BITSET = 0x0040;
        public const int NETWORK_SECURITY_CLEARANCE_GRANTED_8_TH_BITSET = 0x0080;
        public const int NETWORK_JOINED_9_TH_BITSET = 0x0100;
        public const int NETWORK_BANDWIDTH_REQUESTED_10_TH_BITSET = 0x0200;
        /// <summary>
        /// 0x0400 is bit 10, the highest single flag.
        /// </summary>
        public const int JOIN_COMPLETE_11_TH_BITSET = 0x0400;
        /// <summary>
        /// 0xFFFF sets all sixteen low bits, including bits 11 to 15, which no named flag uses.
        /// </summary>
        public const int JOIN_ALLBIT_SET=0xFFFF;
    }
}
