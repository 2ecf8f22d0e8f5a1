/*
 * Groups sign-in, HTTP logging and proxy settings under the "ApiClient" section name; each part
 * starts as a new default object, so none is null.
 */
namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class ApiClientConfig
    {
        public static string SectionName = "ApiClient";

        public ApiSignInConfig SignIn { get; set; } = new ApiSignInConfig();

        public HttpLogging HttpLogging { get; set; } = new HttpLogging();

        public ProxyConfig Proxy { get; set; } = new ProxyConfig();

    }
}
