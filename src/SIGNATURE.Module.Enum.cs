/*
 * Numeric identifiers for each supported module model, and bit masks for module status flags.
 */
namespace MOL
{
        public enum MODULE_ID: uint
	{
            DST501 = 0x5001,
            FHM601 = 0x3600,
            WM401 = 0x4000,
            SYN101 = 0x3100,
            DSM372 = 0x3700,
            DSM303_4 = 0x3304,
            DSM303 = 0x3300,
            DSM302 = 0x3001,
            DSM202 = 0x3200,
            DWG801 = 0x2400,
            DWG402 = 0x2300,
            DWG240_T = 0x2200,
            DWG202 = 0x2100,
            AWG801 = 0x1800,
            AWG472 = 0x1600,
            AWG272 = 0x1700,
            AWG452 = 0x1400,
            AWG252 = 0x1000
        }
        /// <summary>
        /// Each value is a single bit from 0x1 to 0x80, so several states can be OR-ed into one
        /// byte-sized value and tested with a mask.
        /// </summary>
        public enum MODULE_STATUS: uint
        {
            CLOCK_FREQ_CHANGE = 0x80,
            INF_LOOP = 0x40,
            WITH_GUARD_PAGE = 0x20,
            SLAVE = 0x10,
            AUTO_TRIG = 0x8,
            AUTO_SGN = 0x4,
            BURST_MODE = 0x2,
            ARMED = 0x1,
        }
	
}
