/*
 * Drives a set of hardware modules and keeps their settings in native structures that are reached
 * through raw pointers and fixed byte offsets. Most helpers read or change one field at an offset
 * and then pass the new value to a send or write routine. The FPGA helpers keep a shadow byte per
 * register and change single bits. The signature helpers convert one record between fields, two
 * packed 32-bit words and an 8-byte form, and pick module-specific bits by the static
 * signature_module_id and signature_version. Objects are built and torn down in pairs, and the
 * Delete helpers free the memory only when bit 0 of their flag is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using I2 = System.Int16;
using I4 = System.Int32;
using U1 = System.Byte;
using U2 = System.UInt16;
using U4 = System.UInt32;
using D = System.SByte;
using R8 = System.Double;
unsafe internal partial class Module1
{
public static extern unsafe std.basic_string*StringCopyConstruct(std.basic_string*p0,std.basic_string*p1);
public static extern unsafe void StringDestroy(std.basic_string*p0);
public static extern unsafe D*StringCStr(std.basic_string*p0);
public static extern unsafe std.cy*CyCopyConstruct(std.cy*p0,std.cy*p1);
public static extern unsafe std.cv*CvCopyConstruct(std.cv*p0,std.cv*p1);
public static extern unsafe std.dj*DjCopyConstruct(std.dj*p0,std.dj*p1);
/// <summary>
/// Every *Delete helper in this class frees its object through this operator, after running the
/// matching Destroy routine.
/// </summary>
[DllImport("MSVCR80.dll",EntryPoint="??3@YAXPAX@Z",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void delete(void*p0);
[DllImport("MSVCR80.dll",EntryPoint="??_V@YAXPAX@Z",SetLastError=true,CallingConvention=CallingConvention.Cdecl),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void DeleteArray(void*p0);
/// <summary>
/// Constructs a lock object in place at p0 with the lock kind p1; the object has to be passed to
/// LockitDestroy afterwards.
/// </summary>
[DllImport("MSVCR80.dll",EntryPoint="??0_Lockit@std@@QAE@H@Z",SetLastError=true,CallingConvention=CallingConvention.ThisCall),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe std._Lockit*LockitConstruct(std._Lockit*p0,int p1);
[DllImport("MSVCR80.dll",EntryPoint="??1_Lockit@std@@QAE@XZ",SetLastError=true,CallingConvention=CallingConvention.ThisCall),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void LockitDestroy(std._Lockit*p0);
[DllImport("VCCORLIB.dll",EntryPoint="??0exception@std@@QAE@ABV01@@Z",SetLastError=true,CallingConvention=CallingConvention.ThisCall),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe std.exception*ExceptionCopyConstruct(std.exception*p0,std.exception*p1);
[DllImport("VCCORLIB.dll",EntryPoint="??1exception@std@@UAE@XZ",SetLastError=true,CallingConvention=CallingConvention.ThisCall),System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe void ExceptionDestroy(std.exception*p0);
public static extern unsafe void CopyChars(char*p0,char*p1,U4 p2);
public static extern unsafe I4 fclose(_iobuf*p0);
public static extern unsafe _iobuf*fopen(D*p0,D*p1);
public static extern unsafe void StreamClose(TP*p0);
public static extern unsafe void StreamPut(TP*p0,D p1);
public static extern unsafe void StreamDestroy(TP*p0);
public static extern unsafe TP*StreamOpen(TP*p0,D*p1,U4 p2,I4 p3);
/// <summary>
/// Returns bit p1 of p0 as an integer. WaveformReverseBits and Uidc2GetValueBit read single bits
/// with it.
/// </summary>
public static extern I4 bit(U4 p0,U4 p1);
public static extern unsafe I4 fflush(_iobuf*p0);
public static extern unsafe I4 strncmp(D*p0,D*p1,U4 p2);
/// <summary>
/// strasgn stores a string into the char* slot at p0. WfManagerInit and CommonEnvConstruct zero
/// that slot before the first call, and the setters in this class call string_delete on the slot
/// first.
/// </summary>
public static extern unsafe void strasgn(D**p0,D*p1);
public static extern unsafe void string_delete(D**p0);
public static extern unsafe JSYS*JsysConstruct(JSYS*p0);
public static extern unsafe void JsysLoad(JSYS*p0);
public static extern unsafe D*strcpy(D*p0,D*p1);
public static extern unsafe U4 strlen(D*p0);
public static extern unsafe void*@new(U4 p0);
public static extern unsafe FW_Info*FwInfoConstruct(FW_Info*p0);
public static extern unsafe void FwInfoRead(FW_Info*p0,D*p1);
public static extern unsafe void FwInfoWrite(FW_Info*p0,D*p1);
public static extern void exit(I4 p0);
public static extern unsafe D*strcat(D*p0,D*p1);
public static extern unsafe I4 wcstombs_s(U4*p0,D*p1,U4 p2,char*p3,U4 p4);
public static extern unsafe PARA_SETUP*ParaSetupConstruct(PARA_SETUP*p0,D*p1);
public static extern unsafe I4 ParaSetupGet(PARA_SETUP*p0,D*p1,D*p2);
public static extern unsafe void ParaSetupDestroy(PARA_SETUP*p0);
public static extern unsafe FW_Installer*FwInstallerConstruct(FW_Installer*p0);
public static extern unsafe void FwInstallerDestroy(FW_Installer*p0);
public static extern unsafe void FwInstallerSetIds(FW_Installer*p0,U4 p1,U4 p2);
public static extern unsafe void FwInstallerSetFile(FW_Installer*p0,D*p1);
public static extern unsafe void FwInstallerSetPath(FW_Installer*p0,D*p1);
[return: MarshalAs(UnmanagedType.U1)]
public static extern unsafe bool FwInstallerRun(FW_Installer*p0);
/// <summary>
/// Raw allocation that SramPortOpen uses for its 1023-byte buffer and DspFilterSetLength uses for
/// its coefficient array.
/// </summary>
public static extern unsafe void*Allocate(U4 p0);
public static extern unsafe I4 DeviceIoControl(void*p0,U4 p1,void*p2,U4 p3,void*p4,U4 p5,U4*p6,_OVERLAPPED*p7);
public static extern unsafe void*memset(void*p0,I4 p1,U4 p2);
public static extern unsafe CCyUSBDevice*CyUsbDeviceConstruct(CCyUSBDevice*p0,void*p1,_GUID p2,I4 p3);
public static extern unsafe void CyUsbDeviceDestroy(CCyUSBDevice*p0);
public static extern unsafe U1 CyUsbDeviceCount(CCyUSBDevice*p0);
[return: MarshalAs(UnmanagedType.U1)]
public static extern unsafe bool CyUsbDeviceOpen(CCyUSBDevice*p0,U1 p1);
public static extern unsafe void CyUsbDeviceClose(CCyUSBDevice*p0);
public static extern unsafe R8 StreamReadDouble(TP*p0);
public static extern unsafe I4 strcmp(D*p0,D*p1);
public static extern unsafe D StreamGet(TP*p0);
public static extern unsafe void StreamReadField(TP*p0,D*p1,D*p2);
public static extern unsafe void StreamSkip(TP*p0);
public static extern unsafe void StreamEnd(TP*p0);
public static extern unsafe TP*StreamOpen(TP*p0,D*p1,U4 p2,U4 p3);
public static extern unsafe TP*StreamOpen(TP*p0,D*p1,U4 p2,U4 p3,I4 p4);
public static extern unsafe TP*StreamOpen(TP*p0,D*p1,U4 p2,U4 p3,I4 p4,D p5,D p6,D p7);
public static extern void Sleep(U4 p0);
public static extern unsafe void StreamWrite(TP*p0,D*p1);
public static extern unsafe I4 atoi(D*p0);
/// <summary>
/// Writes value p2 into bit p1 of the word at p0. The Uidc2 bit setters call it with the address of
/// a port's direction or value word.
/// </summary>
public static extern unsafe void set_bit(U4*p0,U4 p1,U4 p2);
public static extern unsafe I4 _chdir(D*p0);
public static extern unsafe D*_getdcwd(I4 p0,D*p1,I4 p2);
public static extern unsafe std.dp*ComplexConstruct(std.dp*p0,R8*p1,R8*p2);
public static extern unsafe std.dp*ComplexAssign(std.dp*p0,R8*p1);
public static extern unsafe std.dp*ComplexMultiplyAssign(std.dp*p0,R8*p1);
public static extern unsafe std.dp*ComplexAssign(std.dp*p0,std.dp*p1);
public static extern unsafe std.dp*ComplexAddAssign(std.dp*p0,std.dp*p1);
public static extern R8 sin(R8 p0);
public static extern R8 fabs(R8 p0);
public static extern unsafe void StreamGetLine(D*p0,TP*p1);
public static extern unsafe void StreamFlush(TP*p0);
public static extern R8 pow(R8 p0,R8 p1);
public static extern R8 cos(R8 p0);
public static extern unsafe std.dp*ComplexPower(std.dp*p0,std.dp*p1,I4 p2);
public static extern unsafe std.dp*ComplexExp(std.dp*p0,std.dp*p1);
public static extern unsafe std.dp*ComplexMultiply(std.dp*p0,std.dp*p1,R8*p2);
public static extern unsafe std.dp*ComplexDivide(std.dp*p0,std.dp*p1,R8*p2);
public static extern unsafe R8 ComplexAbs(std.dp*p0);
public static extern unsafe std.dp*ComplexSqrt(std.dp*p0,std.dp*p1);
public static extern unsafe JEFF_pns*JeffPnsConstruct(JEFF_pns*p0);
public static extern unsafe void JeffPnsDestroy(JEFF_pns*p0);
public static extern unsafe void JeffPnsSetup(JEFF_pns*p0,I4 p1,R8 p2,R8 p3,R8 p4,R8 p5,R8 p6,I4 p7,I4 p8);
public static extern unsafe R8 JeffPnsFilter(JEFF_pns*p0,R8 p1);
public static extern unsafe FU*FuConstruct(FU*p0);
public static extern unsafe void FuDestroy(FU*p0);
public static extern unsafe void FuOpen(FU*p0,D*p1);
public static extern unsafe void FuWrite(FU*p0,D*p1);
public static extern unsafe void FuClose(FU*p0);
public static extern unsafe I4 _unlink(D*p0);
/// <summary>
/// Zeroes both words of the target, then IteratorBaseAdopt copies only the source's first word. The
/// second word stays 0 after a copy.
/// </summary>
internal static unsafe std._Iterator_base*IteratorBaseCopy(std._Iterator_base*c,std._Iterator_base*_Right){*(I4*)c=0;*(I4*)((U1*)c+4)=0;IteratorBaseAdopt(c,_Right);return c;}
/// <summary>
/// Returns the C string of the message object that sits 12 bytes into the exception.
/// RuntimeErrorWhat below uses the same layout.
/// </summary>
internal static unsafe D*LogicErrorWhat(std.logic_error*c){return StringCStr((std.basic_string*)((U1*)c+12));}
internal static unsafe D*RuntimeErrorWhat(std.runtime_error*c){return StringCStr((std.basic_string*)((U1*)c+12));}
/// <summary>
/// Byte +52 records the output state. The state is sent as command 2 with the value 1 or 0.
/// </summary>
internal static unsafe void SetOutputEnable(MOL.FW_ASIC*c,bool d){if(d){*(D*)((U1*)c+52)=1;}else{*(D*)((U1*)c+52)=0;}FwAsicSend(c,2u,(U4)(d?1:0));}
/// <summary>
/// Any nonzero d is stored as 1 at +16 and sent as command 1, so the device only ever receives 0 or
/// 1.
/// </summary>
internal static unsafe void SetPower(MOL.FW_ASIC*c,U4 d){if(d!=0){*(I4*)((U1*)c+16)=1;}else{*(I4*)((U1*)c+16)=0;}FwAsicSend(c,1u,(U4)(*(I4*)((U1*)c+16)));}
/// <summary>
/// Reads the stored state at +16, so the result depends on the last SetPower call and not on the
/// device.
/// </summary>
internal static unsafe void TogglePower(MOL.FW_ASIC*c){if(*(I4*)((U1*)c+16)!=0){SetPower(c,0);}else{SetPower(c,1);}}
/// <summary>
/// Keeps only the low 18 bits (mask 262143) and sends them as command 3. For example, 300000
/// becomes 37856.
/// </summary>
internal static unsafe void SetAddress(MOL.FW_ASIC*c,U4 d){d=d&262143;*(I4*)((U1*)c+20)=(I4)d;FwAsicSend(c,3u,(U4)(*(I4*)((U1*)c+20)));}
/// <summary>
/// Replaces bits 0-7 of the stored address and keeps bits 8-17. With +20 at 74565 and d=171,
/// 74565&amp;~255 is 74496, and OR 171 gives 74667, which is then sent.
/// </summary>
internal static unsafe void SetAddressLow(MOL.FW_ASIC*c,U4 d){d=d&255;*(I4*)((U1*)c+20)=*(I4*)((U1*)c+20)&-256;*(I4*)((U1*)c+20)=*(I4*)((U1*)c+20)|(I4)d;FwAsicSend(c,3u,(U4)(*(I4*)((U1*)c+20)));}
/// <summary>
/// Replaces bits 8-15 of the stored address (mask -65281 clears them) and keeps the other bits.
/// Then the whole address is sent again as command 3.
/// </summary>
internal static unsafe void SetAddressHigh(MOL.FW_ASIC*c,U4 d){d=d&255;*(I4*)((U1*)c+20)=*(I4*)((U1*)c+20)&-65281;*(I4*)((U1*)c+20)=*(I4*)((U1*)c+20)|(I4)d<<8;FwAsicSend(c,3u,(U4)(*(I4*)((U1*)c+20)));}
/// <summary>
/// The three ports share command 4. Bits 8-9 of the sent value select the port: 0 for A, 256 for B,
/// 512 for C. Bits 0-7 carry the data. The unshifted byte is stored at +4, +8 or +12.
/// </summary>
internal static unsafe void SetPortA(MOL.FW_ASIC*c,U4 d){d=d&255;*(I4*)((U1*)c+4)=(I4)d;FwAsicSend(c,4u,d);}
internal static unsafe void SetPortB(MOL.FW_ASIC*c,U4 d){d=d&255;*(I4*)((U1*)c+8)=(I4)d;d=d|256;FwAsicSend(c,4u,d);}
internal static unsafe void SetPortC(MOL.FW_ASIC*c,U4 d){d=d&255;*(I4*)((U1*)c+12)=(I4)d;d=d|512;FwAsicSend(c,4u,d);}
/// <summary>
/// Sets or clears bit f of port A's stored byte and then resends the whole byte. SetPortA masks
/// with 255, so an f of 8 or more leaves the port unchanged.
/// </summary>
internal static unsafe void SetPortABit(MOL.FW_ASIC*c,U4 d,U4 f){U4 h=1u<<(I4)f;if(d!=0){*(I4*)((U1*)c+4)=*(I4*)((U1*)c+4)|(I4)h;}else{*(I4*)((U1*)c+4)=*(I4*)((U1*)c+4)&~(I4)h;}SetPortA(c,(U4)(*(I4*)((U1*)c+4)));}
/// <summary>
/// Control values are passed on as command 8 without being stored in the structure.
/// </summary>
internal static unsafe void SetControl(MOL.FW_ASIC*c,U4 d){FwAsicSend(c,8u,d);}
/// <summary>
/// Each iterator kind ends in IteratorBaseDestroy, which zeroes its two words. The wrappers only
/// cast to the next layer.
/// </summary>
internal static unsafe void IteratorDestroy(std.db*c){IteratorDfDestroy((std.df*)c);}
internal static unsafe void ConstIteratorDestroy(std.dc*c){IteratorDgDestroy((std.dg*)c);}
internal static unsafe void ReverseIteratorDestroy(std.dd*c){IteratorDhDestroy((std.dh*)c);}
internal static unsafe void ConstReverseIteratorDestroy(std.de*c){IteratorDgDestroy((std.dg*)c);}
internal static unsafe void IteratorDfDestroy(std.df*c){IteratorBaseDestroy((std._Iterator_base*)c);}
internal static unsafe std.df*IteratorDfCopy(std.df*c,std.df*d){IteratorBaseCopy((std._Iterator_base*)c,(std._Iterator_base*)d);return c;}
internal static unsafe void IteratorDgDestroy(std.dg*c){IteratorDiDestroy((std.di*)c);}
internal static unsafe std.dg*IteratorDgCopy(std.dg*c,std.dg*d){IteratorDiCopy((std.di*)c,(std.di*)d);return c;}
internal static unsafe void IteratorDhDestroy(std.dh*c){IteratorBaseDestroy((std._Iterator_base*)c);}
internal static unsafe std.dh*IteratorDhCopy(std.dh*c,std.dh*d){IteratorBaseCopy((std._Iterator_base*)c,(std._Iterator_base*)d);return c;}
internal static unsafe void IteratorDiDestroy(std.di*c){IteratorBaseDestroy((std._Iterator_base*)c);}
internal static unsafe std.di*IteratorDiCopy(std.di*c,std.di*d){IteratorBaseCopy((std._Iterator_base*)c,(std._Iterator_base*)d);return c;}
/// <summary>
/// Each overload forwards to the LogPrint overload with the same argument type. The format string y
/// goes to fprintf.
/// </summary>
internal static unsafe void LogValue(MY_LOG*c,bool x,D*y){LogPrint(c,x,y);}
internal static unsafe void LogValue(MY_LOG*c,I4 x,D*y){LogPrint(c,x,y);}
internal static unsafe void LogValue(MY_LOG*c,U4 x,D*y){LogPrint(c,x,y);}
internal static unsafe void LogValue(MY_LOG*c,D*x,D*y){LogPrint(c,x,y);}
internal static unsafe void LogValue(MY_LOG*c,D*x){LogPrint(c,x);}
internal static unsafe void FpgaModuleDestroy(MOL.Module_FPGA*c){}
internal static unsafe void SpecificModuleDestroy(MOL.Module_Specific*c){}
/// <summary>
/// Destroying a generic module goes through the Module_4MUX teardown, so the two types must share
/// their leading layout.
/// </summary>
internal static unsafe void ModuleDestroy(MOL.Module*c){Module4MuxDestroy((MOL.Module_4MUX*)c);}
internal static unsafe void Module4MuxDestroy(MOL.Module_4MUX*c){}
internal static unsafe void MuxDacDestroy(MOL.AWG.MUXDAC*c){}
internal static unsafe void ParserUsbCpuDestroy(MOL.Parser_USB_CPU*c){}
internal static unsafe void ParserFpgaDestroy(MOL.Parser_FPGA*c){}
internal static unsafe void ParserEpromDestroy(MOL.Parser_EPROM*c){}
/// <summary>
/// Keeps bits 0-15 and moves bits 16-17 up to bits 22-23. Bits 18 and above are dropped. For
/// example, 135732 (bit 17 set, low part 4660) becomes 4660|8388608 = 8393268.
/// </summary>
internal static unsafe U4 AwgPackAddress(MOL.AWG.AWG251*c,U4 d){U4 f=d&196608;f=f<<6;return d&65535|f;}
internal static unsafe void AwgParserDestroy(MOL.AWG.AWG_Parser*c){Awg251Destroy((MOL.AWG.AWG251*)c);}
internal static unsafe void Awg251Destroy(MOL.AWG.AWG251*c){}
/// <summary>
/// The clock parameters are doubles at +400 + 8*index: index 0 for delay, 1 for low frequency, 2
/// for high frequency, 3 for step.
/// </summary>
internal static unsafe void ClockSetFrequencyLow(Clock_Module*c,R8 d){ClockSetParameter(c,1u,d);}
internal static unsafe void ClockSetFrequencyHigh(Clock_Module*c,R8 d){ClockSetParameter(c,2u,d);}
internal static unsafe void ClockSetStep(Clock_Module*c,R8 d){ClockSetParameter(c,3u,d);}
/// <summary>
/// The value is multiplied by 1000 before it is stored. For example, 2.5 is stored as 2500 in
/// parameter slot 0.
/// </summary>
internal static unsafe void ClockSetDelayMs(Clock_Module*c,R8 d){ClockSetParameter(c,0u,d*1e+03);}
/// <summary>
/// The divider at +396 is stored only. Nothing is sent here.
/// </summary>
internal static unsafe void ClockSetDivider(Clock_Module*c,U4 d){*(I4*)((U1*)c+396)=(I4)d;}
/// <summary>
/// Copies only the handle word at +4 from d, so the clock module talks through the other device's
/// handle. The cast relies on Clock_Module starting with a USB_IDC layout.
/// </summary>
internal static unsafe void ClockAttachUsb(Clock_Module*c,USB.USB_IDC*d){UsbIdcAttach((USB.USB_IDC*)c,d);}
/// <summary>
/// The JSYS part is built and loaded before the string at +52 can be read. +76 is zeroed first, so
/// strasgn finds an empty slot when it copies that string.
/// </summary>
internal static unsafe Common_ENV*CommonEnvConstruct(Common_ENV*c){JsysConstruct((JSYS*)c);JsysLoad((JSYS*)c);*(I4*)((U1*)c+76)=0;strasgn((D**)((U1*)c+76),(D*)*(I4*)((U1*)c+52));return c;}
internal static unsafe void CommonEnvDestroy(Common_ENV*c){string_delete((D**)((U1*)c+76));}
/// <summary>
/// The USB base is built first, then the defaults are set: low 2e9, high 2.1e9, step 1e6, delay 0
/// and divider 96. All of them can be overwritten by the setters above.
/// </summary>
internal static unsafe Clock_Module*ClockModuleConstruct(Clock_Module*c){UsbIdcConstruct((USB.USB_IDC*)c);ClockSetFrequencyLow(c,2e+09);ClockSetFrequencyHigh(c,2.1e+09);ClockSetStep(c,1e+06);ClockSetDelayMs(c,0);*(I4*)((U1*)c+396)=96;return c;}
internal static unsafe void DsmSetValue(MOL.DSM.DSM301*c,U4 d,U4 f){DsmSetValue(c,d);}
internal static unsafe void DsmReset(MOL.DSM.DSM301*c){DsmReset(c,0u);}
/// <summary>
/// Values from 16 to 4096 inclusive give 0, and any other value gives 32768. So 15 and 4097 both
/// return 32768.
/// </summary>
internal static unsafe U4 DsmRangeFlag(MOL.DSM.DSM301*c,U4 d){U4 f;if(d>=16&&d<=4096){f=0;}else{f=32768;}return f;}
/// <summary>
/// Uses the same packing as AwgPackAddress: the low 16 bits stay, bits 16-17 move to bits 22-23,
/// and the higher bits are discarded.
/// </summary>
internal static unsafe U4 DsmPackAddress(MOL.DSM.DSM301*c,U4 d){U4 f;U4 h=d&65535;d=d&196608;f=h|d<<6;return f;}
internal static unsafe void Dsm200Set(MOL.DSM2.DSM200*c,U4 d){}
internal static unsafe void Dsm200Set(MOL.DSM2.DSM200*c,U4 d,U4 f){}
internal static unsafe void Dsm200Clear(MOL.DSM2.DSM200*c,U4 d,U4 f){}
internal static unsafe void Dsm200Clear(MOL.DSM2.DSM200*c){}
internal static unsafe void Dsm200Set(MOL.DSM2.DSM200*c){}
internal static unsafe void Dsm200Update(MOL.DSM2.DSM200*c){}
internal static unsafe U4 Dsm200Read(MOL.DSM2.DSM200*c,U4 d){return 0;}
internal static unsafe void Dsm2ClrLoad(MOL.DSM2.DSM2_CLR*c,D*x){}
/// <summary>
/// The DSM2 colour object is reset through the DDS reset with argument 0, and the cast relies on a
/// shared leading layout.
/// </summary>
internal static unsafe void Dsm2ClrReset(MOL.DSM2.DSM2_CLR*c){DdsReset((MOL.DDS*)c,0u);}
internal static unsafe void DsmClrLoad(MOL.DSM.DSM_CLR*c,D*x){}
internal static unsafe void DsmParserDestroy(MOL.DSM.DSM_Parser*c){Dsm301Destroy((MOL.DSM.DSM301*)c);}
internal static unsafe void LogValue(MY_LOG*c,R8 x,D*y){LogPrint(c,x,y);}
/// <summary>
/// Flushes the C file handle stored at +140. A zero handle is passed to fflush unchanged.
/// </summary>
internal static unsafe void WfManagerFlush(MOL.WF_Manager*c){fflush((_iobuf*)*(I4*)((U1*)c+140));}
/// <summary>
/// Follows the deleting-destructor pattern: the content is cleared first, then the memory is freed
/// only when bit 0 of d is set. The pointer is returned either way, so callers must not use it
/// after a freeing call.
/// </summary>
internal static unsafe void*SignatureManagerDelete(MOL.SIGNATURE_MANAGER*c,U4 d){SignatureManagerClear(c);if((d&1)!=0){delete(c);}return c;}
internal static unsafe void*FwInstallerDelete(FW_Installer*c,U4 d){FwInstallerDestroy(c);if((d&1)!=0){delete(c);}return c;}
/// <summary>
/// The device handle is stored at byte 2420 of the native device object.
/// </summary>
internal static unsafe void*CyUsbDeviceHandle(CCyUSBDevice*c){return (void*)*(I4*)((U1*)c+2420);}
/// <summary>
/// Zeroes all six words, including the two string slots at +0 and +4, so DeviceInfoDestroy can call
/// string_delete on them.
/// </summary>
internal static unsafe USB.USB_DEVICE_INFO*DeviceInfoConstruct(USB.USB_DEVICE_INFO*c){*(I4*)c=0;*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+16)=0;*(I4*)((U1*)c+12)=0;*(I4*)((U1*)c+8)=0;return c;}
internal static unsafe void DeviceInfoDestroy(USB.USB_DEVICE_INFO*c){string_delete((D**)c);string_delete((D**)((U1*)c+4));*(I4*)((U1*)c+4)=0;*(I4*)c=0;}
/// <summary>
/// Unlike DeviceInfoConstruct, words +8 and +12 start at 1 here, and only the slot at +0 is later
/// passed to string_delete.
/// </summary>
internal static unsafe USB.USB_DEVICE_INFO1*DeviceInfo1Construct(USB.USB_DEVICE_INFO1*c){*(I4*)c=0;*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+16)=0;*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+12)=1;*(I4*)((U1*)c+8)=1;return c;}
internal static unsafe void DeviceInfo1Destroy(USB.USB_DEVICE_INFO1*c){string_delete((D**)c);*(I4*)c=0;}
/// <summary>
/// An open log handle at +264 is closed before the new one is opened, so only one log file is held.
/// A zero handle skips the close.
/// </summary>
internal static unsafe void UsbIdcOpenLog(USB.USB_IDC*c,D*d){if(*(I4*)((U1*)c+264)!=0){fclose((_iobuf*)*(I4*)((U1*)c+264));}*(I4*)((U1*)c+264)=(I4)MY_LOG_fopen(d);}
internal static unsafe void*CyUsbDeviceDelete(CCyUSBDevice*c,U4 d){CyUsbDeviceDestroy(c);if((d&1)!=0){delete(c);}return c;}
/// <summary>
/// Bit 0 of the flag word at +268 marks the device as open. Bit 1 is read by UsbIdcConfigure.
/// </summary>
internal static unsafe bool UsbIdcIsOpen(USB.USB_IDC*c){return (*(I4*)((U1*)c+268)&1)!=0;}
/// <summary>
/// Appends only when the text buffer pointer at +372 is set. The buffer must have room, because
/// strcat does not check its size.
/// </summary>
internal static unsafe void UsbIdcAppendText(USB.USB_IDC*c,D*d){if(*(I4*)((U1*)c+372)!=0){strcat((D*)*(I4*)((U1*)c+372),d);}}
/// <summary>
/// eis always runs first. Bit 1 of +268 then chooses eip, with the values at +380 and +376, or eim,
/// with the values at +380, +384 and +388.
/// </summary>
internal static unsafe void UsbIdcConfigure(USB.USB_IDC*c){eis(c);if((*(I4*)((U1*)c+268)&2)!=0){eip(c,(U4)(*(I4*)((U1*)c+380)),(U4)(*(I4*)((U1*)c+376)));}else{eim(c,(U4)(*(I4*)((U1*)c+380)),*(I4*)((U1*)c+384),*(I4*)((U1*)c+388));}}
internal static unsafe void UsbIdcRead(USB.USB_IDC*c,U4 d,U4*f){UsbIdcReadBlock(c,d,f);}
/// <summary>
/// Reads with the default block size of 64. The overload below takes the size as h.
/// </summary>
internal static unsafe void UsbIdcReadBlock(USB.USB_IDC*c,U4 d,U4*f){UsbxReadBlock((USB.USBX*)c,d,f,64);}
internal static unsafe void UsbIdcRead(USB.USB_IDC*c,U4 d,U4*f,I4 h){UsbxReadBlock((USB.USBX*)c,d,f,h);}
/// <summary>
/// Uses 160 as the default request code and forwards d, f and h unchanged.
/// </summary>
internal static unsafe void UsbIdcVendorRequest(USB.USB_IDC*c,U4 d,U4 f,U4*h){UsbIdcVendorRequest(c,(U1)160,d,f,h);}
/// <summary>
/// The text buffer is stored inline at +868. Appending does not change the word at +864, which only
/// ClearText resets.
/// </summary>
internal static unsafe void UsbGroupAppendText(USB.USB_Group*c,D*d){strcat((D*)((U1*)c+868),d);}
/// <summary>
/// Clears the buffer by writing a terminator into its first byte and zeroing the word before it.
/// </summary>
internal static unsafe void UsbGroupClearText(USB.USB_Group*c){*(I4*)((U1*)c+864)=0;*(D*)((U1*)c+868)=0;}
internal static unsafe bool UsbxIsOpen(USB.USBX*c){return *(I4*)((U1*)c+4)!=0;}
/// <summary>
/// Writes with the default length of 1023, the same size as the buffer SramPortOpen allocates.
/// </summary>
internal static unsafe void UsbxWriteBlock(USB.USBX*c,U1*d){UsbxWriteBlock(c,d,1023);}
internal static unsafe void FhmClrInit(MOL.FHM.FHM_CLR*c){}
internal static unsafe void FhmClrUpdate(MOL.FHM.FHM_CLR*c,U4 x,U4 y){}
internal static unsafe void FhmClrUpdate(MOL.FHM.FHM_CLR*c){}
internal static unsafe void FhmClrLoad(MOL.FHM.FHM_CLR*c,D*x){}
/// <summary>
/// Returns its input unchanged.
/// </summary>
internal static unsafe U4 FhmClrConvert(MOL.FHM.FHM_CLR*c,U4 d){return d;}
/// <summary>
/// Zeroes +16 and sets bit 0 of +12. The value d is not stored.
/// </summary>
internal static unsafe void FhmClrSetValue(MOL.FHM.FHM_CLR*c,U4 d){*(I4*)((U1*)c+16)=0;*(I4*)((U1*)c+12)=*(I4*)((U1*)c+12)|1;}
/// <summary>
/// Each of the eight text slots at +4..+32 is passed to string_delete. The two code words at +36
/// and +40 are left alone.
/// </summary>
internal static unsafe void MessageCenterDestroy(MOL.Message_Center*c){string_delete((D**)((U1*)c+4));string_delete((D**)((U1*)c+8));string_delete((D**)((U1*)c+12));string_delete((D**)((U1*)c+16));string_delete((D**)((U1*)c+20));string_delete((D**)((U1*)c+24));string_delete((D**)((U1*)c+28));string_delete((D**)((U1*)c+32));}
/// <summary>
/// Copies into the buffer the slot already points to. Slot 2 must hold an allocated buffer large
/// enough for d. The other seven Set/Append pairs follow the same rule for their own slots.
/// </summary>
internal static unsafe void MessageSetText2(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+8),d);}
internal static unsafe void MessageAppendText2(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+8),d);}
internal static unsafe D*MessageGetText2(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+8);}
internal static unsafe void MessageSetText1(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+4),d);}
internal static unsafe void MessageAppendText1(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+4),d);}
internal static unsafe D*MessageGetText1(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+4);}
internal static unsafe void MessageSetText3(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+12),d);}
internal static unsafe void MessageAppendText3(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+12),d);}
internal static unsafe D*MessageGetText3(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+12);}
internal static unsafe void MessageSetText4(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+16),d);}
internal static unsafe void MessageAppendText4(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+16),d);}
internal static unsafe D*MessageGetText4(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+16);}
internal static unsafe void MessageSetText5(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+20),d);}
internal static unsafe void MessageAppendText5(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+20),d);}
internal static unsafe D*MessageGetText5(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+20);}
internal static unsafe void MessageSetText6(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+24),d);}
internal static unsafe void MessageAppendText6(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+24),d);}
internal static unsafe D*MessageGetText6(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+24);}
internal static unsafe void MessageSetText7(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+28),d);}
internal static unsafe void MessageAppendText7(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+28),d);}
internal static unsafe D*MessageGetText7(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+28);}
internal static unsafe void MessageSetText8(MOL.Message_Center*c,D*d){strcpy((D*)*(I4*)((U1*)c+32),d);}
internal static unsafe void MessageAppendText8(MOL.Message_Center*c,D*d){strcat((D*)*(I4*)((U1*)c+32),d);}
internal static unsafe D*MessageGetText8(MOL.Message_Center*c){return (D*)*(I4*)((U1*)c+32);}
/// <summary>
/// The two codes are plain words at +36 and +40, separate from the text slots.
/// </summary>
internal static unsafe void MessageSetCode1(MOL.Message_Center*c,U4 d){*(I4*)((U1*)c+36)=(I4)d;}
internal static unsafe U4 MessageGetCode1(MOL.Message_Center*c){return (U4)(*(I4*)((U1*)c+36));}
internal static unsafe void MessageSetCode2(MOL.Message_Center*c,U4 d){*(I4*)((U1*)c+40)=(I4)d;}
internal static unsafe U4 MessageGetCode2(MOL.Message_Center*c){return (U4)(*(I4*)((U1*)c+40));}
/// <summary>
/// Turns any nonzero d into true before calling the bool overload.
/// </summary>
internal static unsafe void ModuleSetEnable(MOL.Module*c,U4 d){U1 f;if(d!=0){f=1;}else{f=0;}ModuleSetEnable(c,f!=0);}
internal static unsafe void ModuleSetType(MOL.Module*c,U4 d){*(I4*)((U1*)c+60)=(I4)d;}
/// <summary>
/// Ready means bit 2 (value 4) of the status word.
/// </summary>
internal static unsafe bool ModuleIsReady(MOL.Module*c){return (ModuleGetStatus(c)&4)!=0;}
internal static unsafe void ModuleSetOption(MOL.Module*c,U4 d){}
/// <summary>
/// Calls string_delete on the old name at +32 before strasgn stores d. The Eprom and Module0 text
/// setters use the same two steps on their own slots.
/// </summary>
internal static unsafe void ModuleCommonSetName(MOL.Module_Common*c,D*d){string_delete((D**)((U1*)c+32));strasgn((D**)((U1*)c+32),d);}
/// <summary>
/// The flag is stored as a single byte at +8.
/// </summary>
internal static unsafe void ModuleCommonSetFlag(MOL.Module_Common*c,bool d){*(bool*)((U1*)c+8)=d;}
internal static unsafe bool ModuleCommonGetFlag(MOL.Module_Common*c){return *(U1*)((U1*)c+8)!=0;}
internal static unsafe void Module0Destroy(MOL.Module_0*c){ModuleFpgaUsbDestroy((MOL.Module_FPGA_USB*)c);}
internal static unsafe void Module0SetName(MOL.Module_0*c,D*d){string_delete((D**)((U1*)c+8));strasgn((D**)((U1*)c+8),d);}
internal static unsafe void ModuleFpgaUsbDestroy(MOL.Module_FPGA_USB*c){}
/// <summary>
/// Frees each of the two buffers at +52 and +56 only if it is set, then zeroes the pointer. A
/// second call therefore does nothing.
/// </summary>
internal static unsafe void EpromFreeBuffers(MOL.Module_EPROM*c){if(*(I4*)((U1*)c+52)!=0){delete((void*)*(I4*)((U1*)c+52));*(I4*)((U1*)c+52)=0;}if(*(I4*)((U1*)c+56)!=0){delete((void*)*(I4*)((U1*)c+56));*(I4*)((U1*)c+56)=0;}}
/// <summary>
/// Maps bytes in place and one to one: 255 becomes 0, 245..254 become 246..255, 32..244 become
/// 1..213, and 0..31 become 214..245. For example, 65 becomes 34. The loop covers f bytes, and f is
/// at most 255.
/// </summary>
internal static unsafe void EpromEncode(MOL.Module_EPROM*c,U1*d,U1 f){for(I2 h=0;h<f;h=(I2)(h+1)){if(*(U1*)((U1*)d+h)==255){*(D*)((U1*)d+h)=0;continue;}if(*(U1*)((U1*)d+h)>=245){*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)+1);continue;}if(*(U1*)((U1*)d+h)>=32){*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)-31);}else{*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)+214);}}}
/// <summary>
/// Exact inverse of EpromEncode: 0 becomes 255, 246..255 become 245..254, 214..245 become 0..31,
/// and 1..213 become 32..244. For example, 34 goes back to 65.
/// </summary>
internal static unsafe void EpromDecode(MOL.Module_EPROM*c,U1*d,U1 f){for(I2 h=0;h<f;h=(I2)(h+1)){if(*(U1*)((U1*)d+h)==0){*(U1*)((U1*)d+h)=255;continue;}if(*(U1*)((U1*)d+h)>=246){*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)-1);continue;}if(*(U1*)((U1*)d+h)>=214){*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)-214);}else{*(D*)((U1*)d+h)=(D)(*(U1*)((U1*)d+h)+31);}}}
internal static unsafe void EpromSetText1(MOL.Module_EPROM*c,D*d){string_delete((D**)((U1*)c+8));strasgn((D**)((U1*)c+8),d);}
internal static unsafe void EpromSetText2(MOL.Module_EPROM*c,D*d){string_delete((D**)((U1*)c+12));strasgn((D**)((U1*)c+12),d);}
internal static unsafe void EpromSetText3(MOL.Module_EPROM*c,D*d){string_delete((D**)((U1*)c+16));strasgn((D**)((U1*)c+16),d);}
internal static unsafe void EpromSetText4(MOL.Module_EPROM*c,D*d){string_delete((D**)((U1*)c+20));strasgn((D**)((U1*)c+20),d);}
/// <summary>
/// The record holds a number at +24, eight 16-bit values at +28..+42, a size at +44 and a code at
/// +48. Each is set and read at the same offset by the paired getters below.
/// </summary>
internal static unsafe void EpromSetNumber(MOL.Module_EPROM*c,U4 d){*(I4*)((U1*)c+24)=(I4)d;}
internal static unsafe void EpromSetValue1(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+28)=d;}
internal static unsafe void EpromSetValue2(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+30)=d;}
internal static unsafe void EpromSetValue3(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+32)=d;}
internal static unsafe void EpromSetValue4(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+34)=d;}
internal static unsafe void EpromSetValue5(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+36)=d;}
internal static unsafe void EpromSetValue6(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+38)=d;}
internal static unsafe void EpromSetValue7(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+40)=d;}
internal static unsafe void EpromSetValue8(MOL.Module_EPROM*c,I2 d){*(I2*)((U1*)c+42)=d;}
/// <summary>
/// Builds a 16-bit little-endian value from two bytes. The bytes 52, 18 give 52 + 18*256 = 4660.
/// </summary>
internal static unsafe void EpromSetCode(MOL.Module_EPROM*c,U1*d){*(I4*)((U1*)c+48)=*(U1*)d&255;*(I4*)((U1*)c+48)=*(I4*)((U1*)c+48)+((*(U1*)((U1*)d+1)&255)<<8);}
internal static unsafe void EpromSetSize(MOL.Module_EPROM*c,U4 d){*(I4*)((U1*)c+44)=(I4)d;}
internal static unsafe D*EpromGetText1(MOL.Module_EPROM*c){return (D*)*(I4*)((U1*)c+8);}
internal static unsafe D*EpromGetText2(MOL.Module_EPROM*c){return (D*)*(I4*)((U1*)c+12);}
internal static unsafe D*EpromGetText3(MOL.Module_EPROM*c){return (D*)*(I4*)((U1*)c+16);}
internal static unsafe U4 EpromGetNumber(MOL.Module_EPROM*c){return (U4)(*(I4*)((U1*)c+24));}
internal static unsafe I2 EpromGetValue1(MOL.Module_EPROM*c){return *(I2*)((U1*)c+28);}
internal static unsafe I2 EpromGetValue2(MOL.Module_EPROM*c){return *(I2*)((U1*)c+30);}
internal static unsafe I2 EpromGetValue3(MOL.Module_EPROM*c){return *(I2*)((U1*)c+32);}
internal static unsafe I2 EpromGetValue4(MOL.Module_EPROM*c){return *(I2*)((U1*)c+34);}
internal static unsafe I2 EpromGetValue5(MOL.Module_EPROM*c){return *(I2*)((U1*)c+36);}
internal static unsafe I2 EpromGetValue6(MOL.Module_EPROM*c){return *(I2*)((U1*)c+38);}
internal static unsafe I2 EpromGetValue7(MOL.Module_EPROM*c){return *(I2*)((U1*)c+40);}
internal static unsafe I2 EpromGetValue8(MOL.Module_EPROM*c){return *(I2*)((U1*)c+42);}
internal static unsafe U4 EpromGetCode(MOL.Module_EPROM*c){return (U4)(*(I4*)((U1*)c+48));}
internal static unsafe U4 EpromGetSize(MOL.Module_EPROM*c){return (U4)(*(I4*)((U1*)c+44));}
internal static unsafe void ModuleDebugDestroy(MOL.Module_Debug*c){}
internal static unsafe void ModuleUsbCpuDestroy(MOL.Module_USB_CPU*c){}
/// <summary>
/// The shadow copy of FPGA register d lives at byte 16+d. FpgaWrite updates it, and the bit helpers
/// read it back instead of the device.
/// </summary>
internal static unsafe void FpgaSetShadow(MOL.Module_FPGA*c,U1 d,U1 f){*(U1*)((U1*)c+16+d)=f;}
internal static unsafe U1 FpgaGetShadow(MOL.Module_FPGA*c,U1 d){return *(U1*)((U1*)c+16+d);}
/// <summary>
/// Does nothing while the byte at +144 is 0. Otherwise it flips bit f in the shadow of register d
/// and writes the result.
/// </summary>
internal static unsafe void FpgaToggleBit(MOL.Module_FPGA*c,U1 d,U1 f){if(*(U1*)((U1*)c+144)==0){}else{U1 h;U1 i=(U1)(1u<<f);h=FpgaGetShadow(c,d);h=(U1)(h^i);FpgaWrite(c,d,h);}}
/// <summary>
/// Toggles h times, so an even h leaves the bit as it was and an odd h inverts it. The +144 guard
/// is checked again inside each toggle.
/// </summary>
internal static unsafe void FpgaPulseBit(MOL.Module_FPGA*c,U1 d,U1 f,U4 h){if(*(U1*)((U1*)c+144)==0){}else{for(I4 i=0;(U4)i<h;i=i+1){FpgaToggleBit(c,d,f);}}}
internal static unsafe void FpgaUpdate(MOL.Module_FPGA*c){}
/// <summary>
/// Like FpgaToggleBit, but it reads and writes the register through the bank routines and not
/// through the shadow.
/// </summary>
internal static unsafe void FpgaToggleBankBit(MOL.Module_FPGA*c,U1 bank,U1 register,U1 bitIndex){if(*(U1*)((U1*)c+144)==0){}else{U1 d;U1 f=(U1)(1u<<bitIndex);d=FpgaReadBank(c,bank,register);d=(U1)(d^f);FpgaWriteBank(c,bank,register,d);}}
internal static unsafe void FpgaPulseBankBit(MOL.Module_FPGA*c,U1 bank,U1 register,U1 bitIndex,U4 count){if(*(U1*)((U1*)c+144)==0){}else{for(I4 d=0;(U4)d<count;d=d+1){FpgaToggleBankBit(c,bank,register,bitIndex);}}}
/// <summary>
/// Bit 1 (value 2) of register 17 holds the enable flag. Clearing it with 253 keeps the other bits.
/// </summary>
internal static unsafe void FpgaSetEnable(MOL.Module_FPGA*c,bool d){U1 f=FpgaGetShadow(c,17);if(d){f=(U1)(f|2);}else{f=(U1)(f&253);}FpgaWrite(c,17,f);}
internal static unsafe bool FpgaGetEnable(MOL.Module_FPGA*c){return (FpgaGetShadow(c,17)&2)!=0;}
/// <summary>
/// Period times the clock factor at +8, truncated to an unsigned word, is written to registers
/// 39-42, low byte first. With factor 1e8 and d=1e-6, the 100 goes to register 39 and 0 to
/// registers 40-42.
/// </summary>
internal static unsafe void FpgaSetPeriod(MOL.Module_FPGA*c,R8 d){d=d* *(R8*)((U1*)c+8);U4 f=(U4)d;FpgaWrite(c,39,(U1)(f&255));f=f>>8;FpgaWrite(c,40,(U1)(f&255));f=f>>8;FpgaWrite(c,41,(U1)(f&255));f=f>>8;FpgaWrite(c,42,(U1)(f&255));}
/// <summary>
/// Rebuilds the word from the shadows of registers 39-42 and divides it by the factor at +8.
/// Because FpgaSetPeriod truncates, the result can be slightly below the value that was set.
/// </summary>
internal static unsafe R8 FpgaGetPeriod(MOL.Module_FPGA*c){U4 d=FpgaGetShadow(c,39)&255u;d=d|((FpgaGetShadow(c,40)&255u)<<8);d=d|((FpgaGetShadow(c,41)&255u)<<16);d=d|((FpgaGetShadow(c,42)&255u)<<24);return d/ *(R8*)((U1*)c+8);}
/// <summary>
/// The trigger flag is bit 2 (value 4) of register 17, beside the enable bit.
/// </summary>
internal static unsafe void FpgaSetTrigger(MOL.Module_FPGA*c,bool d){U1 f=FpgaGetShadow(c,17);if(d){f=(U1)(f|4);}else{f=(U1)(f&251);}FpgaWrite(c,17,f);}
internal static unsafe bool FpgaGetTrigger(MOL.Module_FPGA*c){return (FpgaGetShadow(c,17)&4)!=0;}
/// <summary>
/// Clears bit d of register 34 and then sets it from f. For example, d=3 and f=true turn a shadow
/// of 0 into 8.
/// </summary>
internal static unsafe void FpgaSetChannel(MOL.Module_FPGA*c,I2 d,bool f){U1 h=FpgaGetShadow(c,34);h=(U1)(h&~(1u<<d));I4 i;if(f){i=1;}else{i=0;}h=(U1)(h|(i<<d));FpgaWrite(c,34,h);}
internal static unsafe bool FpgaGetChannel(MOL.Module_FPGA*c,I2 d){return (FpgaGetShadow(c,34)&1<<d)!=0;}
/// <summary>
/// Bit 2 of register 10 holds the loop flag. It is cleared with 251 before it is set again.
/// </summary>
internal static unsafe void FpgaSetLoop(MOL.Module_FPGA*c,bool d){U1 f=FpgaGetShadow(c,10);f=(U1)(f&251);if(d){f=(U1)(f|4);}FpgaWrite(c,10,f);}
internal static unsafe bool FpgaGetLoop(MOL.Module_FPGA*c){return (FpgaGetShadow(c,10)&4)!=0;}
/// <summary>
/// Bit 7 of register 10 is the reset line. The parameterless overload drives it high and then low.
/// </summary>
internal static unsafe void FpgaReset(MOL.Module_FPGA*c,bool d){U1 f=FpgaGetShadow(c,10);if(d){FpgaWrite(c,10,(U1)(f|128));}else{FpgaWrite(c,10,(U1)(f&127));}}
internal static unsafe void FpgaReset(MOL.Module_FPGA*c){FpgaReset(c,true);FpgaReset(c,false);}
/// <summary>
/// Pulses bit 2 of register 1 high and then low. The other bits keep their shadow values.
/// </summary>
internal static unsafe void FpgaStrobe(MOL.Module_FPGA*c){U1 d=FpgaGetShadow(c,1);d=(U1)(d|4u);FpgaWrite(c,1,d);d=(U1)(d&4294967291u);FpgaWrite(c,1,d);}
/// <summary>
/// Clears bits 4-5 of register 1 and puts x&amp;3 there. For example, x=2 adds 32.
/// </summary>
internal static unsafe void FpgaSetMode(MOL.Module_FPGA*c,U1 x){U1 d=FpgaGetShadow(c,1);d=(U1)(d&4294967247u);d=(U1)(d|((x&3u)<<4));FpgaWrite(c,1,d);}
/// <summary>
/// Replaces bits 0-2 of register 2 with x&amp;7.
/// </summary>
internal static unsafe void FpgaSetGain(MOL.Module_FPGA*c,U1 x){U1 d=FpgaGetShadow(c,2);d=(U1)(d&4294967288u);d=(U1)(d|x&7u);FpgaWrite(c,2,d);}
internal static unsafe U4 FpgaGetStatus(MOL.Module_FPGA*c){return FpgaRead(c,6);}
/// <summary>
/// Uses the low three bits of register 1 as an index from 0 to 7 and reads register 59 after each
/// write. The eight bytes go to d, so d needs room for 8. Register 1 is left with index 7.
/// </summary>
internal static unsafe void FpgaReadId(MOL.Module_FPGA*c,U1*d){U1 f=FpgaGetShadow(c,1);f=(U1)(f&248);for(I4 h=0;h<8;h=h+1){FpgaWrite(c,1,f);*(U1*)((U1*)d+h)=FpgaRead(c,59);f=(U1)(f+1u);}}
/// <summary>
/// Register 49 selects the element d and register 50 gets f+1. Bit 1 of register 31 at 0 selects
/// side A, and bit 2 is then pulsed 0-1-0 to load the value.
/// </summary>
internal static unsafe void FpgaWriteDelayA(MOL.Module_FPGA*c,U1 d,U1 f){FpgaWrite(c,49,d);FpgaWrite(c,50,(U1)(f+1));FpgaWriteBit(c,31,1,0);FpgaWriteBit(c,31,2,0);FpgaWriteBit(c,31,2,1);FpgaWriteBit(c,31,2,0);}
/// <summary>
/// Undoes the +1 that FpgaWriteDelayA adds: a stored 11 reads back as 10.
/// </summary>
internal static unsafe U1 FpgaReadDelayA(MOL.Module_FPGA*c,U1 d){FpgaWrite(c,49,d);FpgaWriteBit(c,31,1,0);return (U1)(FpgaRead(c,58)-1u);}
/// <summary>
/// Side B stores f-1, so its read adds 1 to restore the value.
/// </summary>
internal static unsafe U1 FpgaReadDelayB(MOL.Module_FPGA*c,U1 d){FpgaWrite(c,49,d);FpgaWriteBit(c,31,1,1);return (U1)(FpgaRead(c,58)+1u);}
internal static unsafe void FpgaWriteDelayB(MOL.Module_FPGA*c,U1 d,U1 f){FpgaWrite(c,49,d);FpgaWrite(c,50,(U1)(f-1));FpgaWriteBit(c,31,1,1);FpgaWriteBit(c,31,2,0);FpgaWriteBit(c,31,2,1);FpgaWriteBit(c,31,2,0);}
/// <summary>
/// Bit 0 of +12 set means logging is off. Print, push and pop all check it first.
/// </summary>
internal static unsafe void LogDisable(MY_LOG*c){*(I4*)((U1*)c+12)=*(I4*)((U1*)c+12)|1;}
internal static unsafe void LogEnable(MY_LOG*c){*(I4*)((U1*)c+12)=*(I4*)((U1*)c+12)&-2;}
/// <summary>
/// Only an open log is closed and reopened, with the file name at +0. The handle is replaced by
/// LogOpen.
/// </summary>
internal static unsafe void LogReopen(MY_LOG*c){if(*(I4*)((U1*)c+16)!=0){fclose((_iobuf*)*(I4*)((U1*)c+16));LogOpen(c);}}
internal static unsafe void LogOpen(MY_LOG*c,D*d){LogSetFileName(c,d);LogOpen(c);}
internal static unsafe void LogClose(MY_LOG*c){if(*(I4*)((U1*)c+16)!=0){fclose((_iobuf*)*(I4*)((U1*)c+16));*(I4*)((U1*)c+16)=0;}}
/// <summary>
/// The prefixes are a stack of string slots at the array in +4, with the count at +8. Once 255
/// entries are held, further pushes are ignored.
/// </summary>
internal static unsafe void LogPushPrefix(MY_LOG*c,D*d){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+8)>=255){return;}strasgn((D**)(*(I4*)((U1*)c+4)+*(I4*)((U1*)c+8)*4),d);*(I4*)((U1*)c+8)=*(I4*)((U1*)c+8)+1;}}
/// <summary>
/// An empty stack is left unchanged. Otherwise the top slot is passed to string_delete and the
/// count drops by one.
/// </summary>
internal static unsafe void LogPopPrefix(MY_LOG*c){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+8)==0){return;}string_delete((D**)(*(I4*)((U1*)c+4)+(*(I4*)((U1*)c+8)-1)*4));*(I4*)((U1*)c+8)=*(I4*)((U1*)c+8)-1;}}
/// <summary>
/// Opens the log on first use. Each message is flushed at once, so the file stays current even if
/// the process stops.
/// </summary>
internal static unsafe void LogPrint(MY_LOG*c,U4 d,D*f){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+16)==0){LogOpen(c);}fprintf((_iobuf*)*(I4*)((U1*)c+16),f,d);fflush((_iobuf*)*(I4*)((U1*)c+16));}}
internal static unsafe void LogPrint(MY_LOG*c,I4 d,D*f){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+16)==0){LogOpen(c);}fprintf((_iobuf*)*(I4*)((U1*)c+16),f,d);fflush((_iobuf*)*(I4*)((U1*)c+16));}}
internal static unsafe void LogPrint(MY_LOG*c,D*d,D*f){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+16)==0){LogOpen(c);}fprintf((_iobuf*)*(I4*)((U1*)c+16),f,d);fflush((_iobuf*)*(I4*)((U1*)c+16));}}
internal static unsafe void LogPrint(MY_LOG*c,R8 d,D*f){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+16)==0){LogOpen(c);}fprintf((_iobuf*)*(I4*)((U1*)c+16),f,d);fflush((_iobuf*)*(I4*)((U1*)c+16));}}
/// <summary>
/// Dumps to the log's own file handle at +16. That handle must already be open, because no lazy
/// open happens here.
/// </summary>
internal static unsafe void LogDump(MY_LOG*c,D*d,U4 f){LogDump(c,(_iobuf*)*(I4*)((U1*)c+16),(U1*)d,f);}
internal static unsafe void LogDump(MY_LOG*c,U1*d,U4 f){LogDump(c,(_iobuf*)*(I4*)((U1*)c+16),d,f);}
/// <summary>
/// The handle d passed in is not used. The dump goes to the handle at +16.
/// </summary>
internal static unsafe void LogDump(MY_LOG*c,_iobuf*d,D*f,U4 h){LogDump(c,(_iobuf*)*(I4*)((U1*)c+16),(U1*)f,h);}
internal static unsafe void LogDump(MY_LOG*c,U4*d,U4 f){LogDump(c,(_iobuf*)*(I4*)((U1*)c+16),d,f);}
internal static void debugdump_push_level(){debugdump_level=debugdump_level+1;}
/// <summary>
/// The level never goes below 0.
/// </summary>
internal static void debugdump_pop_level(){if(debugdump_level==0){debugdump_level=0;}else{debugdump_level=debugdump_level-1;}}
/// <summary>
/// Allocates a 1023-byte buffer at +16 and starts the write pointer +12 three bytes in. The byte
/// count +8 and the word +20 are reset, and the RAM number +24 is set by SramPortSelect.
/// </summary>
internal static unsafe void SramPortOpen(MOL.SRAM_PORT*c,U4 ram_number){*(I4*)((U1*)c+8)=0;SramPortSelect(c,ram_number);*(I4*)((U1*)c+4)=1023;U1*d=(U1*)Allocate((U4)(*(I4*)((U1*)c+4)));*(I4*)((U1*)c+16)=(I4)d;*(I4*)((U1*)c+12)=*(I4*)((U1*)c+16)+3;*(I4*)((U1*)c+20)=0;}
/// <summary>
/// Selecting a RAM also resets both counters, so any data counted before belongs to the earlier
/// RAM.
/// </summary>
internal static unsafe void SramPortSelect(MOL.SRAM_PORT*c,U4 d){*(I4*)((U1*)c+24)=(I4)d;*(I4*)((U1*)c+8)=0;*(I4*)((U1*)c+20)=0;}
/// <summary>
/// Bits 0-1 of the RAM number go to bits 6-7. For numbers of 4 and above, bits 2-3 also go to bits
/// 4-5. RAM 6 gives 128|16 = 144, and RAM 1 gives 64.
/// </summary>
internal static unsafe U1 SramPortAddressBits(MOL.SRAM_PORT*c){U1 d=(U1)((*(I4*)((U1*)c+24)&3)<<6);if((U4)(*(I4*)((U1*)c+24))>=4u){d=(U1)(d|((*(I4*)((U1*)c+24)&12)<<2));}return d;}
/// <summary>
/// Frees the buffer if one is set and zeroes every field, so a later SramPortOpen starts clean.
/// </summary>
internal static unsafe void SramPortClose(MOL.SRAM_PORT*c){if(*(I4*)((U1*)c+16)!=0){delete((void*)*(I4*)((U1*)c+16));}*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+8)=0;*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+16)=0;*(I4*)((U1*)c+12)=0;*(I4*)((U1*)c+24)=0;}
/// <summary>
/// Sets the default field values, clears all flags and the eight words at +40, and sets +72 to 8.
/// The packed words at +32 and +36 are not set here.
/// </summary>
internal static unsafe MOL.SIGNATURE*SignatureConstruct(MOL.SIGNATURE*c){*(I2*)((U1*)c+14)=1000;*(D*)((U1*)c+16)=43;*(D*)((U1*)c+17)=58;*(D*)((U1*)c+18)=1;*(D*)((U1*)c+19)=0;*(D*)((U1*)c+28)=0;*(D*)((U1*)c+4)=0;*(D*)((U1*)c+20)=8;*(D*)c=0;*(D*)((U1*)c+1)=0;*(D*)((U1*)c+2)=0;*(D*)((U1*)c+3)=0;*(D*)((U1*)c+23)=0;*(D*)((U1*)c+22)=0;*(D*)((U1*)c+25)=0;*(D*)((U1*)c+24)=0;*(D*)((U1*)c+26)=0;*(D*)((U1*)c+27)=0;*(D*)((U1*)c+21)=0;I4 d;for(d=0;d<8;d=d+1){*(D*)((U1*)c+5+d)=0;}*(I4*)((U1*)c+72)=8;for(d=0;d<8;d=d+1){*(I4*)((U1*)c+40+d*4)=0;}return c;}
internal static unsafe void SignatureDestroy(MOL.SIGNATURE*c){}
/// <summary>
/// Splits word +32: bits 0-1 go to +19, bit 2 to +18, bits 3-10 to +17, bits 11-18 to +16 and bits
/// 19 and up to +14. In word +36, bits 0-2 each set two flags, bits 5-10 go to +20 and bits 11-15
/// to +8..+12. Bits 16 and up depend on signature_module_id. With version 2 or higher, the AWG801
/// case also reads two bytes from +40.
/// </summary>
internal static unsafe void SignatureUnpack(MOL.SIGNATURE*c){U4 d=(U4)(*(I4*)((U1*)c+32));*(D*)((U1*)c+19)=(D)((I4)d&3);d=d>>2;if((d&1)!=0){*(D*)((U1*)c+18)=1;}else{*(D*)((U1*)c+18)=0;}d=d>>1;*(D*)((U1*)c+17)=(D)((I4)d&255);d=d>>8;*(D*)((U1*)c+16)=(D)((I4)d&255);d=d>>8;*(I2*)((U1*)c+14)=(I2)d;d=(U4)(*(I4*)((U1*)c+36));*(D*)((U1*)c+3)=0;*(D*)((U1*)c+2)=0;*(D*)((U1*)c+1)=0;*(D*)c=0;for(I4 f=0;f<8;f=f+1){*(D*)((U1*)c+5+f)=0;}if((d&1)!=0){*(D*)c=1;*(D*)((U1*)c+5)=1;}if((d&2)!=0){*(D*)((U1*)c+1)=1;*(D*)((U1*)c+6)=1;}if((d&4)!=0){*(D*)((U1*)c+2)=1;*(D*)((U1*)c+7)=1;}if((d&8)!=0){*(D*)((U1*)c+3)=1;}if((d&16)!=0){*(D*)((U1*)c+4)=1;}else{*(D*)((U1*)c+4)=0;}*(D*)((U1*)c+20)=(D)((d>>5)&63);*(bool*)((U1*)c+8)=(d&2048u)!=0;*(bool*)((U1*)c+9)=(d&4096u)!=0;*(bool*)((U1*)c+10)=(d&8192u)!=0;*(bool*)((U1*)c+11)=(d&16384u)!=0;*(bool*)((U1*)c+12)=(d&32768u)!=0;U4 h=signature_module_id;switch(h){case (U4)MOL.MODULE_ID.AWG472:*(D*)((U1*)c+28)=(D)((d&196608u)>>16);break;case (U4)MOL.MODULE_ID.AWG801:*(D*)((U1*)c+23)=(D)((d&196608u)>>16);*(bool*)((U1*)c+22)=(d&262144u)!=0;*(D*)((U1*)c+24)=(D)((d&33030144u)>>19);*(D*)((U1*)c+25)=(D)((d&2113929216u)>>25);if(signature_version>=2){*(D*)((U1*)c+26)=(D)(*(I4*)((U1*)c+40)&255);*(D*)((U1*)c+27)=(D)((*(I4*)((U1*)c+40)>>8)&255);}break;case 13057:*(D*)((U1*)c+21)=(D)((d&196608u)>>16);break;}}
/// <summary>
/// Mirror of SignatureUnpack. Each low bit of +36 is set if either of its two flags is set. With
/// the defaults from SignatureConstruct, word +32 becomes
/// (1000&lt;&lt;19)|(43&lt;&lt;11)|(58&lt;&lt;3)|4 = 524376532. For AWG801 with version 2 or
/// higher, word +40 is rebuilt only when +72 is nonzero.
/// </summary>
internal static unsafe void SignaturePack(MOL.SIGNATURE*c){*(I4*)((U1*)c+32)=0;*(I4*)((U1*)c+32)=*(I4*)((U1*)c+32)|(*(U2*)((U1*)c+14)&8191)<<19;*(I4*)((U1*)c+32)=*(I4*)((U1*)c+32)|(*(U1*)((U1*)c+16)&255)<<11;*(I4*)((U1*)c+32)=*(I4*)((U1*)c+32)|(*(U1*)((U1*)c+17)&255)<<3;if(*(U1*)((U1*)c+18)!=0){*(I4*)((U1*)c+32)=*(I4*)((U1*)c+32)|4;}*(I4*)((U1*)c+32)=*(I4*)((U1*)c+32)|*(U1*)((U1*)c+19)&3;*(I4*)((U1*)c+36)=0;if(*(U1*)c!=0||*(U1*)((U1*)c+5)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|1;}if(*(U1*)((U1*)c+1)!=0||*(U1*)((U1*)c+6)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|2;}if(*(U1*)((U1*)c+2)!=0||*(U1*)((U1*)c+7)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|4;}if(*(U1*)((U1*)c+3)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|8;}if(*(U1*)((U1*)c+4)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|16;}*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+20)&63)<<5;if(*(U1*)((U1*)c+8)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|2048;}if(*(U1*)((U1*)c+9)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|4096;}if(*(U1*)((U1*)c+10)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|8192;}if(*(U1*)((U1*)c+11)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|16384;}if(*(U1*)((U1*)c+12)!=0){*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|32768;}U4 d=signature_module_id;switch(d){case (U4)MOL.MODULE_ID.AWG472:*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+28)&3)<<16;break;case (U4)MOL.MODULE_ID.AWG801:*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+23)&3)<<16;I4 f;if(*(U1*)((U1*)c+22)!=0){f=1;}else{f=0;}*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|f<<18;*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+24)&63)<<19;*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+25)&63)<<25;if((signature_version>=2)&&(*(I4*)((U1*)c+72)!=0)){*(I4*)((U1*)c+40)=0;*(I4*)((U1*)c+40)=(*(U1*)((U1*)c+26)&255);*(I4*)((U1*)c+40)=*(I4*)((U1*)c+40)|((*(U1*)((U1*)c+27)&255)<<8);}break;case 13057:*(I4*)((U1*)c+36)=*(I4*)((U1*)c+36)|(*(U1*)((U1*)c+21)&3)<<16;break;}}
/// <summary>
/// Reads the 8-byte form. Byte 2 holds the 2-bit field in bits 0-1 and the flags in bits 2-4. Its
/// bits 5-6 hold a field that depends on the module id, and bit 7 is used only for the AWG801. Byte 4
/// sets the eight flags at +5..+12, bit 0 first.
/// </summary>
internal static unsafe void SignatureReadBytes(MOL.SIGNATURE*c,U1*d){*(U1*)((U1*)c+16)=*(U1*)d;*(U1*)((U1*)c+17)=*(U1*)((U1*)d+1);U1 f=*(U1*)((U1*)d+2);*(D*)((U1*)c+19)=(D)(f&3);*(bool*)((U1*)c+18)=(f&4)!=0;*(bool*)((U1*)c+4)=(f&8)!=0;*(bool*)((U1*)c+3)=(f&16)!=0;*(U1*)((U1*)c+20)=*(U1*)((U1*)d+3);f=*(U1*)((U1*)d+4);for(I4 h=0;h<8;h=h+1){*(bool*)((U1*)c+5+h)=(f&1<<h)!=0;}U4 i=signature_module_id;switch(i){case (U4)MOL.MODULE_ID.AWG472:*(D*)((U1*)c+28)=(D)((*(U1*)((U1*)d+2)&96)>>5);break;case (U4)MOL.MODULE_ID.AWG801:*(D*)((U1*)c+23)=(D)((*(U1*)((U1*)d+2)&96)>>5);*(bool*)((U1*)c+22)=(*(U1*)((U1*)d+2)&128)!=0;*(D*)((U1*)c+24)=(D)(*(U1*)((U1*)d+5)&63);*(D*)((U1*)c+25)=(D)(*(U1*)((U1*)d+6)&63);break;case 13057:*(D*)((U1*)c+21)=(D)((*(U1*)((U1*)d+2)&96)>>5);break;}}
/// <summary>
/// Copies the two extra bytes into +26 and +27. The reverse is done by SignatureWriteExtra.
/// </summary>
internal static unsafe void SignatureReadExtra(MOL.SIGNATURE*c,U1*d){*(U1*)((U1*)c+26)=*(U1*)d;*(U1*)((U1*)c+27)=*(U1*)((U1*)d+1);}
/// <summary>
/// Mirror of SignatureReadBytes. Byte 4 is cleared and rebuilt, byte 7 is always written as 0, and
/// bytes 5-6 are zeroed for any module id not listed.
/// </summary>
internal static unsafe void SignatureWriteBytes(MOL.SIGNATURE*c,U1*d){*(U1*)d=*(U1*)((U1*)c+16);*(U1*)((U1*)d+1)=*(U1*)((U1*)c+17);*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)c+19)&3);if(*(U1*)((U1*)c+18)!=0){*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|4);}if(*(U1*)((U1*)c+4)!=0){*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|8);}if(*(U1*)((U1*)c+3)!=0){*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|16);}*(U1*)((U1*)d+3)=*(U1*)((U1*)c+20);*(D*)((U1*)d+4)=0;for(I4 f=0;f<8;f=f+1){if(*(U1*)((U1*)c+5+f)!=0){*(D*)((U1*)d+4)=(D)(*(U1*)((U1*)d+4)|1<<f);}}U4 h=signature_module_id;switch(h){case (U4)MOL.MODULE_ID.AWG472:*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|(*(U1*)((U1*)c+28)&3)<<5);break;case (U4)MOL.MODULE_ID.AWG801:*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|(*(U1*)((U1*)c+23)&3)<<5);if(*(U1*)((U1*)c+22)!=0){*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|128);}*(D*)((U1*)d+5)=(D)(*(U1*)((U1*)c+24)&63);*(D*)((U1*)d+6)=(D)(*(U1*)((U1*)c+25)&63);break;case 13057:*(D*)((U1*)d+2)=(D)(*(U1*)((U1*)d+2)|(*(U1*)((U1*)c+21)&3)<<5);break;default:*(D*)((U1*)d+6)=0;*(D*)((U1*)d+5)=0;break;}*(D*)((U1*)d+7)=0;}
/// <summary>
/// Writes the two bytes and then zeroes bytes 2 to 31, so d must point to at least 32 bytes.
/// </summary>
internal static unsafe void SignatureWriteExtra(MOL.SIGNATURE*c,U1*d){*(U1*)d=*(U1*)((U1*)c+26);*(U1*)((U1*)d+1)=*(U1*)((U1*)c+27);for(I4 f=2;f<32;f=f+1){*(D*)((U1*)d+f)=0;}}
/// <summary>
/// Frees the owned signature at +420 with flag 1, clears the pointer and the word +576, and resets
/// the modified flag at +20.
/// </summary>
internal static unsafe void SignatureManagerClear(MOL.SIGNATURE_MANAGER*c){if(*(I4*)((U1*)c+420)!=0){SignatureDelete((MOL.SIGNATURE*)*(I4*)((U1*)c+420),1);}*(I4*)((U1*)c+420)=0;*(I4*)((U1*)c+576)=0;*(D*)((U1*)c+20)=0;}
internal static unsafe void*SignatureDelete(MOL.SIGNATURE*c,U4 d){SignatureDestroy(c);if((d&1)!=0){delete(c);}return c;}
internal static unsafe void SignatureManagerSetModified(MOL.SIGNATURE_MANAGER*c,bool d){*(bool*)((U1*)c+20)=d;}
internal static unsafe void SynLoad(MOL.SYN.SYN_100*c,D*x){}
internal static unsafe void SynClrReset(MOL.SYN.SYN_CLR*c){SynSetReset((MOL.SYN.SYN_100*)c,false);}
internal static unsafe void SynSet(MOL.SYN.SYN_100*c,U4 d){}
internal static unsafe void SynSet(MOL.SYN.SYN_100*c,U4 d,U4 f){}
internal static unsafe void SynClear(MOL.SYN.SYN_100*c,U4 d,U4 f){}
internal static unsafe void SynClear(MOL.SYN.SYN_100*c){}
internal static unsafe void SynSet(MOL.SYN.SYN_100*c){}
internal static unsafe void SynUpdate(MOL.SYN.SYN_100*c){}
internal static unsafe U4 SynRead(MOL.SYN.SYN_100*c,U4 d){return 0;}
internal static unsafe void SynWriteA(MOL.SYN.SYN_100*c,U4 d){SynSetDataA(c,d);SynLatch(c);}
internal static unsafe void SynLatch(MOL.SYN.SYN_100*c){SynSetReset(c,true);SynSetReset(c,false);exv(c,true);exv(c,false);exx(c,true);exx(c,false);exv(c,true);exv(c,false);}
internal static unsafe void SynWriteB(MOL.SYN.SYN_100*c,U4 d){SynSetReset(c,true);SynSetReset(c,false);exv(c,true);exv(c,false);SynSetDataB(c,d);exx(c,true);exx(c,false);exv(c,true);exv(c,false);}
internal static unsafe void SynWriteC(MOL.SYN.SYN_100*c,U4 d){SynSetDataC(c,d);SynLatch(c);}
internal static unsafe void SynWriteD(MOL.SYN.SYN_100*c,U4 d){SynSetReset(c,true);SynSetReset(c,false);exv(c,true);exv(c,false);SynSetDataD(c,d);exx(c,true);exx(c,false);}
internal static unsafe USB.PORT_IO*PortIoConstruct(USB.PORT_IO*c){*(I4*)c=255;*(I4*)((U1*)c+4)=0;return c;}
internal static unsafe void Uidc2Destroy(USB.UIDC2*c){}
internal static unsafe void Uidc2SetLog(USB.UIDC2*c,_iobuf*d){UsbIdcSetLog((USB.USB_IDC*)c,d);}
internal static unsafe void Uidc2Write(USB.UIDC2*c,U1*d){UsbxWriteBlock((USB.USBX*)c,d);}
internal static unsafe void Uidc2SetDirectionBit(USB.UIDC2*c,U4 d,U4 f,U4 h){set_bit((U4*)((U1*)c+492+(I4)(d*8u)),f,h);}
internal static unsafe I4 Uidc2GetValueBit(USB.UIDC2*c,I4 d,I4 f){return bit((U4)(*(I4*)((U1*)c+492+d*8+4)),(U4)f);}
internal static unsafe void Uidc2SetValueBit(USB.UIDC2*c,I4 d,I4 f,I4 h){set_bit((U4*)((U1*)c+492+d*8+4),(U4)f,(U4)h);}
internal static unsafe void Uidc2MapPin(USB.UIDC2*c,I4 d,I4*f,I4*h){bool i;if((d-(d/2)*2)!=0){i=true;}else{i=false;}d=d-1;d=d/2;if((d>=0)&&(d<=7)){*h=d;if(i){*f=3;}else{*f=2;}}else if((d>=8)&&(d<=15)){*h=d-8;if(i){*f=1;}else{*f=0;}}else if((d>=16)&&(d<=23)){*h=d-16;if(i){*f=5;}else{*f=4;}}}
internal static unsafe void Uidc2MapConnectorPin(USB.UIDC2*c,I4 d,I4*f,I4*h){I4 i,j;if(d<=50){j=0;}else{j=6;d=d-50;}if((d-(d/2)*2)!=0){d=d>>1;i=d/8;d=d-(i*8);*h=7-d;*f=j+(i*2);}else{d=d-1;d=d>>1;i=d/8;d=d-(i*8);*h=7-d;*f=j+(i*2+1);}}
internal static unsafe U4 Uidc2GetPortValue(USB.UIDC2*c,I4 d){return (U4)(*(I4*)((U1*)c+492+d*8+4));}
internal static unsafe void Uidc2SetPortValue(USB.UIDC2*c,I4 d,U4 f){*(I4*)((U1*)c+492+d*8+4)=(I4)f;}
/// <summary>
/// Resets the page, which finishes it first if it is still being written, then frees the page
/// object when bit 0 of d is set.
/// </summary>
internal static unsafe void*UserPageDelete(MOL.User_Page*c,U4 d){UserPageReset(c);if((d&1)!=0){delete(c);}return c;}
/// <summary>
/// The remaining-page counter at +4 is set back to the page count, +6 is zeroed, and page 0 becomes
/// current.
/// </summary>
internal static unsafe void PageManagerReset(MOL.uPage_Manager*c){*(I2*)((U1*)c+4)=(I2)(*(I4*)((U1*)c+768));*(I2*)((U1*)c+6)=0;*(I2*)((U1*)c+772)=0;}
internal static unsafe U4 PageManagerGetMemorySize(MOL.uPage_Manager*c){return (U4)(*(I4*)((U1*)c+748));}
internal static unsafe void PageManagerSetMemorySize(MOL.uPage_Manager*c,U4 d){*(I4*)((U1*)c+748)=(I4)d;}
/// <summary>
/// Page size is memory size divided by page count, minus 16. For example, 65536 with 4 pages gives
/// 16368. A count of 0 throws DivideByZeroException. The last page is selected.
/// </summary>
internal static unsafe void PageManagerSetPageCount(MOL.uPage_Manager*c,U4 d){*(I4*)((U1*)c+768)=(I4)d;*(I2*)((U1*)c+4)=(I2)d;*(I4*)((U1*)c+752)=(I4)((U4)(*(I4*)((U1*)c+748))/(U4)(*(I4*)((U1*)c+768)))-16;PageManagerSelectPage(c,(I4)d-1);}
internal static unsafe U4 PageManagerGetPageCount(MOL.uPage_Manager*c){return (U4)(*(I4*)((U1*)c+768));}
internal static unsafe I2 PageManagerGetPages(MOL.uPage_Manager*c){return *(I2*)((U1*)c+4);}
/// <summary>
/// Pages are 724-byte User_Page records at +16, indexed by the current page at +772. The other
/// per-page helpers below use the same address.
/// </summary>
internal static unsafe void PageManagerStopPage(MOL.uPage_Manager*c){UserPageStop((MOL.User_Page*)(*(I4*)((U1*)c+16)+*(I2*)((U1*)c+772)*724));}
/// <summary>
/// Waveforms are 132-byte WF records at +744, one per page, and are copied with WfAssign.
/// </summary>
internal static unsafe void PageManagerStoreWaveform(MOL.uPage_Manager*c,MOL.WF*d){WfAssign((MOL.WF*)(*(I4*)((U1*)c+744)+*(I2*)((U1*)c+772)*132),d);}
internal static unsafe void PageManagerLoadWaveform(MOL.uPage_Manager*c,MOL.WF*d){WfAssign(d,(MOL.WF*)(*(I4*)((U1*)c+744)+*(I2*)((U1*)c+772)*132));}
internal static unsafe void PageManagerSetRam(MOL.uPage_Manager*c,I2 d){*(I2*)((U1*)c+756)=d;UserPageSetRam((MOL.User_Page*)(*(I4*)((U1*)c+16)+*(I2*)((U1*)c+772)*724),d);}
/// <summary>
/// The shared word counter at +776 is passed along, so it counts words across all pages until
/// cleared.
/// </summary>
internal static unsafe void PageManagerWrite(MOL.uPage_Manager*c,U4 d){UserPagePutWord((MOL.User_Page*)(*(I4*)((U1*)c+16)+*(I2*)((U1*)c+772)*724),d,(U4*)((U1*)c+776));}
internal static unsafe void PageManagerFinish(MOL.uPage_Manager*c){UserPageFinish((MOL.User_Page*)(*(I4*)((U1*)c+16)+*(I2*)((U1*)c+772)*724));}
internal static unsafe void PageManagerSetPageFlag(MOL.uPage_Manager*c,bool d){UserPageSetFlag((MOL.User_Page*)(*(I4*)((U1*)c+16)+*(I2*)((U1*)c+772)*724),d);}
/// <summary>
/// Reapplies the memory size and page count saved at +780 and +784. This also recomputes the page
/// size and selects the last page.
/// </summary>
internal static unsafe void PageManagerRestore(MOL.uPage_Manager*c){PageManagerConfigure(c,(U4)(*(I4*)((U1*)c+780)),(U4)(*(I4*)((U1*)c+784)));}
internal static unsafe void PageManagerClearCounters(MOL.uPage_Manager*c){*(I4*)((U1*)c+760)=0;*(I4*)((U1*)c+764)=0;}
internal static unsafe U4 PageManagerGetPageSize(MOL.uPage_Manager*c){return (U4)(*(I4*)((U1*)c+752));}
internal static unsafe void PageManagerSetPageSize(MOL.uPage_Manager*c,U4 d){*(I4*)((U1*)c+752)=(I4)d;}
/// <summary>
/// The user page is a User_Page embedded at +20, separate from the page array.
/// </summary>
internal static unsafe void PageManagerStopUserPage(MOL.uPage_Manager*c){UserPageStop((MOL.User_Page*)((U1*)c+20));}
internal static unsafe void PageManagerSend(MOL.uPage_Manager*c,TP*d,U4 f,U4 h){UserPageSend((MOL.User_Page*)((U1*)c+20),d,f,(U4*)((U1*)c+776),h);}
internal static unsafe void PageManagerSetUserRam(MOL.uPage_Manager*c,I2 d){*(I2*)((U1*)c+756)=d;UserPageSetRam((MOL.User_Page*)((U1*)c+20),d);}
internal static unsafe void PageManagerWriteHeader(MOL.uPage_Manager*c,TP*d){UserPageWriteHeader((MOL.User_Page*)((U1*)c+20),d,0,0,0u);}
/// <summary>
/// Frees the buffer at +164 if it is set and zeroes the pointer, but keeps the other fields.
/// </summary>
internal static unsafe void UserPageFreeBuffer(MOL.User_Page*c){if(*(I4*)((U1*)c+164)!=0){delete((void*)*(I4*)((U1*)c+164));}*(I4*)((U1*)c+164)=0;}
/// <summary>
/// Zeroes the counters and the state, sets +168 to 65520 and sets the four byte settings at
/// +174..+177. It does not free +164, so callers free it first, as UserPageReset does.
/// </summary>
internal static unsafe void UserPageClear(MOL.User_Page*c){*(I2*)((U1*)c+144)=0;*(I2*)((U1*)c+146)=0;*(I2*)((U1*)c+148)=0;*(I4*)((U1*)c+160)=0;*(I4*)((U1*)c+152)=0;*(I4*)((U1*)c+156)=0;*(I4*)((U1*)c+164)=0;*(I4*)((U1*)c+168)=65520;*(I2*)((U1*)c+172)=0;*(I2*)((U1*)c+136)=0;*(I2*)((U1*)c+138)=0;*(I4*)((U1*)c+140)=0;*(D*)((U1*)c+174)=0;*(D*)((U1*)c+175)=10;*(D*)((U1*)c+176)=1;*(D*)((U1*)c+177)=1;}
/// <summary>
/// A page in state 2 is finished before its buffer is freed and every field is cleared.
/// </summary>
internal static unsafe void UserPageReset(MOL.User_Page*c){if(*(I2*)((U1*)c+136)==2){UserPageFinish(c);}if(*(I4*)((U1*)c+164)!=0){delete((void*)*(I4*)((U1*)c+164));}UserPageClear(c);}
internal static unsafe void UserPageSetFlag(MOL.User_Page*c,bool d){if(d){*(I4*)((U1*)c+140)=*(I4*)((U1*)c+140)|1;}else{*(I4*)((U1*)c+140)=*(I4*)((U1*)c+140)&-2;}}
internal static unsafe bool UserPageIsActive(MOL.User_Page*c){return *(I2*)((U1*)c+136)!=0;}
/// <summary>
/// The RAM number is kept at +172. The page is then used as an SRAM_PORT, whose select resets the
/// byte counters.
/// </summary>
internal static unsafe void UserPageSetRam(MOL.User_Page*c,I2 d){*(I2*)((U1*)c+172)=d;SramPortSelect((MOL.SRAM_PORT*)c,(U4)(*(I2*)((U1*)c+172)));}
/// <summary>
/// Pages in state 0 are left as they are. Otherwise the page is finished, its counters are zeroed
/// and its state is set to 1.
/// </summary>
internal static unsafe void UserPageStop(MOL.User_Page*c){if(*(I2*)((U1*)c+136)==0){}else{UserPageFinish(c);*(I2*)((U1*)c+148)=0;*(I4*)((U1*)c+152)=0;*(I4*)((U1*)c+156)=0;*(I2*)((U1*)c+136)=1;}}
/// <summary>
/// Writes six bytes: 0xFF, f, h, and then bits 16-23, 8-15 and 0-7 of i. Bits 24-31 are dropped.
/// For i=74565 the last three bytes are 1, 35 and 69.
/// </summary>
internal static unsafe void UserPageWriteHeader(MOL.User_Page*c,TP*d,U1 f,U1 h,U4 i){U1 j,l;U1 o=(U1)(i&255);i=i>>8;l=(U1)(i&255);i=i>>8;j=(U1)(i&255);StreamPut(d,-1);StreamPut(d,(D)f);StreamPut(d,(D)h);StreamPut(d,(D)j);StreamPut(d,(D)l);StreamPut(d,(D)o);}
internal static unsafe MOL.WF_style*WfStyleConstruct(MOL.WF_style*c){WfStyleClear(c);return c;}
internal static unsafe void WfStyleDestroy(MOL.WF_style*c){WfStyleFree(c);}
/// <summary>
/// Frees each of the three buffers at +12, +16 and +20 if it is set, then zeroes all fields, so a
/// second call frees nothing.
/// </summary>
internal static unsafe void WfStyleFree(MOL.WF_style*c){if(*(I4*)((U1*)c+16)!=0){delete((void*)*(I4*)((U1*)c+16));}if(*(I4*)((U1*)c+12)!=0){delete((void*)*(I4*)((U1*)c+12));}if(*(I4*)((U1*)c+20)!=0){delete((void*)*(I4*)((U1*)c+20));}WfStyleClear(c);}
internal static unsafe void WfStyleClear(MOL.WF_style*c){*(I4*)((U1*)c+16)=0;*(I4*)c=0;*(I4*)((U1*)c+12)=0;*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+8)=0;}
internal static unsafe MOL.DSP_Filter*DspFilterConstruct(MOL.DSP_Filter*c){*(I4*)c=0;*(I4*)((U1*)c+4)=0;return c;}
/// <summary>
/// The length overload also allocates the coefficients, d times 8 bytes.
/// </summary>
internal static unsafe MOL.DSP_Filter*DspFilterConstruct(MOL.DSP_Filter*c,I4 d){*(I4*)c=0;*(I4*)((U1*)c+4)=0;DspFilterSetLength(c,d);return c;}
internal static unsafe void*JeffPnsDelete(JEFF_pns*c,U4 d){JeffPnsDestroy(c);if((d&1)!=0){delete(c);}return c;}
internal static unsafe void*WfStyleDelete(MOL.WF_style*c,U4 d){WfStyleDestroy(c);if((d&1)!=0){delete(c);}return c;}
/// <summary>
/// Shifts left by 4 and keeps 12 bits. 200 becomes 3200, while 300 gives 4800, which wraps to 704.
/// </summary>
internal static unsafe U4 WaveformScale(MOL.WAVEFORM*c,U4 d){return (d<<4)&4095;}
/// <summary>
/// Multiplies before dividing, in unsigned 32-bit arithmetic. For example, 1000*3/4 = 750. A
/// product over 2^32 wraps, and h=0 throws.
/// </summary>
internal static unsafe U4 WaveformScale(MOL.WAVEFORM*c,U4 d,U4 f,U4 h){d=d*f;d=d/h;return d;}
internal static unsafe R8 WaveformSin(MOL.WAVEFORM*c,R8 d){return sin(d*2*3.1415926);}
internal static unsafe R8 WaveformCos(MOL.WAVEFORM*c,R8 d){return cos(d*2*3.1415926);}
/// <summary>
/// Returns sin(2π·d·f / rate), with the rate read as a double at +496.
/// </summary>
internal static unsafe R8 WaveformSample(MOL.WAVEFORM*c,U4 d,R8 f){return WaveformSin(c,d*f/ *(R8*)((U1*)c+496));}
internal static unsafe R8 WaveformTone(MOL.WAVEFORM*c,U4 d,U4 f,U4 h){return WaveformTone(c,d,f,h,*(R8*)((U1*)c+680));}
/// <summary>
/// Phase in cycles is index/points·cycles + ini_phase/360. Index 25, 100 points, 1 cycle and 90
/// degrees give 0.5, so the result is sin(π), about 0.
/// </summary>
internal static unsafe R8 WaveformTone(MOL.WAVEFORM*c,U4 index,U4 cycles,U4 points,R8 ini_phase){R8 d=(R8)index/(R8)points;d=d*cycles;d=d+ini_phase/360;return WaveformSin(c,d);}
internal static unsafe void WaveformSetEnable(MOL.WAVEFORM*c,U4 d){if(d!=0){*(I4*)((U1*)c+16)=*(I4*)((U1*)c+16)|1;}else{*(I4*)((U1*)c+16)=*(I4*)((U1*)c+16)&-2;}}
/// <summary>
/// Scales d by +656, adds 1, multiplies by the count at +652 and rounds to the nearest integer,
/// with .5 rounding up. 0.25 with scale 2 and count 100 gives 150. A value of 11.6 becomes 12.
/// </summary>
internal static unsafe U4 WaveformPointIndex(MOL.WAVEFORM*c,R8 d){d=d* *(R8*)((U1*)c+656);d=d+1;d=d*(U4)(*(I4*)((U1*)c+652));U4 f=(U4)d;if(fabs(d-f)>=0.5){f=f+1;}return f;}
/// <summary>
/// Returns (1 + cos(2π·d/N))/2 with N at +676. This is 1 at d=0 and 0 at d=N/2.
/// </summary>
internal static unsafe R8 WaveformRaisedCosine(MOL.WAVEFORM*c,U4 d){R8 f=d;f=1+cos(6.2831852*f/(U4)(*(I4*)((U1*)c+676)));f=f/2;return f;}
/// <summary>
/// The window kind at +68 chooses Blackman (1), Hann (2), Hamming (3) or a flat window of 1 for any
/// other kind, over a length held at +72.
/// </summary>
internal static unsafe R8 WaveformWindow(MOL.WAVEFORM*c,U4 d){R8 f;U4 h=(U4)(*(I4*)((U1*)c+68));switch(h){case 1:f=0.42-0.5*cos(6.2831852*d/(U4)(*(I4*)((U1*)c+72)))+0.08*cos(12.5663704*d/(U4)(*(I4*)((U1*)c+72)));break;case 2:f=0.5-0.5*cos(6.2831852*d/(U4)(*(I4*)((U1*)c+72)));break;case 3:f=0.54-0.46*cos(6.2831852*d/(U4)(*(I4*)((U1*)c+72)));break;default:f=1;break;}return f;}
internal static unsafe R8 WaveformWindowed(MOL.WAVEFORM*c,U4 d,U4 f){return WaveformWindow(c,d)*WaveformSample(c,d,f);}
/// <summary>
/// Keeps the low 12 bits of the sample code and then also applies the mask at +504.
/// </summary>
internal static unsafe U4 WaveformMasked(MOL.WAVEFORM*c,U4 d,U4 f){return WaveformSampleCode(c,d,f)&4095&(U4)(*(I4*)((U1*)c+504));}
/// <summary>
/// For h from 0 to 3, puts bit(d, 3-h) at position 4h. Bit 3 of d lands lowest. The result is then
/// shifted left by f.
/// </summary>
internal static unsafe U4 WaveformReverseBits(MOL.WAVEFORM*c,U4 d,U4 f){I4 h;U4 i=0;for(h=0;h<4;h=h+1){i=i|(U4)(bit(d,(U4)(3-h))<<(h*4));}return i<<(I4)f;}
/// <summary>
/// Uses the same 16-4096 test as DsmRangeFlag, but flags out-of-range values with 0x4000.
/// </summary>
internal static unsafe U4 WaveformRangeFlag(MOL.WAVEFORM*c,U4 d){U4 f;if(d>=16&&d<=4096){f=0;}else{f=0x4000;}return f;}
internal static unsafe U4 WaveformExtra(MOL.WAVEFORM*c,U4 d){return 0;}
/// <summary>
/// Zeroes +0 and +4 and sets bit 0 of +8. The other bits of +8 keep their prior value.
/// </summary>
internal static unsafe MOL.USER_DATA*UserDataConstruct(MOL.USER_DATA*c){*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+8)=*(I4*)((U1*)c+8)|1;*(I4*)c=0;return c;}
/// <summary>
/// The WF base is cleared before WfManagerInit zeroes the manager's own slots.
/// </summary>
internal static unsafe MOL.WF_Manager*WfManagerConstruct(MOL.WF_Manager*c,D*d){WfConstruct((MOL.WF*)c);WfManagerInit(c,d);return c;}
internal static unsafe void WfManagerDestroy(MOL.WF_Manager*c){WfManagerFree(c);string_delete((D**)((U1*)c+148));string_delete((D**)((U1*)c+132));}
/// <summary>
/// Destroys each of the +136 entries of 132 bytes before freeing the array, then passes the string
/// slot at +152 to string_delete. An array pointer of zero skips the loop.
/// </summary>
internal static unsafe void WfManagerFree(MOL.WF_Manager*c){if(*(I4*)((U1*)c+144)!=0){for(I4 d=0;d<*(I4*)((U1*)c+136);d=d+1){WfDestroy((MOL.WF*)(*(I4*)((U1*)c+144)+d*132));}delete((void*)*(I4*)((U1*)c+144));*(I4*)((U1*)c+144)=0;}string_delete((D**)((U1*)c+152));}
internal static unsafe void WfManagerSetPath(MOL.WF_Manager*c,D*d){string_delete((D**)((U1*)c+148));strasgn((D**)((U1*)c+148),d);}
/// <summary>
/// Copies the WFU part with its own string handling, then the words +80..+124 and the byte +128 as
/// plain values. The pointers at +92 and +96 are copied as addresses, not duplicated.
/// </summary>
internal static unsafe MOL.WF*WfAssign(MOL.WF*c,MOL.WF*d){WfuAssign((MOL.Waveform.WFU*)c,(MOL.Waveform.WFU*)d);*(I4*)((U1*)c+80)=*(I4*)((U1*)d+80);*(I4*)((U1*)c+84)=*(I4*)((U1*)d+84);*(I4*)((U1*)c+88)=*(I4*)((U1*)d+88);*(I4*)((U1*)c+92)=*(I4*)((U1*)d+92);*(I4*)((U1*)c+96)=*(I4*)((U1*)d+96);*(I4*)((U1*)c+100)=*(I4*)((U1*)d+100);*(I4*)((U1*)c+104)=*(I4*)((U1*)d+104);*(I4*)((U1*)c+108)=*(I4*)((U1*)d+108);*(I4*)((U1*)c+112)=*(I4*)((U1*)d+112);*(I4*)((U1*)c+116)=*(I4*)((U1*)d+116);*(I4*)((U1*)c+120)=*(I4*)((U1*)d+120);*(I4*)((U1*)c+124)=*(I4*)((U1*)d+124);*(U1*)((U1*)c+128)=*(U1*)((U1*)d+128);return c;}
/// <summary>
/// Clears each entry without freeing anything it holds.
/// </summary>
internal static unsafe void WfManagerInitAll(MOL.WF_Manager*c){for(I4 d=0;d<*(I4*)((U1*)c+136);d=d+1){WfClear((MOL.WF*)(*(I4*)((U1*)c+144)+d*132));}}
internal static unsafe MOL.Waveform.WFU_Marker*WfuMarkerConstruct(MOL.Waveform.WFU_Marker*c){*(I4*)c=0;*(I4*)((U1*)c+4)=8;*(D*)((U1*)c+8)=1;*(D*)((U1*)c+9)=0;return c;}
internal static unsafe void WfSetPath(MOL.WF*c,D*d,D*f){strasgn((D**)((U1*)c+16),d);strasgn((D**)((U1*)c+12),f);}
/// <summary>
/// The WFU strings go first. Then the two buffers at +92 and +96 are freed if they are set, and the
/// counts and the string at +100 are cleared.
/// </summary>
internal static unsafe void WfDestroy(MOL.WF*c){WfuDestroy((MOL.Waveform.WFU*)c);if(*(I4*)((U1*)c+92)!=0){delete((void*)*(I4*)((U1*)c+92));}if(*(I4*)((U1*)c+96)!=0){delete((void*)*(I4*)((U1*)c+96));}*(I4*)((U1*)c+88)=0;*(I4*)((U1*)c+84)=0;string_delete((D**)((U1*)c+100));*(I4*)((U1*)c+80)=0;}
internal static unsafe bool WfIsEmpty(MOL.WF*c){return *(I4*)((U1*)c+8)==0;}
internal static unsafe bool WfHasNoFile(MOL.WF*c){return *(I4*)((U1*)c+12)==0;}
internal static unsafe void WfuDestroy(MOL.Waveform.WFU*c){string_delete((D**)((U1*)c+16));string_delete((D**)((U1*)c+8));string_delete((D**)((U1*)c+12));*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+32)=0;}
internal static unsafe void WfuDeleteFile(MOL.Waveform.WFU*c){_unlink((D*)*(I4*)((U1*)c+12));}
/// <summary>
/// A null path is ignored. The last backslash splits the path: the text after it goes to +12 and
/// the text before it to +16. "C:\wf\a.txt" gives "C:\wf" and "a.txt". The caller's string is cut
/// at the backslash. A path without a backslash, or with one only at index 0, goes whole to +12.
/// </summary>
internal static unsafe void WfuSetFilePath(MOL.Waveform.WFU*c,D*d){if(d==null){}else{string_delete((D**)((U1*)c+12));I4 f=0;I4 h=0;for(;*(D*)((U1*)d+f)!=0;f=f+1){if(*(D*)((U1*)d+f)==92){h=f;}}if(h==0){strasgn((D**)((U1*)c+12),d);}else{*(D*)((U1*)d+h)=0;strasgn((D**)((U1*)c+12),(D*)((U1*)d+h+1));string_delete((D**)((U1*)c+16));strasgn((D**)((U1*)c+16),d);}}}
internal static unsafe void WfuSetName(MOL.Waveform.WFU*c,D*d){string_delete((D**)((U1*)c+8));strasgn((D**)((U1*)c+8),d);}
internal static unsafe void WmClrInit(MOL.WM.WM_CLR*c){}
internal static unsafe void WmClrUpdate(MOL.WM.WM_CLR*c,U4 x,U4 y){}
internal static unsafe void WmClrUpdate(MOL.WM.WM_CLR*c){}
internal static unsafe void WmClrLoad(MOL.WM.WM_CLR*c,D*x){}
/// <summary>
/// Reads its settings 3176 bytes before the object, so it must sit at that offset inside its owner.
/// Mode 1 scales d by num/den, mode 2 returns a constant, and any other mode returns
/// 2022.4(1+sin(2π·d·num/den)). With a quarter cycle the sine is 1 and the result is 4044.
/// </summary>
internal static unsafe U4 WmClrSample(MOL.WM.WM_CLR*c,U4 d){R8 f;U4 h;U4 i=(U4)(*(I4*)((U1*)c-3176+1048));switch(i){case 1:d=d*(U4)(*(I4*)((U1*)c-3176+1060));d=d/(U4)(*(I4*)((U1*)c-3176+1064));h=d;break;case 2:h=(U4)(*(I4*)((U1*)c-3176+1052));break;default:f=d;f=f*(U4)(*(I4*)((U1*)c-3176+1060));f=f/(U4)(*(I4*)((U1*)c-3176+1064));f=f*6.2831852;h=(U4)(2022.4*(1+sin(f)));break;}return h;}
/// <summary>
/// The value goes to +12 and +20 is cleared. Bit 0 of +16 then marks it as set, the same steps as
/// DsmSetValue.
/// </summary>
internal static unsafe void WmClrSetValue(MOL.WM.WM_CLR*c,U4 d){*(I4*)((U1*)c+12)=(I4)d;*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+16)=*(I4*)((U1*)c+16)|1;}
/// <summary>
/// Codes 0 to 3 give 3, 6, 9 and 12, and any other code gives 0.
/// </summary>
internal static unsafe U1 WmClrCodeToGain(MOL.WM.WM_CLR*c,U1 d){U1 f=default(U1);switch(d){case 0:f=3;break;case 1:f=6;break;case 2:f=9;break;case 3:f=12;break;}return f;}
/// <summary>
/// Reverse of WmClrCodeToGain. Any gain other than 3, 6, 9 or 12 maps to code 2.
/// </summary>
internal static unsafe U1 WmClrGainToCode(MOL.WM.WM_CLR*c,U1 d){U1 f;I4 h=d;h=h-3;switch(h){case 0:f=0;break;case 3:f=1;break;case 6:f=2;break;case 9:f=3;break;default:f=2;break;}return f;}
/// <summary>
/// Pulses the latch line high and then low before the general update.
/// </summary>
internal static unsafe void WmClrLatch(MOL.WM.WM_CLR*c){WmClrSetLatch(c,true);WmClrSetLatch(c,false);WmClrUpdate(c);}
/// <summary>
/// Busy-waits until x milliseconds of TickCount have passed. The unsigned difference stays correct
/// when TickCount wraps. An x of 0 returns at once.
/// </summary>
internal static void my_delay(U4 x){U4 c=(U4)System.Environment.TickCount;if(0<x){while((U4)(System.Environment.TickCount-(I4)c)<x){}}}
/// <summary>
/// Chooses the module-specific bit fields in every signature pack, unpack, read and write, so it
/// has to be set before any of them are called.
/// </summary>
internal static U4 signature_module_id;
/// <summary>
/// Versions 2 and up add the two extra bytes stored in word +40.
/// </summary>
internal static I4 signature_version;
internal static I4 debugdump_level;
public static extern unsafe _iobuf*MY_LOG_fopen(D*p0);
public static extern unsafe I4 fprintf(_iobuf*p0,D*p1);
public static extern unsafe I4 fprintf(_iobuf*p0,D*p1,U4 p2);
public static extern unsafe I4 fprintf(_iobuf*p0,D*p1,I4 p2);
public static extern unsafe I4 fprintf(_iobuf*p0,D*p1,D*p2);
public static extern unsafe I4 fprintf(_iobuf*p0,D*p1,R8 p2);
internal static unsafe void IteratorBaseAdopt(std._Iterator_base*c,std._Iterator_base*d){*(I4*)c=*(I4*)d;}
internal static unsafe void IteratorBaseDestroy(std._Iterator_base*c){*(I4*)c=0;*(I4*)((U1*)c+4)=0;}
internal static unsafe void FwAsicSend(MOL.FW_ASIC*c,U4 d,U4 f){}
internal static unsafe void ClockSetParameter(Clock_Module*c,U4 d,R8 f){*(R8*)((U1*)c+400+(I4)(d*8u))=f;}
internal static unsafe void UsbIdcAttach(USB.USB_IDC*c,USB.USB_IDC*d){*(I4*)((U1*)c+4)=*(I4*)((U1*)d+4);}
internal static unsafe void Dsm301Destroy(MOL.DSM.DSM301*c){}
internal static unsafe void DdsReset(MOL.DDS*c,U4 d){}
internal static unsafe USB.USB_IDC*UsbIdcConstruct(USB.USB_IDC*c){*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+264)=0;*(I4*)((U1*)c+268)=0;*(I4*)((U1*)c+372)=0;return c;}
internal static unsafe void UsbIdcSetLog(USB.USB_IDC*c,_iobuf*d){*(I4*)((U1*)c+264)=(I4)d;}
internal static unsafe void eim(USB.USB_IDC*c,U4 d,I4 f,I4 h){}
internal static unsafe void eip(USB.USB_IDC*c,U4 d,U4 f){}
internal static unsafe void eis(USB.USB_IDC*c){}
internal static unsafe void UsbxReadBlock(USB.USBX*c,U4 d,U4*f,I4 h){}
internal static unsafe U4 ModuleGetStatus(MOL.Module*c){return 0;}
internal static unsafe U1 FpgaRead(MOL.Module_FPGA*c,U1 d){return 0;}
internal static unsafe void FpgaWrite(MOL.Module_FPGA*c,U1 d,U1 f){FpgaSetShadow(c,d,f);FpgaUpdate(c);}
internal static unsafe void FpgaWriteBit(MOL.Module_FPGA*c,U1 d,U1 f,U1 h){U1 i=FpgaGetShadow(c,d);if(h!=0){i=(U1)(i|(1u<<f));}else{i=(U1)(i&~(1u<<f));}FpgaWrite(c,d,i);}
internal static unsafe void FpgaWriteBank(MOL.Module_FPGA*c,U1 bank,U1 register,U1 value){}
internal static unsafe U1 FpgaReadBank(MOL.Module_FPGA*c,U1 bank,U1 register){return 0;}
/// <summary>
/// The file name lives in the slot at +0, where LogOpen reads it.
/// </summary>
internal static unsafe void LogSetFileName(MY_LOG*c,D*d){string_delete((D**)c);strasgn((D**)c,d);}
internal static unsafe void SynSetDataA(MOL.SYN.SYN_100*c,U4 d){SynSet(c,0u,d);}
internal static unsafe void SynSetDataB(MOL.SYN.SYN_100*c,U4 d){SynSet(c,1u,d);}
internal static unsafe void SynSetDataC(MOL.SYN.SYN_100*c,U4 d){SynSet(c,2u,d);}
internal static unsafe void SynSetDataD(MOL.SYN.SYN_100*c,U4 d){SynSet(c,3u,d);}
internal static unsafe void SynSetReset(MOL.SYN.SYN_100*c,bool d){SynSet(c,4u,(U4)(d?1:0));}
internal static unsafe void exv(MOL.SYN.SYN_100*c,bool d){SynSet(c,5u,(U4)(d?1:0));}
internal static unsafe void exx(MOL.SYN.SYN_100*c,bool d){SynSet(c,6u,(U4)(d?1:0));}
/// <summary>
/// Makes page d the current one.
/// </summary>
internal static unsafe void PageManagerSelectPage(MOL.uPage_Manager*c,I4 d){*(I2*)((U1*)c+772)=(I2)d;}
/// <summary>
/// Restores the memory size d and the page count f.
/// </summary>
internal static unsafe void PageManagerConfigure(MOL.uPage_Manager*c,U4 d,U4 f){PageManagerSetMemorySize(c,d);PageManagerSetPageCount(c,f);}
/// <summary>
/// Puts one word into the page buffer at the write pointer (+12), counts it in +8 and in *f, and leaves the page in state 2.
/// </summary>
internal static unsafe void UserPagePutWord(MOL.User_Page*c,U4 d,U4*f){*(U4*)*(I4*)((U1*)c+12)=d;*(I4*)((U1*)c+12)=*(I4*)((U1*)c+12)+4;*(I4*)((U1*)c+8)=*(I4*)((U1*)c+8)+4;*f=*f+1;*(I2*)((U1*)c+136)=2;}
internal static unsafe void UserPageFinish(MOL.User_Page*c){}
/// <summary>
/// The header gets page number f, the byte i and the running word count *h.
/// </summary>
internal static unsafe void UserPageSend(MOL.User_Page*c,TP*d,U4 f,U4*h,U4 i){UserPageWriteHeader(c,d,(U1)f,(U1)i,*h);}
/// <summary>
/// Sets the filter length and allocates its coefficients.
/// </summary>
internal static unsafe void DspFilterSetLength(MOL.DSP_Filter*c,I4 d){*(I4*)c=d;*(I4*)((U1*)c+4)=(I4)Allocate((U4)(d*8));}
/// <summary>
/// The windowed sample offset to 0..4094.
/// </summary>
internal static unsafe U4 WaveformSampleCode(MOL.WAVEFORM*c,U4 d,U4 f){return (U4)(2047*(1+WaveformWindowed(c,d,f)));}
/// <summary>
/// The constructor only clears the fields. No memory is allocated here.
/// </summary>
internal static unsafe MOL.WF*WfConstruct(MOL.WF*c){WfClear(c);return c;}
/// <summary>
/// Zeroes the pointer and count fields, so WfDestroy and WfManagerFree can run on an entry that has
/// never been filled.
/// </summary>
internal static unsafe void WfClear(MOL.WF*c){*(I4*)((U1*)c+4)=0;*(I4*)((U1*)c+8)=0;*(I4*)((U1*)c+12)=0;*(I4*)((U1*)c+16)=0;*(I4*)((U1*)c+32)=0;*(I4*)((U1*)c+80)=0;*(I4*)((U1*)c+84)=0;*(I4*)((U1*)c+88)=0;*(I4*)((U1*)c+92)=0;*(I4*)((U1*)c+96)=0;*(I4*)((U1*)c+100)=0;}
/// <summary>
/// The pointer slots must be zeroed before strasgn assigns the path into +148.
/// </summary>
internal static unsafe void WfManagerInit(MOL.WF_Manager*c,D*d){*(I4*)((U1*)c+132)=0;*(I4*)((U1*)c+136)=0;*(I4*)((U1*)c+140)=0;*(I4*)((U1*)c+144)=0;*(I4*)((U1*)c+148)=0;*(I4*)((U1*)c+152)=0;strasgn((D**)((U1*)c+148),d);}
/// <summary>
/// Calls string_delete on each of the three string slots and reassigns it from d. The words at +4
/// and +32 are copied as plain values.
/// </summary>
internal static unsafe void WfuAssign(MOL.Waveform.WFU*c,MOL.Waveform.WFU*d){*(I4*)((U1*)c+4)=*(I4*)((U1*)d+4);WfuSetName(c,(D*)*(I4*)((U1*)d+8));string_delete((D**)((U1*)c+12));strasgn((D**)((U1*)c+12),(D*)*(I4*)((U1*)d+12));string_delete((D**)((U1*)c+16));strasgn((D**)((U1*)c+16),(D*)*(I4*)((U1*)d+16));*(I4*)((U1*)c+32)=*(I4*)((U1*)d+32);}
internal static unsafe void WmClrSetLatch(MOL.WM.WM_CLR*c,bool d){WmClrUpdate(c,0u,(U4)(d?1:0));}
/// <summary>
/// Opens the file named in the slot at +0 and stores the handle at +16, which print and dump use.
/// </summary>
internal static unsafe void LogOpen(MY_LOG*c){*(I4*)((U1*)c+16)=(I4)MY_LOG_fopen((D*)*(I4*)c);}
/// <summary>
/// A bool is logged as the unsigned value 1 or 0.
/// </summary>
internal static unsafe void LogPrint(MY_LOG*c,bool d,D*f){LogPrint(c,(U4)(d?1:0),f);}
/// <summary>
/// Prints d itself as the format string, with no arguments.
/// </summary>
internal static unsafe void LogPrint(MY_LOG*c,D*d){if((*(I4*)((U1*)c+12)&1)!=0){}else{if(*(I4*)((U1*)c+16)==0){LogOpen(c);}fprintf((_iobuf*)*(I4*)((U1*)c+16),d);fflush((_iobuf*)*(I4*)((U1*)c+16));}}
/// <summary>
/// Writes f bytes as hex, then a line end.
/// </summary>
internal static unsafe void LogDump(MY_LOG*c,_iobuf*d,U1*f,U4 h){fixed(U1*i="%02X "u8){for(U4 j=0;j<h;j=j+1){fprintf(d,(D*)i,(U4)f[j]);}}fixed(U1*i="\n"u8){fprintf(d,(D*)i);}}
/// <summary>
/// Writes f words as hex, then a line end.
/// </summary>
internal static unsafe void LogDump(MY_LOG*c,_iobuf*d,U4*f,U4 h){fixed(U1*i="%08X "u8){for(U4 j=0;j<h;j=j+1){fprintf(d,(D*)i,f[j]);}}fixed(U1*i="\n"u8){fprintf(d,(D*)i);}}
/// <summary>
/// Stores the value, clears +20 and sets bit 0 of +16. The two-argument overload ignores its second
/// value and calls this one.
/// </summary>
internal static unsafe void DsmSetValue(MOL.DSM.DSM301*c,U4 d){*(I4*)((U1*)c+12)=(I4)d;*(I4*)((U1*)c+20)=0;*(I4*)((U1*)c+16)=*(I4*)((U1*)c+16)|1;}
/// <summary>
/// A DSM reset is forwarded to the DDS reset with the same argument.
/// </summary>
internal static unsafe void DsmReset(MOL.DSM.DSM301*c,U4 d){DdsReset((MOL.DDS*)c,d);}
internal static unsafe void UsbIdcVendorRequest(USB.USB_IDC*c,U1 d,U4 f,U4 h,U4*i){}
internal static unsafe void UsbxWriteBlock(USB.USBX*c,U1*d,I4 f){}
internal static unsafe void ModuleSetEnable(MOL.Module*c,bool d){}
}
