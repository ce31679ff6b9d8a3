/// <summary>
/// Runs a state machine, one step per call of __SF_EnableSwitch_V1_00, that turns two enable-switch
/// channels into one output plus Ready, Error and DiagCode. Callers set the inputs (Activate,
/// S_SafetyActive, both channels, S_AutoReset, Reset), call the step method, then read the outputs.
/// __coldstart returns every field and R_TRIG_Reset to their start values. InternalState carries
/// the state from call to call and is published as DiagCode, while InternalState1 is only scratch
/// for chained ACTF calls.
/// </summary>
public class SF_EnableSwitch_V1_00
{
	public bool Activate;

	public ushort DiagCode;

	public bool Error;

	public bool InternalSafetyActive;

	public bool InternalPosition1;

	public bool InternalPosition2;

	public bool InternalPosition3;

	public bool InternalS_AutoReset;

	public bool InternalS_EnableSwitchCh1;

	public bool InternalS_EnableSwitchCh2;

	/// <summary>
	/// Kept between calls; 0 is the idle state, and states whose two top bits are both set (mask
	/// 49152) are error states.
	/// </summary>
	public ushort InternalState;

	public ushort InternalState1;

	public bool Q_R_TRIG_Reset;

	public R_TRIG R_TRIG_Reset = new R_TRIG();

	public bool Ready;

	public bool Reset;

	public bool S_AutoReset;

	public bool S_EnableSwitchCh1;

	public bool S_EnableSwitchCh2;

	public bool S_EnableSwitchOut;

	public bool S_SafetyActive;

	public static bool __CONST_BOOL_0;

	public static bool __CONST_BOOL_1 = true;

	public static bool __CONST_SAFEBOOL_0;

	public static ushort __CONST_WORD_0;

	public static ushort __CONST_WORD_32768 = 32768;

	public static ushort __CONST_WORD_32772 = 32772;

	public static ushort __CONST_WORD_32773 = 32773;

	public static ushort __CONST_WORD_32774 = 32774;

	public static ushort __CONST_WORD_32775 = 32775;

	public static ushort __CONST_WORD_49152 = 49152;

	public static ushort __CONST_WORD_49153 = 49153;

	public static ushort __CONST_WORD_49154 = 49154;

	public static ushort __CONST_WORD_49168 = 49168;

	public static ushort __CONST_WORD_49184 = 49184;

	public static ushort __CONST_WORD_49200 = 49200;

	public static ushort __CONST_WORD_49216 = 49216;

	public void __coldstart()
	{
		Activate = __CONST_BOOL_0;
		DiagCode = __CONST_WORD_0;
		Error = __CONST_BOOL_0;
		InternalSafetyActive = __CONST_BOOL_0;
		InternalPosition1 = __CONST_BOOL_0;
		InternalPosition2 = __CONST_BOOL_0;
		InternalPosition3 = __CONST_BOOL_0;
		InternalS_AutoReset = __CONST_BOOL_0;
		InternalS_EnableSwitchCh1 = __CONST_BOOL_0;
		InternalS_EnableSwitchCh2 = __CONST_BOOL_0;
		InternalState = __CONST_WORD_0;
		InternalState1 = __CONST_WORD_0;
		Q_R_TRIG_Reset = __CONST_BOOL_0;
		Ready = __CONST_BOOL_0;
		Reset = __CONST_BOOL_0;
		S_AutoReset = __CONST_SAFEBOOL_0;
		S_EnableSwitchCh1 = __CONST_SAFEBOOL_0;
		S_EnableSwitchCh2 = __CONST_SAFEBOOL_0;
		S_EnableSwitchOut = __CONST_SAFEBOOL_0;
		S_SafetyActive = __CONST_SAFEBOOL_0;
		R_TRIG_Reset.__coldstart();
	}

	public void __SF_EnableSwitch_V1_00()
	{
		// Inputs are copied first so every later step in this call works from one consistent set
		// of values.
		InternalSafetyActive = S_SafetyActive;
		InternalS_EnableSwitchCh1 = S_EnableSwitchCh1;
		InternalS_EnableSwitchCh2 = S_EnableSwitchCh2;
		InternalS_AutoReset = S_AutoReset;
		R_TRIG_Reset.CLK = Reset;
		R_TRIG_Reset.__R_TRIG();
		Q_R_TRIG_Reset = R_TRIG_Reset.Q;
		// The three positions split the four channel combinations with no overlap: Ch1 off and Ch2
		// on is Position1, both on is Position2, and Position3's expression reduces to Ch2 off.
		InternalPosition1 = ((!InternalS_EnableSwitchCh1 && InternalS_EnableSwitchCh2 != false) ? true : false);
		InternalPosition2 = ((InternalS_EnableSwitchCh1 && InternalS_EnableSwitchCh2) ? true : false);
		InternalPosition3 = ((!InternalS_EnableSwitchCh1 && !InternalS_EnableSwitchCh2 != false) || (InternalS_EnableSwitchCh1 && !InternalS_EnableSwitchCh2) ? true : false);
		InternalState1 = InternalState;
		// These two calls run before the dispatch on every cycle: 32772 is paired with safety not
		// being active, then Activate is paired with keeping the state and 0 is the other
		// candidate. The Activate call comes last, so a missing Activate outweighs the safety
		// check.
		InternalState = ACTF.__ACTF(((!InternalSafetyActive != false) ? true : false), __CONST_WORD_32772, InternalState1);
		InternalState1 = InternalState;
		InternalState = ACTF.__ACTF(Activate, InternalState1, __CONST_WORD_0);
		// Only one branch runs per call, so the state moves at most one step per cycle. Example
		// with Activate and safety on and the switch in Position1: 0, 32772, 32773, 32774 over
		// three calls, then 32768 once Position2 is seen.
		if (InternalState == __CONST_WORD_0)
		{
			InternalState = ACTF.__ACTF(Activate, __CONST_WORD_32772, __CONST_WORD_0);
		}
		else if (InternalState == __CONST_WORD_32772)
		{
			InternalState = ACTF.__ACTF(InternalSafetyActive, __CONST_WORD_32773, __CONST_WORD_32772);
		}
		else if (InternalState == __CONST_WORD_32773)
		{
			InternalState = ACTF.__ACTF(InternalPosition1, __CONST_WORD_32774, __CONST_WORD_32773);
			InternalState1 = InternalState;
			// Leaving 32773 depends on the switch: Position1 leads to 32774, anything else to
			// 49168, whose top bits mark an error.
			InternalState = ACTF.__ACTF(((!InternalPosition1 != false) ? true : false), __CONST_WORD_49168, InternalState1);
		}
		else if (InternalState == __CONST_WORD_49168)
		{
			InternalState = ACTF.__ACTF(InternalPosition1, __CONST_WORD_49184, __CONST_WORD_49168);
		}
		else if (InternalState == __CONST_WORD_49184)
		{
			// Later calls override earlier ones when their conditions hold: Reset still on without
			// a new R_TRIG_Reset output and without auto reset goes to 49153, and leaving
			// Position1 returns to 49168.
			InternalState = ACTF.__ACTF(Q_R_TRIG_Reset || InternalS_AutoReset, __CONST_WORD_32774, __CONST_WORD_49184);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(((Reset && !Q_R_TRIG_Reset && !InternalS_AutoReset) ? true : false), __CONST_WORD_49153, InternalState1);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(((!InternalPosition1 != false) ? true : false), __CONST_WORD_49168, InternalState1);
		}
		else if (InternalState == __CONST_WORD_49153)
		{
			// 49153 holds while Reset stays on and returns to 49184 once it drops, so Reset must
			// be released and pressed again.
			InternalState = ACTF.__ACTF(Reset, __CONST_WORD_49153, __CONST_WORD_49184);
		}
		else if (InternalState == __CONST_WORD_32774)
		{
			InternalState = ACTF.__ACTF(InternalPosition3, __CONST_WORD_32775, __CONST_WORD_32774);
			InternalState1 = InternalState;
			// From 32774, Position2 is the only way into 32768, the one state that drives
			// S_EnableSwitchOut.
			InternalState = ACTF.__ACTF(InternalPosition2, __CONST_WORD_32768, InternalState1);
		}
		else if (InternalState == __CONST_WORD_32768)
		{
			InternalState = ACTF.__ACTF(InternalPosition1, __CONST_WORD_32774, __CONST_WORD_32768);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(InternalPosition3, __CONST_WORD_32775, InternalState1);
		}
		else if (InternalState == __CONST_WORD_32775)
		{
			InternalState = ACTF.__ACTF(InternalPosition1, __CONST_WORD_32774, __CONST_WORD_32775);
			InternalState1 = InternalState;
			// From 32775, going to Position2 lands in error state 49200 rather than enabling the
			// output; the switch has to pass through Position1 first.
			InternalState = ACTF.__ACTF(InternalPosition2, __CONST_WORD_49200, InternalState1);
		}
		else if (InternalState == __CONST_WORD_49200)
		{
			// 49200 holds while Position2 lasts and moves to 49216 afterwards, where a reset is
			// required.
			InternalState = ACTF.__ACTF(InternalPosition2, __CONST_WORD_49200, __CONST_WORD_49216);
		}
		else if (InternalState == __CONST_WORD_49216)
		{
			InternalState = ACTF.__ACTF(Q_R_TRIG_Reset || InternalS_AutoReset, __CONST_WORD_32775, __CONST_WORD_49216);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(((Reset && !Q_R_TRIG_Reset && !InternalS_AutoReset) ? true : false), __CONST_WORD_49154, InternalState1);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(InternalPosition2, __CONST_WORD_49200, InternalState1);
		}
		else if (InternalState == __CONST_WORD_49154)
		{
			InternalState = ACTF.__ACTF(Reset, __CONST_WORD_49154, __CONST_WORD_49216);
		}
		// XOR with true negates the comparison, so Ready is true in every state except 0.
		Ready = (InternalState == __CONST_WORD_0) ^ Main.__CONST_BOOL_1;
		S_EnableSwitchOut = ((InternalState == __CONST_WORD_32768) ? true : false);
		// Example: 49168 AND 49152 gives 49152, so Error is set; 32772 AND 49152 gives 32768, so
		// it is not.
		Error = (((InternalState & __CONST_WORD_49152) == __CONST_WORD_49152) ? true : false);
		DiagCode = InternalState;
	}
}
