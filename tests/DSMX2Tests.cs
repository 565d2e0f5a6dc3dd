/*
 * Checks the chirp wrapper against module 372, which has no level control, and 373, which is
 * opened with it. Results are read through the wrapper and through moldrv_peek, which returns what
 * the module holds under a given name. Modules keep their values across tests, so the first test's
 * checks right after opening rest on the constructor writing those defaults.
 */
using System;
using MOL.DSM2;
using Xunit;
using static MOLTests.Driver;

namespace MOLTests
{
	public class DSMX2Tests
	{
		[Fact]
		public void DefaultsThenAChirpTrioReachTheModule()
		{
			using (var dsm = new DSMX2("", 372))
			{
				Assert.Equal(16u, dsm.datalength);
				Assert.Equal(7u, dsm.marker_width);
				Assert.Equal(0x01000000u, moldrv_peek(372, "chirp1"));
				Assert.Equal(0x10000000u, moldrv_peek(372, "chirp2"));
				Assert.Equal(1u, moldrv_peek(372, "ctrl"));
				Assert.Equal(1u, moldrv_peek(372, "clock"));
				Assert.Equal(2u, moldrv_peek(372, "clock_div"));
				Assert.Equal(1200u, moldrv_peek(372, "datan"));
				Assert.False(dsm.is_with_full_length_marker);
				Assert.False(dsm.is_with_level_control);

				dsm.chirp1 = 100;
				dsm.chirp2 = 200;
				dsm.chirp3 = 10;
				Assert.Equal(100ul, dsm.chirp1);
				Assert.Equal(200ul, dsm.chirp2);
				Assert.Equal(10ul, dsm.chirp3);
				// The asserted lengths fit (chirp2 - chirp1) / chirp3 + 1; here (200 - 100) / 10 +
				// 1 = 11.
				Assert.Equal(11u, dsm.datalength);
				Assert.Equal(2u, dsm.marker_width);

				dsm.triangle_chirp = true;
				dsm.ddsrst = true;
				dsm.reset_t1 = 1;
				dsm.reset_t2 = 2;
				dsm.reset_t3 = 3;
				dsm.marker_enable = true;
				dsm.marker_polarity = true;
				dsm.marker_start = 4;
				Assert.Equal(1u, moldrv_peek(372, "triangle_chirp"));
				Assert.Equal(1u, moldrv_peek(372, "ddsrst"));
				Assert.Equal(6ul, dsm.reset_t1 + dsm.reset_t2 + dsm.reset_t3);
				Assert.True(dsm.marker_enable);
				Assert.True(dsm.marker_polarity);
				Assert.Equal(4u, dsm.marker_start);
			}
		}

		[Fact]
		public void DataLengthCoversZeroStepLongChirpsAndWrap()
		{
			using (var dsm = new DSMX2("", 372))
			{
				// A zero step gives a length of 0xFFFFFFFF, not a division by zero.
				dsm.chirp3 = 0;
				Assert.Equal(0xffffffffu, dsm.datalength);

				dsm.chirp1 = 0;
				dsm.chirp2 = 640;
				dsm.chirp3 = 10;
				// 640 / 10 + 1 = 65. Writing chirp3 again with the same 10 keeps the width of 7
				// set just before.
				Assert.Equal(65u, dsm.datalength);
				dsm.marker_width = 7;
				dsm.chirp3 = 10;
				Assert.Equal(7u, dsm.marker_width);

				dsm.chirp3 = 20;
				// 640 / 20 + 1 = 33, and the change in length moves the width from 7 to 8.
				Assert.Equal(33u, dsm.datalength);
				Assert.Equal(8u, dsm.marker_width);

				dsm.chirp1 = 0x20;
				dsm.chirp2 = 0x10;
				dsm.marker_width = 9;
				dsm.chirp3 = 0x10;
				// When chirp2 sits one step below chirp1 (16 under 32, in steps of 16), the length
				// is 0 and the width of 9 is kept.
				Assert.Equal(0u, dsm.datalength);
				Assert.Equal(9u, dsm.marker_width);
			}
		}

		[Fact]
		public void AbortStopsFreeRunAndDisarmsAndEitherClearsAbort()
		{
			using (var dsm = new DSMX2("", 372))
			{
				// Abort after arm leaves by_trig at 1 with ctrl and arm at 0.
				dsm.arm = true;
				dsm.abort = true;
				Assert.Equal(1u, moldrv_peek(372, "by_trig"));
				Assert.Equal(0u, moldrv_peek(372, "ctrl"));
				Assert.Equal(0u, moldrv_peek(372, "arm"));

				// free_run clears by_trig and sets ctrl again.
				dsm.free_run = true;
				Assert.Equal(0u, moldrv_peek(372, "by_trig"));
				Assert.Equal(1u, moldrv_peek(372, "ctrl"));

				dsm.abort = true;
				dsm.arm = true;
				Assert.Equal(0u, moldrv_peek(372, "by_trig"));
				Assert.Equal(1u, moldrv_peek(372, "arm"));

				// After abort, turning both free_run and arm off sets by_trig back to 1.
				dsm.abort = true;
				dsm.free_run = false;
				dsm.arm = false;
				Assert.Equal(1u, moldrv_peek(372, "by_trig"));
			}
		}

		[Fact]
		public void LevelControlIsDroppedWithoutItAndPassedWithIt()
		{
			using (var without = new DSMX2("", 372))
			{
				without.level_control_chirp = true;
				without.level_control_upward_marker = true;
				without.level_control_downward_marker = true;
			}
			// These peeks come after Dispose, so the values shown are what the module kept after
			// the wrapper closed.
			Assert.Equal(0u, moldrv_peek(372, "level_control_chirp"));
			Assert.Equal(0u, moldrv_peek(372, "level_control_upward"));
			Assert.Equal(0u, moldrv_peek(372, "level_control_downward"));

			using (var with = new DSMX2(Data("level_control.ini"), 373))
			{
				Assert.True(with.is_with_level_control);
				Assert.True(with.is_with_full_length_marker);
				with.level_control_chirp = true;
				with.level_control_upward_marker = true;
				with.level_control_downward_marker = true;
			}
			Assert.Equal(1u, moldrv_peek(373, "level_control_chirp"));
			Assert.Equal(1u, moldrv_peek(373, "level_control_upward"));
			Assert.Equal(1u, moldrv_peek(373, "level_control_downward"));
			// 601 is the FHM601's serial, so the chirp wrapper refuses it.
			Assert.Throws<ArgumentException>(() => new DSMX2("", 601));
		}
	}
}
