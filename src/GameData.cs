using Code;
using MfUnity.StaticData;
using SQLite4Unity3d;

/// <summary>
/// The static data of the game. Each data class is registered with StaticData and is filled from
/// the downloaded database whenever it syncs.
/// </summary>
public static class GameData
{
   public static readonly Code.Game.Networking.StaticData StaticData = new Code.Game.Networking.StaticData();

   public static readonly Code.Game.StaticData.DecksData DecksData = new Code.Game.StaticData.DecksData();
   public static readonly Code.Game.StaticData.GamePropertyData GamePropertyData = new Code.Game.StaticData.GamePropertyData();
   public static readonly Code.Game.StaticData.LootData LootData = new Code.Game.StaticData.LootData();
   public static readonly Code.Game.StaticData.IapData IapData = new Code.Game.StaticData.IapData();
   public static readonly Code.Game.StaticData.MoreGamesData MoreGamesData = new Code.Game.StaticData.MoreGamesData();

   /// <summary>
   /// True once every data class has been filled from a database.
   /// </summary>
   public static bool IsSynced { get; private set; }

   /// <summary>
   /// The static data version the data classes were last filled from.
   /// </summary>
   public static string LoadedDataVersion { get; private set; }

   static GameData()
   {
      StaticData.Register(DecksData);
      StaticData.Register(GamePropertyData);
      StaticData.Register(LootData);
      StaticData.Register(IapData);
      StaticData.Register(MoreGamesData);
      // Registered last, so it runs after the others have been filled.
      StaticData.Register(new LoadedMarker());
   }

   private class LoadedMarker : BaseIDBInitialized
   {
      public override void InitializeData(SQLiteConnection dbConn)
      {
         if (dbConn == null)
            return;

         LoadedDataVersion = Player.SettingsInstance != null ? Player.SettingsInstance.StaticDataVersion : null;
         IsSynced = true;
      }
   }
}
