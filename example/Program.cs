using System;
using MOL.DSM2;
using MOL.FHM;
using MOL.SYN;
using MOL.WM;

// Lists the SYN101 and the WM401 modules on the bus, sets the codes of the first SYN101 and opens the
// first WM401. Optional arguments: the serial of an FHM601 to look for, then the serial of a chirp
// module to set a chirp trio on.
ushort syn_sn = 0, wm_sn = 0;
using (var syn_group = new SYN_Group_API())
{
	Console.WriteLine("SYN101 modules: " + syn_group.number);
	for (ushort i = 0; i < syn_group.number; i++)
		Console.WriteLine("  SYN101 " + syn_group.get_sn(i));
	if (syn_group.number > 0) syn_sn = syn_group.get_sn(0);
}
using (var wm_group = new WM_Group_API())
{
	Console.WriteLine("WM401 modules: " + wm_group.number);
	for (ushort i = 0; i < wm_group.number; i++)
		Console.WriteLine("  WM401 " + wm_group.get_sn(i));
	if (wm_group.number > 0) wm_sn = wm_group.get_sn(0);
}
if (syn_sn != 0)
{
	using (var syn = new SYN("", syn_sn))
	{
		syn.frequency_code_cha = 0x10000000;
		syn.frequency_code_chb = 0x20000000;
		syn.phase_code_cha = 0;
		syn.phase_code_chb = 0x4000;
	}
	Console.WriteLine("SYN101 " + syn_sn + ": codes set");
}
if (wm_sn != 0)
{
	using (var wm = new WM_API("", wm_sn))
		Console.WriteLine("WM401 " + wm_sn + ": opened");
}
if (args.Length > 0)
{
	using (var fhm = new FHM_API("", uint.Parse(args[0])))
		Console.WriteLine("FHM601 " + args[0] + (fhm.is_device_exist ? ": on the bus" : ": not on the bus"));
}
if (args.Length > 1)
{
	try
	{
		using (var dsm = new DSMX2("", uint.Parse(args[1])))
		{
			dsm.chirp1 = 0x01000000;
			dsm.chirp2 = 0x02000000;
			dsm.chirp3 = 0x00100000;
			Console.WriteLine("chirp module " + args[1] + ": data length " + dsm.datalength + ", marker width " + dsm.marker_width);
		}
	}
	catch (ArgumentException)
	{
		Console.WriteLine("chirp module " + args[1] + ": not on the bus");
	}
}
