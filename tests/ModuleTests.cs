/*
 * Checks that the SYN, WM and FHM wrapper members reach the module, read back with moldrv_peek. It
 * also checks that the constructors refuse a serial from another family, and that FHM reports a
 * missing module through is_device_exist instead of throwing.
 */
using System;
using MOL.FHM;
using MOL.SYN;
using MOL.WM;
using Xunit;
using static MOLTests.Driver;

namespace MOLTests
{
	public class ModuleTests
	{
		[Fact]
		public void SynCodesAndResetReachTheModule()
		{
			using (var syn = new SYN("", 101))
			{
				syn.frequency_code_cha = 0x1000;
				syn.frequency_code_chb = 0x2000;
				syn.phase_code_cha = 0x30;
				syn.phase_code_chb = 0x40;
				syn.reset = true;
			}
			// These peeks come after Dispose, so the codes are what the module kept after the
			// wrapper closed.
			Assert.Equal(0x1000u, moldrv_peek(101, "Freq_Code_A"));
			Assert.Equal(0x2000u, moldrv_peek(101, "Freq_Code_B"));
			Assert.Equal(0x30u, moldrv_peek(101, "Phase_Code_A"));
			Assert.Equal(0x40u, moldrv_peek(101, "Phase_Code_B"));
			Assert.Equal(1u, moldrv_peek(101, "reset"));
		}

		[Fact]
		public void SynDefaultsReleaseResetPulseTheRegisterWriteAndSelectA()
		{
			using (var syn = new SYN("", 102))
				syn.reset = true;
			// The example runs in its own process on a bus naming 102, and its driver trace must
			// show reset released, Reg_WR pulsed and channel A selected before any code is
			// written.
			string output = RunExample("0x3100:102", "");
			Assert.Contains("moldrv: 102 reset 0\nmoldrv: 102 Reg_WR 1\nmoldrv: 102 Reg_WR 0\nmoldrv: 102 AB_sel 0\nmoldrv: 102 Freq_Code_A", output);
			// Reset was left true on 102 and reads back as 0 after reopening, so opening a SYN
			// writes reset 0.
			using (var syn = new SYN("", 102))
				Assert.Equal(0u, moldrv_peek(102, "reset"));
		}

		[Fact]
		public void ModulesRefuseASerialThatIsNotTheirsOnTheBus()
		{
			Assert.Throws<ArgumentException>(() => new SYN("", 999));
			// 401 is on the bus but belongs to the WM401, so SYN refuses it just as it refuses the
			// unknown 999.
			Assert.Throws<ArgumentException>(() => new SYN("", 401));
			Assert.Throws<ArgumentException>(() => new WM_API("", 101));
		}

		[Fact]
		public void WmMembersReachTheModule()
		{
			// Clock reads 100 because the module is opened with wm.ini.
			using (var wm = new WM_API(Data("wm.ini"), 401))
			{
				Assert.Equal(100, wm.Clock);
				wm.dac_reset = true;
				wm.index_reset = true;
				wm.rz = true;
				wm.tsel3 = 3;
				wm.sel = 5;
				wm.tsel1 = 6;
				wm.tsel0 = 7;
				wm.tsel2 = 8;
				wm.freq_A = 1000;
				wm.freq_B = 2000;
				wm.ddrrst();
				Assert.Equal(1u, moldrv_peek(401, "dac_reset"));
				Assert.Equal(1u, moldrv_peek(401, "index_reset"));
				Assert.Equal(1u, moldrv_peek(401, "rz"));
				Assert.Equal(3u, moldrv_peek(401, "tsel3"));
				Assert.Equal(5u, moldrv_peek(401, "sel"));
				Assert.Equal(6u, moldrv_peek(401, "tsel1"));
				Assert.NotEqual(0u, moldrv_peek(401, "ddr_reset"));
				// sel and tsel1 read back their written values even though this file's driver has
				// no read call for them.
				Assert.Equal(5, wm.sel);
				Assert.Equal(6, wm.tsel1);
				Assert.Equal(7, wm.tsel0);
				Assert.Equal(8, wm.tsel2);
				Assert.Equal(1000u, wm.freq_A);
				Assert.Equal(2000u, wm.freq_B);
			}
		}

		[Fact]
		public void WmPhasesReadBackFromTheModuleAndResetMasterReplaysTheKeptOnes()
		{
			using (var wm = new WM_API("", 401))
			using (var other = new WM_API("", 401))
			{
				wm.tsel0_phase = 1;
				wm.tsel2_phase = 2;
				other.tsel0_phase = 3;
				other.tsel2_phase = 4;
				// Both wrappers share serial 401, so wm reads back the phases that other wrote.
				Assert.Equal(3, wm.tsel0_phase);
				Assert.Equal(4, wm.tsel2_phase);
				// reset_master replays 1 and 2, the phases wm wrote itself, not the module's
				// current 3 and 4.
				wm.reset_master();
				Assert.Equal(1u, moldrv_peek(401, "tsel0_phase"));
				Assert.Equal(2u, moldrv_peek(401, "tsel2_phase"));
				Assert.True(moldrv_peek(401, "reset_pulsemaker40M") > 0);
			}
		}

		[Fact]
		public void WmResetPllSendsPllPulseMakerCounterResetThenCounterSet()
		{
			using (var wm = new WM_API("", 401))
			{
				wm.reset_pll();
				uint pll = moldrv_peek(401, "reset_pll");
				Assert.True(pll > 0);
				// Each later pulse peeks one above the one before it, which pins the order of the
				// calls.
				Assert.Equal(pll + 1, moldrv_peek(401, "reset_pulsemaker"));
				Assert.Equal(pll + 2, moldrv_peek(401, "reset_counter"));
				Assert.Equal(pll + 3, moldrv_peek(401, "set_counter"));
			}
		}

		[Fact]
		public void WmTcSetWritesTheModuleAndTcGetReadsTheCache()
		{
			using (var wm = new WM_API("", 401))
			{
				wm.tc_set(9, true);
				Assert.Equal(1u, moldrv_peek(401, "tc_cfg[9]"));
				Assert.True(wm.tc_get(9));
				// tc_get answers from the cache in the module state, and index 10 is not set in
				// this test.
				Assert.False(wm.tc_get(10));
				wm.tc_set(9, false);
				Assert.False(wm.tc_get(9));
			}
		}

		[Fact]
		public void FhmMembersReachTheModule()
		{
			using (var fhm = new FHM_API("", 601))
			{
				Assert.True(fhm.is_device_exist);
				fhm.gain_i = 11;
				fhm.gain_q = 12;
				fhm.dds_reset(true);
				fhm.dds_iq(1, true);
				fhm.dds_rz(2, true);
				fhm.dds_sync(true);
			}
			Assert.Equal(11u, moldrv_peek(601, "gain_i"));
			Assert.Equal(12u, moldrv_peek(601, "gain_q"));
			Assert.Equal(1u, moldrv_peek(601, "tc_cfg"));
			Assert.Equal(1u, moldrv_peek(601, "qmode[1]"));
			Assert.Equal(1u, moldrv_peek(601, "pd[2]"));
			Assert.Equal(1u, moldrv_peek(601, "rstb"));
		}

		[Fact]
		public void FhmIsAbsentAfterDisposeAndForASerialThatIsNotAnFhm601()
		{
			var fhm = new FHM_API("", 601);
			fhm.Dispose();
			// is_device_exist turns false after Dispose, without throwing.
			Assert.False(fhm.is_device_exist);
			using (var missing = new FHM_API("", 602))
				Assert.False(missing.is_device_exist);
			// 401 is on the bus but is not an FHM601, so the FHM wrapper reports it absent.
			using (var other_family = new FHM_API("", 401))
				Assert.False(other_family.is_device_exist);
		}
	}
}
