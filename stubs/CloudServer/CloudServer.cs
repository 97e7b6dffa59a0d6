// Stand-in for the cloud platform: it checks signed requests, issues session credences and echoes
// what it is sent, so that the program and the library can be tried here. It is not the platform.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class CloudServer
    {
        private const string PARAM_SIGNATURE = "t-cloud-rest-signature";
        private const string PARAM_EXPIRES = "t-cloud-rest-timestamps";
        private const string PARAM_ACCESS_ID = "t-cloud-rest-access-id";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _accessId;
        private readonly string _secret;
        private readonly HashSet<string> _credences = new HashSet<string>();

        public CloudServer(string prefix, string accessId, string secret)
        {
            _listener.Prefixes.Add(prefix);
            _accessId = accessId;
            _secret = secret;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string accessId = request.Headers[PARAM_ACCESS_ID];
            if (accessId != null)
            {
                if (accessId != _accessId)
                {
                    WriteError(response, HttpStatusCode.Unauthorized, "InvalidAccessId", "未知的accessId");
                    return;
                }

                string policy = request.RawUrl.ToUpper() + "\n" + request.HttpMethod.ToUpper() + "\n" + request.Headers[PARAM_EXPIRES] + "\n" + accessId;
                if (request.Headers[PARAM_SIGNATURE] != GetSignature(policy))
                {
                    WriteError(response, HttpStatusCode.Unauthorized, "SignatureDoesNotMatch", "签名错误");
                    return;
                }
            }

            string path = request.Url.AbsolutePath;
            if (path == "/identity/extend/credence")
            {
                string credence = Guid.NewGuid().ToString("N");
                _credences.Add(credence);
                WriteJson(response, new JObject { { "success", true }, { "data", credence } });
                return;
            }

            if (path == "/identity/extend/validate-credence")
            {
                string credence = request.QueryString["credence"];
                WriteJson(response, new JObject { { "success", credence != null && _credences.Contains(credence) } });
                return;
            }

            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            JToken bodyJson = JValue.CreateNull();
            if (body.Length > 0)
            {
                try
                {
                    bodyJson = JToken.Parse(body);
                }
                catch (JsonException)
                {
                    WriteError(response, HttpStatusCode.BadRequest, "InvalidBody", "请求体不是JSON");
                    return;
                }
            }

            JObject query = new JObject();
            foreach (string name in request.QueryString.AllKeys)
            {
                query[name ?? ""] = request.QueryString[name];
            }

            JObject cookies = new JObject();
            foreach (Cookie cookie in request.Cookies)
            {
                cookies[cookie.Name] = cookie.Value;
            }

            JObject data = new JObject
            {
                { "method", request.HttpMethod },
                { "path", path },
                { "query", query },
                { "cookies", cookies },
                { "body", bodyJson }
            };
            WriteJson(response, new JObject { { "success", true }, { "data", data } });
        }

        private string GetSignature(string policy)
        {
            using (HMACSHA1 algorithm = new HMACSHA1(Encoding.UTF8.GetBytes(_secret)))
            {
                return Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(policy)));
            }
        }

        private static void WriteJson(HttpListenerResponse response, JObject json)
        {
            Write(response, HttpStatusCode.OK, "application/json; charset=utf-8", json.ToString(Formatting.None));
        }

        private static void WriteError(HttpListenerResponse response, HttpStatusCode status, string errorCode, string errorMessage)
        {
            string xml = "<response><errorCode>" + errorCode + "</errorCode><errorMessage>" + errorMessage + "</errorMessage></response>";
            Write(response, status, "application/xml; charset=utf-8", xml);
        }

        private static void Write(HttpListenerResponse response, HttpStatusCode status, string contentType, string content)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            response.StatusCode = (int)status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
