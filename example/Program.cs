using System;
using MOL.SYN;
using MOL.WM;

// Lists the SYN101 and the WM401 modules on the bus.
using (var syn_group = new SYN_Group_API())
{
	Console.WriteLine("SYN101 modules: " + syn_group.number);
	for (ushort i = 0; i < syn_group.number; i++)
		Console.WriteLine("  SYN101 " + syn_group.get_sn(i));
}
using (var wm_group = new WM_Group_API())
{
	Console.WriteLine("WM401 modules: " + wm_group.number);
	for (ushort i = 0; i < wm_group.number; i++)
		Console.WriteLine("  WM401 " + wm_group.get_sn(i));
}
