using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Autodesk.GlueCALVETO;
using GlueAPLRESTAPIClient.Properties;
using Xunit;

namespace App.Tests
{
    // The Glue client against the stand-in server (stubs/GlueServer), started on a free loopback port for each test.
    public sealed class GlueRESTAPITests : IDisposable
    {
        private readonly string urlBase;
        private readonly GlueServer.Server server;
        private readonly GlueRESTAPI client;

        public GlueRESTAPITests()
        {
            urlBase = "http://127.0.0.1:" + FreePort() + "/";
            server = new GlueServer.Server(new Uri(urlBase).Port);
            server.Start();
            client = new GlueRESTAPI("local-key", "local-secret", "local-company", "local-token", urlBase);
        }

        public void Dispose()
        {
            server.Dispose();
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void ModelListThenModelInfo()
        {
            var list = client.model_list("p-1");
            Assert.True(client.APISuccess);
            Assert.Equal(new[] { "Plant Room", "Level 2 Ducts" }, list.models.ConvertAll(m => m.model_name));

            Assert.Equal("m-200", Assert.Single(client.model_list("p-1", model_name: "duct").models).model_id);
            Assert.Equal("Level 2 Ducts", Assert.Single(client.model_list("p-1", page: 2, page_size: 1).models).model_name);

            var info = client.model_info("m-100");
            Assert.True(client.APISuccess);
            Assert.Equal("Plant Room", info.model_name);
            Assert.Equal("v-100-1", info.version_id);
        }

        [Fact]
        public void ModelDetailsAndAnalyticsCarryTheData()
        {
            Assert.Equal(new[] { "mk-1 Clash at grid C4", "mk-2 Access panel" }, client.model_markups("m-100").markups.ConvertAll(x => x.markup_id + " " + x.markup_name));
            Assert.Equal(new[] { "an-1 Walkthrough", "an-2 Flyover" }, client.model_animation("m-100").animations.ConvertAll(x => x.animation_id + " " + x.animation_name));
            Assert.Equal(new[] { "s-1 Pumps", "s-2 Valves" }, client.model_sets("m-100").sets.ConvertAll(x => x.set_id + " " + x.set_name));
            Assert.Equal(new[] { "m-200 Level 2 Ducts", "m-300 Site" }, client.model_dependencies("m-100").dependencies.ConvertAll(x => x.model_id + " " + x.model_name));
            Assert.Equal("m-100", client.model_aggregate("m-100").model_id);
            Assert.Equal("m-100", client.model_move("m-100", "f-archive").model_id);
            Assert.Equal("m-100", client.model_parse("m-100").model_id);

            var metric = client.analytics_metric("model_count");
            Assert.Equal("model_count 3", metric.metric + " " + metric.value);
            var tenant = client.analytics_tenant();
            Assert.Equal(new[] { 2, 3, 2 }, new[] { tenant.project_count, tenant.model_count, tenant.action_count });
            Assert.Equal(new[] { "p-1 2 1", "p-2 1 1" }, client.analytics_project().projects.ConvertAll(x => x.project_id + " " + x.metrics["model_count"] + " " + x.metrics["action_count"]));
        }

        [Fact]
        public void ActionAddThenSearchFindsIt()
        {
            var added = client.action_add("Check pump seal", "p-1", "m-100", "v-100-1", "o-1");
            Assert.True(client.APISuccess);
            client.action_add("Other project", "p-2");

            var found = client.action_search(project_id: "p-1", subjects: "Check pump seal");
            Assert.Equal(added.action_id, Assert.Single(found.actions).action_id);
            Assert.Empty(client.action_search(project_id: "p-1", subjects: "Nothing like it").actions);
            Assert.Equal("Check pump seal", client.action_info(added.action_id).subject);
        }

        [Fact]
        public void AttachmentDownloadWritesFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                Assert.True(client.model_attachment_download("m-100", file, "a-1"));
                Assert.Equal("Pump P-101 datasheet", File.ReadAllText(file));
                Assert.Equal(new[] { "a-1 P-101.txt", "a-2 P-102.txt" }, client.model_attachments("m-100").attachments.ConvertAll(x => x.attachment_id + " " + x.attachment_name));

                // a deleted attachment is no longer served
                Assert.Equal("a-1", client.attachment_delete("m-100", "a-1").attachment_id);
                Assert.True(client.APISuccess);
                Assert.Equal("a-2", Assert.Single(client.model_attachments("m-100").attachments).attachment_id);
                Assert.False(client.model_attachment_download("m-100", file, "a-1"));
                Assert.Equal(HttpStatusCode.NotFound, client.HttpStatusCode);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DodKeysWithAnAmpersandStayApart()
        {
            client.abusrest_dod_operation("p-1", new[] { Tuple.Create("op", "put"), Tuple.Create("key", "R&D notes") }, new MemoryStream(Encoding.UTF8.GetBytes("first")));
            client.abusrest_dod_operation("p-1", new[] { Tuple.Create("op", "put"), Tuple.Create("key", "R&E notes") }, new MemoryStream(Encoding.UTF8.GetBytes("second")));

            Stream read = client.abusrest_dod_operation("p-1", new[] { Tuple.Create("op", "get"), Tuple.Create("key", "R&D notes") }, null);
            Assert.Equal("first", new StreamReader(read).ReadToEnd());
        }

        [Fact]
        public void SetObjectsWithStreamCompression()
        {
            string compressed = client.model_set_objects("s-1", "m-100", stream_compression: true);
            Assert.True(client.APISuccess);
            Assert.Contains("P-102", compressed);
            Assert.Equal(client.model_set_objects("s-1", "m-100"), compressed);
        }

        [Fact]
        public void ThumbnailUrlIsServedWithItsSignature()
        {
            string url = client.model_thumbnail_url("m-100", size: "small");
            Assert.StartsWith(urlBase + "model/v1/thumbnail?", url);
            byte[] png = new WebClient().DownloadData(url);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { png[0], png[1], png[2], png[3] });
        }

        [Fact]
        public void EmptyOrNonJsonAnswerGivesErrorAndNoSuccess()
        {
            Assert.NotNull(client.model_info("m-100"));
            // the empty set streams no object at all
            Assert.Null(client.model_set_objects("s-2", "m-100"));
            Assert.Equal(Resources.ERROR_EMPTY_RESPONSE, client.LastError);
            Assert.False(client.APISuccess);

            string otherBase = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener notGlue = new HttpListener();
            notGlue.Prefixes.Add(otherBase);
            notGlue.Start();
            try
            {
                Task.Run(() =>
                {
                    HttpListenerContext context = notGlue.GetContext();
                    byte[] page = Encoding.UTF8.GetBytes("<html>Gateway</html>");
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                });
                GlueRESTAPI misdirected = new GlueRESTAPI("local-key", "local-secret", "local-company", "local-token", otherBase);
                Assert.Null(misdirected.model_info("m-100"));
                Assert.StartsWith(Resources.ERROR_PARSE, misdirected.LastError);
                Assert.False(misdirected.APISuccess);
            }
            finally
            {
                notGlue.Close();
            }
        }

        [Fact]
        public void WrongSecretOrMissingTokenIsRefused()
        {
            GlueRESTAPI wrongSecret = new GlueRESTAPI("local-key", "other-secret", "local-company", "local-token", urlBase);
            Assert.Null(wrongSecret.model_list("p-1"));
            Assert.Equal(HttpStatusCode.Forbidden, wrongSecret.HttpStatusCode);
            Assert.False(wrongSecret.APISuccess);

            GlueRESTAPI noToken = new GlueRESTAPI("local-key", "local-secret", "local-company", "", urlBase);
            Assert.Null(noToken.model_info("m-100"));
            Assert.Equal(Resources.ERROR_INVALID_CALL_PARAMETERS, noToken.LastError);
            Assert.Equal((HttpStatusCode)0, noToken.HttpStatusCode);
        }
    }
}
