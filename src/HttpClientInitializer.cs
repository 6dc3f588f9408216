/*
 * Initializer for Google API clients that leaves each HTTP client exactly as it receives it.
 */
using Google.Apis.Http;

namespace WineApp
{
    class HttpClientInitializer : IConfigurableHttpClientInitializer
    {
        public void Initialize(ConfigurableHttpClient httpClient)
        {
        }
    }
}
