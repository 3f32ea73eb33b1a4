// Example host of the phone menu app: starts it against a REST server, as a new install (the camera
// not yet allowed), and prints the page on screen as text each time a page is shown and after each
// command, with a number before each thing that can be tapped or typed into; it also prints each
// address handed to the browser, each text shared and each error. Commands on stdin: "tap <n>",
// "type <n> <text>", "scan <code>" hands a QR code to the scanner, "yes"/"no" answers the alert or
// the system's question, "resume" brings the app back, "quit".
// Usage: dotnet run --project stubs/PhoneHost -- [restBaseUrl] [dataFolder]
using System;
using System.IO;
using System.Threading;

namespace PhoneHost
{
    public static class Program
    {
        static Host host;
        static readonly AutoResetEvent showAsked = new AutoResetEvent(false);

        public static void Main(string[] args)
        {
            var baseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var dataFolder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "BraraTraApp");
            Console.WriteLine($"Phone app against {baseUrl}, data in {dataFolder}");
            host = Host.Start(baseUrl, dataFolder, report: line =>
            {
                if (line.StartsWith("page ") || line.StartsWith("alert ")) Show();
                else Console.WriteLine(line);
            });
            new Thread(PrintPages) { IsBackground = true }.Start();
            Show();
            using (host)
            {
                string line;
                while ((line = Console.ReadLine()) != null && line != "quit")
                {
                    var words = line.Split(' ', 3);
                    try
                    {
                        if (words[0] == "tap" && words.Length == 2 && int.TryParse(words[1], out int n)) host.Tap(n);
                        else if (words[0] == "type" && words.Length == 3 && int.TryParse(words[1], out n)) host.Type(n, words[2]);
                        else if (line.StartsWith("scan ")) host.Scan(line.Substring(5));
                        else if (line == "yes" || line == "no") host.AnswerAlert(line == "yes", 500);
                        else if (line == "resume") host.Resume();
                        else Console.WriteLine("Commands: tap <n>, type <n> <text>, scan <code>, yes, no, resume, quit");
                    }
                    catch (Exception e) when (e is InvalidOperationException || e is TimeoutException)
                    {
                        Console.WriteLine(e.Message);
                    }
                    Show();
                }
            }
        }

        static void Show() => showAsked.Set();

        /// <summary>Prints the page on screen once the app has settled, once for the requests made meanwhile.</summary>
        static void PrintPages()
        {
            while (showAsked.WaitOne())
            {
                do host.WaitIdle(); while (showAsked.WaitOne(0));
                Console.Write(host.Screen());
            }
        }
    }
}
