using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native types the library handles through pointers. Those whose fields are read declare just those
// fields, laid out as in stubs/moldrv.c; the others are plain structs with no members.

struct TP {}
struct MY_LOG {}
struct _iobuf {}
struct JSYS {}
struct Common_ENV {}
struct FW_Info {}
struct FW_Installer {}
struct PARA_SETUP {}
struct Clock_Module {}
struct CCyUSBDevice {}
struct JEFF_pns {}
struct FU {}
struct _OVERLAPPED {}
struct _GUID {}

namespace std
{
	struct basic_string {}
	struct cy {}
	struct cv {}
	struct dj {}
	struct _Lockit {}
	struct exception {}
	struct dp {}
	struct _Iterator_base {}
	struct logic_error {}
	struct runtime_error {}
	struct db {}
	struct dc {}
	struct dd {}
	struct de {}
	struct df {}
	struct dg {}
	struct dh {}
	struct di {}
}

namespace USB
{
	/// <summary>
	/// The modules of one family on the bus; Module1 keeps its text at +864 (length) and +868.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=1124)]
	struct USB_Group
	{
		public UInt32 device_count;
		public USB_Group_Modules mod;
	}
	struct USB_Group_Module
	{
		public UInt32 sn;
	}
	[InlineArray(127)]
	struct USB_Group_Modules
	{
		USB_Group_Module first;
	}
	struct USBX {}
	struct USB_IDC {}
	struct UIDC2 {}
	struct PORT_IO {}
	struct USB_DEVICE_INFO {}
	struct USB_DEVICE_INFO1 {}
}

namespace MOL
{
	struct DDS {}
	struct DSP_Filter {}
	struct FW_ASIC {}
	struct Message_Center {}
	struct Module {}
	struct Module_0 {}
	struct Module_4MUX {}
	struct Module_Common {}
	struct Module_Debug {}
	struct Module_EPROM {}
	struct Module_FPGA {}
	struct Module_FPGA_USB {}
	struct Module_Specific {}
	struct Module_USB_CPU {}
	struct Parser_EPROM {}
	struct Parser_FPGA {}
	struct Parser_USB_CPU {}
	struct SIGNATURE_MANAGER {}
	struct SRAM_PORT {}
	struct USER_DATA {}
	struct User_Page {}
	struct WAVEFORM {}
	struct WF {}
	struct WF_Manager {}
	struct WF_style {}
	struct uPage_Manager {}
}

namespace MOL.Waveform
{
	struct WFU {}
	struct WFU_Marker {}
}

namespace MOL.AWG
{
	struct AWG251 {}
	struct AWG_Parser {}
	struct MUXDAC {}
}

namespace MOL.DSM
{
	struct DSM301 {}
	struct DSM_CLR {}
	struct DSM_Parser {}
}

namespace MOL.DSM2
{
	struct DSM200 {}
	struct DSM2_CLR
	{
		public UInt32 with_marker;
		public UInt32 with_level_control;
	}
}

namespace MOL.FHM
{
	struct FHM_CLR {}
}

namespace MOL.SYN
{
	struct SYN_100 {}
	struct SYN_CLR {}
}

namespace MOL.WM
{
	/// <summary>
	/// Module1 uses +12..+23 (WmClrSetValue); the tc cache follows them and lives with the module.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size=280)]
	unsafe struct WM_CLR
	{
		[FieldOffset(0)] public UInt32 f_A;
		[FieldOffset(4)] public UInt32 f_B;
		[FieldOffset(8)] public UInt16 clock;
		[FieldOffset(24)] public fixed bool tc[256];
	}
}
