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

                // a deleted attachment is no longer served
                client.attachment_delete("m-100", "a-1");
                Assert.True(client.APISuccess);
                Assert.False(client.model_attachment_download("m-100", file, "a-1"));
                Assert.Equal(HttpStatusCode.NotFound, client.HttpStatusCode);
            }
            finally
            {
                File.Delete(file);
            }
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
