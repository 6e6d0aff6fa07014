// Stand-in for the CH340 USB serial driver installer that VM2 GUI embeds and runs: this machine
// needs no driver, so it only says that the driver is installed.
using System;

internal static class Program
{
    private static int Main()
    {
        Console.WriteLine("CH340 driver installed");
        return 0;
    }
}
