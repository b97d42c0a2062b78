// Stands in for the product's back-end server: listens on 127.0.0.1, finds the handler for each
// request and writes its reply. Each group of endpoints is a part of class Server in a file of its
// own; its handlers are marked [Route] and take (Request, Match). Stored files are served here.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    [AttributeUsage(AttributeTargets.Method)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string verb, string path)
        {
            Verb = verb;
            Path = path;
        }

        public string Verb { get; }

        /// <summary>Regular expression for the whole path, without the leading "/" and the query.</summary>
        public string Path { get; }

        /// <summary>Answered without a token.</summary>
        public bool Anonymous { get; set; }
    }

    public class Request
    {
        public Request(HttpListenerRequest request)
        {
            Verb = request.HttpMethod;
            Path = Uri.UnescapeDataString(request.Url.AbsolutePath.TrimStart('/'));
            Base = request.Url.GetLeftPart(UriPartial.Authority);
            Query = request.QueryString;
            Authorization = request.Headers["Authorization"];
            ContentType = request.ContentType ?? "";
            using (var body = new MemoryStream())
            {
                request.InputStream.CopyTo(body);
                Raw = body.ToArray();
            }
        }

        public string Verb { get; }

        public string Path { get; }

        /// <summary>Scheme, host and port the client called, so the URLs handed out lead back here.</summary>
        public string Base { get; }

        public NameValueCollection Query { get; }

        public string Authorization { get; }

        public byte[] Raw { get; }

        public string ContentType { get; }

        public string Body => Encoding.UTF8.GetString(Raw);

        /// <summary>File name and bytes of the part named <paramref name="field"/> of a multipart/form-data body, or null.</summary>
        public (string Name, byte[] Data)? File(string field)
        {
            Match boundary = Regex.Match(ContentType, "boundary=\"?([^\";]+)");
            if (!boundary.Success) return null;
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string text = latin1.GetString(Raw), mark = "--" + boundary.Groups[1].Value;
            foreach (string part in text.Split(new[] { mark }, StringSplitOptions.None))
            {
                int headEnd = part.IndexOf("\r\n\r\n");
                if (headEnd < 0) continue;
                string head = Encoding.UTF8.GetString(latin1.GetBytes(part.Substring(0, headEnd)));
                if (!Regex.IsMatch(head, "[;\\s]name=\"?" + Regex.Escape(field) + "\"?(;|\r|$)", RegexOptions.Multiline)) continue;
                Match star = Regex.Match(head, "filename\\*=utf-8''([^;\r\n]+)", RegexOptions.IgnoreCase);
                Match plain = Regex.Match(head, "filename=\"?([^\";\r\n]*)");
                string name = star.Success ? Uri.UnescapeDataString(star.Groups[1].Value) : plain.Groups[1].Value;
                string data = part.Substring(headEnd + 4);
                if (data.EndsWith("\r\n")) data = data.Substring(0, data.Length - 2);
                return (System.IO.Path.GetFileName(name), latin1.GetBytes(data));
            }
            return null;
        }

        /// <summary>The user whose token came with the request.</summary>
        public JObject User { get; set; }

        /// <summary>The client whose access token came with the request.</summary>
        public JObject Client { get; set; }
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body;
    }

    public partial class Server
    {
        private readonly Store store;

        private readonly List<(RouteAttribute Route, Regex Path, MethodInfo Handler)> routes = new List<(RouteAttribute, Regex, MethodInfo)>();

        public Server(Store store)
        {
            this.store = store;
            foreach (MethodInfo method in typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (RouteAttribute route in method.GetCustomAttributes(typeof(RouteAttribute), false))
                    routes.Add((route, new Regex("^" + route.Path + "$"), method));
        }

        public void Run(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{port}/ with data in {store.Folder}");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Reply reply;
                try
                {
                    reply = Answer(new Request(context.Request));
                }
                catch (Exception ex)
                {
                    reply = Detail(500, (ex is TargetInvocationException ? ex.InnerException : ex).Message);
                }
                Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery} {reply.Status}");
                try
                {
                    context.Response.StatusCode = reply.Status;
                    context.Response.ContentType = reply.ContentType;
                    context.Response.ContentLength64 = reply.Body.Length;
                    context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private Reply Answer(Request request)
        {
            foreach (var (route, path, handler) in routes)
            {
                Match match;
                if (route.Verb != request.Verb || !(match = path.Match(request.Path)).Success) continue;
                if (!route.Anonymous && !Authenticate(request))
                    return Detail(401, request.Authorization == null ? "身份认证信息未提供。" : "认证令牌无效。");
                return (Reply)handler.Invoke(this, new object[] { request, match });
            }
            return Detail(404, "未找到。");
        }

        private static Reply Json(JToken body, int status = 200)
        {
            return new Reply { Status = status, Body = Encoding.UTF8.GetBytes(body.ToString(Formatting.None)) };
        }

        private static Reply Detail(int status, string text)
        {
            return Json(new JObject { ["detail"] = text }, status);
        }

        /// <summary>Absolute URL of a stored file.</summary>
        private static string MediaUrl(Request request, string name)
        {
            return request.Base + "/media/" + string.Join("/", Array.ConvertAll(name.Split('/'), Uri.EscapeDataString));
        }

        [Route("GET", "media/(?<name>.+)", Anonymous = true)]
        private Reply Media(Request request, Match match)
        {
            string path = store.Media(match.Groups["name"].Value);
            if (path == null || !File.Exists(path)) return Detail(404, "未找到。");
            return new Reply { ContentType = "application/octet-stream", Body = File.ReadAllBytes(path) };
        }
    }
}
