/*
 * Holds one deck's static settings, copied from a DecksSD row, and builds the localization keys
 * for its name, prompt, descriptions, questions and answers. The ownership and price checks read
 * the current player and IAP state on every call instead of caching it, so their results can
 * change during play.
 */
using System;
using Game.DB.Schema;
using MfCommon.Util;
using MfUnity.Localization;
using Code;

public class DeckTemplate
{
   public readonly long Id;
   public readonly string RowName;
   public readonly int Cost;
   public readonly int NumberOfQuestions;
   /// <summary>
   /// The constructor never sets this field, so it stays 3 for every deck.
   /// </summary>
   public readonly int NumberOfNorsavanAnswers = 3;
   public readonly string MainColor;
   public readonly string OtherColor;
   public readonly string QuestionColor;
   /// <summary>
   /// The constructor always overwrites this default, as it does the 999 default of SortOrder.
   /// </summary>
   public readonly string TextColor = "#ffffff";
   public readonly bool AskNorsavan;
   public readonly bool IsFree;
   public readonly DeckTypes DeckType;
   public readonly string ImageUrl;
   public readonly int MinPlayers;
   public readonly int SortOrder = 999;
   public readonly string PreviewDeck;
   public readonly string PreviewFor;
   public readonly bool Hidden;
   private string _LocPrefix;
   private string _QuestionLocPrefix;

   public static DBEnumMap<DeckTypes> DeckTypesMap = new DBEnumMap<DeckTypes>();

   public DeckTemplate(DecksSD dbData)
   {
      Id = dbData.Id;
      RowName = dbData.RowName;
      Cost = dbData.Cost;
      NumberOfQuestions = dbData.Questions;
      MainColor = dbData.PrimaryColor;
      OtherColor = dbData.SecondaryColor;
      QuestionColor = dbData.QuestionColor;
      TextColor = dbData.TextColor;
      AskNorsavan = Convert.ToBoolean(dbData.AskNorsavan);
      IsFree = Convert.ToBoolean(dbData.IsFree);
      // The stored deck type is turned into a DeckTypes value through the shared DeckTypesMap.
      DeckType = DeckTypesMap[dbData.DeckType];
      ImageUrl = dbData.ImageUrl;
      MinPlayers = dbData.MinPlayers;
      PreviewDeck = dbData.PreviewDeck;
      PreviewFor = dbData.PreviewFor;
      Hidden = Convert.ToBoolean(dbData.Hidden);
      SortOrder = dbData.SortOrder;
   }

   /// <summary>
   /// if returns true, player owns the deck, if returns false, need to buy deck
   /// </summary>
   public bool IsUnlocked
   {
      get
      {
         bool hasDeck = false;

         if (Player.PlayerPrivateInstance != null && Player.PlayerPrivateInstance.OwnedDecks != null)
         {
            hasDeck = Player.PlayerPrivateInstance.OwnedDecks.ContainsKey(RowName);
         }

         // A deck with Cost 0 or less counts as unlocked even when no player data is loaded. Any
         // other deck must appear in OwnedDecks under its RowName.
         return hasDeck || Cost <= 0;
      }
   }

   public bool IsFreeToBuy
   {
      get
      {
         // The store price is checked only when product info is available. Before that, a deck is
         // free to buy only if IsFree is set.
         return IsFree || (IAPManager.ProductsInfoIsAvailable() && IAPManager.GetPurchasePriceAmount(GameData.IapData.GetProductIdFromDeck(this)) <= 0);
      }
   }

   private string LocPrefix
   {
      get
      {
         // Rebuilt on every read, so a preview deck takes its name, prompt and description keys
         // from the deck named in PreviewFor. For RowName "abc" the prefix is "abc__abc_", which
         // gives the key "abc__abc_name".
         if (!String.IsNullOrEmpty(PreviewFor))
         {
            _LocPrefix = PreviewFor + "__" + PreviewFor + "_";
         }
         else
         {
            _LocPrefix = RowName + "__" + RowName + "_";
         }

         return _LocPrefix;
      }
   }

   private string QuestionLocPrefix
   {
      get
      {
         // Cached after first use and always built from RowName, so question keys stay with this
         // deck even when PreviewFor is set.
         if (String.IsNullOrEmpty(_QuestionLocPrefix))
         {
            _QuestionLocPrefix = RowName + "__" + RowName + "_";
         }
         return _QuestionLocPrefix;
      }
   }

   ////
   //// Localized Strings
   ////

   public Localized GetLocalizedName()
   {
      return Loc.Get(LocPrefix + "name");
   }

   public Localized GetLocalizedPrompt(string[] playerNames = null)
   {
      // Without player names, the key is looked up with no format arguments.
      if (playerNames == null)
      {
         return Loc.Get(LocPrefix + "prompt");
      }
      return Loc.Get(LocPrefix + "prompt", playerNames);
   }

   public Localized GetLocalizedDescription()
   {
      return Loc.Get(LocPrefix + "description");
   }

   public Localized GetLocalizedShortDescription()
   {
      return Loc.Get(LocPrefix + "description_short");
   }

   //is this the deck that the player used for the previous round?
   public bool IsCurrentActiveDeck()
   {
      if (Player.GameInstance == null)
      {
         return false;
      }

      // Matches either this deck's own name or the deck it previews.
      return Player.GameInstance.DeckNameForNextRound == RowName || Player.GameInstance.DeckNameForNextRound == PreviewDeck;
   }

   public Localized GetLocalizedQuestion(long index, string[] playerNames = null)
   {
      if (playerNames == null)
      {
         // Index 3 on deck "abc" gives the key "abc__abc_3_question".
         return Loc.Get(QuestionLocPrefix + index + "_question");
      }

      return Loc.Get(QuestionLocPrefix + index + "_question", playerNames);
   }

   public Localized GetLocalizedAnswer(long index)
   {
      return Loc.Get(QuestionLocPrefix + index + "_answer");
   }

   public Localized GetLocalizedNorsavanAnswer(long index, long seed)
   {
      // The seed selects which keyed answer is read. For example, index 3 with seed 2 gives
      // "abc__abc_3_norsavan_2".
      return Loc.Get(QuestionLocPrefix + index + "_norsavan_" + seed);
   }

   /// <summary>
   /// Returns the number of players needed for the question text
   /// </summary>
   public int GetPlayersNeededForQuestion(long index)
   {
      // Uses the same key as GetLocalizedQuestion, so the count matches the parameters that text
      // expects.
      return Loc.GetParametersNeeded(QuestionLocPrefix + index + "_question");
   }
}
