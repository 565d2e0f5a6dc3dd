namespace MOL.AWG
{
	/// <summary>
	/// Built-in waveforms use low codes; user-defined ones have 0x0100 set.
	/// </summary>
	public enum WAVEFORM_CODE: uint
	{
		USER_DEFINED = 0x0100,
		SINE = 0x01,
		SIN_AB = 0x02,
		SIN_AB_PHASED = 0x05,
		TWO_TONE = 0x03,
		N_TONE = 0x04,
		CHIRP_PCH = 0x15,
		CHIRP_PCT = 0x16,
		RAMP = 0x1F,
		SINC = 0x20,
		PULSE = 0x32,
		CONSTANT = 0x65,
		PNS = 0x64,
		USER_DEFINED_STREAM = 0x0101,
	}
	/// <summary>
	/// Declared values are not in numeric order; match by value, not by position.
	/// </summary>
	public enum Waveform_Parameter_Type: byte
	{
		u = 0,//unsigned system without fractional part
		h = 2,//unsigned one sided
		i = 3,//signed system without fractional part
		d = 1,//duplex unsigned two sided
	}
	/// <summary>
	/// Fade
	/// </summary>
	public enum Waveform_Windowing: byte
	{
		RECTANGLE = 0,
		BLACKMAN = 1,
		HANNING = 2,
		HAMMING = 3,
	}
    
      

}
