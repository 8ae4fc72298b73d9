/*
 * Picks a job by the first argument, builds the library object that job needs from the remaining
 * arguments, and prints the result. An unknown command or a wrong argument count prints usage and
 * exits with 1; a job that finishes returns 0.
 */
using System;
using System.Diagnostics;
using BitMiracle.LibTiff.Classic;

namespace Thorlabs.TELDEVIA.ZalsaTia.Example
{
    /// <summary>
    /// Tries each job of the library on the input given on the command line.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Sends Trace output to the console, so text the library logs during a job shows up
            // beside the result.
            Trace.Listeners.Add(new ConsoleTraceListener());
            string command = args.Length > 0 ? args[0] : "";

            if (command == "average" && args.Length > 1)
            {
                // args[1] sets the queue size, and the later values are pushed in order; per the
                // tests, size 3 with readings 1 2 3 4 prints 3.
                var queue = new AveragingQueue(int.Parse(args[1]));
                for (int i = 2; i < args.Length; i++)
                {
                    queue.PushItem(double.Parse(args[i]));
                }
                Console.WriteLine(queue.GetAverage());
            }
            else if (command == "status" && args.Length == 2)
            {
                // Enum.Parse takes a member name or a number; an unnamed number such as 999 still
                // parses and prints "999: 999".
                var status = (uc480.Defines.Status)Enum.Parse(typeof(uc480.Defines.Status), args[1]);
                Console.WriteLine(IDSReturnCodes.GetPrivateMessage(status));
            }
            else if (command == "settings")
            {
                var given = new DictionarySettingDictionary();
                for (int i = 1; i < args.Length; i++)
                {
                    // A split count of 2 keeps any later '=' in the value, so "a=b=c" stores key a
                    // with value "b=c", and a bare key stores an empty value.
                    string[] pair = args[i].Split(new[] { '=' }, 2);
                    given.Values[pair[0]] = pair.Length > 1 ? pair[1] : "";
                }
                var stored = new DictionarySettingDictionary();
                // The pairs are read into the parameters object and written to a fresh dictionary,
                // so the output shows only what that object keeps; a key it reads as a bool must
                // hold text that bool.Parse accepts.
                SaveConfigurationSettingsParameters.FromSettingsDictionary(given).SetInSettingDictionary(stored);
                foreach (var pair in stored.Values)
                {
                    Console.WriteLine(pair.Key + "=" + pair.Value);
                }
            }
            else if (command == "tiff" && args.Length > 1)
            {
                // The handler is set before any Open, so LibTiff errors reach the log instead of
                // the console.
                Tiff.SetErrorHandler(new LibTiffErrorHandler());
                for (int i = 1; i < args.Length; i++)
                {
                    // Open returns null for a file it cannot read, and using skips Dispose when
                    // the value is null.
                    using (Tiff tiff = Tiff.Open(args[i], "r"))
                    {
                        Console.WriteLine(args[i] + (tiff != null ? ": opened" : ": not opened"));
                    }
                }
            }
            else if (command == "plugins" && args.Length == 2)
            {
                foreach (var x in PluginUtils.GetJallaTroPlugIns_withNullParameters(null, args[1]))
                {
                    Console.WriteLine(x.plugin.GetType().FullName);
                }
            }
            else
            {
                Console.WriteLine("usage: ZalsaTiaExample average SIZE VALUE...");
                Console.WriteLine("       ZalsaTiaExample status NAME_OR_NUMBER");
                Console.WriteLine("       ZalsaTiaExample settings KEY=VALUE...");
                Console.WriteLine("       ZalsaTiaExample tiff FILE...");
                Console.WriteLine("       ZalsaTiaExample plugins DIR");
                return 1;
            }
            return 0;
        }
    }
}
