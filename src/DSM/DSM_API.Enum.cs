/*
 * Waveform codes for DSM modules: one user-defined code and three chirp shapes.
 */
namespace MOL.DSM
{
	public enum WAVEFORM_CODE: uint
	{
		USER_DEFINED = 0x0100,
		LINEAR_CHIRP = 0x00,
		LINEAR_CHIRP_DOWN= 0x02,
		TRIANGLE_CHIRP = 0x01,
	}
}
