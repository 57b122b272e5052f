// Stands in for an ASP.NET web server (IIS; Debian's xsp4 crashes at start on Mono 6.8): serves the
// web app folder given on the command line (.asmx and .svc pages) on the given address, e.g.
//   mono CALRIRO.Data.WebService/bin/WebHost.exe http://127.0.0.1:8701/ CALRIRO.Data.WebService
// WebHost.exe must lie in the folder's bin/, where the app's domain loads it from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public class Host : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(args[1]));
            // Listens in the app's domain: a changed dll or Web.config unloads it and ends this process.
            // (Reloading it is no way out: Mono 6.8 crashes reloading a domain that ran WCF. The start
            // scripts set MONO_MANAGED_WATCHER=disabled and restart this process after a build.)
            host.Listen(args[0]);
        }

        public void Listen(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(c => HttpRuntime.ProcessRequest(new WorkerRequest((HttpListenerContext)c)), context);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>Passes the request's headers and body through and writes the response back.</summary>
    class WorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;

        public WorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            // Mono's client can hang reusing a kept-alive connection of this listener: close each one.
            context.Response.KeepAlive = false;
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetServerName() { return context.Request.Url.Host; }
        public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new string[] { name, context.Request.Headers[name] });
            return headers.ToArray();
        }

        public override int ReadEntityBody(byte[] buffer, int size)
        {
            return context.Request.InputStream.Read(buffer, 0, size);
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name == "Content-Length")
                context.Response.ContentLength64 = long.Parse(value);
            else if (name != "Transfer-Encoding" && name != "Connection" && name != "Keep-Alive")
                context.Response.AddHeader(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            context.Response.OutputStream.Write(data, 0, length);
        }

        public override void EndOfRequest()
        {
            context.Response.Close();
        }
    }
}
