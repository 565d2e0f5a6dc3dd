/*
 * Lists attached WM modules. It allocates an unmanaged USB group buffer, lets the native layer
 * fill it, and reads the count and serials from it until Dispose closes the group and frees the
 * buffer.
 */
using System;
using System.Runtime.InteropServices;
using static Module1;
using MOL;

namespace MOL.WM
{
	//
	// WM_API_GROUP!!
	//


public unsafe class WM_Group_API : IDisposable
	{
		USB.USB_Group* ug;
		public WM_Group_API()
		{
			ug = (USB.USB_Group*)Marshal.AllocHGlobal(sizeof(USB.USB_Group));
			usb_open_group_WM(ug);
		}
		~WM_Group_API()
                {
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{ 
			if (disposing)
			{
				usb_close_group_WM(ug);Marshal.FreeHGlobal(new IntPtr(ug));
			}
			else
                        { 
			    usb_close_group_WM(ug);Marshal.FreeHGlobal(new IntPtr(ug));
			}
		}
        
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		#region Public int
		public ushort number
		{ 
			get { return (ushort)ug[0].device_count;}
		}
		/// <summary>
		/// i must be below number. It is not checked, and the serial is truncated to 16 bits.
		/// </summary>
		public ushort get_sn(ushort i)
		{
			return (ushort)ug[0].mod[i].sn; 
		}
		#endregion
	}
}
