// Stand-in for the phone app's menu API server, which is not part of this program: a small ASP.NET
// Core server on this machine (address from the Urls setting, 127.0.0.1 by default) that serves the
// venues, tables, languages, menus, feedback questions and latest app versions of its JSON data file
// (DataFile setting), issues a token at POST /token, checks it on apis/v1/*, and records what the
// app sends (service calls, feedback, contact messages): each one is logged and GET /records lists them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using ApiServerCommon.Models.API;
using Melnevan.NetStandard.Communications.Models;
using Melnevan.NetStandard.Communications.Rest;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using static ApiServerCommon.Consts.Settings;

namespace MenuApiServer
{
    public static class Server
    {
        /// <summary>Answer id of a failure (ApiBaseMessage.Success is 1).</summary>
        public const int Failed = 0;

        public static void Main(string[] args) => Create(args).Run();

        /// <summary>Builds the server from the settings (appsettings.json, then the command line).</summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            var app = builder.Build();
            IConfiguration settings = app.Configuration;
            var data = JsonSerializer.Deserialize<MenuData>(
                File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, settings["DataFile"])),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            var tokens = new ConcurrentDictionary<string, DateTime>();
            var records = new List<Record>();

            Venue VenueOf(string guid) => data.Venues.FirstOrDefault(v => v.Tables.Any(t => t.Guid == guid));

            CdRes Record(string kind, string guid, object what)
            {
                var record = new Record { At = DateTime.Now, Kind = kind, Table = guid, VenueId = VenueOf(guid)?.Id, Data = what };
                lock (records) records.Add(record);
                app.Logger.LogInformation("{Kind} recorded{Table}: {Data}", kind, guid == null ? "" : " from table " + guid, JsonSerializer.Serialize(what));
                return new CdRes { Id = (int)ApiBaseMessage.Success };
            }

            // apis/v1/* answers 401 unless the request carries a live token from POST /token.
            app.Use((context, next) =>
            {
                string auth = context.Request.Headers.Authorization;
                if (context.Request.Path.StartsWithSegments("/apis/v1")
                    && !(auth != null && auth.StartsWith("Bearer ") && tokens.TryGetValue(auth.Substring(7), out var expires) && expires > DateTime.Now))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return context.Response.CompleteAsync();
                }
                return next(context);
            });

            app.MapPost("/token", (CdToken login) =>
            {
                if (login?.Usr != settings["ApiUser"] || login?.Pwd != settings["ApiPassword"])
                {
                    return Results.Unauthorized();
                }
                var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
                var expires = DateTime.Now.AddMinutes(settings.GetValue<double>("TokenMinutes"));
                tokens[token] = expires;
                return Results.Ok(new { Data = token, ExpDate = expires });
            });

            app.MapGet("/records", () => { lock (records) return records.ToList(); });

            var api = app.MapGroup("/apis/v1");

            // Versions at or above Latest need nothing, at or above Required an optional update.
            api.MapGet("appVer/{platform}/{version}", (string platform, string version) =>
            {
                if (!data.AppVersions.TryGetValue(platform, out var versions) || !Version.TryParse(version, out var current))
                {
                    return new CdRes<AppUpd> { Id = Failed };
                }
                var upd = current >= Version.Parse(versions.Latest) ? AppUpd.None
                    : current >= Version.Parse(versions.Required) ? AppUpd.Minor : AppUpd.Major;
                return new CdRes<AppUpd> { Id = (int)ApiBaseMessage.Success, Data = upd };
            });

            // A venue offers the languages it has a menu in.
            api.MapGet("getLangs/{guid}", (string guid) =>
            {
                var venue = VenueOf(guid);
                return venue == null ? new CdRes<MenuLangs> { Id = Failed } : new CdRes<MenuLangs>
                {
                    Id = (int)ApiBaseMessage.Success,
                    Data = new MenuLangs { LogoUrl = venue.LogoUrl, Langs = data.Langs.Where(l => venue.Menus.ContainsKey(l.Id)).ToList() }
                };
            });

            api.MapGet("getBiz/{guid}/{langId:int}", (string guid, int langId) =>
            {
                var venue = VenueOf(guid);
                return venue == null || !venue.Menus.ContainsKey(langId) ? new CdRes<VenueBiz> { Id = Failed }
                    : new CdRes<VenueBiz> { Id = (int)ApiBaseMessage.Success, Data = venue.ForLang(langId) };
            });

            api.MapPost("setService", (BizService call) =>
                call == null || VenueOf(call.Guid) == null ? new CdRes { Id = Failed } : Record(call.ServTyp.ToString(), call.Guid, call));

            api.MapGet("getFeeds/{guid}/{langCode}", (string guid, string langCode) =>
                VenueOf(guid) == null || !data.Feedbacks.TryGetValue(langCode, out var questions)
                    ? new CdRes<List<GetFeedBack>> { Id = Failed }
                    : new CdRes<List<GetFeedBack>> { Id = (int)ApiBaseMessage.Success, Data = questions });

            // Each rate is for a question the data file holds.
            api.MapPost("setFeed/{guid}", (string guid, List<SetFeedBack> rates) =>
            {
                var questionIds = data.Feedbacks.Values.SelectMany(q => q).Select(q => q.Id).ToHashSet();
                if (VenueOf(guid) == null || rates == null || rates.Count == 0 || rates.Any(r => !questionIds.Contains(r.Id)))
                {
                    return new CdRes { Id = Failed };
                }
                return Record("Feedback", guid, new { Rates = rates, Average = rates.Average(r => r.Rate) });
            });

            api.MapPost("contact", (Contact message) =>
                string.IsNullOrWhiteSpace(message?.Msg) ? new CdRes { Id = Failed } : Record("Contact", null, message));

            return app;
        }
    }
}
