/*
 * Maps each DecksSD table row onto one object, and Table hands back every row of that table
 * through the given SQLite connection.
 */
using System.Collections.Generic;
using SQLite4Unity3d;

namespace Game.DB.Schema
{
   /// <summary>
   /// One row of the DecksSD table. Flags (AskNorsavan, IsFree, Hidden) are stored as 0 or 1.
   /// </summary>
   public class DecksSD
   {
      public long Id { get; set; }
      public string RowName { get; set; }
      public int Cost { get; set; }
      public int Questions { get; set; }
      public string PrimaryColor { get; set; }
      public string SecondaryColor { get; set; }
      public string QuestionColor { get; set; }
      public string TextColor { get; set; }
      public int AskNorsavan { get; set; }
      public int IsFree { get; set; }
      public int Hidden { get; set; }
      public string DeckType { get; set; }
      public string ImageUrl { get; set; }
      public int MinPlayers { get; set; }
      public string PreviewDeck { get; set; }
      public string PreviewFor { get; set; }
      public int SortOrder { get; set; }

      /// <summary>
      /// The table query is lazy, so rows are read only when the result is enumerated, and each
      /// enumeration runs the query again.
      /// </summary>
      public static IEnumerable<DecksSD> Table(SQLiteConnection conn)
      {
         return conn.Table<DecksSD>();
      }
   }
}
