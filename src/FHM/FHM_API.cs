/*
 * Wraps one FHM module opened over USB. It holds an unmanaged USB group buffer and the device
 * handle returned for it, and its internal members forward gain values and per-channel DDS control
 * bits to native calls.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;
using MOL;

namespace MOL.FHM
{

	unsafe public class FHM_API : MOL.Common_API
	{
		#region declaration

		USB.USB_Group* ug;
		FHM_CLR* fhm;
		UInt32 my_series_number;

		public FHM_API(string ini_file, UInt32 sn)
		{
			ini_file_name = (sbyte*)Marshal.StringToHGlobalAnsi(ini_file);
			ug = (USB.USB_Group*)Marshal.AllocHGlobal(sizeof(USB.USB_Group));
			fhm = usb_open_FHM(ug, sn, ini_file_name);
			my_series_number = sn;
			// A failed open leaves fhm null without throwing, and callers check is_device_exist
			// instead.
			__is_device_exist = (fhm != null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Marshal.FreeHGlobal(new IntPtr(ini_file_name));
					__is_device_exist = false;
					// The group is closed before its buffer is freed, since the close call takes
					// that buffer.
					usb_close_FHM(ug);
					Marshal.FreeHGlobal(new IntPtr(ug));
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
					usb_close_FHM(ug);
					Marshal.FreeHGlobal(new IntPtr(ug));
				}
				finally
				{
					base.Dispose(false); 
				}
			}
		}

		bool __is_device_exist;
		public bool is_device_exist
		{
			get { return __is_device_exist;}
		}
		#endregion//declaration

		#region FHM_int
		/// <summary>
		/// Write-only: the value goes straight to the device and is not cached.
		/// </summary>
		internal byte gain_i{set{dds_gain_i(fhm, value);}}

		internal byte gain_q{set{dds_gain_q(fhm, value);}}

		internal void dds_reset(bool x)
		{
			tc_cfg(fhm, x);
		}

		internal void dds_iq(byte ch, bool x)
		{
			dds_qmode(fhm, ch, x);
		}

		internal void dds_rz(byte ch, bool x)
		{
			dds_pd(fhm, ch, x);
		}

		internal void dds_sync(bool x)
		{
			dds_rstb(fhm, x);
		}
		#endregion//FHM
	}
}
