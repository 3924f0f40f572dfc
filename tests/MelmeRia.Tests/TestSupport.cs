using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its settings in static fields and drives forms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelmeRia.Tests
{
    /// <summary>
    /// Raises events the way Windows Forms does (through the controls' protected On* methods) and
    /// reads the forms' private fields.
    /// </summary>
    static class Ui
    {
        public static void Raise(object control, string onMethod, EventArgs e)
        {
            Type type = control.GetType();
            MethodInfo method = null;
            while (method == null)
            {
                method = type.GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                type = type.BaseType;
            }
            method.Invoke(control, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs the message loop of this thread until the condition holds or ten seconds pass.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "melmeria-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>
    /// An HTTP server on this machine that answers each path with the body set for it (404 for any
    /// other) and keeps the requests it got.
    /// </summary>
    sealed class FakeServer : IDisposable
    {
        public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
        public readonly List<(string Method, string Path, string Body, string Authorization)> Requests = new List<(string, string, string, string)>();
        private readonly HttpListener listener = new HttpListener();
        public readonly int Port;

        public FakeServer(string host = "127.0.0.1", int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener.Prefixes.Add($"http://{host}:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                lock (Requests)
                    Requests.Add((context.Request.HttpMethod, path, body, context.Request.Headers["Authorization"]));
                string answer;
                lock (Answers)
                    Answers.TryGetValue(path, out answer);
                byte[] data = Encoding.UTF8.GetBytes(answer ?? "{\"error\":\"not_found\"}");
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
