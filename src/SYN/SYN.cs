/*
 * Controls one SYN100 synthesizer module through a native handle. The constructor opens it by
 * serial number and ini path, checks the open, and puts the DDS registers into a known state.
 * After that, write-only properties send the reset flag, per-channel frequency codes and
 * per-channel phase codes straight to the device.
 */
using MOL;

using System;
using System.Runtime.InteropServices;
using static Module1;

namespace MOL.SYN
{
	//
	// SYN100
	//

	public unsafe class SYN : MOL.Common_API_SYN
	{
		#region declaration

		SYN_CLR* syn;

		public SYN(string ini_file, UInt32 sn)
		{
			ini_file_name = (sbyte*)Marshal.StringToHGlobalAnsi(ini_file);
			syn = syn100_open(sn, ini_file_name);
			refuse_if_not_opened(syn, sn);
			ini_default_value();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Marshal.FreeHGlobal(new IntPtr(ini_file_name));
				}
				finally
				{
					base.Dispose(true); 
				}
			}
			else
			{

				try
				{
					Marshal.FreeHGlobal(new IntPtr(ini_file_name));
				}
				finally
				{
					base.Dispose(false); 
				}
			}
		}

		/// <summary>
		/// The steps run in this order: the reset flag is cleared first, then a true/false register
		/// write pair is issued, and only then is side A selected.
		/// </summary>
		internal void ini_default_value()
		{
			reset = false;//don't reset on ,may make the LO hopping.
			// to set the DDS registers.
			syn100_Reg_WR(syn, true);//reset
			syn100_Reg_WR(syn, false);//not reset
			syn100_AB_sel(syn, false);//selected everything from A side.
		}

		#endregion //declaration

		#region SYN_int

		public bool reset
                {
			set
                        {
				syn100_set_reset(syn, value);
			}
		}
		/// <summary>
		/// Write-only and uncached, so the last code sent cannot be read back from this object.
		/// </summary>
		public UInt32 frequency_code_cha
                {
			set
                        {
				syn100_Freq_Code_A(syn, value);
			}
		}
		public UInt32 frequency_code_chb
                {
			set
                        {
				syn100_Freq_Code_B(syn, value);
			}
		}
		public UInt32 phase_code_cha
                {
			set
                        {
				syn100_Phase_Code_A(syn, value);
			}
		}
		public UInt32 phase_code_chb
                {
			set
                        {
				syn100_Phase_Code_B(syn, value);
			}
		}

		#endregion //SYN_int

	}
}
