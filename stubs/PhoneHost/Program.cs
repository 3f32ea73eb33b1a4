// Example host of the phone menu app: starts it against a REST server and reports each page shown,
// each alert and each address handed to the browser. Commands on stdin: "scan <code>" hands a QR
// code to the scanner, "yes"/"no" answers the alert shown, "do <Command> [argument]" runs a command
// of the shown page's view model (a tap: "do LangTappedCommand 2", "do CatCommand 11"), "tab <n>"
// taps a tab, "resume" brings the app back, "quit".
// Usage: dotnet run --project stubs/PhoneHost -- [restBaseUrl] [dataFolder]
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;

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
                else if (line.StartsWith("do ")) Do(host, line.Split(' ', 3));
                else if (line.StartsWith("tab ") && int.TryParse(line.Substring(4), out int tab)) host.TapTab(tab);
                else if (line == "resume") host.Resume();
            }
        }

        static void Do(Host host, string[] words)
        {
            object argument = words.Length < 3 ? null : int.TryParse(words[2], out int n) ? n : words[2];
            host.Run(() =>
            {
                var model = host.CurrentPage?.BindingContext;
                if (model?.GetType().GetProperty(words[1])?.GetValue(model) is ICommand command) command.Execute(argument);
                else Console.WriteLine($"no {words[1]} on {host.CurrentPage?.GetType().Name}");
            });
        }
    }
}
