/*
 * Lists the HTTP verbs with fixed integer values, starting at zero for GET.
 */
using  VALRELIO.Cloud.RestClient.Model;
namespace VALRELIO.Cloud.RestClient
{
    public enum HttpMethod
    {
        GET=0,
        POST=1,
        PUT=2,
        DELETE=3
    }
}
