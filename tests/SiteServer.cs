/*
 * Provides the throwaway update site and temp folders the tests use. The constructor finds a free
 * loopback port, starts an HttpListener on it and hands requests to a background loop, which
 * queues each one to the thread pool. Answer records every request, echoes POST bodies and serves
 * GET paths from Root. Publish lays out a version as the updater expects, and Dispose closes the
 * listener, which also ends the loop.
 */
using bootstrapper.updater;
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bootstrapper.Tests
{
    /// <summary>
    /// The update site of the tests: an HttpListener on 127.0.0.1 that serves Root for GET
    /// (404 for a missing file) and answers POST with the body it received.
    /// </summary>
    public sealed class SiteServer : IDisposable
    {
        /// <summary>
        /// How long a test waits for a callback or an event.
        /// </summary>
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly HttpListener listener = new HttpListener();

        public string Root { get; } = NewTempDir();
        public string Url { get; }
        /// <summary>
        /// Each entry is the method and path, e.g. GET /1.0/a.txt.zip, in arrival order.
        /// </summary>
        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();
        /// <summary>
        /// Overwritten by each request, so these describe only the latest one.
        /// </summary>
        public NameValueCollection LastHeaders { get; private set; }
        public byte[] LastBody { get; private set; }

        public SiteServer()
        {
            // Binding to port 0 lets the system pick a free port; the probe is stopped so the
            // listener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static string NewTempDir()
        {
            // A fresh GUID folder per call keeps tests from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "bootstrapper-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A new folder holding the given files: pairs of relative path and content.
        /// </summary>
        public static string NewDirWith(params string[] pathsAndContents)
        {
            string dir = NewTempDir();
            // Walks the arguments two at a time, creating each file's folder before writing it.
            for (int i = 0; i < pathsAndContents.Length; i += 2)
            {
                string path = Path.Combine(dir, pathsAndContents[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, pathsAndContents[i + 1]);
            }
            return dir;
        }

        /// <summary>
        /// Publishes sourceDir as version: one zip per file, manifest.json and VERSION.
        /// </summary>
        public Manifest Publish(string sourceDir, string version, string recommendUpgrade)
        {
            Manifest manifest = new Manifest() { version = version, whatsnew = "news of " + version, recommendUpgrade = recommendUpgrade };
            manifest.LoadFileItemFromDir(sourceDir);
            IZipHelper zip = new ZipHelper();
            foreach (FileItem item in manifest.files)
            {
                zip.Compress(Path.Combine(sourceDir, item.name), Path.Combine(Root, version, item.name + ".zip"));
            }
            manifest.SaveToDir(Path.Combine(Root, version));
            // VERSION at Root names the version published last.
            File.WriteAllText(Path.Combine(Root, "VERSION"), version);
            return manifest;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose closes the listener, and returning here ends
                    // the thread.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request is answered on the thread pool so the loop goes straight back to
                // waiting.
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            Requests.Enqueue(request.HttpMethod + " " + request.Url.AbsolutePath);
            // Set for GET too, so tests read these right after the request they care about.
            LastHeaders = request.Headers;
            byte[] body;
            if (request.HttpMethod.Equals("POST", StringComparison.OrdinalIgnoreCase))
            {
                MemoryStream received = new MemoryStream();
                request.InputStream.CopyTo(received);
                body = received.ToArray();
                LastBody = body;
            }
            else
            {
                // The URL path is unescaped and taken relative to Root.
                string path = Path.Combine(Root, Uri.UnescapeDataString(request.Url.AbsolutePath.TrimStart('/')));
                if (!File.Exists(path))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
                }
                body = File.ReadAllBytes(path);
            }
            // The content length is set before the body is written.
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
