/*
 * Builds single sign-on URLs either from a license loaded once from the
 * Cloud.Integrate.License.Path setting or from a domain and credentials the caller passes in.
 * data1 is the access or server id plus a new GUID, passed through CryptoUtils.RSAEncode and
 * ConvertBytesToString. data is the user id plus the current tick count, passed through
 * Encrypt3DES under the secret. The license-based overloads return empty when no license was
 * found.
 */
using System;
using System.Text;
using System.Configuration;
using VALRELIO.Cloud.RestClient.Model;

namespace VALRELIO.Cloud.RestClient.Utils
{
    public class IntegratedUtils
    {
        private static bool _ssoInited;

        public static LicenseInfo CurrentLicense
        {
            get;
            private set;
        }

        /// <summary>
        /// Runs once per process. A missing setting or file leaves CurrentLicense null and
        /// _ssoInited false, and nothing here reloads it. An invalid file makes Load throw here,
        /// which surfaces as a TypeInitializationException on every later use of the class.
        /// </summary>
        static IntegratedUtils()
        {
            _ssoInited = false;
            string licPath = ConfigurationManager.AppSettings["Cloud.Integrate.License.Path"];
            CurrentLicense = LicenseUtils.Load(licPath);
            if (CurrentLicense != null)
            {
                _ssoInited = true;
            }
        }

        public static string CreateCloudSsoUrl(string service, string userId, string productCode)
        {
            if (!_ssoInited)
            {
                return string.Empty;
            }

            //accessId
            //date
            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = CurrentLicense.AccessId + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = userId + "|" + DateTime.Now.Ticks;
            strData1 = CryptoUtils.Encrypt3DES(strData1, CurrentLicense.Secret);

            // The root address is used as loaded, and LicenseUtils.Load has already stripped its
            // trailing slashes. Only service is URL-encoded.
            string ssoUrl = CurrentLicense.RootAddress + string.Format("/identification/sso?data={0}&data1={1}&redirect_url={2}&product_code={3}", strData1, strData0, System.Web.HttpUtility.UrlEncode(service), productCode);
            return ssoUrl;
        }

        public static string CreateCloudSsoUrl(string service, string userId, string productCode, long orgId)
        {
            if (!_ssoInited)
            {
                return string.Empty;
            }

            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = CurrentLicense.AccessId + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = userId + "|" + DateTime.Now.Ticks;
            strData1 = CryptoUtils.Encrypt3DES(strData1, CurrentLicense.Secret);

            // org_id is left empty for zero or negative ids, e.g. orgId 0 gives '&org_id=' and 42
            // gives '&org_id=42'.
            string ssoUrl = CurrentLicense.RootAddress + string.Format("/identification/sso?data={0}&data1={1}&redirect_url={2}&product_code={3}&org_id={4}", strData1, strData0, System.Web.HttpUtility.UrlEncode(service), productCode, orgId > 0 ? orgId.ToString() : "");
            return ssoUrl;
        }

        /// <summary>
        /// Builds the same URL shape from values the caller supplies, so it needs no license file.
        /// Only the domain, server id and secret are required.
        /// </summary>
        public static string CreateCloudSsoUrl(string cloudDomain, string appServerId, string appSecret, string service, string userId, string productCode, long orgId)
        {
            if (string.IsNullOrEmpty(cloudDomain) || string.IsNullOrEmpty(appServerId) || string.IsNullOrEmpty(appSecret))
            {
                return string.Empty;
            }

            string requestIdentification = Guid.NewGuid().ToString();

            string strData0 = appServerId + "|" + requestIdentification;
            strData0 = Utils.CryptoUtils.RSAEncode(strData0);
            strData0 = CryptoUtils.ConvertBytesToString(Encoding.UTF8.GetBytes(strData0));

            string strData1 = userId + "|" + DateTime.Now.Ticks;
            strData1 = CryptoUtils.Encrypt3DES(strData1, appSecret);

            string ssoUrl = cloudDomain + string.Format("/identification/sso?data={0}&data1={1}&redirect_url={2}&product_code={3}&org_id={4}", strData1, strData0, System.Web.HttpUtility.UrlEncode(service), productCode, orgId > 0 ? orgId.ToString() : "");
            return ssoUrl;
        }
    }
}
