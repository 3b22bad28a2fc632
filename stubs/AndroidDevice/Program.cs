// Stand-in for the Android device: a console that shows the app's screen as text and takes the
// finger's actions as commands on standard input, one a line.
using System;
using Xamarin.Forms.Platform.Android;

namespace AndroidDevice
{
    public static class Program
    {
        private const string Help = "commands: tap TEXT | pick TEXT | type FIELD = TEXT | toggle TEXT | tab NAME | back | answer TEXT | scan CODE | pin NAME | wait MS | show | quit";

        public static int Main()
        {
            var phone = new Phone();
            phone.Start();
            Console.WriteLine(Help);
            Console.Write(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") return 0;
                try
                {
                    Execute(phone, line);
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + e.Message);
                }

                phone.Settle();
                Console.Write(phone.Screen());
            }

            return 0;
        }

        public static void Execute(Phone phone, string line)
        {
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "tap": phone.Tap(rest); break;
                case "pick": phone.Pick(rest); break;
                case "toggle": phone.Toggle(rest); break;
                case "tab": phone.SwitchTab(rest); break;
                case "back": phone.Back(); break;
                case "answer": phone.Answer(rest); break;
                case "scan": phone.Scan(rest); break;
                case "pin": phone.TapPin(rest); break;
                case "show": break;
                case "wait": MainThread.RunUntilIdle(TimeSpan.FromMilliseconds(int.Parse(rest)), TimeSpan.FromMilliseconds(int.Parse(rest))); break;
                case "type":
                    var equals = rest.IndexOf('=');
                    phone.Type(rest.Substring(0, equals).Trim(), rest.Substring(equals + 1).Trim());
                    break;
                default: Console.WriteLine(Help); break;
            }
        }
    }
}
