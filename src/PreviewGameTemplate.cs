/*
 * Copies one MoreGamesSD row into read-only fields. StoreUrl comes from the Android URL, and
 * ShowBanner is converted with Convert.ToBoolean.
 */
using System;
using Game.DB.Schema;
using MfUnity.Localization;

public class PreviewGameTemplate
{
   public readonly long Id;
   public readonly string RowName;
   public readonly int SortOrder;

   public readonly string ImageUrl;
   public readonly string StoreUrl;

   public readonly bool ShowBanner;

   private string _LocPrefix;

   public PreviewGameTemplate(MoreGamesSD dbData)
   {
      Id = dbData.Id;
      RowName = dbData.RowName;
      SortOrder = dbData.SortOrder;
      ImageUrl = dbData.ImageUrl;
      ShowBanner = Convert.ToBoolean(dbData.ShowBanner);
      StoreUrl = dbData.AndroidUrl;
   }

   private string LocPrefix
   {
      get
      {
         // Built once from RowName and cached, as "name__name_", which matches the key format
         // DeckTemplate uses.
         if (String.IsNullOrEmpty(_LocPrefix))
         {
            _LocPrefix = RowName + "__" + RowName + "_";
         }
         return _LocPrefix;
      }
   }
}
