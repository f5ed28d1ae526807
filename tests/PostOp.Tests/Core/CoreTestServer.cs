/*
 * Acts as a fake backend for the service tests. The module initializer points POSTOP_SERVER at a
 * loopback port before any test runs. Start opens one HttpListener on that port, and a background
 * loop answers every request with whatever Handler returns while logging it in Requests.
 * UseContainer starts the listener and rebuilds the ObjectContainer with the real messaging
 * service and in-memory doubles of the database and device services. Because the loop appends to
 * Requests from another thread, readers should take the same lock on Requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Tests.Core
{
    /// <summary>
    /// A loopback HTTP listener on a free port of 127.0.0.1 that POSTOP_SERVER points at for the
    /// whole run (the services read the address into a static field once). Each test sets the
    /// reply; every request received is recorded.
    /// </summary>
    static class CoreTestServer
    {
        /// <summary>
        /// One recorded request. Header names are stored lower-cased, Query keeps the leading "?"
        /// that Uri.Query includes, and At is the local time the request was taken.
        /// </summary>
        public class Received
        {
            public string Method;
            public string Path;
            public string Query;
            public string Body;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
            public DateTime At;
        }

        /// <summary>
        /// With no changes, a reply is status 200 with an empty body and no extra headers.
        /// </summary>
        public class Reply
        {
            public int Status = 200;
            public string Body = string.Empty;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        /// <summary>
        /// The port is computed once, in static initialization, so the environment variable and the
        /// listener prefix always agree.
        /// </summary>
        public static readonly int Port = FreePort();
        public static readonly List<Received> Requests = new List<Received>();
        /// <summary>
        /// Handler is called on the listener's background thread for every request. The default
        /// answers an empty 200; tests replace it before making their calls.
        /// </summary>
        public static Func<Received, Reply> Handler = r => new Reply();

        static HttpListener listener;

        /// <summary>
        /// A module initializer runs when the test assembly loads, ahead of any test code. The
        /// address is therefore in place before any service reads it.
        /// </summary>
        [ModuleInitializer]
        internal static void PointServicesAtListener()
        {
            Environment.SetEnvironmentVariable("POSTOP_SERVER", "http://127.0.0.1:" + Port);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free port. The listener is stopped at once so
        /// that HttpListener can take the same port.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void Start()
        {
            // Only the first call creates a listener and its loop, so all tests share one of each.
            if (listener != null)
                return;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    var received = new Received
                    {
                        Method = context.Request.HttpMethod,
                        Path = context.Request.Url.AbsolutePath,
                        Query = context.Request.Url.Query,
                        At = DateTime.Now
                    };
                    // The body is read in full before Handler runs, so the handler and later
                    // assertions see it as text.
                    using (var reader = new StreamReader(context.Request.InputStream))
                        received.Body = reader.ReadToEnd();
                    foreach (string key in context.Request.Headers.AllKeys)
                        received.Headers[key.ToLower()] = context.Request.Headers[key];
                    // Each request is recorded before its reply is built, so a test can inspect it
                    // even when the reply is an error status.
                    lock (Requests) Requests.Add(received);
                    var reply = Handler(received);
                    context.Response.StatusCode = reply.Status;
                    foreach (var h in reply.Headers)
                        context.Response.Headers[h.Key] = h.Value;
                    var bytes = System.Text.Encoding.UTF8.GetBytes(reply.Body);
                    // The content length is the UTF-8 byte count, not the string length. For
                    // example, "岁" is one character but three bytes.
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// A fresh container with the real MessagingService and the two app services the web
        /// clients ask for.
        /// </summary>
        public static TestDb UseContainer(UserTokenTable storedToken)
        {
            // The listener is started first so it is up before any registered service makes a
            // call.
            Start();
            // A new container replaces the old one each time, so registrations from an earlier
            // test do not carry over.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            var db = new TestDb { Token = storedToken };
            ObjectContainer.RegisterInstance<IDBService>(db);
            ObjectContainer.RegisterInstance<IDeviceService>(new TestDevice());
            return db;
        }
    }

    /// <summary>Test double of the app's local store: keeps the one token row in memory.</summary>
    class TestDb : IDBService
    {
        /// <summary>
        /// Token is public so a test can seed or inspect it. Deleted counts the DeleteUserToken
        /// calls.
        /// </summary>
        public UserTokenTable Token;
        public int Deleted;

        public UserTokenTable GetUserToken() { return Token; }
        public void DeleteUserToken() { Token = null; Deleted++; }
        public void SetUserToken(UserTokenTable user) { Token = user; }
        public void Dispose() { }
    }

    /// <summary>Test double of the device service: a doctor app with a device id.</summary>
    class TestDevice : IDeviceService
    {
        /// <summary>
        /// Get returns a new Device on every call, so changes made to the returned object are never
        /// kept.
        /// </summary>
        public Device Get() { return new Device { Uuid = "device-1", AppVersion = "3.0", AppType = 1 }; }
        public void OpenUri(Uri uri) { }
        public string PlantForm { get; set; }
        public string LocalUrl { get; set; }
        public string LocalPath { get; set; }
        /// <summary>
        /// LocalAlbumPath is always the empty string in this double.
        /// </summary>
        public string LocalAlbumPath { get { return string.Empty; } }
    }
}
