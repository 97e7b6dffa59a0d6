/*
 * Exercises the VALRELIO.Cloud.RestClient library directly against the CloudServer run by the
 * class fixture: licence gating, signed calls with a wrong secret, sign-on URL building, credence
 * issue and check, plain requests with cookies, hex and signature helpers, Encrypt3DES under
 * parallel load and JSON indenting. The licence lives in a static field of RestServiceClient, so
 * each test that depends on it sets it first through SetLicense or License instead of relying on
 * test order. Credences the fixture issues stay for the life of the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VALRELIO.Cloud.RestClient;
using VALRELIO.Cloud.RestClient.Model;
using VALRELIO.Cloud.RestClient.Utils;
using Xunit;
using static GetBillDemo.Tests.CloudServerFixture;

namespace GetBillDemo.Tests
{
    public class RestClientTests : IClassFixture<CloudServerFixture>
    {
        private readonly CloudServerFixture _cloud;

        public RestClientTests(CloudServerFixture cloud)
        {
            _cloud = cloud;
        }

        [Fact]
        public void WithoutLicence_RequestsAreRefused()
        {
            // With the static licence cleared, Get must fail and report the library's fixed
            // message.
            SetLicense(null);
            RestServiceClient client = new RestServiceClient();
            RestResponseInfo refused = client.Get(_cloud.RootAddress + "/any");
            Assert.False(refused.Success);
            Assert.Equal("未找到授权文件", refused.ErrorMessage);

            string notLicence = Path.GetTempFileName();
            // This file parses as XML but holds only an access id; after loading it
            // RestRootAddress stays empty and Post still fails. The file is deleted before the
            // asserts, so LoadLicense must read it during the call.
            File.WriteAllText(notLicence, "<lic><accessId>x</accessId></lic>");
            RestServiceClient.LoadLicense(notLicence);
            File.Delete(notLicence);
            Assert.Equal("", RestServiceClient.RestRootAddress);
            Assert.False(client.Post(_cloud.RootAddress + "/any", "{}").Success);
        }

        [Fact]
        public void SignedCall_ReportsThePlatformsErrorAndRefusesOtherSchemes()
        {
            // The client signs with this secret while CloudServer holds Secret, so the HMAC-SHA1
            // signatures differ and the server answers 401 with an XML error body, whose errorCode
            // and errorMessage the response must carry.
            _cloud.License("a-secret-the-platform-does-not-hold");
            RestResponseInfo response = new RestServiceClient().Get(_cloud.RootAddress + "/any?a=1");
            Assert.False(response.Success);
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            Assert.Equal("SignatureDoesNotMatch", response.ErrorCode);
            Assert.Equal("签名错误", response.ErrorMessage);
            // The call must leave ServicePointManager.SecurityProtocol at SystemDefault.
            Assert.Equal(SecurityProtocolType.SystemDefault, ServicePointManager.SecurityProtocol);

            _cloud.License();
            // An ftp address must come back with the library's message for a bad URI.
            Assert.Equal("非法URI", new RestServiceClient().Get("ftp://127.0.0.1/any").ErrorMessage);
        }

        [Fact]
        public void IntegratedSsoUrl_CarriesDomainRedirectProductAndOrg()
        {
            string service = "http://app.local/home?a=1&b=2";
            // Expected shape: data and data1 as uppercase hex, then redirect_url with the service
            // URL-encoded, product_code, and org_id last; org id 42 ends the URL in &org_id=42,
            // while 0 leaves the value empty.
            string url = IntegratedUtils.CreateCloudSsoUrl("http://cloud.local", "app1", "secret1", service, "u1", "P01", 42);
            Assert.Matches("^http://cloud.local/identification/sso\\?data=[0-9A-F]+&data1=[0-9A-F]+&", url);
            Assert.EndsWith("&redirect_url=" + HttpUtility.UrlEncode(service) + "&product_code=P01&org_id=42", url);
            Assert.EndsWith("&org_id=", IntegratedUtils.CreateCloudSsoUrl("http://cloud.local", "app1", "secret1", service, "u1", "P01", 0));

            // An empty domain, app id or secret gives "" instead of a URL.
            Assert.Equal("", IntegratedUtils.CreateCloudSsoUrl("", "app1", "secret1", service, "u1", "P01", 42));
            Assert.Equal("", IntegratedUtils.CreateCloudSsoUrl("http://cloud.local", "", "secret1", service, "u1", "P01", 42));
            Assert.Equal("", IntegratedUtils.CreateCloudSsoUrl("http://cloud.local", "app1", "", service, "u1", "P01", 42));
        }

        [Fact]
        public void LicensedSsoUrls_NeedALicence()
        {
            // Without a licence, all three builders return "".
            SetLicense(null);
            Assert.Equal("", RestServiceClient.CreateCloudSsoUrl("http://app.local/"));
            Assert.Equal("", RestServiceClient.CreateCloudSsoUrlWithAccount("http://app.local/", "account", "P01"));
            Assert.Equal("", RestServiceClient.CreateCloudSsoUrlWithUserId("u1", "s1", "http://app.local/", "P01"));

            _cloud.License();
            string url = RestServiceClient.CreateCloudSsoUrl("http://app.local/?a=1");
            // With the fixture's licence, the URL starts at its root under
            // /identity/integrate/view and ends with service URL-encoded, so the app URL's ?a=1
            // stays inside that parameter.
            Assert.StartsWith(_cloud.RootAddress + "/identity/integrate/view?data=", url);
            Assert.EndsWith("&service=" + HttpUtility.UrlEncode("http://app.local/?a=1"), url);
        }

        [Fact]
        public void Credence_IsIssuedThenValidated()
        {
            // CloudServer keeps each credence it issues in a set and validate-credence checks
            // membership, so only a value it issued passes.
            string credence = CredenceUtils.GetCredence(_cloud.RootAddress);
            Assert.True(CredenceUtils.ValidateCredence(_cloud.RootAddress, credence));
            Assert.False(CredenceUtils.ValidateCredence(_cloud.RootAddress, "never-issued"));

            // An empty root gives "" and false.
            Assert.Equal("", CredenceUtils.GetCredence(""));
            Assert.False(CredenceUtils.ValidateCredence("", credence));
        }

        [Fact]
        public void PlainPost_SendsBodyAndCookies_AndReportsAFailedConnection()
        {
            // The cookie's domain is the fixture's host, and CloudServer echoes each cookie by
            // name, so sid=abc coming back shows the dictionary was sent.
            Dictionary<string, Cookie> cookies = new Dictionary<string, Cookie>
            {
                { "sid", new Cookie("sid", "abc", "/", "127.0.0.1") }
            };
            ResponseInfo info = WebRequestUtils.Post(_cloud.RootAddress + "/plain", "{\"a\":1}", cookies);
            Assert.True(info.Success);
            JToken data = info.GetJObjectValue()["data"];
            // The echo's body is the parsed JSON, so a comes back as the number 1.
            Assert.Equal(1, (int)data["body"]["a"]);
            Assert.Equal("abc", (string)data["cookies"]["sid"]);

            // FreePort releases the port it found, so nothing listens there and the connection
            // fails; that failure must come back as Success false with a message, not as an
            // exception.
            ResponseInfo failed = WebRequestUtils.Get("http://127.0.0.1:" + FreePort() + "/");
            Assert.False(failed.Success);
            Assert.False(string.IsNullOrEmpty(failed.ErrorMessage));
        }

        [Fact]
        public void CryptoAndIdentity()
        {
            // Each byte becomes two uppercase hex digits with a leading zero kept, so 0x00 gives
            // 00 and 0xAF gives AF.
            Assert.Equal("00AF10FF", CryptoUtils.ConvertBytesToString(new byte[] { 0x00, 0xAF, 0x10, 0xFF }));

            // The signature comes from an MD5 signing key generated here in the test, so Verfiy
            // must reject it.
            using (RSACryptoServiceProvider otherKey = new RSACryptoServiceProvider(1024))
            {
                byte[] signature = otherKey.SignData(Encoding.UTF8.GetBytes("data"), new MD5CryptoServiceProvider());
                Assert.False(CryptoUtils.Verfiy("data", Convert.ToBase64String(signature)));
            }

            // The id must be non-empty and the same on a second call.
            string computerId = ClientUtils.GetComputerId();
            Assert.False(string.IsNullOrEmpty(computerId));
            Assert.Equal(computerId, ClientUtils.GetComputerId());
        }

        [Fact]
        public void Encrypt3DES_KeepsItsKeyWhenSignOnUrlsAreBuiltAtOnce()
        {
            // Invoke writes the out parameters of the private GetKeyAndIV back into the argument
            // array, so slots 1 and 2 then hold the key and IV derived from the seed.
            object[] keyAndIV = { Encoding.UTF8.GetBytes("seed"), null, null };
            typeof(CryptoUtils).GetMethod("GetKeyAndIV", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, keyAndIV);
            // A separate decryptor with that key and IV checks each cipher without going through
            // the library.
            ICryptoTransform decryptor = new TripleDESCryptoServiceProvider().CreateDecryptor((byte[])keyAndIV[1], (byte[])keyAndIV[2]);

            int wrong = 0;
            // 2000 encryptions run at once, each with its own text, and any cipher that does not
            // decrypt back to that text is counted.
            Parallel.For(0, 2000, i =>
            {
                string hex = CryptoUtils.Encrypt3DES("user" + i, "seed");
                // The hex is turned back into bytes, two digits per byte.
                byte[] cipher = new byte[hex.Length / 2];
                for (int b = 0; b < cipher.Length; b++)
                {
                    cipher[b] = Convert.ToByte(hex.Substring(b * 2, 2), 16);
                }
                try
                {
                    byte[] plain;
                    // The one decryptor is shared by all iterations, so its calls are serialized.
                    lock (decryptor)
                    {
                        plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                    }
                    // The first 8 bytes, one 3DES block, are left out of the comparison; the text
                    // must follow them exactly.
                    if (Encoding.UTF8.GetString(plain, 8, plain.Length - 8) != "user" + i)
                    {
                        Interlocked.Increment(ref wrong);
                    }
                }
                catch (CryptographicException)
                {
                    // A padding error means the cipher did not come from this key and IV, and
                    // counts as wrong too.
                    Interlocked.Increment(ref wrong);
                }
            });
            Assert.Equal(0, wrong);
        }

        [Fact]
        public void ConvertJsonString_IndentsByFour()
        {
            // Lines are indented by four spaces and joined with Environment.NewLine. A JSON null
            // passes through as null, and truncated JSON throws a JsonException or a subclass,
            // which ThrowsAny accepts.
            Assert.Equal("{\n    \"a\": [\n        1\n    ]\n}".Replace("\n", Environment.NewLine), JsonUitl.ConvertJsonString("{\"a\":[1]}"));
            Assert.Equal("null", JsonUitl.ConvertJsonString("null"));
            Assert.ThrowsAny<JsonException>(() => JsonUitl.ConvertJsonString("{\"a\":"));
        }
    }
}
