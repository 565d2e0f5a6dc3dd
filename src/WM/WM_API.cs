/*
 * Controls one WM module through a native handle opened by serial number and ini path. The
 * constructor copies the clock value and a pointer to the module's tc flags, then clears the DAC
 * reset. Setters send selection, phase and reset values to native calls, and some also cache what
 * they sent. reset_master replays the two cached phase values before resetting the pulse maker.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;
using MOL;

namespace MOL.WM
{

	unsafe public class WM_API : MOL.Common_API
	{
		#region declaration
		WM_CLR* wm;
		internal UInt16 __Clock;
		internal byte	__sel;
		internal byte	__tsel1;
		internal byte	__tsel2;
		internal byte	__tsel0_phase;
		internal byte __tsel2_phase;
		/// <summary>
		/// Points into the native module struct: tc_set writes through it and tc_get reads from it
		/// without bounds checks.
		/// </summary>
		internal bool* __tc ;

		public WM_API(string ini_file, UInt32 sn)
		{
			ini_file_name = (sbyte*)Marshal.StringToHGlobalAnsi(ini_file);
			wm = wm_open(sn, ini_file_name);
			refuse_if_not_opened(wm, sn);
			__Clock = wm[0].clock;
			__tc = wm[0].tc;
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

		internal void ini_default_value()
		{
			dac_reset			= false;
		}
		#endregion //declaration

		#region WM side

		internal bool dac_reset{set{wm_dac_reset(wm, value);}}
		internal bool index_reset{set{wm_index_reset(wm, value);}}
		internal bool rz{set{wm_rz(wm, value);}}

		/// <summary>
		/// The getter returns the last value written here, not a hardware read, and it is 0 until
		/// first set.
		/// </summary>
		internal byte sel
		{
			get { return __sel;}
			set
			{
				wm_sel(wm, value);
				this.__sel = value;
			}
		}
		internal byte tsel0
		{
			get{return wm_tsel0_r(wm);}
			set
			{
				wm_tsel0(wm, value); 
			}
		}
		internal byte tsel1
		{
			get{return __tsel1;}
			set
			{
				wm_tsel1(wm, value);
				this.__tsel1 = value;
			}
		}
		internal byte tsel2
		{
			get{return wm_tsel2_r(wm);}
			set
			{
				wm_tsel2(wm, value);
				this.__tsel2 = value;
			}
		}
		internal byte tsel3
		{set{wm_tsel3(wm, value); }}

		/// <summary>
		/// Only changes the field in the native struct; no native call is made here.
		/// </summary>
		internal UInt32 freq_A
		{
			get { return wm[0].f_A; }
			set { wm[0].f_A = value;}
		}
		internal UInt32 freq_B
		{
			get { return wm[0].f_B; }
			set { wm[0].f_B = value;}
		}
		internal byte tsel0_phase
		{
			get{return wm_tsel0_phase_r(wm);}
			set
			{
				wm_tsel0_phase(wm, value);
				this.__tsel0_phase = value;
			}
		}
		internal byte tsel2_phase
		{
			get{return wm_tsel2_phase_r(wm);}
			set
			{
				wm_tsel2_phase(wm, value);
				this.__tsel2_phase = value;
			}
		}
		#endregion
		
		internal void reset_pll()
		{
			wm_reset_pll(wm);
			wm_reset_pulsemaker(wm);
			wm_reset_counter(wm);
			wm_set_counter(wm);
		}


		/// <summary>
		/// Replays the last phases set through tsel0_phase and tsel2_phase, or 0 for either one
		/// never set, then resets the 40M pulse maker.
		/// </summary>
		internal void reset_master()
		{
			wm_tsel0_phase(wm, this.__tsel0_phase);
			wm_tsel2_phase(wm, this.__tsel2_phase);
			wm_reset_pulsemaker40M(wm);
		}
		internal void ddrrst()
		{
			wm_ddr_reset(wm);
		}
		internal void tc_set(byte x, bool y)
		{
			tc_cfg(wm, x, y);
			__tc[x] = y;
		}
		internal bool tc_get(UInt32 x)
		{
			return this.__tc[x];
		}
		internal UInt16 Clock
        	{ 
			get{return this.__Clock;}
		}

	}


}
