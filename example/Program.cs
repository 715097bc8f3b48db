/*
 * Runs one of three console jobs chosen by the first argument. "strings" prints the current
 * culture and looks up each further argument as a key. "popup" shows an image dialog from a path,
 * with an optional delay in milliseconds. "rotate" reports the display topology and then sets one
 * device's orientation. Any other shape of arguments prints the usage line; the exit code is 0 on
 * success and 1 on usage or a failed popup.
 */
using System;
using HandlersStrings;
using hpCustomControls;
using QLBController;

namespace Example
{
    /// <summary>
    /// Starts each job of the three parts from the command line.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment thread, and the popup job opens
        /// its dialog on this one.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // An empty command matches no branch, so running with no arguments falls through to
            // the usage line.
            string command = args.Length > 0 ? args[0] : "";
            if (command == "strings" && args.Length > 1)
            {
                CaslStrings strings = new CaslStrings();
                Console.WriteLine("Culture: " + strings.CI.Name + " (" + strings.CI.EnglishName + ")");
                for (int i = 1; i < args.Length; i++)
                {
                    Console.WriteLine(args[i] + ": " + strings.GetString(args[i]));
                }
            }
            else if (command == "popup" && (args.Length == 2 || args.Length == 3))
            {
                try
                {
                    // A non-numeric delay throws FormatException here, and the catch below reports
                    // it the same way as a bad image path; for example, "popup a.png 2000" passes
                    // a delay of 2000.
                    Int32? delay = args.Length == 3 ? Int32.Parse(args[2]) : (Int32?)null;
                    using (PopUpImage popup = new PopUpImage(args[1], delay))
                    {
                        Console.WriteLine("Closed with " + popup.ShowDialog());
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return 1;
                }
            }
            else if (command == "rotate" && args.Length == 3)
            {
                string device = args[1];
                // The language requires primary, secondary and location to be assigned before they
                // are passed by ref; orientation is only read after the out call fills it.
                uint primary = 0, secondary = 0, location = 0, orientation;
                Console.WriteLine("Gather status: " + Win32ScreenRotate.hpqGatherAllDisplayDevicesInfo());
                Win32ScreenRotate.hpqGetPrimaryDisplayDev(ref primary);
                Win32ScreenRotate.hpqGetSecondaryDisplayDev(ref secondary);
                Console.WriteLine("Primary display: " + primary + ", secondary display: " + secondary);
                Console.WriteLine("Desktop mode: " + Win32ScreenRotate.hpqGetDesktopDisplayMode());
                Win32ScreenRotate.hpqGetDisplayLocation(device, ref location);
                Console.WriteLine(device + " location: " + location);
                int status = Win32ScreenRotate.hpqSetDisplayOrientation(device, UInt32.Parse(args[2]));
                Win32ScreenRotate.hpqGetDisplayOrientation(device, out orientation);
                Console.WriteLine("Set orientation status: " + status + ", orientation now: " + orientation);
            }
            else
            {
                Console.WriteLine("usage: Example.exe strings KEY... | popup PATH [DELAY_MS] | rotate DEVICE ORIENTATION");
                return 1;
            }
            return 0;
        }
    }
}
