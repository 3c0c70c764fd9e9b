// Stand-in for the maker's Firebase client HTTP layer: HttpClient requests sent to the stand-in server (PSYCH_SERVER).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Network.DotNetHTTP
{
    public static class HTTP
    {
        public enum VerbTypes { GET, POST, PUT, PATCH, DELETE }

        private static readonly HttpClient sClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>Sends the request to PsychServer.Route(url). Exactly one callback runs, on the frame thread:
        /// onResponse with any HTTP answer, onTimeout after timeoutMs, or onError with the failure's message.</summary>
        public static void SendASync(string url, VerbTypes verb, Dictionary<string, string> headers, string body, int timeoutMs,
                                     Action<HttpStatusCode, string> onResponse, Action onTimeout, Action<string> onError)
        {
            string routedUrl;
            try
            {
                routedUrl = PsychServer.Route(url);
            }
            catch (Exception e)
            {
                EngineLoop.Post(() => onError?.Invoke(e.Message));
                return;
            }
            _ = Send(routedUrl, verb, headers, body, timeoutMs, onResponse, onTimeout, onError);
        }

        private static async Task Send(string url, VerbTypes verb, Dictionary<string, string> headers, string body, int timeoutMs,
                                       Action<HttpStatusCode, string> onResponse, Action onTimeout, Action<string> onError)
        {
            using (var timeout = timeoutMs > 0 ? new CancellationTokenSource(timeoutMs) : new CancellationTokenSource())
            {
                try
                {
                    using (var request = new HttpRequestMessage(new HttpMethod(verb.ToString()), url))
                    {
                        if (body != null)
                        {
                            request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                        }
                        if (headers != null)
                        {
                            foreach (var header in headers)
                            {
                                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                            }
                        }
                        using (var response = await sClient.SendAsync(request, timeout.Token).ConfigureAwait(false))
                        {
                            var status = response.StatusCode;
                            var text = await response.Content.ReadAsStringAsync(timeout.Token).ConfigureAwait(false);
                            EngineLoop.Post(() => onResponse?.Invoke(status, text));
                        }
                    }
                }
                catch (OperationCanceledException) when (timeout.IsCancellationRequested)
                {
                    EngineLoop.Post(() => onTimeout?.Invoke());
                }
                catch (Exception e)
                {
                    EngineLoop.Post(() => onError?.Invoke(e.Message));
                }
            }
        }
    }
}
