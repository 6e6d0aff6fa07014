// Stand-in for the bootloader that VM2 GUI embeds and runs to flash firmware:
// PORT=<port> BAUD=<baud> <file> [NOPROMPT]. It opens the port at that speed, sends a line
// "FLASH <length>", then the file, and waits for the device's "OK" line. Exits 0 on success, 1 when
// the arguments, the file, the port or the device's answer fail.
using System;
using System.IO;
using System.IO.Ports;

internal static class Program
{
    private static int Main(string[] args)
    {
        try
        {
            string port = null, file = null;
            int baud = 0;
            foreach (string arg in args)
            {
                if (arg.StartsWith("PORT=")) port = arg.Substring(5);
                else if (arg.StartsWith("BAUD=")) baud = int.Parse(arg.Substring(5));
                else if (arg != "NOPROMPT") file = arg;
            }

            byte[] firmware = File.ReadAllBytes(file);
            using (var serial = new SerialPort(port, baud))
            {
                serial.ReadTimeout = 10000;
                serial.Open();
                serial.Write("FLASH " + firmware.Length + "\n");
                serial.Write(firmware, 0, firmware.Length);
                if (serial.ReadLine() != "OK")
                {
                    throw new IOException("The device did not take the firmware");
                }
            }

            Console.WriteLine("Bootloader: " + file + " sent to " + port);
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Bootloader failed: " + ex.Message);
            return 1;
        }
    }
}
