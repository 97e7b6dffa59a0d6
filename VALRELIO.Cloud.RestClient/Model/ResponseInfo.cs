/*
 * Carries the outcome of a web request as a success flag, an error message, body text and cookies.
 * SetError and SetSuccess keep the flag and the message consistent.
 */
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VALRELIO.Cloud.RestClient.Model
{
    public class ResponseInfo
    {
        public Dictionary<string, Cookie> Cookies { get; set; }
        public string Content { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; private set; }

        public void SetError(string errorMessage)
        {
            ErrorMessage = errorMessage;
            Success = false;
        }

        public void SetSuccess(string content)
        {
            ErrorMessage = null;
            Success = true;
            Content = content;
        }

        /// <summary>
        /// Returns null for empty content, and also when the JSON is not an object (for example an
        /// array), because the 'as' cast then yields null.
        /// </summary>
        public JObject GetJObjectValue()
        {
            if (string.IsNullOrEmpty(Content))
            {
                return null;
            }

            JObject json = JsonConvert.DeserializeObject(Content) as JObject;
            return json;
        }
    }
}
