// Stand-in for the client's server (NxServer): the HTTP listener on 127.0.0.1 that hands each
// request to its route and writes the reply as JSON.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NxServer.Server
{
    public class HttpHost
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Store _store;
        private readonly RouteTable _routes;
        private readonly HubHost _hub;

        public HttpHost(int port, Store store, RouteTable routes)
        {
            _store = store;
            _routes = routes;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _hub = new HubHost(port, store);
        }

        public void Start()
        {
            _listener.Start();
            _hub.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    var _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Stop()
        {
            _hub.Stop();
            _listener.Stop();
        }

        private void Handle(HttpListenerContext context)
        {
            var watch = Stopwatch.StartNew();
            var response = context.Response;
            var path = context.Request.Url.AbsolutePath.Trim('/');
            int status = 200;
            byte[] body;
            string contentType = "application/json; charset=utf-8";
            try
            {
                string bodyText;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    bodyText = reader.ReadToEnd();
                }
                var request = new Request(context.Request, path, bodyText, _store);
                var handler = _routes.Resolve(request.Verb, path, request.RouteValues);
                if (handler == null)
                {
                    throw new ApiError(404, $"No route for {request.Verb} /{path}");
                }
                var result = handler(request);
                var reply = result as Reply;
                if (reply != null)
                {
                    contentType = reply.ContentType;
                    body = reply.Body;
                }
                else
                {
                    body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                }
            }
            catch (Exception ex)
            {
                var error = ex as ApiError;
                status = error != null ? error.Status : 500;
                var message = error != null ? error.Message : "Server error: " + ex.GetBaseException().Message;
                body = Encoding.UTF8.GetBytes(new JObject { ["Message"] = message }.ToString(Formatting.None));
            }

            try
            {
                response.StatusCode = status;
                response.ContentType = contentType;
                response.Headers["ibis-server-timing"] = watch.Elapsed.TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture);
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to answer.
            }
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {status} {context.Request.HttpMethod} /{path}");
        }
    }
}
