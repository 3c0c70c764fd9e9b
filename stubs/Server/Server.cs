// Stands in for the game's backend: Firebase database and sign-in, the game's web service, static-data download, photo storage (S3) and consent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace StandInServer
{
    /// <summary>
    /// The stand-in server on 127.0.0.1. Requests are served one at a time under one lock, so the
    /// tree, the sign-ins, the photos and the consent records need no other guard.
    /// </summary>
    public partial class Server
    {
        readonly object gate = new object();
        readonly JsonTree tree = new JsonTree();
        readonly StaticDb staticDb;
        readonly Dictionary<string, string> authIdByDevice = new Dictionary<string, string>();
        readonly Dictionary<string, string> deviceByAuthId = new Dictionary<string, string>();
        readonly Dictionary<string, string> playerIdByAuthId = new Dictionary<string, string>();
        readonly Dictionary<string, byte[]> photos = new Dictionary<string, byte[]>();
        readonly Dictionary<string, int> photoVersions = new Dictionary<string, int>();
        readonly Dictionary<string, JsonNode> consents = new Dictionary<string, JsonNode>();
        readonly Random random = new Random();
        HttpListener listener;

        /// <summary>The base url after Start, e.g. "http://127.0.0.1:5080".</summary>
        public string Address { get; private set; }

        /// <summary>When true (a test's own choice), validateIAP accepts receipts and grants their loot.</summary>
        public bool AcceptReceipts { get; set; }

        public Server(string staticDataSqlPath)
        {
            staticDb = new StaticDb(staticDataSqlPath);
            tree.Set("Settings", new JsonObject { ["StaticDataVersion"] = "1", ["Token"] = NewId() });
        }

        /// <summary>Listens on address ("http://127.0.0.1:0" picks a free port).</summary>
        public void Start(string address)
        {
            var port = new Uri(address).Port;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Address = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
            staticDb.Dispose();
        }

        async Task AcceptLoop()
        {
            var current = listener;
            while (current != null && current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await current.GetContextAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        class Reply
        {
            public int Status = 200;
            public string ContentType = "application/json";
            public byte[] Body;

            public static Reply Json(JsonNode node) { return Text(200, node == null ? "null" : node.ToJsonString(), "application/json"); }
            public static Reply Error(int status, string message) { return Text(status, message, "text/plain"); }
            public static Reply Text(int status, string text, string type)
            {
                return new Reply { Status = status, ContentType = type, Body = Encoding.UTF8.GetBytes(text) };
            }
        }

        /// <summary>A web-service refusal: answered with its status and message.</summary>
        class Refusal : Exception
        {
            public readonly int Status;
            public Refusal(int status, string message) : base(message) { Status = status; }
        }

        void Serve(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                byte[] body;
                using (var buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                lock (gate)
                {
                    reply = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body, context.Request.QueryString["versionId"]);
                }
            }
            catch (Refusal refusal)
            {
                reply = Reply.Error(refusal.Status, refusal.Message);
            }
            catch (JsonException e)
            {
                reply = Reply.Error(400, "bad json: " + e.Message);
            }
            catch (Exception e)
            {
                reply = Reply.Error(500, e.GetType().Name + ": " + e.Message);
            }
            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        Reply Route(string method, string rawPath, byte[] body, string versionId)
        {
            var path = Uri.UnescapeDataString(rawPath);
            if (path == "/" && method == "GET")
            {
                return Reply.Text(200, "ok", "text/plain");
            }
            if (path.StartsWith("/psych-data/") && path.EndsWith("/sqlite-encrypted.db") && method == "GET")
            {
                return new Reply { ContentType = "application/octet-stream", Body = staticDb.FileBytes };
            }
            if (path.StartsWith("/photos/") && path.Length > "/photos/".Length)
            {
                return Photo(method, path.Substring("/photos/".Length), body, versionId);
            }
            if (path.StartsWith("/prod/gdpr/") && path.Length > "/prod/gdpr/".Length)
            {
                return Consent(method, path.Substring("/prod/gdpr/".Length), body);
            }
            if (path.EndsWith(".json"))
            {
                // Query parameters such as auth, shallow or orderBy are never read on these paths,
                // so each request acts on the whole subtree unchecked; the Firebase REST API
                // honours them and applies its security rules.
                return Database(method, path.Substring(0, path.Length - ".json".Length), body);
            }
            if (method == "POST")
            {
                return WebService(path.Trim('/'), ParseObject(body));
            }
            return Reply.Error(404, "no such endpoint: " + method + " " + path);
        }

        static JsonNode Parse(byte[] body)
        {
            return body.Length == 0 ? null : JsonNode.Parse(body);
        }

        static JsonObject ParseObject(byte[] body)
        {
            return Parse(body) as JsonObject ?? throw new Refusal(400, "the body must be a JSON object");
        }

        Reply Database(string method, string path, byte[] body)
        {
            switch (method)
            {
                case "GET":
                    return Reply.Json(tree.Get(path));
                case "PUT":
                {
                    var value = Parse(body);
                    tree.Set(path, value);
                    return Reply.Json(value);
                }
                case "PATCH":
                {
                    var value = ParseObject(body);
                    tree.Patch(path, value);
                    return Reply.Json(value);
                }
                case "DELETE":
                    tree.Set(path, null);
                    return Reply.Json(null);
            }
            // A POST to a .json path gets 405 here, whereas Firebase's REST API would add a child
            // under a generated key and answer {"name": key}.
            return Reply.Error(405, "method not allowed: " + method);
        }

        /// <summary>Every version is kept: a GET with ?versionId= gets that one, without it the latest.</summary>
        Reply Photo(string method, string key, byte[] body, string versionId)
        {
            if (method == "PUT")
            {
                photos[key] = body;
                // Version ids here count up from 1 for each key and come back in a JSON body; S3
                // gives opaque version id strings in the x-amz-version-id response header instead.
                photoVersions[key] = photoVersions.GetValueOrDefault(key) + 1;
                photos[key + "?versionId=" + photoVersions[key]] = body;
                return Reply.Json(new JsonObject { ["VersionId"] = photoVersions[key].ToString() });
            }
            if (method == "GET")
            {
                // A missing key gets a plain-text 404 here, whereas S3 answers with an XML error
                // document such as NoSuchKey.
                return photos.TryGetValue(versionId == null ? key : key + "?versionId=" + versionId, out var bytes)
                    ? new Reply { ContentType = "application/octet-stream", Body = bytes }
                    : Reply.Error(404, "no such photo: " + key);
            }
            return Reply.Error(405, "method not allowed: " + method);
        }

        Reply Consent(string method, string deviceId, byte[] body)
        {
            if (method == "POST")
            {
                consents[deviceId] = ParseObject(body);
                return Reply.Json(consents[deviceId]);
            }
            if (method == "GET")
            {
                return Reply.Json(consents.GetValueOrDefault(deviceId));
            }
            return Reply.Error(405, "method not allowed: " + method);
        }

        string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
