/*
 * Downloads the static data database for the player's current StaticDataVersion through
 * StaticDataSync. A lack of disk space is reported to App, and a failed download is logged and
 * asserted.
 */
using MfCommon.Diagnostics;
using Core.Logging;
using MfUnity.Extensions;
using MfUnity.StaticData;
using UnityEngine.UI;

namespace Code.Game.Networking {
    // ReSharper disable once InconsistentNaming
    public class StaticData : StaticDataSync
    {
        public StaticData() : base(() => Player.SettingsInstance.StaticDataVersion, "YOUR_STATIC_DATA_KEY", false, false)
        {
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a StaticData reference; a
        /// StaticDataSync-typed reference reaches the base Sync instead.
        /// </summary>
        public new void Sync()
        {
            var url = string.Format("https://static-data.example/psych-data/{0}/sqlite-encrypted.db", Player.SettingsInstance.StaticDataVersion);

            base.Sync(
                url,
                size_needed => App.OutOfSpace(size_needed),
                (reason) =>
                    {
                        MfLog.Error(LC.Database, "Download failed [{0}], Error: {1}!", url, reason);
                        Assert.Never(LC.Database, "Download failed [{0}], Error: {1}!", url, reason);
                    });
        }
    }

}
