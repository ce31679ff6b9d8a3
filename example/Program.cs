// Stands in for the safety PLC that hosts the block: it cold-starts the block once, then runs
// one cycle for each line of standard input and prints the outputs of that cycle.
SF_EnableSwitch_V1_00 block = new SF_EnableSwitch_V1_00();
block.__coldstart();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (values.Length != 6)
	{
		Console.WriteLine("Expected six values, each 0 or 1: Activate S_SafetyActive S_EnableSwitchCh1 S_EnableSwitchCh2 S_AutoReset Reset");
		continue;
	}
	block.Activate = values[0] == "1";
	block.S_SafetyActive = values[1] == "1";
	block.S_EnableSwitchCh1 = values[2] == "1";
	block.S_EnableSwitchCh2 = values[3] == "1";
	block.S_AutoReset = values[4] == "1";
	block.Reset = values[5] == "1";
	block.__SF_EnableSwitch_V1_00();
	Console.WriteLine($"Ready={block.Ready} S_EnableSwitchOut={block.S_EnableSwitchOut} Error={block.Error} DiagCode=16#{block.DiagCode:X4}");
}
