using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using BraraTra.ViewModels;
using BraraTra.Views;
using MenuApiServer;
using Microsoft.AspNetCore.Builder;
using PhoneHost;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MenuJobs.Tests
{
    /// <summary>
    /// The menu API server started in this process on 127.0.0.1 (a port of its own for each test),
    /// and the phone app started against it through the example host.
    /// </summary>
    public abstract class JobHarness : IDisposable
    {
        protected const string OneLangTable = "6f1c2a40-5b7e-4d1a-9c3e-0a1b2c3d4e01";
        protected const string ManyLangsTable = "9d2e7b10-3c4f-4e5a-8b6c-7d8e9f0a1b21";
        protected const string NoTable = "00000000-0000-0000-0000-000000000000";

        readonly string dataFolder = Path.Combine(Path.GetTempPath(), "MenuJobs.Tests", Guid.NewGuid().ToString());
        readonly List<string> reports = new List<string>();
        WebApplication server;
        protected Host host;
        protected string baseUrl;

        /// <summary>Starts the server; with versions, on a copy of the data file naming them for Android.</summary>
        protected void StartServer(string urls = "http://127.0.0.1:0", string latest = null, string required = null)
        {
            var args = new List<string> { "--urls", urls };
            if (latest != null)
            {
                var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "menu-data.json")));
                data["AppVersions"]["Android"] = new JsonObject { ["Latest"] = latest, ["Required"] = required };
                Directory.CreateDirectory(dataFolder);
                File.WriteAllText(Path.Combine(dataFolder, "menu-data.json"), data.ToJsonString());
                args.Add("--DataFile=" + Path.Combine(dataFolder, "menu-data.json"));
            }
            server = Server.Create(args.ToArray());
            server.StartAsync().Wait();
            baseUrl = server.Urls.First() + "/";
        }

        protected static string FreeLocalUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
            probe.Stop();
            return url;
        }

        protected void Launch(bool cameraAllowed = true)
        {
            if (baseUrl == null) StartServer();
            host?.Dispose();
            host = Host.Start(baseUrl, dataFolder, cameraAllowed, report: line => { lock (reports) reports.Add(line); });
        }

        protected static void WaitUntil(Func<bool> condition, string what) => Host.WaitUntil(condition, 10000, what);

        protected void WaitForReport(string line) => WaitUntil(() => { lock (reports) return reports.Contains(line); }, line);

        protected void AssertNoError()
        {
            host.WaitIdle();
            lock (reports) Assert.DoesNotContain(reports, r => r.StartsWith("error "));
        }

        protected static TViewModel Vm<TViewModel>(Page page) => (TViewModel)page.BindingContext;

        /// <summary>Taps what the page on screen shows with that text after its number, as a user would.</summary>
        protected void TapOn(string text)
        {
            var screen = host.Screen();
            var number = Regex.Match(screen, @"\[(\d+)\] \*?" + Regex.Escape(text));
            Assert.True(number.Success, $"No {text} on the page:\n{screen}");
            host.Tap(int.Parse(number.Groups[1].Value));
        }

        /// <summary>Waits until the page on screen shows a view model of that type other than the one given.</summary>
        protected TViewModel WaitForNext<TViewModel>(object current) where TViewModel : class
        {
            TViewModel next = null;
            WaitUntil(() => (next = host.CurrentPage?.BindingContext as TViewModel) != null && next != current, typeof(TViewModel).Name);
            return next;
        }

        /// <summary>The first launch up to the first real page: English chosen, then the terms approved.</summary>
        protected void ChooseEnglishAndApproveTerms()
        {
            var lang = Vm<AppLangViewModel>(host.WaitForPage<AppLangView>());
            host.Run(() => { lang.LangTappedCommand.Execute(2); lang.SelectLangCommand.Execute(null); });
            var terms = Vm<TermsViewModel>(host.WaitForPage<TermsView>());
            host.Run(() => { terms.TermsCommand.Execute(null); terms.ConfirmCommand.Execute(null); });
        }

        protected QrReaderViewModel ToQrReader()
        {
            Launch();
            ChooseEnglishAndApproveTerms();
            return Vm<QrReaderViewModel>(host.WaitForPage<QrReaderView>());
        }

        protected static string TableLink(string guid) => "https://menu.example/t/" + guid;

        /// <summary>Scans the table of a one-language venue and returns its menu tab's categories.</summary>
        protected CatsViewModel ToTabs()
        {
            ToQrReader();
            host.Scan(TableLink(OneLangTable));
            return Vm<CatsViewModel>(host.WaitForPage<CatsView>());
        }

        protected TViewModel Tab<TViewModel>(int index)
        {
            host.TapTab(index);
            return (TViewModel)((NavigationPage)host.Run(() => ((TabbedPage)Application.Current.MainPage).CurrentPage)).RootPage.BindingContext;
        }

        /// <summary>What the server recorded of that kind (Waiter, Bill, Feedback, Contact).</summary>
        protected List<JsonElement> Records(string kind)
        {
            using var client = new HttpClient();
            var all = JsonDocument.Parse(client.GetStringAsync(baseUrl + "records").Result).RootElement;
            return all.EnumerateArray().Where(r => r.GetProperty("Kind").GetString() == kind).Select(r => r.GetProperty("Data")).ToList();
        }

        public void Dispose()
        {
            host?.Dispose();
            server?.StopAsync().Wait();
            if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
        }
    }
}
