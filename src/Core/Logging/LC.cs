/*
 * Defines log categories as single-bit flags with a matching static LC instance for each one, so
 * callers can pass or combine them and the asserts can take them as Enum. The | operator merges
 * two categories into a new LC, and ToString prints the combined flag names. GameCategory is both
 * the Game category and a holder for its own Networking sub-category, which uses a different bit
 * from the top-level Networking.
 */
using System;

namespace Core.Logging
{
   /// <summary>
   /// Log categories. A category converts to an Enum, the form the asserts take; two combine with
   /// | (LC.Log_Message | LC.Log_Level1). LC.Game is a category and also holds the sub-category
   /// LC.Game.Networking.
   /// </summary>
   public class LC
   {
      /// <summary>
      /// Each member has its own bit, so any combination stays distinct. For example, Log_Message |
      /// Log_Level1 is 8192 + 16384 = 24576, and ToString prints it as "Log_Message, Log_Level1".
      /// </summary>
      [Flags]
      public enum Category
      {
         None = 0,
         Default = 1 << 0,
         General = 1 << 1,
         App = 1 << 2,
         Network = 1 << 3,
         Networking = 1 << 4,
         Firebase = 1 << 5,
         Database = 1 << 6,
         MfWebService = 1 << 7,
         Ads = 1 << 8,
         Facebook = 1 << 9,
         J_UI = 1 << 10,
         Game = 1 << 11,
         Game_Networking = 1 << 12,
         Log_Message = 1 << 13,
         Log_Level1 = 1 << 14,
      }

      public readonly Category Value;

      public LC(Category value)
      {
         Value = value;
      }

      public static readonly LC Default = new LC(Category.Default);
      public static readonly LC General = new LC(Category.General);
      public static readonly LC App = new LC(Category.App);
      public static readonly LC Network = new LC(Category.Network);
      public static readonly LC Networking = new LC(Category.Networking);
      public static readonly LC Firebase = new LC(Category.Firebase);
      public static readonly LC Database = new LC(Category.Database);
      public static readonly LC MfWebService = new LC(Category.MfWebService);
      public static readonly LC Ads = new LC(Category.Ads);
      public static readonly LC Facebook = new LC(Category.Facebook);
      public static readonly LC J_UI = new LC(Category.J_UI);
      public static readonly LC Log_Message = new LC(Category.Log_Message);
      public static readonly LC Log_Level1 = new LC(Category.Log_Level1);
      public static readonly GameCategory Game = new GameCategory();

      public class GameCategory : LC
      {
         /// <summary>
         /// The new keyword hides the static LC.Networking, so LC.Game.Networking reads this
         /// instance field carrying the Game_Networking bit, while LC.Networking keeps the
         /// Networking bit.
         /// </summary>
         public new readonly LC Networking = new LC(Category.Game_Networking);

         public GameCategory() : base(Category.Game)
         {
         }
      }

      /// <summary>
      /// Builds a fresh LC from the OR of both values and leaves the shared static instances
      /// unchanged.
      /// </summary>
      public static LC operator |(LC a, LC b)
      {
         return new LC(a.Value | b.Value);
      }

      /// <summary>
      /// A null category gives a null Enum rather than throwing; otherwise the value is boxed.
      /// </summary>
      public static implicit operator Enum(LC category)
      {
         return category == null ? null : (Enum)category.Value;
      }

      public override string ToString()
      {
         return Value.ToString();
      }
   }
}
