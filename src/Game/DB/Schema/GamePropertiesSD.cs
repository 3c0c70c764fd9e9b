/*
 * Maps the game-wide settings row of the GamePropertiesSD table onto an object, and Table reads it
 * through the given SQLite connection. Callers take the single row from the returned sequence.
 */
using System.Collections.Generic;
using SQLite4Unity3d;

namespace Game.DB.Schema
{
   /// <summary>
   /// The single row of the GamePropertiesSD table. Times are in seconds;
   /// LoginBonusResetTimeInSeconds counts from midnight UTC.
   /// </summary>
   public class GamePropertiesSD
   {
      public long Id { get; set; }
      public long GameTimeoutInSeconds { get; set; }
      public int MinPlayersPerGame { get; set; }
      public int MaxPlayersPerGame { get; set; }
      public int MediumMaxRounds { get; set; }
      /// <summary>
      /// This value is an offset from midnight UTC. For example, 3600 makes the login bonus reset
      /// at 01:00 UTC each day.
      /// </summary>
      public long LoginBonusResetTimeInSeconds { get; set; }
      public int EnableRestartDeck { get; set; }
      public long RateAppPopupWaitDuration { get; set; }
      public string MinClientVersion { get; set; }
      public string AppStoreUrl { get; set; }
      public int InterstitialInterval { get; set; }
      public int LaunchThresholdForPushNotifs { get; set; }
      public string S3PhotoKey { get; set; }
      public string S3PhotoSecret { get; set; }
      public string S3PhotoBucket { get; set; }
      public string S3PhotoPrefix { get; set; }
      public string CloudFrontPhotoBaseURL { get; set; }
      public long StartingCoins { get; set; }

      /// <summary>
      /// The table query is lazy, so the row is read only when the result is enumerated.
      /// </summary>
      public static IEnumerable<GamePropertiesSD> Table(SQLiteConnection conn)
      {
         return conn.Table<GamePropertiesSD>();
      }
   }
}
