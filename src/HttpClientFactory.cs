/*
 * Gives the Google API client a ConfigurableHttpClient over a plain HttpClientHandler, building a
 * new handler on every call and ignoring args.
 */
using Google.Apis.Http;
using System.Net.Http;

namespace WineApp
{
    class HttpClientFactory : IHttpClientFactory
    {
        public ConfigurableHttpClient CreateHttpClient(CreateHttpClientArgs args)
        {
            var messageHandler = new HttpClientHandler();
            return new ConfigurableHttpClient(new ConfigurableMessageHandler(messageHandler));
        }
    }
}
