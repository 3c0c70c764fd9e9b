// Stand-in for the maker's S3 uploader (MfUnity.ThirdParty.MfAmazon.MfAmazonS3): stores photos on the stand-in server.
using System;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Amazon.S3;
using Amazon.S3.Model;
using UnityEngine;

namespace MfUnity.ThirdParty.MfAmazon
{
    public class MfAmazonS3 : IDisposable
    {
        private const string PhotoHost = "https://photos.example/photos/";
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>The stand-in server keeps one photo store, so the credentials and bucket are not needed.</summary>
        public MfAmazonS3(AmazonS3Client client, string bucket)
        {
        }

        /// <summary>
        /// Reads and closes the stream now, then PUTs the bytes to /photos/&lt;key&gt;; the answer's VersionId goes to
        /// onSuccess. Callbacks run on the frame loop. Disposing this object does not stop an upload.
        /// </summary>
        public void UploadFile(Stream stream, string key, Action<PutObjectResponse> onSuccess, Action onFailure)
        {
            byte[] bytes;
            using (stream)
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                bytes = buffer.ToArray();
            }

            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage answer = await Http.PutAsync(PsychServer.Route(PhotoHost + key), new ByteArrayContent(bytes)))
                    {
                        string body = await answer.Content.ReadAsStringAsync();
                        if (!answer.IsSuccessStatusCode)
                            throw new Exception((int)answer.StatusCode + " " + body);
                        using (JsonDocument doc = JsonDocument.Parse(body))
                        {
                            var response = new PutObjectResponse { VersionId = doc.RootElement.GetProperty("VersionId").GetString() };
                            EngineLoop.Post(() => onSuccess(response));
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("s3: upload of " + key + " failed: " + e.Message);
                    EngineLoop.Post(() => onFailure());
                }
            });
        }

        public string GenerateURL(string key, string versionId)
        {
            return PhotoHost + key + "?versionId=" + Uri.EscapeDataString(versionId ?? string.Empty);
        }

        /// <summary>Nothing to release: uploads in flight finish and GenerateURL still works.</summary>
        public void Dispose()
        {
        }
    }
}
