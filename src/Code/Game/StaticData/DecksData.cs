/*
 * Loads every deck row from the static database into DeckTemplate objects and answers display and
 * store questions about them. InitializeData fills AllDecks. The other two methods read the list
 * through the shared GameData.DecksData instance, so they see decks only after that instance is
 * initialized.
 */
using System;
using System.Collections.Generic;
using Game.DB.Schema;
using MfCommon.Util;
using MfUnity.Localization;
using MfUnity.StaticData;
using SQLite4Unity3d;

namespace Code.Game.StaticData
{
   public class DecksData : BaseIDBInitialized
   {
      public List<DeckTemplate> AllDecks = new List<DeckTemplate>();

      public override void InitializeData(SQLiteConnection dbConn)
      {
         if (dbConn == null)
            return;

         // Clearing first means a repeated call rebuilds the list instead of appending duplicates.
         // A null connection returns before this step and leaves the current list untouched.
         AllDecks.Clear();

         foreach (DecksSD deckRow in DecksSD.Table(dbConn))
         {
            AllDecks.Add(new DeckTemplate(deckRow));
         }
      }

      public List<DeckTemplate> GetSortedDecksForDisplay()
      {
         List<DeckTemplate> sortedDecks = new List<DeckTemplate>();

         //copy instead of using reference directly to avoid mutation of the actual decks data
         List<DeckTemplate> decksToSort = new List<DeckTemplate>(GameData.DecksData.AllDecks);

         // Sorts ascending by SortOrder. List.Sort is not stable, so decks with equal SortOrder
         // can come out in any order.
         decksToSort.Sort((DeckTemplate deck1, DeckTemplate deck2) =>
         {
            return deck1.SortOrder.CompareTo(deck2.SortOrder);
         });

         foreach (DeckTemplate deck in decksToSort)
         {
            // Hidden decks are dropped. Every other deck is added in sort order, whatever its
            // unlock or price state.
            if (deck.Hidden) { continue; }
            if (deck.IsUnlocked)
            {
               sortedDecks.Add(deck);
            }
            else if (deck.IsFreeToBuy && !deck.IsUnlocked)
            {
               sortedDecks.Add(deck);
            }
            else
            {
               sortedDecks.Add(deck);
            }
         }

         return sortedDecks;
      }

      public bool HasAnyDeckInBundle(IapItem iapItem)
      {
         List<Loot> lootList = GameData.LootData.GetLootList(iapItem.LootListName);

         foreach (Loot loot in lootList)
         {
            for (int i = 0; i < GameData.DecksData.AllDecks.Count; i++)
            {
               DeckTemplate myDeck = GameData.DecksData.AllDecks[i];
               // True only for a loot entry of type Decks whose name matches an unlocked deck's
               // RowName. An empty loot list yields false.
               if (myDeck.RowName == loot.LootName && loot.LootType == LootTypes.Decks && myDeck.IsUnlocked)
               {
                  return true;
               }
            }
         }

         return false;
      }
   }
} // namespace Code.Game.StaticData
