// Stand-in for UnityEngine.WWW: a GET, or a POST when given data, sent to the stand-in server (PsychServer.Route),
// completed on the frame loop.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient();

        byte[] data = new byte[0];
        Texture2D textureValue;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, byte[] postData)
        {
            this.url = url;
            Task.Run(async () =>
            {
                string failure = null;
                byte[] body = null;
                try
                {
                    using (var response = postData == null ? await http.GetAsync(PsychServer.Route(url))
                               : await http.PostAsync(PsychServer.Route(url), new ByteArrayContent(postData)))
                    {
                        body = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e) { failure = e.Message; }
                EngineLoop.Post(() =>
                {
                    data = body ?? new byte[0];
                    error = failure;
                    isDone = true;
                });
            });
        }

        public string url { get; }
        public bool isDone { get; private set; }
        // null on success; the failure's message or the HTTP status otherwise.
        public string error { get; private set; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(data); } }

        // On success a texture of the downloaded image's size (blank pixels); null while pending or after a failure.
        public Texture2D texture
        {
            get
            {
                if (!isDone || error != null) return null;
                if (textureValue == null)
                {
                    textureValue = new Texture2D(2, 2);
                    textureValue.LoadImage(data);
                }
                return textureValue;
            }
        }

        public override bool keepWaiting { get { return !isDone; } }

        public void Dispose() { }
    }
}
