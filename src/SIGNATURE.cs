/*
 * Opaque 76-byte native record, released by passing its pointer to SignatureDestroy.
 */
using System.Runtime.InteropServices;
namespace MOL
{
	[StructLayout(LayoutKind.Sequential, Size=76)]
	unsafe struct SIGNATURE
	{
		public static void _Delete(SIGNATURE* __this)
		{
			Module1.SignatureDestroy(__this);
		}
	}
}//namespace MOL
