/*
 * Runs the enable-switch block the way a host would: it is cold-started once, then each call
 * writes every input and runs one cycle. The tests follow channel sequences and check DiagCode
 * along with Ready, S_EnableSwitchOut, Error and the reset edge flag. Going by the test names,
 * (false, true) is position 1, (true, true) is position 2 and (false, false) is position 3.
 */
using Xunit;

public class SF_EnableSwitch_V1_00Tests
{
	// Cold-starts a block as its host does.
	static SF_EnableSwitch_V1_00 Start()
	{
		SF_EnableSwitch_V1_00 block = new SF_EnableSwitch_V1_00();
		block.__coldstart();
		return block;
	}

	// Sets the inputs, runs one cycle and returns DiagCode.
	static ushort Cycle(SF_EnableSwitch_V1_00 block, bool ch1, bool ch2, bool autoReset = false, bool reset = false, bool activate = true, bool safetyActive = true)
	{
		// Every input is written on every call, so no input value carries over from an earlier
		// cycle. Activate and safetyActive default to true, so tests only spell out the cases
		// where they differ.
		block.Activate = activate;
		block.S_SafetyActive = safetyActive;
		block.S_EnableSwitchCh1 = ch1;
		block.S_EnableSwitchCh2 = ch2;
		block.S_AutoReset = autoReset;
		block.Reset = reset;
		block.__SF_EnableSwitch_V1_00();
		return block.DiagCode;
	}

	[Fact]
	public void ColdStartClearsEveryVariableAndTheResetEdgeMemory()
	{
		SF_EnableSwitch_V1_00 block = Start();
		Cycle(block, false, true, autoReset: true, reset: true);
		Cycle(block, false, true, autoReset: true, reset: true);
		Cycle(block, false, true, autoReset: true, reset: true);
		// Reset has been high since the first cycle, so there is no rising edge and Q_R_TRIG_Reset
		// stays false while the switch reaches 0x8000.
		Assert.Equal(0x8000, Cycle(block, true, true, autoReset: true, reset: true));
		Assert.False(block.Q_R_TRIG_Reset);

		block.__coldstart();
		Assert.All(new[] { block.Activate, block.S_SafetyActive, block.S_EnableSwitchCh1, block.S_EnableSwitchCh2, block.S_AutoReset, block.Reset,
			block.Ready, block.S_EnableSwitchOut, block.Error, block.InternalSafetyActive, block.InternalPosition1, block.InternalPosition2, block.InternalPosition3,
			block.InternalS_AutoReset, block.InternalS_EnableSwitchCh1, block.InternalS_EnableSwitchCh2, block.Q_R_TRIG_Reset }, Assert.False);
		Assert.Equal(new ushort[] { 0, 0, 0 }, new[] { block.DiagCode, block.InternalState, block.InternalState1 });

		// Reset still high in the first cycle after the cold start is a fresh rising edge.
		Cycle(block, false, false, reset: true);
		Assert.True(block.Q_R_TRIG_Reset);
	}

	[Fact]
	public void ReadyFollowsActivateAndNoOutputWithoutSafetyActive()
	{
		SF_EnableSwitch_V1_00 block = Start();
		Assert.Equal(0x0000, Cycle(block, false, true, activate: false));
		Assert.False(block.Ready);
		// Ready follows Activate even when S_SafetyActive is false. In that case DiagCode holds
		// 0x8004 and both channels high still give no output.
		Assert.Equal(0x8004, Cycle(block, false, true, safetyActive: false));
		Assert.True(block.Ready);
		Assert.Equal(0x8004, Cycle(block, true, true, safetyActive: false));
		Assert.False(block.S_EnableSwitchOut);

		// With safety active, the next cycles step through 0x8005 and 0x8006 before position 2
		// gives 0x8000.
		Assert.Equal(0x8005, Cycle(block, false, true));
		Assert.Equal(0x8006, Cycle(block, false, true));
		Assert.Equal(0x8000, Cycle(block, true, true));
		// Dropping S_SafetyActive goes straight back to 0x8004 and turns the output off.
		Assert.Equal(0x8004, Cycle(block, true, true, safetyActive: false));
		Assert.False(block.S_EnableSwitchOut);
		Assert.Equal(0x0000, Cycle(block, true, true, activate: false));
		Assert.False(block.Ready);
	}

	[Fact]
	public void Position1ThenPosition2EnablesAndPosition3OrPosition1Disables()
	{
		SF_EnableSwitch_V1_00 block = Start();
		Assert.Equal(0x8004, Cycle(block, false, true));
		Assert.Equal(0x8005, Cycle(block, false, true));
		Assert.Equal(0x8006, Cycle(block, false, true));
		Assert.Equal(0x8000, Cycle(block, true, true));
		Assert.True(block.S_EnableSwitchOut);
		// (true, false) also reports 0x8007 and turns the output off. Position 1 followed by
		// position 2 then enables again.
		Assert.Equal(0x8007, Cycle(block, true, false));
		Assert.False(block.S_EnableSwitchOut);
		Assert.Equal(0x8006, Cycle(block, false, true));
		Assert.Equal(0x8000, Cycle(block, true, true));
		Assert.Equal(0x8006, Cycle(block, false, true));
		Assert.False(block.S_EnableSwitchOut);
		Assert.Equal(0x8007, Cycle(block, false, false));
		Assert.Equal(0x8006, Cycle(block, false, true));
	}

	[Fact]
	public void SwitchNotInPosition1AtStartIsAFaultThatOnlyAResetEdgeAcknowledges()
	{
		SF_EnableSwitch_V1_00 block = Start();
		Cycle(block, true, true);
		Cycle(block, true, true);
		// The switch was in position 2 through the start cycles, so the third cycle reports 0xC010
		// and sets Error.
		Assert.Equal(0xC010, Cycle(block, true, true));
		Assert.True(block.Error);
		Assert.Equal(0xC020, Cycle(block, false, true, reset: true));
		Assert.Equal(0xC010, Cycle(block, false, false, reset: true));
		Assert.Equal(0xC020, Cycle(block, false, true, reset: true));
		// Reset has stayed high since the first acknowledge, so it is no longer an edge. In 0xC020
		// the block reports 0xC001 instead, and Error stays set.
		Assert.Equal(0xC001, Cycle(block, false, true, reset: true));
		Assert.Equal(0xC001, Cycle(block, false, true, reset: true));
		Assert.True(block.Error);
		Assert.Equal(0xC020, Cycle(block, false, true));
		// Only a fresh rising edge in position 1 clears Error, resuming at 0x8006.
		Assert.Equal(0x8006, Cycle(block, false, true, reset: true));
		Assert.False(block.Error);
	}

	[Fact]
	public void Position2StraightFromPosition3IsAFaultThatAutoResetAcknowledges()
	{
		SF_EnableSwitch_V1_00 block = Start();
		Cycle(block, false, true);
		Cycle(block, false, true);
		Cycle(block, false, true);
		Assert.Equal(0x8007, Cycle(block, false, false));
		// Position 3 followed directly by position 2 reports 0xC030 with Error set and no output.
		Assert.Equal(0xC030, Cycle(block, true, true));
		Assert.True(block.Error);
		Assert.False(block.S_EnableSwitchOut);
		// A reset edge does nothing while the switch stays in position 2. Leaving position 2 gives
		// 0xC040, and a held Reset gives 0xC002.
		Assert.Equal(0xC030, Cycle(block, true, true, reset: true));
		Assert.Equal(0xC040, Cycle(block, true, false, reset: true));
		Assert.Equal(0xC002, Cycle(block, true, false, reset: true));
		Assert.Equal(0xC040, Cycle(block, true, false));
		Assert.Equal(0xC030, Cycle(block, true, true));
		Assert.Equal(0xC040, Cycle(block, false, false));
		// With S_AutoReset set in position 3, the fault clears without any reset edge.
		Assert.Equal(0x8007, Cycle(block, false, false, autoReset: true));
		Assert.False(block.Error);
	}
}
