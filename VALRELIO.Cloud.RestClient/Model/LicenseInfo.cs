/*
 * Holds values parsed from a license file: access credentials, the service root address and
 * optional extra properties.
 */
using System.Collections.Generic;

namespace VALRELIO.Cloud.RestClient.Model
{
    public class LicenseInfo
    {
        public string AccessId { get; set; }
        public string Secret { get; set; }
        public string RootAddress { get; set; }
        public Dictionary<string, string> Properties { get; set; }
    }
}
