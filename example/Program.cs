// The start: runs the app on the Android device stand-in against a sync server (by default the stand-in server on loopback), prints
// each screen and reads the user's actions from standard input, one a line. Arguments: [data folder] [server URL].
using System;
using System.Globalization;
using System.Linq;

namespace LANTATRA.Example
{
    public static class Program
    {
        /// <summary>
        /// Printed in place of a screen when the first word is not a known command.
        /// </summary>
        const string Help = "set PROPERTY VALUE | run COMMAND [ARG] | pick [LIST] N | swipe [LIST] N left|right | bind VIEWID PROPERTY | scan CODE"
            + " | answer ok|cancel|yes|no [TEXT] | back | gps LAT LON [SPEED] | photo [FILE] | wait | screen | quit";

        public static void Main(string[] args)
        {
            var driver = new Driver();
            // Missing arguments are passed to Start as null.
            driver.Start(args.ElementAtOrDefault(0), args.ElementAtOrDefault(1));
            Console.WriteLine(driver.Describe());
            // The loop ends when standard input ends, because ReadLine then gives null, or when a
            // quit line arrives.
            for (string line; (line = Console.ReadLine()) != null;)
            {
                // two splits the trimmed line into at most three parts, so the last part keeps its
                // inner spaces: "set Title Big sale" gives rest "Big sale", while words splits at
                // every space.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries), two = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                string name = words.ElementAtOrDefault(1), rest = two.ElementAtOrDefault(2);
                // Parses a word with the invariant culture, so "52.5" reads the same on any
                // locale; a missing or malformed word throws and is reported below.
                Func<int, double> number = i => double.Parse(words[i], CultureInfo.InvariantCulture);
                try
                {
                    switch (words.FirstOrDefault())
                    {
                        // A blank line has no words, so nothing runs and no screen is printed.
                        case null: continue;
                        case "quit": return;
                        case "screen": break;
                        case "set": driver.Set(name, rest); break;
                        case "run": driver.Run(name, rest); break;
                        // The index is always the last word, and a list name is taken only when
                        // there are three words or more: "pick 2" names no list, while "pick
                        // orders 2" names "orders".
                        case "pick": driver.Pick(int.Parse(words[^1]), words.Length > 2 ? name : null); break;
                        // The direction is the last word and anything but "left" counts as right;
                        // "swipe orders 3 left" gives list "orders", index 3, left.
                        case "swipe": Console.WriteLine(driver.Swipe(int.Parse(words[^2]), words[^1] == "left", words.Length > 3 ? name : null) ? "swiped" : "no swipe"); break;
                        case "bind": driver.Bind(name, rest); break;
                        case "scan": driver.Scan(name); break;
                        case "answer": driver.Answer(name, rest); break;
                        case "back": driver.Back(); break;
                        case "photo": driver.Photo(name); break;
                        // Speed is 0 when only latitude and longitude are given.
                        case "gps": driver.Gps(number(1), number(2), words.Length > 3 ? (float)number(3) : 0); break;
                        case "wait": driver.WaitIdle(); break;
                        // continue skips the screen print below, so an unknown command shows only
                        // the help.
                        default: Console.WriteLine(Help); continue;
                    }
                }
                catch (Exception e)
                {
                    // Shows the innermost exception's message, so a failure wrapped in other
                    // exceptions reads as its cause; the loop then goes on.
                    Console.WriteLine("! " + e.GetBaseException().Message);
                }
                // Reached after every handled command, including "screen" and failed ones; when
                // the driver is not yet idle, a busy line is printed before the screen.
                Console.WriteLine((driver.Idle ? "" : "(still busy)" + Environment.NewLine) + driver.Describe());
            }
        }
    }
}
