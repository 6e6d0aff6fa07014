// Stand-in for the VMU Explorer viewer that VM2 GUI embeds and runs: it says which file it was
// given, its size and a SHA-1 hash of it, or that it got none.
using System;
using System.IO;
using System.Security.Cryptography;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length == 0 || args[0] == "")
        {
            Console.WriteLine("VMU Explorer: no file given");
            return 0;
        }

        byte[] data = File.ReadAllBytes(args[0]);
        string hash = BitConverter.ToString(SHA1.Create().ComputeHash(data)).Replace("-", "");
        Console.WriteLine("VMU Explorer: " + args[0] + " " + data.Length + " bytes SHA1 " + hash);
        return 0;
    }
}
