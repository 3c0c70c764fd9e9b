/*
 * Fills the game-wide settings fields from the first row of the GamePropertiesSD table that an
 * open SQLite connection yields, converting a few raw columns on the way. GetVideoLoginBonusLoot
 * reads nothing from these fields; it asks GameData's loot data for a list by name each time it is
 * called.
 */
using System;
using System.Collections.Generic;
using Game.DB.Schema;
using MfUnity.StaticData;
using SQLite4Unity3d;

namespace Code.Game.StaticData
{
   /// <summary>
   /// The game-wide settings, read from the one row of GamePropertiesSD.
   /// </summary>
   public class GamePropertyData : BaseIDBInitialized
   {
      public long GameTimeoutInSeconds;
      public int MinPlayersPerGame;
      public int MaxPlayersPerGame;
      public int MediumMaxRounds;
      public TimeSpan LoginBonusResetTime;
      public bool EnableRestartDeck;
      public long RateAppPopupWaitDuration;
      public string MinClientVersion;
      public string AppStoreUrl;
      public int InterstitialInterval;
      public int LaunchThresholdForPushNotifs;
      public string S3PhotoKey;
      public string S3PhotoSecret;
      public string S3PhotoBucket;
      public string S3PhotoPrefix;
      public string CloudFrontPhotoBaseURL;
      public long StartingCoins;

      public override void InitializeData(SQLiteConnection dbConn)
      {
         // With no connection the fields keep their earlier values, or their defaults on a first
         // call.
         if (dbConn == null)
            return;

         // Only the first row is used, because of the break at the end of the loop; an empty table
         // leaves every field unchanged.
         foreach (GamePropertiesSD row in GamePropertiesSD.Table(dbConn))
         {
            GameTimeoutInSeconds = row.GameTimeoutInSeconds;
            MinPlayersPerGame = row.MinPlayersPerGame;
            MaxPlayersPerGame = row.MaxPlayersPerGame;
            MediumMaxRounds = row.MediumMaxRounds;
            // The column holds seconds: 3600 becomes a TimeSpan of one hour.
            LoginBonusResetTime = TimeSpan.FromSeconds(row.LoginBonusResetTimeInSeconds);
            // Convert.ToBoolean turns the stored column into a flag; for a numeric column any
            // nonzero value gives true.
            EnableRestartDeck = Convert.ToBoolean(row.EnableRestartDeck);
            RateAppPopupWaitDuration = row.RateAppPopupWaitDuration;
            MinClientVersion = row.MinClientVersion;
            AppStoreUrl = row.AppStoreUrl;
            InterstitialInterval = row.InterstitialInterval;
            LaunchThresholdForPushNotifs = row.LaunchThresholdForPushNotifs;
            S3PhotoKey = row.S3PhotoKey;
            S3PhotoSecret = row.S3PhotoSecret;
            S3PhotoBucket = row.S3PhotoBucket;
            S3PhotoPrefix = row.S3PhotoPrefix;
            CloudFrontPhotoBaseURL = row.CloudFrontPhotoBaseURL;
            StartingCoins = row.StartingCoins;
            break;
         }
      }

      /// <summary>
      /// The coins a watched video grants: the first loot of the "video_login_bonus" list, or null
      /// when that list is empty.
      /// </summary>
      public Loot GetVideoLoginBonusLoot()
      {
         // GetLootList hands back a new list, empty for an unknown name, so the Count check is all
         // that guards the index.
         List<Loot> lootList = GameData.LootData.GetLootList("video_login_bonus");
         return lootList.Count > 0 ? lootList[0] : null;
      }
   }
} // namespace Code.Game.StaticData
