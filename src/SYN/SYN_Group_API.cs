/*
 * Lists attached SYN modules. The constructor allocates an unmanaged USB group buffer and has the
 * native layer fill it, and the members read the device count and serial numbers from it until
 * Dispose closes the group and frees the buffer.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;
using MOL;

namespace MOL.SYN
{
	//
	// SYN_API_GROUP!!
	//


	public unsafe class SYN_Group_API : IDisposable
    {
                USB.USB_Group* ug;
		public SYN_Group_API()
                {
			ug = (USB.USB_Group*)Marshal.AllocHGlobal(sizeof(USB.USB_Group));
			usb_open_group_SYN(ug);
		}
		~SYN_Group_API()
                {
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
                { 
			if (disposing)
			{
				usb_close_group_SYN(ug);Marshal.FreeHGlobal(new IntPtr(ug));
			}
			else
                        { 
				usb_close_group_SYN(ug);
				Marshal.FreeHGlobal(new IntPtr(ug));
			}
		}

		public void Dispose()
                {
                        // Take yourself off the Finalization queue 
                        // to prevent finalization code for this object
                        // from executing a second time.
                        Dispose(true);
			GC.SuppressFinalize(this);
		}


		#region Public API
		public ushort number
                { 
			get { return (ushort)ug[0].device_count;}
		}
		/// <summary>
		/// Expects i below number. The index is not range-checked, and the serial is cut to 16
		/// bits.
		/// </summary>
		public ushort get_sn(ushort i)
		{
			return (ushort)ug[0].mod[i].sn; 
		}
		#endregion
	}
}
