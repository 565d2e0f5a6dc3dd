using System;
using System.Runtime.InteropServices;
using static Module1;

namespace MOL
{
	/// <summary>
	/// Base of the module classes: holds the ini file name and the finalizer/Dispose pattern.
	/// </summary>
	public unsafe abstract class Common_API : IDisposable
	{
		internal sbyte* ini_file_name;

		~Common_API()
		{
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A module that the driver did not open (its serial is not on the bus) is refused.
		/// </summary>
		internal void refuse_if_not_opened(void* module, UInt32 sn)
		{
			if (module == null)
			{
				Dispose();
				throw new ArgumentException("module " + sn + " is not on the bus", "sn");
			}
		}
	}

	public abstract class Common_API_SYN : Common_API
	{
	}

	public unsafe abstract class Common_API_DSM2 : Common_API
	{
		internal DSM2.DSM2_CLR* parser_module;

		/// <summary>
		/// Hands one text command to this module's driver parser.
		/// </summary>
		internal void parser(string command)
		{
			IntPtr text = Marshal.StringToHGlobalAnsi(command);
			try
			{
				dsm_parser(parser_module, (sbyte*)text);
			}
			finally
			{
				Marshal.FreeHGlobal(text);
			}
		}
	}
}
