// Example host of the phone menu app: starts it against a REST server and reports each page shown,
// each alert and each address handed to the browser. Commands on stdin: "scan <code>" hands a QR
// code to the scanner, "yes"/"no" answers the alert shown, "resume" brings the app back, "quit".
// Usage: dotnet run --project stubs/PhoneHost -- [restBaseUrl] [dataFolder]
using System;
using System.IO;
using System.Threading.Tasks;

namespace PhoneHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var baseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var dataFolder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "BraraTraApp");
            Console.WriteLine($"Phone app against {baseUrl}, data in {dataFolder}");
            using var host = Host.Start(baseUrl, dataFolder, report: Console.WriteLine);
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                if (line.StartsWith("scan ")) host.Scan(line.Substring(5));
                else if (line == "yes" || line == "no") Task.Run(() => host.AnswerAlert(line == "yes", 1000));
                else if (line == "resume") host.Resume();
            }
        }
    }
}
