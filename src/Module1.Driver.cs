/*
 * Declares the native moldrv functions that the module wrappers call through P/Invoke. All of them
 * use cdecl with SetLastError set, so after any call Marshal.GetLastWin32Error returns whatever
 * error the native code left. The aliases make U1 a byte, U4 a 32-bit unsigned value and D an
 * sbyte, so a D* parameter is a C char pointer. The group calls fill a USB_Group that the caller
 * owns. The four open calls take a serial and an ini file name and return a pointer to the
 * module's native state, and most other calls take that pointer first. A null from an open call is
 * what Common_API.refuse_if_not_opened turns into an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using U1 = System.Byte;
using U4 = System.UInt32;
using D = System.SByte;
// The module driver's functions that the wrappers call (stubs/moldrv.c stands in for the driver).
unsafe internal partial class Module1
{
/// <summary>
/// Fills the caller's USB_Group with the SYN modules on the bus: the count goes in device_count and
/// the serials in mod, which has 127 slots in 1124 bytes. The pointer crosses as is, so the native
/// side writes straight into the caller's struct. That struct has to stay at one address for the
/// whole call, such as a local or a fixed field.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void usb_open_group_SYN(USB.USB_Group*p0);
/// <summary>
/// Returns nothing, so closing a group gives the managed side no status to check.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void usb_close_group_SYN(USB.USB_Group*p0);
/// <summary>
/// The WM pair has the same shape as the SYN pair and uses the same USB_Group layout. Which family
/// gets listed comes from the entry point that is called, not from the struct.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void usb_open_group_WM(USB.USB_Group*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void usb_close_group_WM(USB.USB_Group*p0);
/// <summary>
/// Returns the FHM module's native state for serial p1, read with the ini file name in p2. Unlike
/// the other open calls, it also takes a group.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe MOL.FHM.FHM_CLR* usb_open_FHM(USB.USB_Group*p0,U4 p1,D*p2);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void usb_close_FHM(USB.USB_Group*p0);
/// <summary>
/// Opens a SYN module by serial. ModuleTests shows the SYN wrapper refusing serials from other
/// families, such as 401, because this call does not open them.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe MOL.SYN.SYN_CLR* syn100_open(U4 p0,D*p1);
/// <summary>
/// None of the bool parameters in this file carry MarshalAs, so each one crosses as a 4-byte Win32
/// BOOL: 1 for true and 0 for false.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_set_reset(MOL.SYN.SYN_CLR*p0,bool p1);
/// <summary>
/// ModuleTests traces the SYN constructor calling this with 1 and then with 0. The calls come after
/// reset is released and before channel A is selected, so the register write is a pulse, not a held
/// level.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_Reg_WR(MOL.SYN.SYN_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_AB_sel(MOL.SYN.SYN_CLR*p0,bool p1);
/// <summary>
/// Frequency and phase codes cross as full 32-bit values. ModuleTests reads 0x1000, 0x2000, 0x30
/// and 0x40 back from the module exactly as they were written.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_Freq_Code_A(MOL.SYN.SYN_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_Freq_Code_B(MOL.SYN.SYN_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_Phase_Code_A(MOL.SYN.SYN_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void syn100_Phase_Code_B(MOL.SYN.SYN_CLR*p0,U4 p1);
/// <summary>
/// Opens the WM module's native state. Types.cs gives that state 280 bytes: f_A, f_B and clock at
/// the front and the tc cache from offset 24. tc_get reads the cache without calling the driver.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe MOL.WM.WM_CLR* wm_open(U4 p0,D*p1);
/// <summary>
/// These three set levels. ModuleTests reads each one back as 1 from the module after setting it to
/// true.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_dac_reset(MOL.WM.WM_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_index_reset(MOL.WM.WM_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_rz(MOL.WM.WM_CLR*p0,bool p1);
/// <summary>
/// Selectors cross as one byte, so a value above 255 cannot pass through these calls. sel, tsel1
/// and tsel3 have no read call in this file, while tsel0, tsel2 and both phases do.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_sel(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel0(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel1(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel2(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel3(MOL.WM.WM_CLR*p0,U1 p1);
/// <summary>
/// Phase writes go to the module. In ModuleTests, two wrappers on one serial each read back the
/// other's phases, so the _r calls below return what the module holds, not a per-wrapper copy.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel0_phase(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_tsel2_phase(MOL.WM.WM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U1 wm_tsel0_r(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U1 wm_tsel2_r(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U1 wm_tsel0_phase_r(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U1 wm_tsel2_phase_r(MOL.WM.WM_CLR*p0);
/// <summary>
/// These pulses take no value. ModuleTests checks that the wrapper's reset_pll issues the pll
/// reset, pulse maker reset, counter reset and counter set in that order, each peeked one above the
/// one before.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_reset_pll(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_reset_pulsemaker(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_reset_counter(MOL.WM.WM_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_set_counter(MOL.WM.WM_CLR*p0);
/// <summary>
/// ModuleTests expects reset_master to make this call and to replay the phases that the wrapper
/// kept.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_reset_pulsemaker40M(MOL.WM.WM_CLR*p0);
/// <summary>
/// The wrapper's ddrrst leads here. ModuleTests checks only that the module saw the call.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void wm_ddr_reset(MOL.WM.WM_CLR*p0);
/// <summary>
/// EntryPoint binds the C# name tc_cfg to wm_tc_cfg, and the next declaration binds the same name
/// to fhm_tc_cfg. C# overload resolution on the first parameter's pointer type picks the native
/// function, so changing that type silently switches which function gets called. The WM form takes
/// an index byte and a level, and ModuleTests reads index 9 back as tc_cfg[9].
/// </summary>
[DllImport("moldrv",EntryPoint="wm_tc_cfg",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void tc_cfg(MOL.WM.WM_CLR*p0,U1 p1,bool p2);
/// <summary>
/// The FHM form has no index: it sets one level for the module, which is read back as tc_cfg.
/// </summary>
[DllImport("moldrv",EntryPoint="fhm_tc_cfg",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void tc_cfg(MOL.FHM.FHM_CLR*p0,bool p1);
/// <summary>
/// The gains take one byte each; qmode and pd take a byte index and then a level; rstb takes a
/// level alone. ModuleTests sees index 1 of qmode and index 2 of pd set.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dds_gain_i(MOL.FHM.FHM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dds_gain_q(MOL.FHM.FHM_CLR*p0,U1 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dds_qmode(MOL.FHM.FHM_CLR*p0,U1 p1,bool p2);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dds_pd(MOL.FHM.FHM_CLR*p0,U1 p1,bool p2);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dds_rstb(MOL.FHM.FHM_CLR*p0,bool p1);
/// <summary>
/// Opens the chirp module's native state. Types.cs declares only its first two words, with_marker
/// and with_level_control. DSMX2Tests sees both flags true only for a module opened with
/// level_control.ini.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe MOL.DSM2.DSM2_CLR* dsm_open(U4 p0,D*p1);
/// <summary>
/// Takes one command as a C string. Common_API_DSM2.parser copies the text into an ANSI buffer and
/// frees it as soon as this returns, so the native side must not keep the pointer past the call.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_parser(MOL.DSM2.DSM2_CLR*p0,D*p1);
/// <summary>
/// ctrl, arm and by_trig are written as levels. DSMX2Tests traces how the wrapper's arm, abort and
/// free_run set them together.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_ctrl(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_arm(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_by_trig(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_triangle_chirp(MOL.DSM2.DSM2_CLR*p0,bool p1);
/// <summary>
/// The three level control calls take effect only on a module opened with level control. On 372,
/// which has none, DSMX2Tests reads all three as 0 after setting them true.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_level_control_chirp(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_level_control_upward(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_level_control_downward(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_ddsrst(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_enable_marker(MOL.DSM2.DSM2_CLR*p0,bool p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_positive_marker(MOL.DSM2.DSM2_CLR*p0,bool p1);
/// <summary>
/// Returned bools also cross as a 4-byte BOOL, so any nonzero value from the native side reads as
/// true.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe bool dsm_is_marker_enable(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe bool dsm_is_positive_marker(MOL.DSM2.DSM2_CLR*p0);
/// <summary>
/// Each set call has a matching get call that returns the 32-bit value the module holds. DSMX2Tests
/// writes the chirps 100, 200 and 10 and reads the same values back.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_chirp1(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_chirp1(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_chirp2(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_chirp2(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_chirp3(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_chirp3(MOL.DSM2.DSM2_CLR*p0);
/// <summary>
/// The three reset times are written separately. DSMX2Tests reads them back only as a sum, 1 + 2 +
/// 3 = 6.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_reset_t1(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_reset_t1(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_reset_t2(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_reset_t2(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_reset_t3(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_reset_t3(MOL.DSM2.DSM2_CLR*p0);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_marker_start(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_marker_start(MOL.DSM2.DSM2_CLR*p0);
/// <summary>
/// DSMX2Tests shows the width changing on its own after some chirp writes, so a width written here
/// may not stay.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_marker_width(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_marker_width(MOL.DSM2.DSM2_CLR*p0);
/// <summary>
/// The length can be written directly, but DSMX2Tests shows it changing after each chirp write.
/// </summary>
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void dsm_set_datalength(MOL.DSM2.DSM2_CLR*p0,U4 p1);
[DllImport("moldrv",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe U4 dsm_get_datalength(MOL.DSM2.DSM2_CLR*p0);
}
