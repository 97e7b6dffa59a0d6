/*
 * Sends HTTP GET and POST requests and packs the outcome into a ResponseInfo, catching every
 * exception raised while building, sending or reading the request. Get and Post both build the
 * request through CreateWebRequest, which sets fixed headers and loads the caller's cookies. They
 * then install a process-wide certificate check, send the request, and hand the response to
 * InitResponse, which stores the UTF-8 body and the returned cookies. A bad URI, an unsupported
 * scheme or an error status becomes an error message on the ResponseInfo. Cookies returned in one
 * ResponseInfo can be passed into the next call.
 */
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System;
using VALRELIO.Cloud.RestClient.Model;
using System.IO;
using System.Net.Security;
namespace VALRELIO.Cloud.RestClient.Utils
{
    public class WebRequestUtils
    {
        /// <summary>
        /// new Uri throws UriFormatException on a malformed string, which callers catch; a
        /// well-formed URI with another scheme, such as ftp, yields null instead.
        /// </summary>
        private static HttpWebRequest CreateWebRequest(string uriString, Dictionary<string, Cookie> cookies)
        {
            Uri requestUri = new Uri(uriString);
            if (requestUri.Scheme != Uri.UriSchemeHttp && requestUri.Scheme != Uri.UriSchemeHttps)
            {
                return null;
            }
            var webRequest = WebRequest.Create(requestUri) as HttpWebRequest;
            webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-CN; rv:1.8.1.4) Gecko/20070515 Firefox/2.0.0.4";
            webRequest.Accept = "text/xml,application/xml,application/json,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
            webRequest.KeepAlive = true;
            webRequest.AllowAutoRedirect = true;
            webRequest.Headers.Add(HttpRequestHeader.KeepAlive, "300");
            webRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn,zh;q=0.5");
            webRequest.Headers.Add(HttpRequestHeader.AcceptCharset, "GB2312,utf-8;q=0.7,*;q=0.7");
            // Custom header sent with every request built here.
            webRequest.Headers.Add("cloudt-x-webapi", "1.0.0");
            // Response streams read later in InitResponse arrive already decompressed.
            webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            webRequest.UnsafeAuthenticatedConnectionSharing = true;
            webRequest.AllowAutoRedirect = true;
            // A container must be set, even an empty one, for HttpWebResponse.Cookies to be filled
            // in InitResponse.
            webRequest.CookieContainer = new CookieContainer();
            if (cookies != null && cookies.Count > 0)
            {
                // Only the dictionary values are added; the keys play no part.
                foreach (var item in cookies)
                {
                    webRequest.CookieContainer.Add(item.Value);
                }
            }
            return webRequest;
        }

        public static ResponseInfo Post(string uri, string postData, Dictionary<string,Cookie> cookies=null, string contentType=ContentType.APPLICATION_JSON)
        {
            ResponseInfo responseInfo = new ResponseInfo();
            try
            {
                var request = CreateWebRequest(uri, cookies);
                if (request == null)
                {
                    responseInfo.SetError("非法URI");
                    return responseInfo;
                }
                var bytes = Encoding.UTF8.GetBytes(postData);
                request.ContentType = contentType;
                request.Method = "POST";
                // Length in bytes, not characters: "é" is one char but two UTF-8 bytes.
                request.ContentLength = bytes.Length;
                // Sets a static callback that affects every HttpWebRequest in the AppDomain; it
                // must be in place before GetRequestStream opens the connection.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallback);
                using (var stream = request.GetRequestStream())
                {
                    if (stream != null)
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                // GetResponse throws WebException for error status codes, so such responses end in
                // the catch with only the exception message and no body.
                var response = request.GetResponse() as HttpWebResponse;
                InitResponse(response,responseInfo);
            }
            catch (Exception ex)
            {
                responseInfo.SetError(ex.Message);
            }
            return responseInfo;
        
        }

        private static void InitResponse(HttpWebResponse response,ResponseInfo responseInfo)
        {
            using (var stream = response.GetResponseStream())
            {
                // Decodes as UTF-8 regardless of the charset the server declares.
                var stringReader = new System.IO.StreamReader(stream, Encoding.UTF8);
                responseInfo.SetSuccess(stringReader.ReadToEnd());
            }
            // Replaced, not merged: only cookies sent by this response are returned, and a later
            // cookie with the same name overwrites an earlier one.
            responseInfo.Cookies = new Dictionary<string, Cookie>();
            foreach (Cookie cookie in response.Cookies)
            {
                responseInfo.Cookies[cookie.Name] = cookie;
            }
        }

        private static bool CertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the certificate only when there are no SSL policy errors of any kind.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Same flow as Post without a body; the request method stays at its GET default.
        /// </summary>
        public static ResponseInfo Get(string uri, Dictionary<string, Cookie> cookies=null)
        {
            ResponseInfo responseInfo = new ResponseInfo();
            try
            {
                var request = CreateWebRequest(uri, cookies);
                if (request == null)
                {
                    responseInfo.SetError("非法URI");
                    return responseInfo;
                }

                // Replaces any certificate callback set elsewhere in the process.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallback);
                var response = request.GetResponse() as HttpWebResponse;
                InitResponse(response, responseInfo);
            }
            catch (Exception ex)
            {
                responseInfo.SetError(ex.Message);
            }
            return responseInfo;
        }
    }
}
