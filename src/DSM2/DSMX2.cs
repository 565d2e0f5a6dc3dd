/*
 * Drives one DSM2 chirp module through a native handle opened from a serial number and an ini
 * path. The constructor opens the module, points the inherited text parser at it, caches its
 * level-control flag and then writes default settings. Most properties forward straight to native
 * calls, but each chirp setter also recomputes the data length and, for short sweeps, the marker
 * width. The free_run, arm and abort setters act on one another: starting a run clears abort, and
 * aborting stops both run modes.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;

namespace MOL.DSM2
{
	public unsafe class DSMX2 : MOL.Common_API_DSM2
	{
		#region declaration

		DSM2_CLR* dsm;

		/// <summary>
		/// Read once in the constructor from the native struct; the level_control setters check it
		/// through is_with_level_control.
		/// </summary>
		bool with_level_control;

		public DSMX2(string ini_file, UInt32 sn)
		{
			// ANSI copy of the ini path in unmanaged memory, owned by this object and freed in
			// Dispose.
			ini_file_name = (sbyte*)Marshal.StringToHGlobalAnsi(ini_file);
			dsm = dsm_open(sn, ini_file_name);
			refuse_if_not_opened(dsm, sn);
			// Must come after the open check and before ini_default_value, because the parser
			// calls there go to this module.
			parser_module = dsm;
			with_level_control = (dsm[0].with_level_control != 0);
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
		/// Setting chirp1 and chirp2 recomputes the data length against whatever chirp3 the module
		/// already holds, so only the chirp3 write uses all three defaults.
		/// </summary>
		internal void ini_default_value()
                {
			chirp1			= 0x01000000;
			chirp2			= 0x10000000;
			chirp3			= 0x01000000;
			reset_t1		= 0;
			reset_t2		= 0;
			reset_t3		= 0;
			marker_start	= 0;
			// Runs after the chirp writes, so it replaces the width of 3 that they derive (see
			// claculate_datalength).
			marker_width	= 7;
			ddsrst			= false;
			// arm is cleared before free_run is set, and setting free_run true also clears abort.
			arm				= false;
			free_run		= true;
			marker_start	= 0;
			parser("!clock 1\n");
			parser("!clock_div 2\n");
			parser("!datan 1200\n");
		}

		#endregion //declaration

		#region int_DSM2_32725_CLR_Just_for_DSM_32725

		public bool is_with_full_length_marker
                { 
			get
                        { 
				return (dsm[0].with_marker != 0); 
			} 
		}
		public bool is_with_level_control
                {
			get 
			{
				if (with_level_control) 
					return true;
				else
					return false;
			}
		}
		public bool free_run
                {
			set
			{
 
                            if (value == true) abort = false;

                                dsm_ctrl(dsm, value);
		        }
		}
		public bool arm
                {
			set
			{

                            if (value == true) abort = false;

                                dsm_arm(dsm, value);
			}
		}
		public bool abort
                {
			// Sending true also clears free_run and arm. Their setters only touch abort when given
			// true, so this does not loop.
			set
			{
                            dsm_by_trig(dsm, value);
                            if(value == true)
                            {
                                free_run = false;
                                arm = false;
                            }
			}
		}
		public bool triangle_chirp
                {
			set
			{
				dsm_triangle_chirp(dsm, value);
			}
		}
		public bool level_control_chirp
                {
			set
			{
                            // On modules without level control the write is skipped without any
                            // error.
                            if(is_with_level_control)
				dsm_level_control_chirp(dsm, value);
			}
		}
		public bool level_control_upward_marker
                {
			set
			{
                            if(is_with_level_control)
                              dsm_level_control_upward(dsm, value);
			}
		}
		public bool level_control_downward_marker
                {
			set
			{
                            if(is_with_level_control)
				dsm_level_control_downward(dsm, value);
			}
		}
		public bool ddsrst
                {
			set
			{
                            dsm_ddsrst(dsm, value);
			}
		}

		/// <summary>
		/// Example with the defaults: (0x10000000 - 0x01000000) / 0x01000000 = 15, so datalength is
		/// 16, and because 15 is under 64, marker_width becomes 15 / 4 = 3. A zero step gives
		/// datalength 0xffffffff instead of dividing by zero.
		/// </summary>
		void claculate_datalength()
                {
			UInt32 length;
			UInt32 range = (UInt32)chirp3;
			if(range != 0 )
			{
			    length = (UInt32)((chirp2 - chirp1) / range);
			    datalength = length + 1;
			    if (length < 64)
		            {
				marker_width	= length / 4;
			    }
			}
			else
			{
				datalength = 0xffffffff;
			}
            
		}

		public UInt64 chirp1
                {
			get
			{
				return dsm_get_chirp1(dsm);
			}
			set
			{
				// The cast keeps only the low 32 bits of the value.
				dsm_set_chirp1(dsm, (UInt32)value);
				claculate_datalength();
			}
                        
		}
		public UInt64 chirp2
                {
			get
			{
				return dsm_get_chirp2(dsm);
			}
			set
			{
				dsm_set_chirp2(dsm, (UInt32)value);
				claculate_datalength();
			}
		}
		public UInt64 chirp3
                {
			get
			{ 
				return dsm_get_chirp3(dsm);
			}
			set 
			{
				dsm_set_chirp3(dsm, (UInt32)value);
				claculate_datalength();
            
			}
		}
		public UInt64 reset_t1
                {
			get 
			{
				return dsm_get_reset_t1(dsm);
			}
			set
			{
				dsm_set_reset_t1(dsm, (UInt32)value);
			}
		}
		public UInt64 reset_t2
                {
			get
			{
				return dsm_get_reset_t2(dsm);
			}
			set { dsm_set_reset_t2(dsm, (UInt32)value); }
		}
		public UInt64 reset_t3
                {
			get { return dsm_get_reset_t3(dsm); }
			set { dsm_set_reset_t3(dsm, (UInt32)value); }
		}

		public bool marker_enable
                {
			get 
			{
				return dsm_is_marker_enable(dsm);
			}
			set 
			{
				dsm_enable_marker(dsm, value);			
			}
		}

		public bool marker_polarity
                {
			get
			{
				return dsm_is_positive_marker(dsm);
			}
			set
			{
				dsm_positive_marker(dsm, value);			
			}
		}

		public UInt32 marker_start
                {
			get
			{
				return dsm_get_marker_start(dsm);
			}
			set 
			{
				dsm_set_marker_start(dsm, value);
			}
		}

		public UInt32 marker_width
                {
			get
			{
				return dsm_get_marker_width(dsm);
			}
			set 
			{
				dsm_set_marker_width(dsm, value);
			}
		}

		public UInt32 datalength
                {
			get
			{
				return dsm_get_datalength(dsm);
			}
			set
			{
				dsm_set_datalength(dsm, value);
			}
		}
        #endregion //DSM_32725MHz
	}
}
