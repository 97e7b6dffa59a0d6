/*
 * Sends HMAC-signed HTTP requests to a cloud REST service and builds encrypted single sign-on
 * URLs, using license credentials held in static state that all instances share. The static
 * constructor loads the license and computes a machine identifier once. CreateRestRequest adds
 * identity headers and a signature over the path, method, timestamp and access id. Post, Put,
 * Delete and Get all go through SendRequest, which buffers the response into a RestResponseInfo.
 * LoadLicense and SaveLicense replace the static license for every instance at once.
 */
using System;
using System.Linq;
using System.Text;
using VALRELIO.Cloud.RestClient.Utils;
using System.Net;
using System.Web;
using System.IO;
using System.Configuration;
using VALRELIO.Cloud.RestClient.Model;

namespace VALRELIO.Cloud.RestClient
{
    public class RestServiceClient
    {
        /// <summary>
        /// Names of the custom headers that CreateRestRequest adds to each signed request.
        /// </summary>
        private const string PARAM_SIGNATURE = "t-cloud-rest-signature";
        private const string PARAM_COMPUTER_ID = "t-cloud-rest-computer-id";
        private const string PARAM_EXPIRES = "t-cloud-rest-timestamps";
        private const string PARAM_ACCESS_ID = "t-cloud-rest-access-id";
        private const string PARAM_COMPUTER_DESCRIPTION = "t-cloud-rest-computer-description";
        private const string PARAM_WEB_API = "cloudt-x-webapi";

        private static readonly DateTime _firstInitTime;
        /// <summary>
        /// Returned by SendRequest when no access id is loaded; the static constructor sets it to a
        /// 'license file not found' text.
        /// </summary>
        private static string _errorMessage;
        /// <summary>
        /// _computerId and _computerDescription start empty and are filled lazily by
        /// InitComputerId; while the id is empty, each new request retries the hardware lookup.
        /// </summary>
        private static string _computerId;
        private static string _computerDescription;
        /// <summary>
        /// Null when no license file was found. A later reload that fails to parse keeps the
        /// previous value, because the exception is caught before the assignment.
        /// </summary>
        private static LicenseInfo _licenseInfo;
        /// <summary>
        /// Set by LoadLicense; it takes precedence over the configured and default license paths.
        /// </summary>
        private static string _licPath;

        public static string RestRootAddress
        {
            get
            {
                if (_licenseInfo == null)
                {
                    return "";
                }
                return _licenseInfo.RootAddress;
            }
        }

        private Encoding _defaultEncoding = Encoding.UTF8;

        /// <summary>
        /// Runs once before first use. Both initializers catch and log their exceptions, so a
        /// missing or invalid license leaves the type usable with a null license.
        /// </summary>
        static RestServiceClient()
        {
            _firstInitTime = DateTime.Now;
            _errorMessage = "未找到授权文件";
            _computerId = String.Empty;
            _computerDescription = String.Empty;

            InitLicense();
            InitComputerId();
        }

        public RestServiceClient()
        { }

        /// <summary>
        /// Returns null when no license is loaded, when the license has no extra section, or when
        /// the key is absent.
        /// </summary>
        public string GetLicValue(string key)
        {
            if (_licenseInfo == null || _licenseInfo.Properties == null)
            {
                return null;
            }
            string value = null;
            _licenseInfo.Properties.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Ignores empty or missing paths. Otherwise it remembers the path and reloads, so every
        /// later reload, including SaveLicense's, reads this file rather than the default location.
        /// </summary>
        public static void LoadLicense(string licPath)
        {
            if (string.IsNullOrEmpty(licPath) || !File.Exists(licPath))
            {
                return;
            }

            _licPath = licPath;
            InitLicense();
        }

        /// <summary>
        /// Copies the given file to lic/auth.lic under the base directory and then reloads. Any
        /// existing copy is deleted first because File.Copy without overwrite throws when the
        /// target exists.
        /// </summary>
        public static void SaveLicense(string licPath)
        {
            if (string.IsNullOrEmpty(licPath) || !File.Exists(licPath))
            {
                return;
            }

            string path = GetLicensePath();
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            File.Copy(licPath, path);

            InitLicense();
        }

        /// <summary>
        /// Builds a sign-on URL with two encrypted parameters. data1 is the access id plus a fresh
        /// GUID, passed through CryptoUtils.RSAEncode and then ConvertBytesToString over its UTF-8
        /// bytes. data is the machine id plus the current tick count, passed through Encrypt3DES
        /// keyed with the license secret. Returns empty when no root address is loaded, and only
        /// service is URL-encoded.
        /// </summary>
        public static string CreateCloudSsoUrl(string service)
        {
            if (string.IsNullOrEmpty(RestRootAddress))
            {
                return string.Empty;
            }

            //accessId
            //date
            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = GetAccessId() + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = _computerId + "|" + DateTime.Now.Ticks;
            strData1 = CryptoUtils.Encrypt3DES(strData1, GetAccessKey());

            string ssoUrl = RestRootAddress.TrimEnd('/') + "/identity/integrate/view?data=" + strData1 + "&data1=" + strData0 + "&service=" + HttpUtility.UrlEncode(service);
            return ssoUrl;
        }

        /// <summary>
        /// Same construction, but data carries the machine id and account instead of a tick count,
        /// and the URL targets account-sso with a productCode. Returns empty when the root address
        /// or the account is missing. A null or empty service and any productCode are appended as
        /// given.
        /// </summary>
        public static string CreateCloudSsoUrlWithAccount(string service, string account, string productCode)
        {
            if (string.IsNullOrEmpty(RestRootAddress) || string.IsNullOrEmpty(account))
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(service))
            {
                service = HttpUtility.UrlEncode(service);
            }

            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = GetAccessId() + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = _computerId + "|" + account;
            strData1 = CryptoUtils.Encrypt3DES(strData1, GetAccessKey());

            string ssoUrl = RestRootAddress.TrimEnd('/') + "/identity/integrate/account-sso?data=" + strData1 + "&data1=" + strData0 + "&service=" + service + "&productCode=" + productCode;
            return ssoUrl;
        }

        /// <summary>
        /// Variant whose data carries the machine id, userId and relateServerId. Only the root
        /// address is checked, and only service is encoded.
        /// </summary>
        public static string CreateCloudSsoUrlWithUserId(string userId, string relateServerId, string service, string productCode)
        {
            if (string.IsNullOrEmpty(RestRootAddress))
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(service))
            {
                service = HttpUtility.UrlEncode(service);
            }

            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = GetAccessId() + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = _computerId + "|" + userId + "|" + relateServerId;
            strData1 = CryptoUtils.Encrypt3DES(strData1, GetAccessKey());

            string ssoUrl = RestRootAddress.TrimEnd('/') + "/identity/integrate/t6-sso?data=" + strData1 + "&data1=" + strData0 + "&service=" + service + "&productCode=" + productCode;
            return ssoUrl;
        }

        /// <summary>
        /// Returns null for anything that is not an absolute http or https URL; SendRequest turns
        /// that into an 'illegal URI' error response.
        /// </summary>
        public HttpWebRequest CreateRestRequest(string restUrl, HttpMethod method, string contentType)
        {
            Uri requestUri;
            if (!Uri.TryCreate(restUrl, UriKind.Absolute, out requestUri) || requestUri.Scheme != Uri.UriSchemeHttp && requestUri.Scheme != Uri.UriSchemeHttps)
            {
                return null;
            }
            HttpWebRequest request = WebRequest.Create(requestUri) as HttpWebRequest;
            // Requests to hosts with this suffix are returned as created, with no content type,
            // custom headers, method or signature set, so they keep WebRequest's default GET.
            if (requestUri.Host.EndsWith("aliyuncs.com", StringComparison.OrdinalIgnoreCase))
            {//兼容OSS网关
                return request;
            }

            if (string.IsNullOrEmpty(contentType))
            {
                contentType = ContentType.APPLICATION_JSON;
            }
            request.ContentType = contentType;
            request.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-CN; rv:1.8.1.4) Gecko/20070515 Firefox/2.0.0.4";
            request.Accept = "text/xml,application/xml,application/json,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
            request.KeepAlive = false;
            request.AllowAutoRedirect = true;
            request.Headers.Add(HttpRequestHeader.KeepAlive, "300");
            request.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn,zh;q=0.5");
            request.Headers.Add(HttpRequestHeader.AcceptCharset, "GB2312,utf-8;q=0.7,*;q=0.7");

            // Retries the machine id lookup if the static constructor left it empty.
            InitComputerId();
            string accessId = GetAccessId();
            string accessKey = GetAccessKey();

            // The method text is the HttpMethod member name upper-cased, e.g. POST, and the same
            // text goes into the signed string.
            request.Method = method.ToString().ToUpper();
            // The timestamp is DateTime.Now in ticks, which are 100-nanosecond units since year 1.
            // It is sent in a header and is also part of the signed text.
            long expires = DateTime.Now.Ticks;
            request.Headers.Add(PARAM_COMPUTER_ID, _computerId);
            request.Headers.Add(PARAM_ACCESS_ID, accessId);
            request.Headers.Add(PARAM_EXPIRES, expires.ToString());
            request.Headers.Add(PARAM_WEB_API, "1.0.0");
            request.Headers.Add(PARAM_COMPUTER_DESCRIPTION, _computerDescription);

            StringBuilder signaturePolicy = new StringBuilder();
            signaturePolicy.Append(requestUri.PathAndQuery.ToUpper() + "\n")
                            .Append(method.ToString().ToUpper() + "\n")
                            .Append(expires + "\n")
                            .Append(accessId);

            string signature = GetSignature(signaturePolicy.ToString(), accessKey);
            request.Headers.Add(PARAM_SIGNATURE, signature);
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.UnsafeAuthenticatedConnectionSharing = true;
            request.AllowAutoRedirect = true;
            request.CookieContainer = new CookieContainer();

            // These are process-wide ServicePointManager settings, so they affect every request
            // the process makes, not only this one.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            return request;
        }

        /// <summary>
        /// Post, Put and Delete send data as the body with JSON as the default content type; Get
        /// passes an empty string, which WriteData skips, so no body is sent.
        /// </summary>
        public RestResponseInfo Post(string restUrl, string data, string contentType = ContentType.APPLICATION_JSON)
        {
            return SendRequest(restUrl, data, contentType, HttpMethod.POST);
        }

        public RestResponseInfo Put(string restUrl, string data, string contentType = ContentType.APPLICATION_JSON)
        {
            return SendRequest(restUrl, data, contentType, HttpMethod.PUT);
        }

        public RestResponseInfo Delete(string restUrl, string data, string contentType = ContentType.APPLICATION_JSON)
        {
            return SendRequest(restUrl, data, contentType, HttpMethod.DELETE);
        }

        public RestResponseInfo Get(string restUrl)
        {
            return SendRequest(restUrl, "", ContentType.APPLICATION_JSON, HttpMethod.GET);
        }

        /// <summary>
        /// Load returns null for a missing file, which clears the license. A parse failure throws,
        /// is logged, and leaves the previous license in place.
        /// </summary>
        private static void InitLicense()
        {
            try
            {
                string licPath = GetReadLicensePath();
                _licenseInfo = LicenseUtils.Load(licPath);
            }
            catch (Exception e)
            {
                Logger.Instance.WriteExption("初始化证书失败，" + e.Message);
            }
        }

        /// <summary>
        /// Fails at once with _errorMessage when no access id is loaded. Otherwise it builds the
        /// signed request with a 10-second timeout and writes the body. It then copies the whole
        /// response into a MemoryStream rewound to 0, so the body stays readable after the HTTP
        /// response is disposed.
        /// </summary>
        private RestResponseInfo SendRequest(string restUrl, string data, string contentType, HttpMethod httpMethod)
        {
            RestResponseInfo response = new RestResponseInfo();
            if (string.IsNullOrEmpty(GetAccessId()))
            {
                response.SetError(_errorMessage);
                return response;
            }

            try
            {
                HttpWebRequest restRequest = CreateRestRequest(restUrl, httpMethod, contentType);
                if (restRequest == null)
                {
                    return GetUriError();
                }

                restRequest.Timeout = 10000;

                //1. 添加Post 参数
                WriteData(restRequest, data);

                //2. 发送请求
                ServicePointManager.DefaultConnectionLimit = 512;
                using (HttpWebResponse httpResponse = restRequest.GetResponse() as HttpWebResponse)
                {
                    response.StatusCode = httpResponse.StatusCode;
                    response.ResponseStream = new MemoryStream();
                    httpResponse.GetResponseStream().CopyTo(response.ResponseStream);
                    response.ResponseStream.Position = 0;
                }
                response.SetSuccess();
            }
            catch (WebException webException)
            {
                // WebException covers timeouts, connection failures and error statuses. The
                // message is recorded first. When the server sent a body, that body is parsed as
                // an XML error, which may replace the message, and the HTTP status is copied.
                // Other exception types are not caught and reach the caller.
                response.SetError(webException.Message);
                if (webException.Response != null && webException.Response.GetResponseStream() != null)
                {
                    using (StreamReader reader = new StreamReader(webException.Response.GetResponseStream()))
                    {
                        string errorContent = reader.ReadToEnd();
                        response.SetErrorXmlContent(errorContent);
                    }
                    HttpWebResponse customReponse = webException.Response as HttpWebResponse;
                    response.StatusCode = customReponse.StatusCode;
                }
            }

            return response;
        }

        /// <summary>
        /// Null or empty data sends no body and leaves ContentLength unset. Otherwise ContentLength
        /// is the UTF-8 byte count rather than the character count, e.g. 'aé' is 2 characters but 3
        /// bytes.
        /// </summary>
        private void WriteData(HttpWebRequest request, string data)
        {
            if (data == null || data.Length == 0)
            {
                return;
            }

            byte[] bData = _defaultEncoding.GetBytes(data);
            request.ContentLength = bData.Length;
            using (Stream wrStream = request.GetRequestStream())
            {
                if (wrStream != null)
                {
                    wrStream.Write(bData, 0, bData.Length);
                }
            }
        }

        /// <summary>
        /// GetAccessId and GetAccessKey return null when no license is loaded.
        /// </summary>
        private static string GetAccessId()
        {
            return _licenseInfo == null ? null : _licenseInfo.AccessId;
        }

        private static string GetAccessKey()
        {
            return _licenseInfo == null ? null : _licenseInfo.Secret;
        }

        private RestResponseInfo GetUriError()
        {
            RestResponseInfo responseInfo = new RestResponseInfo();
            responseInfo.SetError("非法URI");
            return responseInfo;
        }

        /// <summary>
        /// Returns the Base64 form of the 20-byte HMAC-SHA1 of the UTF-8 policy, keyed with the
        /// UTF-8 secret, so every signature is 28 characters long.
        /// </summary>
        private string GetSignature(string policy, string accessKey)
        {
            string digest = null;
            using (System.Security.Cryptography.KeyedHashAlgorithm algorithm = System.Security.Cryptography.KeyedHashAlgorithm.Create("HmacSHA1"))
            {
                algorithm.Key = Encoding.UTF8.GetBytes(accessKey);
                digest = Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(policy)));
            }
            return digest;
        }

        /// <summary>
        /// Creates the lic folder under the base directory on first use and marks it hidden; the
        /// returned file may not exist yet.
        /// </summary>
        private static string GetLicensePath()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lic");
            if (!Directory.Exists(dir))
            {//当用户为：Anonymous-User-匿名用户时，需要配置读取权限
                Directory.CreateDirectory(dir);
                File.SetAttributes(dir, FileAttributes.Hidden);
            }
            string file = Path.Combine(dir, "auth.lic");
            return file;
        }
        
        /// <summary>
        /// _licPath is returned without checking that the file exists. Each configured path is used
        /// only if its file exists. Otherwise the default lic/auth.lic path is returned, whether or
        /// not that file exists.
        /// </summary>
        private static string GetReadLicensePath()
        {
            if (!string.IsNullOrEmpty(_licPath))
            {
                return _licPath;
            }
            string licPath = ConfigurationManager.AppSettings["Cloud.License.Path"];
            if (!string.IsNullOrEmpty(licPath) && File.Exists(licPath))
            {
                return licPath;
            }
            licPath = ConfigurationManager.AppSettings["Cloud.Rest.License.Path"];
            if (!string.IsNullOrEmpty(licPath) && File.Exists(licPath))
            {
                return licPath;
            }
            return GetLicensePath();
        }

        /// <summary>
        /// Both values are fetched only while the id is empty. GetComputerId always returns a hash
        /// string, so after one successful call the id stays set. A thrown exception is logged, and
        /// the lookup is retried on the next CreateRestRequest.
        /// </summary>
        private static void InitComputerId()
        {
            try
            {
                if (string.IsNullOrEmpty(_computerId))
                {
                    _computerId = ClientUtils.GetComputerId();
                    _computerDescription = ClientUtils.GetComputerDescription();
                }
            }
            catch (Exception e)
            {
                Logger.Instance.WriteExption("初始化机器标识失败，" + e.Message);
            }
        }

    }
}
