/*
 * Fetches and validates a session credential against a cloud domain's identity endpoints. Each
 * method reads the success flag and data field of the JSON envelope that WebRequestUtils.Get
 * returns.
 */
using Newtonsoft.Json.Linq;
using VALRELIO.Cloud.RestClient.Model;

namespace VALRELIO.Cloud.RestClient.Utils
{
    public class CredenceUtils
    {
        /// <summary>
        /// 获取云平台业务默认会话凭证
        /// </summary>
        public static string GetCredence(string cloudDomain)
        {
            // An empty domain gives an empty string, while a failed request or success=false gives
            // null, so callers can tell the two cases apart. The domain is joined to the path
            // exactly as given.
            if (string.IsNullOrEmpty(cloudDomain))
            {
                return string.Empty;
            }

            string url = cloudDomain + "/identity/extend/credence";
            ResponseInfo c = WebRequestUtils.Get(url, null);
            if (!c.Success)
            {
                return null;
            }

            JObject info = c.GetJObjectValue();
            if (!info.Value<bool>("success"))
            {
                return null;
            }
            return info.Value<string>("data");
        }

        /// <summary>
        /// 验证会话凭证
        /// </summary>
        public static bool ValidateCredence(string cloudDomain, string credence)
        {
            // Returns false for an empty domain or a failed request; otherwise the response's
            // success field decides the result.
            if (string.IsNullOrEmpty(cloudDomain))
            {
                return false;
            }

            string url = cloudDomain + "/identity/extend/validate-credence?credence=" + credence;
            ResponseInfo c = WebRequestUtils.Get(url, null);
            if (!c.Success)
            {
                return false;
            }

            JObject info = c.GetJObjectValue();
            return info.Value<bool>("success");
        }

    }
}
