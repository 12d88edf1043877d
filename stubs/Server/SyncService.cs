// Stand-in for the remote services the app calls: the Harmonie sync server at the root path "/".
//   GET  ?queryServerState=1            a status text with "Harmonie Server Running Status"
//   POST a sync message                 dC=4|<type>|call|...|<new>|<device id>|<last sync>|<Reset|Stable>|<seq>|<project>&dS=
//                                       <tab-separated lines>&dE=1, as the app's SyncDataPreparer writes it
//   POST ?dvcId=<id>&file=<path>        one file the reply asked for, as the body
// The reply holds one line per operation, "<code>\t<field>\t...\t", with the operation codes of the engine
// (Milerix.Harmonie Communication.cs): 1 begin; 61 the id of a new device; 53 reset and 44 write of the rows of
// every server-to-client table, when the device is new, asks for a reset or last synced before this server's data
// was loaded; 48/49/50 the acknowledgement of each uploaded IN/UP/DL row, echoed as received; 71 for each file listed
// in FUPL, asking for it; 101 for an unknown device; 2 end. A file upload is answered "79\t<path>\t<size>\t<crc32>\t".
// Down rows come from ServerData.json ("sync.tables", by table and column name) in the column order of the protocol
// file the app ships (LANTATRA.Droid/Assets), plus the parameters CHATURLBASE (this server's own address) and APIKEY
// (the tracking appKey). Uploaded rows, GPS lines and files are kept in the state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Hashing;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Http;
using Milerix.Harmonie;
using Column = Milerix.Harmonie.Protocol.Table.Column;

namespace Server
{
    /// <summary>A row the devices uploaded: IN, UP or DL, with its values by column name</summary>
    public record SyncRow(string Device, string Table, string Operation, Dictionary<string, string> Values);

    public class SyncData
    {
        /// <summary>The protocol file, beside the server</summary>
        public string protocol { get; set; }
        /// <summary>Rows of the server-to-client tables, by table name, each by column name</summary>
        public Dictionary<string, List<Dictionary<string, JsonElement>>> tables { get; set; }

        // ce que les synchros ont apporté
        [JsonIgnore] public DateTime Loaded { get; } = DateTime.Now;
        [JsonIgnore] public Dictionary<string, string> Devices { get; } = new Dictionary<string, string>();
        [JsonIgnore] public List<SyncRow> Rows { get; } = new List<SyncRow>();
        [JsonIgnore] public List<(string Device, string Line)> Gps { get; } = new List<(string, string)>();
        [JsonIgnore] public Dictionary<(string Device, string Path), byte[]> Files { get; } = new Dictionary<(string, string), byte[]>();
    }

    public class SyncService
    {
        readonly ServerState _state;
        readonly Protocol _protocol;

        public SyncService(ServerState state)
        {
            _state = state;
            using (var file = File.OpenRead(Path.Combine(AppContext.BaseDirectory, state.sync.protocol)))
                _protocol = (Protocol)new XmlSerializer(typeof(Protocol)).Deserialize(file);
        }

        SyncData Data => _state.sync;

        public async Task Answer(HttpContext ctx)
        {
            var request = ctx.Request;
            string reply;
            if (request.Method == "GET" && request.Query["queryServerState"] == "1")
                lock (_state)
                    reply = $"Harmonie Server Running Status: running\nProject: {_protocol.Project} {_protocol.Version}\nDevices: {Data.Devices.Count}\nRows received: {Data.Rows.Count}\n";
            else if (request.Method == "POST" && request.Query.ContainsKey("file"))
            {
                var body = new MemoryStream();
                await request.Body.CopyToAsync(body);
                reply = Receive(request.Query["dvcId"], request.Query["file"], body.ToArray());
            }
            else if (request.Method == "POST")
            {
                using (var reader = new StreamReader(request.Body, request.GetTypedHeaders().ContentType?.Encoding ?? Encoding.UTF8))
                    reply = Sync(await reader.ReadToEndAsync(), $"{request.Scheme}://{request.Host}/");
            }
            else
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            await ctx.Response.WriteAsync(reply);
        }

        static string Line(object code, IEnumerable<string> fields) => $"{code}\t" + string.Concat(fields.Select(f => f + "\t")) + "\n";

        static string Protect(string text) => text.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");

        static string UnProtect(string text) =>
            text.Replace("\\\\", "\0").Replace("\\t", "\t").Replace("\\r", "\r").Replace("\\n", "\n").Replace("\0", "\\");

        string Sync(string message, string baseUrl)
        {
            int body = message.IndexOf("&dS=\n", StringComparison.Ordinal);
            int end = message.LastIndexOf("&dE=1", StringComparison.Ordinal);
            if (!message.StartsWith("dC=") || body < 0 || end < body)
                return Line(1, new string[0]) + Line(100, new[] { "Message illisible" }) + Line(2, new string[0]);
            var header = message.Substring(3, body - 3).Split('|');
            var reply = new StringBuilder(Line(1, new string[0]));
            lock (_state)
            {
                string device = header[14];
                bool full = header[16] == "Reset"
                    || !DateTime.TryParseExact(header[15], "yyyyMMddTHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var lastSync)
                    || lastSync < Data.Loaded;
                if (header[1] == "newDevc")
                {
                    device = (Data.Devices.Count + 1).ToString();
                    Data.Devices[device] = header[12];
                    reply.Append(Line(61, new[] { device }));
                    full = true;
                }
                else if (!Data.Devices.ContainsKey(device))
                    return reply.Append(Line(101, new[] { $"Terminal inconnu {device}" })).Append(Line(2, new string[0])).ToString();

                foreach (var line in message.Substring(body + 5, end - body - 5).Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    var fields = line.Split('\t');
                    var values = fields.Skip(2).Take(fields.Length - 3).ToArray();
                    switch (fields[0])
                    {
                        case "IN":
                        case "UP":
                        case "DL":
                            var table = _protocol.Tables.First(t => t.Tidx == int.Parse(fields[1]));
                            var columns = table.Columns.Where(c => c.Sdir.HasFlag(fields[0] == "IN" ? Column.DataDir.TP_CL2SRIN
                                : fields[0] == "UP" ? Column.DataDir.TP_CL2SRUP : Column.DataDir.TP_CL2SRDL)).ToArray();
                            Data.Rows.Add(new SyncRow(device, table.Name, fields[0],
                                columns.Zip(values).ToDictionary(cv => cv.First.Name, cv => UnProtect(cv.Second))));
                            reply.Append(Line(fields[0] == "IN" ? 48 : fields[0] == "UP" ? 49 : 50, values.Prepend(fields[1])));
                            break;
                        case "GPSD":
                        case "GPSF":
                        case "GPSL":
                            Data.Gps.Add((device, line));
                            break;
                        case "FUPL":
                            reply.Append(Line(71, new[] { fields[2] }));
                            break;
                    }
                }
                if (full)
                    foreach (var table in _protocol.Tables.Where(t => t.Sdir.HasFlag(Protocol.Table.TableDir.TP_SR2CLEV)))
                    {
                        reply.Append(Line(53, new[] { table.Tidx.ToString() }));
                        foreach (var row in DownRows(table.Name, baseUrl))
                            reply.Append(Line(44, table.Columns.Where(c => c.Sdir.HasFlag(Column.DataDir.TP_SR2CLIN))
                                                               .Select(c => Format(c, row.GetValueOrDefault(c.Name)))
                                                               .Prepend(table.Tidx.ToString())));
                    }
            }
            return reply.Append(Line(2, new string[0])).ToString();
        }

        IEnumerable<Dictionary<string, string>> DownRows(string table, string baseUrl)
        {
            var rows = (Data.tables.GetValueOrDefault(table) ?? new List<Dictionary<string, JsonElement>>())
                .Select(r => r.ToDictionary(kv => kv.Key, kv => kv.Value.ValueKind == JsonValueKind.String ? kv.Value.GetString()
                                                             : kv.Value.ValueKind == JsonValueKind.Null ? null : kv.Value.GetRawText()));
            if (table == "REF_PARAMETERS")
                rows = rows.Concat(new[]
                {
                    new Dictionary<string, string> { ["PAR_CODE"] = "CHATURLBASE", ["PAR_VALEUR"] = baseUrl },
                    new Dictionary<string, string> { ["PAR_CODE"] = "APIKEY", ["PAR_VALEUR"] = _state.appKey }
                });
            return rows;
        }

        /// <summary>Dates as the engine reads them (yyyyMMdd HHmmss), the rest protected</summary>
        static string Format(Column column, string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            if (column.Type.HasFlag(Column.DataType.TP_DATETIME))
                return DateTime.Parse(value, CultureInfo.InvariantCulture).ToString("yyyyMMdd HHmmss", CultureInfo.InvariantCulture);
            return Protect(value);
        }

        string Receive(string device, string path, byte[] content)
        {
            lock (_state)
            {
                if (device == null || !Data.Devices.ContainsKey(device))
                    return Line(101, new[] { $"Terminal inconnu {device}" });
                Data.Files[(device, path)] = content;
            }
            return Line(79, new[] { Protect(path), content.Length.ToString(), unchecked((int)Crc32.HashToUInt32(content)).ToString() });
        }
    }
}
