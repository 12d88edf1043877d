// Stand-in for the remote services the app calls: one server on loopback for the SOAP services at the
// paths WebServicesMapper builds (/PDAWBS/WSProxy dock, /PDAWBS/WSProxyOBC, ...), the MDM configuration
// service (/PDAWBS/GetBUConfig), the tracking REST API (/V1/Position/...) and the Harmonie sync server at "/"
// (SyncService). Tests start it in-process on a free port; Program runs it from the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using LANTATRA.WSCalls.GetBuConf;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Server
{
    public sealed class StandInServer : IDisposable
    {
        public static readonly string DefaultDataFile = Path.Combine(AppContext.BaseDirectory, "ServerData.json");

        readonly WebApplication _app;

        public ServerState State { get; }

        /// <summary>SOAP services by path; a new service is one more entry</summary>
        readonly Dictionary<string, SoapService> _services;

        readonly SyncService _sync;

        /// <summary>Address the server listens on, ending with "/"</summary>
        public string BaseUrl { get; private set; }

        StandInServer(string[] args, string dataFile)
        {
            State = ServerState.Load(dataFile ?? DefaultDataFile);
            _services = new Dictionary<string, SoapService>(StringComparer.OrdinalIgnoreCase)
            {
                ["/PDAWBS/WSProxy"] = new DockService(State),
                ["/PDAWBS/WSProxyOBC"] = new ObcService(State),
                ["/PDAWBS/WSProxyDorveTec"] = new NTruckService(State),
                ["/" + BUConfInstance.ServicePath] = new MdmService(State),
            };
            _sync = new SyncService(State);
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            _app = builder.Build();
            _app.Run(Answer);
        }

        /// <summary>Starts the server in-process; the default address takes a free port on 127.0.0.1</summary>
        public static StandInServer Start(string dataFile = null, string url = "http://127.0.0.1:0")
        {
            var server = new StandInServer(new[] { "--urls", url }, dataFile);
            server._app.StartAsync().GetAwaiter().GetResult();
            server.BaseUrl = server._app.Urls.First().TrimEnd('/') + "/";
            return server;
        }

        /// <summary>Runs until the process is stopped: --urls gives the address, --data the data file</summary>
        public static void Run(string[] args)
        {
            int i = Array.IndexOf(args, "--data");
            new StandInServer(args, i >= 0 && i + 1 < args.Length ? args[i + 1] : null)._app.Run();
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }

        async Task Answer(HttpContext ctx)
        {
            // les adresses de suivi arrivent parfois avec une double barre : "//V1/Position/..."
            var segments = ctx.Request.Path.Value.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var path = "/" + string.Join("/", segments);
            if (ctx.Request.Method == "POST" && _services.TryGetValue(path, out var service))
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.Body))
                    body = await reader.ReadToEndAsync();
                var answer = service.Handle(body);
                if (answer == null)
                {
                    ctx.Response.StatusCode = 500;
                    return;
                }
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                await ctx.Response.WriteAsync(answer);
            }
            else if (ctx.Request.Method == "POST" && segments.Length == 4 && segments[0] == "V1" && segments[1] == "Position"
                     && new[] { "StartOBC", "TrackingOBC", "EventTracking" }.Contains(segments[2]))
                ctx.Response.StatusCode = Track(ctx.Request, segments[2], HttpUtility.UrlDecode(segments[3]));
            else if (path == "/")
                await _sync.Answer(ctx);
            else
                ctx.Response.StatusCode = 404;
        }

        /// <summary>Tracking: the appKey header must be the server's key, numbers must read as numbers</summary>
        int Track(HttpRequest request, string kind, string id)
        {
            if (request.Headers["appKey"] != State.appKey)
                return 401;
            var values = request.Query.ToDictionary(q => q.Key, q => q.Value.ToString());
            foreach (var number in new[] { "lon", "lat", "speed", "tripFileKey" })
                if (values.TryGetValue(number, out var v) && !double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                    return 400;
            lock (State)
                State.Tracking.Add(new Tracked(kind, id, values));
            return 201;
        }
    }
}
