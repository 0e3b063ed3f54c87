// The console start: loads the menu, then runs each line of standard input as a host command
// (see Commands) until "quit" or the end of the input, then quits as Unity does (OnApplicationQuit).
using System;

public static class Program
{
	public static void Main()
	{
		GameHost.Start();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Commands.Execute(line, Console.Out);
		GameHost.Quit();
	}
}
