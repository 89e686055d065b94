// Stand-in for the Glue REST service that Autodesk.GlueCALVETO.GlueRESTAPI (013) calls: an HttpListener
// on loopback that answers each path the client calls from the data it holds (models, their sets, objects,
// markups, animations and attachments, actions, DOD blobs), changes that data on the calls that change it,
// and checks the API signature, auth token and company of every request.
// Usage: GlueServer <port> [data.json]   (the data file defaults to glue-data.json beside the program)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace GlueServer
{
    public sealed class GlueData
    {
        public Dictionary<string, string> api_keys { get; set; }
        public Dictionary<string, string> auth_tokens { get; set; }
        public List<Model> models { get; set; }
        public List<GlueAction> actions { get; set; }
        public Dictionary<string, string> blobs { get; set; }
    }

    public sealed class Model
    {
        public string model_id { get; set; }
        public string model_name { get; set; }
        public string project_id { get; set; }
        public string version_id { get; set; }
        public string model_type { get; set; }
        public string folder_id { get; set; }
        public bool parsed { get; set; }
        public string thumbnail { get; set; }
        public List<string> dependencies { get; set; }
        public List<Dictionary<string, object>> markups { get; set; }
        public List<Dictionary<string, object>> animations { get; set; }
        public List<ObjectSet> sets { get; set; }
        public List<ModelAttachment> attachments { get; set; }
    }

    public sealed class ObjectSet
    {
        public string set_id { get; set; }
        public string set_name { get; set; }
        public List<Dictionary<string, object>> objects { get; set; }
    }

    public sealed class ModelAttachment
    {
        public string attachment_id { get; set; }
        public string version_id { get; set; }
        public string attachment_name { get; set; }
        public string content { get; set; }
    }

    public sealed class GlueAction
    {
        public string action_id { get; set; }
        public string subject { get; set; }
        public string project_id { get; set; }
        public string model_id { get; set; }
        public string model_version_id { get; set; }
        public string object_id { get; set; }
        public long created { get; set; }
    }

    public sealed class Server : IDisposable
    {
        private sealed class ApiError : Exception
        {
            public readonly int Status;
            public ApiError(int status, string message) : base(message) { Status = status; }
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly GlueData data;
        private Thread loop;

        /// <summary>Where each request is logged, if anywhere.</summary>
        public TextWriter Log { get; set; }

        public Server(int port, string dataFile = null)
        {
            dataFile = dataFile ?? Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "glue-data.json");
            data = json.Deserialize<GlueData>(File.ReadAllText(dataFile));
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Handle(context);
                }
            }) { IsBackground = true };
            loop.Start();
        }

        public void Dispose()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            NameValueCollection q = HttpUtility.ParseQueryString(request.Url.Query);
            if ((request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
                q.Add(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body)));
            string path = request.Url.AbsolutePath.Trim('/');

            int status = 200;
            byte[] answer;
            string contentType = "application/json";
            try
            {
                Authenticate(q);
                object result = Answer(path, q, body);
                if (result is byte[])
                {
                    answer = (byte[])result;
                    contentType = path == "model/v1/thumbnail" ? "image/png" : "application/octet-stream";
                }
                else
                    answer = Encoding.UTF8.GetBytes(result as string ?? json.Serialize(result));
            }
            catch (Exception ex)
            {
                status = ex is ApiError ? ((ApiError)ex).Status : 500;
                answer = Encoding.UTF8.GetBytes(json.Serialize(new { error = ex.Message }));
            }
            Log?.WriteLine(request.HttpMethod + " /" + path + " " + status);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The signature is the lower-case hex MD5 of the API key, its secret and the timestamp; the
        /// auth token must belong to the company named in the request.
        /// </summary>
        private void Authenticate(NameValueCollection q)
        {
            string secret, company;
            string key = q["api_key"] ?? "";
            if (!data.api_keys.TryGetValue(key, out secret))
                throw new ApiError(403, "unknown api_key");
            using (MD5 md5 = MD5.Create())
            {
                string sig = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(key + secret + q["timestamp"])).Select(b => b.ToString("x2")));
                if (sig != q["sig"])
                    throw new ApiError(403, "invalid signature");
            }
            if (!data.auth_tokens.TryGetValue(q["auth_token"] ?? "", out company) || company != q["company_id"])
                throw new ApiError(401, "invalid auth_token for company_id");
        }

        private object Answer(string path, NameValueCollection q, byte[] body)
        {
            Model m;
            switch (path)
            {
                case "model/v1/list":
                    string project = Required(q, "project_id");
                    return new { models = Page(q, data.models.Where(x => x.project_id == project
                        && Matches(x.model_name, q["model_name"]) && Matches(x.model_type, q["model_type"]))).Select(Info) };
                case "model/v2/info":
                    return Info(FindModel(q));
                case "model/v1/dependencies":
                    m = FindModel(q);
                    return new { m.model_id, dependencies = m.dependencies.Select(id => Info(FindModel(id, ""))) };
                case "model/v2/markups":
                    m = FindModel(q);
                    return new { m.model_id, m.markups };
                case "model/v1/animation":
                    m = FindModel(q);
                    return new { m.model_id, m.animations };
                case "model/v1/merge":
                    m = new Model
                    {
                        model_id = NewId("m"), version_id = NewId("v"), project_id = Required(q, "project_id"),
                        model_name = Required(q, "model_name"), folder_id = q["dest_folder_id"], model_type = "merged",
                        markups = new List<Dictionary<string, object>>(), animations = new List<Dictionary<string, object>>(),
                        sets = new List<ObjectSet>(), attachments = new List<ModelAttachment>()
                    };
                    m.dependencies = MergedModels(q, m.project_id);
                    data.models.Add(m);
                    return Info(m);
                case "model/v1/update":
                    string version = Required(q, "model_version_id");
                    m = data.models.FirstOrDefault(x => x.version_id == version && x.project_id == q["project_id"] && x.model_type == "merged");
                    if (m == null)
                        throw new ApiError(404, "no merged model version " + version);
                    m.dependencies = MergedModels(q, m.project_id);
                    m.version_id = NewId("v");
                    return Info(m);
                case "model/v1/move":
                    m = FindModel(q);
                    m.folder_id = Required(q, "dest_folder_id");
                    return new { m.model_id, m.folder_id };
                case "model/v1/parse":
                    m = FindModel(q);
                    m.parsed = true;
                    return new { m.model_id, m.version_id, m.parsed };
                case "model/v1/aggregate":
                    m = FindModel(q);
                    return new
                    {
                        m.model_id, set_count = m.sets.Count, object_count = m.sets.Sum(s => s.objects.Count),
                        markup_count = m.markups.Count, attachment_count = m.attachments.Count
                    };
                case "model/v1/sets":
                    m = FindModel(q);
                    return new { m.model_id, sets = m.sets.Select(s => new { s.set_id, s.set_name, object_count = s.objects.Count }) };
                case "model/v1/set_objects":
                case "model/v1/set_objects.json":
                    m = FindModel(q);
                    string setId = Required(q, "set_id");
                    ObjectSet set = m.sets.FirstOrDefault(s => s.set_id == setId);
                    if (set == null)
                        throw new ApiError(404, "no set " + setId);
                    // in stream mode the objects are written one JSON object a line, as they are read
                    string objects = q["stream_mode"] == "1" ? string.Join("\n", set.objects.Select(o => json.Serialize(o))) : json.Serialize(new { set.set_id, set.objects });
                    return q["stream_compression"] == "1" ? Gzip(objects) : (object)objects;
                case "model/v1/thumbnail":
                    return Convert.FromBase64String(FindModel(q).thumbnail);
                case "model/v1/attachments":
                    m = FindModel(q);
                    return new { m.model_id, attachments = m.attachments.Select(a => new { a.attachment_id, a.version_id, a.attachment_name, size = Encoding.UTF8.GetByteCount(a.content) }) };
                case "model/v1/attachment":
                    return Encoding.UTF8.GetBytes(FindAttachment(FindModel(q), q).content);
                case "model/v1/attachment_delete":
                    m = FindModel(q);
                    ModelAttachment attachment = FindAttachment(m, q);
                    m.attachments.Remove(attachment);
                    return new { m.model_id, attachment.attachment_id, deleted = true };
                case "action/v1/add":
                    GlueAction action = new GlueAction
                    {
                        action_id = NewId("act"), subject = Required(q, "subject"), project_id = Required(q, "project_id"),
                        model_id = q["model_id"], model_version_id = q["model_version_id"], object_id = q["object_id"],
                        created = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
                    };
                    data.actions.Add(action);
                    return new { action.action_id };
                case "action/v1/info":
                    string actionId = Required(q, "action_id");
                    return data.actions.FirstOrDefault(a => a.action_id == actionId) ?? throw new ApiError(404, "no action " + actionId);
                case "action/v1/search":
                    string[] subjects = (q["subject"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    long after;
                    long.TryParse(q["created_after"], out after);
                    return new
                    {
                        actions = Page(q, data.actions.Where(a => Matches(a.project_id, q["project_id"], true) && Matches(a.model_id, q["model_id"], true)
                            && (subjects.Length == 0 || subjects.Contains(a.subject)) && a.created > after))
                    };
                case "analytics/v1/metric":
                    string metric = Required(q, "metric");
                    return new { metric, value = Metric(metric, data.models) };
                case "analytics/v1/project":
                    string[] metrics = string.IsNullOrEmpty(q["metrics"]) ? new[] { "model_count", "action_count" } : q["metrics"].Split(',');
                    return new
                    {
                        projects = data.models.Select(x => x.project_id).Distinct().Select(p => new
                        {
                            project_id = p, metrics = metrics.ToDictionary(x => x, x => Metric(x, data.models.Where(y => y.project_id == p).ToList()))
                        })
                    };
                case "analytics/v1/tenant":
                    return new
                    {
                        company_id = string.IsNullOrEmpty(q["metric_company"]) ? q["company_id"] : q["metric_company"],
                        project_count = Metric("project_count", data.models), model_count = Metric("model_count", data.models),
                        action_count = Metric("action_count", data.models)
                    };
                case "abusrest/v1/dod_op":
                    string blob = Required(q, "project_id") + "/" + Required(q, "key");
                    if (q["op"] == "put")
                        data.blobs[blob] = Convert.ToBase64String(body);
                    else if (!data.blobs.ContainsKey(blob))
                        throw new ApiError(404, "no blob " + blob);
                    return Convert.FromBase64String(data.blobs[blob]);
                default:
                    throw new ApiError(404, "no such call: " + path);
            }
        }

        private static object Info(Model m)
        {
            return new { m.model_id, m.model_name, m.project_id, m.version_id, m.model_type, m.folder_id, m.parsed };
        }

        private int Metric(string metric, List<Model> models)
        {
            switch (metric)
            {
                case "model_count": return models.Count;
                case "project_count": return models.Select(m => m.project_id).Distinct().Count();
                case "action_count": return data.actions.Count(a => models.Any(m => m.project_id == a.project_id));
                case "attachment_count": return models.Sum(m => m.attachments.Count);
                default: throw new ApiError(400, "unknown metric " + metric);
            }
        }

        private Model FindModel(NameValueCollection q)
        {
            if (string.IsNullOrEmpty(q["model_id"]) && string.IsNullOrEmpty(q["version_id"]))
                throw new ApiError(400, "model_id or version_id is required");
            return FindModel(q["model_id"], q["version_id"]);
        }

        private Model FindModel(string modelId, string versionId)
        {
            return data.models.FirstOrDefault(m => Matches(m.model_id, modelId, true) && Matches(m.version_id, versionId, true))
                ?? throw new ApiError(404, "no model " + modelId + " " + versionId);
        }

        private static ModelAttachment FindAttachment(Model m, NameValueCollection q)
        {
            string id = Required(q, "attachment_id");
            return m.attachments.FirstOrDefault(a => a.attachment_id == id && Matches(a.version_id, q["attachment_version_id"], true))
                ?? throw new ApiError(404, "no attachment " + id);
        }

        /// <summary>
        /// The transformations name the models merged: a JSON array of objects with a model_id each.
        /// </summary>
        private List<string> MergedModels(NameValueCollection q, string project)
        {
            List<string> ids = new List<string>();
            try
            {
                foreach (Dictionary<string, object> t in json.Deserialize<List<Dictionary<string, object>>>(Required(q, "model_transformations")))
                    ids.Add((string)t["model_id"]);
            }
            catch (Exception ex) when (!(ex is ApiError))
            {
                throw new ApiError(400, "model_transformations: " + ex.Message);
            }
            foreach (string id in ids)
                if (FindModel(id, "").project_id != project)
                    throw new ApiError(400, "model " + id + " is not in project " + project);
            return ids;
        }

        private static IEnumerable<T> Page<T>(NameValueCollection q, IEnumerable<T> items)
        {
            int page, size;
            if (int.TryParse(q["page"], out page) && page > 0 && int.TryParse(q["page_size"], out size) && size > 0)
                return items.Skip((page - 1) * size).Take(size);
            return items;
        }

        private static bool Matches(string value, string wanted, bool exact = false)
        {
            return string.IsNullOrEmpty(wanted) || (exact ? value == wanted : (value ?? "").IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static string Required(NameValueCollection q, string name)
        {
            if (string.IsNullOrEmpty(q[name]))
                throw new ApiError(400, name + " is required");
            return q[name];
        }

        private static string NewId(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static byte[] Gzip(string text)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(buffer, CompressionMode.Compress))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return buffer.ToArray();
            }
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GlueServer <port> [data.json]");
                return 2;
            }
            using (Server server = new Server(port, args.Length > 1 ? args[1] : null) { Log = Console.Out })
            {
                server.Start();
                Console.WriteLine("Glue stand-in server on http://127.0.0.1:" + port + "/");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
