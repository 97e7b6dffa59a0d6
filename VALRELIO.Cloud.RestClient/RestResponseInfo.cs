/*
 * Represents the result of a signed REST call: status code, success flag, error code and message,
 * and the buffered response body. A new instance starts out successful. SendRequest fills the
 * stream and status and then calls SetSuccess; on failure it calls SetError and then
 * SetErrorXmlContent to pull details from the server's XML error body.
 */
using System.Text;
using System.IO;
using System.Net;
using System.Xml;

namespace VALRELIO.Cloud.RestClient
{
    /// <summary>
    /// 请求响应实体
    /// </summary>
    public class RestResponseInfo
    {
        public RestResponseInfo()
        {
            this.Success = true;
        }

        public HttpStatusCode? StatusCode { get; internal set; }

        public string ErrorMessage { get; internal set; }

        public string ErrorCode { get; internal set; }

        public bool Success { get; internal set; }

        public Stream ResponseStream { get; internal set; }

        /// <summary>
        /// 查看响应文本为“非XML”数据时的返回结果
        /// </summary>
        private string _responseString = null;
        /// <summary>
        /// Reads the stream to its end as UTF-8 once and caches the text, so later reads return the
        /// cache even though disposing the reader has closed the stream. A null or unreadable
        /// stream yields an empty string.
        /// </summary>
        public string ResponseString
        {
            get
            {
                if (_responseString == null)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(this.ResponseStream, Encoding.UTF8))
                        {
                            _responseString = reader.ReadToEnd();
                        }
                    }
                    catch
                    {
                        _responseString = "";
                    }
                }
                return _responseString;
            }
        }

        /// <summary>
        /// Expects a body like
        /// &lt;response&gt;&lt;errorCode&gt;…&lt;/errorCode&gt;&lt;errorMessage&gt;…&lt;/errorMessage&gt;&lt;/response&gt;.
        /// A missing node keeps the earlier value, and malformed XML is ignored, so the message
        /// from SetError stays.
        /// </summary>
        public void SetErrorXmlContent(string xml)
        {
            Success = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNode error = doc.SelectSingleNode("/response/errorCode");
                if (error != null)
                {
                    this.ErrorCode = error.InnerText;
                }

                error = doc.SelectSingleNode("/response/errorMessage");
                if (error != null)
                {
                    this.ErrorMessage = error.InnerText;
                }
            }
            catch
            { }
        }

        public void SetError(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
            Success = false;
        }

        public void SetSuccess()
        {
            this.ErrorMessage = string.Empty;
            Success = true;
        }

    }
}
