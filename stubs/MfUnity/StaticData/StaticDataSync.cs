// Stand-in for the maker's MfUnity.StaticData download-and-open of the static-data SQLite file (the original framework can't be had).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using SQLite4Unity3d;
using UnityEngine;

namespace MfUnity.StaticData
{
    /// <summary>A data class filled from the static-data database each time it syncs.</summary>
    public abstract class BaseIDBInitialized
    {
        public abstract void InitializeData(SQLiteConnection dbConn);
    }

    /// <summary>
    /// Downloads the static-data database (through PSYCH_SERVER), saves it under Application.persistentDataPath,
    /// opens it and hands it to every registered data class, then reports IsSynced.
    /// </summary>
    public class StaticDataSync
    {
        private static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        private readonly Func<string> mVersionGetter;
        private readonly List<BaseIDBInitialized> mData = new List<BaseIDBInitialized>();
        private int mGeneration;

        /// <summary>
        /// versionGetter names the data version (the saved file is named after it). The key and the two flags are
        /// kept as given; the stand-in server sends a plain database, so nothing is decrypted.
        /// </summary>
        public StaticDataSync(Func<string> versionGetter, string key, bool flag1, bool flag2)
        {
            mVersionGetter = versionGetter;
        }

        public bool IsSynced { get; private set; }

        public bool SyncInProgress { get; private set; }

        /// <summary>Adds a data class to be filled (InitializeData) at every sync.</summary>
        public void Register(BaseIDBInitialized data)
        {
            if (data != null && !mData.Contains(data))
            {
                mData.Add(data);
            }
        }

        /// <summary>Forgets the last sync; a download still under way is ignored when it lands.</summary>
        public void Reset()
        {
            mGeneration++;
            IsSynced = false;
            SyncInProgress = false;
        }

        /// <summary>
        /// Downloads url, saves and opens it, and fills the registered data classes. onOutOfSpace gets the bytes
        /// needed when the file can't be written for lack of space; onFailed gets the reason of any other failure.
        /// Callbacks come on the frame loop.
        /// </summary>
        public void Sync(string url, Action<long> onOutOfSpace, Action<string> onFailed)
        {
            if (SyncInProgress)
            {
                return;
            }
            SyncInProgress = true;
            IsSynced = false;
            int generation = ++mGeneration;

            string routed;
            string version;
            try
            {
                routed = PsychServer.Route(url);
                version = mVersionGetter != null ? mVersionGetter() : null;
            }
            catch (Exception e)
            {
                Finish(generation, false);
                if (onFailed != null) onFailed(e.Message);
                return;
            }

            Task.Run(async () =>
            {
                byte[] bytes = null;
                string error = null;
                try
                {
                    using (var response = await sHttp.GetAsync(routed))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            bytes = await response.Content.ReadAsByteArrayAsync();
                        }
                        else
                        {
                            error = "HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                EngineLoop.Post(() => Downloaded(generation, version, bytes, error, onOutOfSpace, onFailed));
            });
        }

        private void Downloaded(int generation, string version, byte[] bytes, string error, Action<long> onOutOfSpace, Action<string> onFailed)
        {
            if (generation != mGeneration)
            {
                return;
            }
            if (error != null)
            {
                Finish(generation, false);
                if (onFailed != null) onFailed(error);
                return;
            }

            var folder = Path.Combine(Application.persistentDataPath, "StaticData");
            var path = Path.Combine(folder, "static-data-" + (string.IsNullOrEmpty(version) ? "0" : version) + ".db");
            try
            {
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(path, bytes);
            }
            catch (IOException e) when (IsDiskFull(e))
            {
                Finish(generation, false);
                if (onOutOfSpace != null) onOutOfSpace(bytes.LongLength);
                return;
            }
            catch (Exception e)
            {
                Finish(generation, false);
                if (onFailed != null) onFailed(e.Message);
                return;
            }

            try
            {
                using (var connection = new SQLiteConnection(path))
                {
                    foreach (var data in mData.ToArray())
                    {
                        data.InitializeData(connection);
                    }
                }
            }
            catch (Exception e)
            {
                Finish(generation, false);
                if (onFailed != null) onFailed(e.Message);
                return;
            }
            Finish(generation, true);
        }

        private void Finish(int generation, bool synced)
        {
            if (generation != mGeneration)
            {
                return;
            }
            SyncInProgress = false;
            IsSynced = synced;
        }

        private static bool IsDiskFull(IOException e)
        {
            // ENOSPC on Unix, ERROR_DISK_FULL / ERROR_HANDLE_DISK_FULL on Windows.
            int code = e.HResult & 0xFFFF;
            return code == 28 || code == 0x70 || code == 0x27;
        }
    }
}
