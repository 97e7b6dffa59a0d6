/*
 * Defines string constants for common HTTP media types. RestServiceClient uses the JSON constant
 * as its default request content type.
 */
namespace VALRELIO.Cloud.RestClient
{
    public class ContentType
    {
        /// <summary>
        /// The bare wildcard covers only the type part, while WILDCARD below is the full pattern
        /// for any type and any subtype.
        /// </summary>
        public const string MEDIA_TYPE_WILDCARD = "*";
        public const string WILDCARD = "*/*";
        public const string APPLICATION_XML = "application/xml";
        public const string APPLICATION_ATOM_XML = "application/atom+xml";
        public const string APPLICATION_XHTML_XML = "application/xhtml+xml";
        public const string APPLICATION_SVG_XML = "application/svg+xml";
        public const string APPLICATION_JSON = "application/json";
        public const string APPLICATION_FORM_URLENCODED = "application/x-www-form-urlencoded";
        public const string MULTIPART_FORM_DATA = "multipart/form-data";
        public const string APPLICATION_OCTET_STREAM = "application/octet-stream";

        public const string TEXT_PLAIN = "text/plain";
        public const string TEXT_XML = "text/xml";
        public const string TEXT_HTML = "text/html";
    }
}
