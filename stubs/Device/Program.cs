// Stand-in for the Android host: the phone. Starts the app and reads a command a line from standard input.
using System;

namespace Device
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			Device device = new Device (args.Length > 0 ? args [0] : "device-data", Console.Out, Console.Error);
			device.Start ();
			string line;
			while (device.Running && (line = Console.ReadLine ()) != null)
				device.Execute (line);
			return 0;
		}
	}
}
