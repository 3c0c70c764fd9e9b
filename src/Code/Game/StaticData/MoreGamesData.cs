using System.Collections.Generic;
using Game.DB.Schema;
using MfUnity.StaticData;
using SQLite4Unity3d;

namespace Code.Game.StaticData
{
   /// <summary>
   /// The other games listed on the more-games screen (MoreGamesSD), in SortOrder.
   /// </summary>
   public class MoreGamesData : BaseIDBInitialized
   {
      public List<PreviewGameTemplate> GamesList = new List<PreviewGameTemplate>();

      public override void InitializeData(SQLiteConnection dbConn)
      {
         if (dbConn == null)
            return;

         GamesList.Clear();

         foreach (MoreGamesSD row in MoreGamesSD.Table(dbConn))
         {
            GamesList.Add(new PreviewGameTemplate(row));
         }

         GamesList.Sort((game1, game2) => game1.SortOrder.CompareTo(game2.SortOrder));
      }
   }
} // namespace Code.Game.StaticData
