using System.Collections.Generic;
using SQLite4Unity3d;

namespace Game.DB.Schema
{
   /// <summary>
   /// One row of the MoreGamesSD table: another game shown on the more-games screen.
   /// </summary>
   public class MoreGamesSD
   {
      public long Id { get; set; }
      public string RowName { get; set; }
      public int SortOrder { get; set; }
      public string ImageUrl { get; set; }
      public int ShowBanner { get; set; }
      public string AndroidUrl { get; set; }

      public static IEnumerable<MoreGamesSD> Table(SQLiteConnection conn)
      {
         return conn.Table<MoreGamesSD>();
      }
   }
}
