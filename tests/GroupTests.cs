/*
 * Checks that the group wrappers list each family's serials from the run's bus in order, and that
 * the example with no bus prints counts of zero.
 */
using MOL.SYN;
using MOL.WM;
using Xunit;

namespace MOLTests
{
	public class GroupTests
	{
		[Fact]
		public void SynGroupListsEachSyn101OnTheBusInOrder()
		{
			using (var group = new SYN_Group_API())
			{
				Assert.Equal(2, group.number);
				Assert.Equal(101, group.get_sn(0));
				Assert.Equal(102, group.get_sn(1));
			}
		}

		[Fact]
		public void WmGroupListsOnlyTheWm401()
		{
			using (var group = new WM_Group_API())
			{
				Assert.Equal(1, group.number);
				Assert.Equal(401, group.get_sn(0));
			}
		}

		[Fact]
		public void EmptyBusListsNoModules()
		{
			// A null bus removes MOLDRV_MODULES from the child's environment, and the output must
			// contain no driver line.
			string output = Driver.RunExample(null, "");
			Assert.Contains("SYN101 modules: 0", output);
			Assert.Contains("WM401 modules: 0", output);
			Assert.DoesNotContain("moldrv:", output);
		}
	}
}
