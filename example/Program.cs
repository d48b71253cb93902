// The example host: starts the game at the main menu and runs it from typed commands,
// one a line (click Type.method, key Name, wait S, show), until the input ends.
using System;

public static class Program
{
	public static void Main()
	{
		Host host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null)
			host.Command(line);
	}
}
