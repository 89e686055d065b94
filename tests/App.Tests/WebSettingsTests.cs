using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using App.Configuration;
using Remote;
using ssonet;
using Xunit;

namespace App.Tests
{
    public class WebSettingsTests
    {
        // A loopback HTTP server: its first answer is empty, each later one is "answer <n>"; it keeps each request's
        // method, Authorization header and body.
        private sealed class Server : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly List<string> Requests = new List<string>();
            public readonly string Url;

            public Server()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/settings/";
                probe.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = listener.GetContext();
                            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                            int n;
                            lock (Requests)
                            {
                                Requests.Add(context.Request.HttpMethod + " " + context.Request.Headers["Authorization"] + " [" + body + "]");
                                n = Requests.Count;
                            }
                            byte[] answer = Encoding.UTF8.GetBytes(n == 1 ? "" : "answer " + n);
                            context.Response.OutputStream.Write(answer, 0, answer.Length);
                            context.Response.Close();
                        }
                        catch (Exception) { return; }
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => listener.Close();
        }

        [Fact]
        public void AutoCadSettingsPostOnceWhileOnlineAndAgainAfterAnEmptyAnswer()
        {
            bool online = Autodesk.AutoCAD.Internal.WebService.IsOnline;
            using (Server server = new Server())
            {
                ISettingsSource settings = SettingsProvider.Instance;
                settings.ServiceUrl = server.Url;
                try
                {
                    Autodesk.AutoCAD.Internal.WebService.IsOnline = false;
                    Assert.False(settings.IsEnabled);
                    Assert.Equal("", settings.RemoteConfig);
                    Assert.Empty(server.Requests);

                    Autodesk.AutoCAD.Internal.WebService.IsOnline = true;
                    Assert.Equal("", settings.RemoteConfig);
                    Assert.Equal("answer 2", settings.RemoteConfig);
                    Assert.Equal("answer 2", settings.RemoteConfig);
                    Assert.Equal(new[] { "POST  []", "POST  []" }, server.Requests);

                    Autodesk.AutoCAD.Internal.WebService.IsOnline = false;
                    Assert.Equal("answer 2", settings.RemoteConfig);
                    Assert.Equal(2, server.Requests.Count);
                }
                finally
                {
                    Autodesk.AutoCAD.Internal.WebService.IsOnline = online;
                }
            }
        }

        [Fact]
        public void RevitDocumentPostsWithTheTokenOnceSignedInAndAgainAfterAnEmptyAnswer()
        {
            using (Server server = new Server())
            using (RemoteDocument document = new RemoteDocument())
            {
                IDocumentSource source = document;
                source.Secret = server.Url;
                try
                {
                    SignInSession.Current.Token = null;
                    Assert.False(source.IsActive);
                    Assert.Null(source.ActiveToken);
                    Assert.Equal("", source.Response);
                    Assert.Empty(server.Requests);

                    SignInSession.Current.Token = "local-token";
                    Assert.Equal("local-token", source.ActiveToken);
                    Assert.Equal("", source.Response);
                    Assert.Equal("answer 2", source.Response);
                    Assert.Equal("answer 2", source.Response);
                    Assert.Equal(new[] { "POST Bearer local-token []", "POST Bearer local-token []" }, server.Requests);
                }
                finally
                {
                    SignInSession.Current.Token = null;
                }
            }
        }

        [Fact]
        public void RevitDocumentAsksAgainOnceGivenAnotherAddress()
        {
            using (Server server = new Server())
            using (RemoteDocument document = new RemoteDocument())
            {
                IDocumentSource source = document;
                SignInSession.Current.Token = "local-token";
                try
                {
                    source.Secret = server.Url;
                    Assert.Equal("", source.Response);
                    Assert.Equal("answer 2", source.Response);
                    source.Secret = server.Url + "other";
                    Assert.Equal("answer 3", source.Response);
                    source.Secret = server.Url + "other";
                    Assert.Equal("answer 3", source.Response);
                    Assert.Equal(3, server.Requests.Count);
                }
                finally
                {
                    SignInSession.Current.Token = null;
                }
            }
        }
    }
}
