/*
 * Shows the available decks as buttons, placing owned decks under one anchor and purchasable decks
 * under another, and opens a deck popup when a button is clicked. Setup picks mid-game or new-game
 * mode. The mode sets the titles, decides whether the list is narrowed to the next round's deck
 * type, and decides whether backing out asks to end the game. Each controlled update sends the
 * player home if the game instance is gone. It also rebuilds the buttons when the owned-deck
 * version changes, and RefreshDecks stores that version so the rebuild done on focus is not
 * repeated.
 */
using System;
using System.Collections.Generic;
using MfUnity.Localization;
using MfUnity.Extensions;
using Firebase.Tools;
using IAP.Events;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class ChangeDeckSet : Set 
{
	public enum UIState
	{
		MidGame,
		NewGame
	}
	/// <summary>
	/// Holds MidGame, the enum's first value, until Setup assigns a mode.
	/// </summary>
	UIState State;

	[Header("Set UI Elements")]
	public Text Title;
	public Text SubTitle;

	public RectTransform OwnedDeckAnchor;
	public RectTransform BuyDeckAnchor;
	
	List<DeckButton> DeckButtons;

	/// <summary>
	/// Last seen OwnedDecks.Version; a mismatch during an update triggers a rebuild.
	/// </summary>
	int OwnedDeckVersion;

	public override void OnSetFocus()
	{
		base.OnSetFocus();
		RefreshDecks();
	}

	public override void OnBackClicked()
	{
		// In new-game mode, backing out means leaving the game, so a warning asks for confirmation
		// before ending it; mid-game the set just closes.
		if(State == UIState.NewGame)
			Manager.OpenSet<WarningPopup>(
				(warning) => warning.Confirm
				(
					Loc.Get("host_game_ui__leave_game_body"),
					()=>Player.GameInstance.EndGame()
				)
			);
		else CloseSet();
	}
	
	public void Setup(UIState state = UIState.MidGame)
	{
		State = state;
		RefreshUITitles();
	}
	
	public override void MfControlledUpdate()
	{
		base.MfControlledUpdate();		

		// Nothing below can work without a game instance, so the player is sent home instead.
		if(Player.GameInstance == null)
		{
			GameInstance.ReturnToHomeSet();
			return;
		}

		// The deck refresh check is skipped while the game state fails validation.
		if(!Player.GameInstance.ValidateGameState())
			return;

		if(OwnedDeckVersion != Player.PlayerPrivateInstance.OwnedDecks.Version)
		{
			RefreshDecks();
			OwnedDeckVersion = Player.PlayerPrivateInstance.OwnedDecks.Version;
		}
	}

	void RefreshDecks()
	{
		OwnedDeckVersion = Player.PlayerPrivateInstance.OwnedDecks.Version;

		// Stays None when no next-round deck is named or the name matches no deck. Mid-game, the
		// filter below then keeps only decks whose type is None.
		var deckType = DeckTypes.None;

		if(Player.GameInstance != null && Player.GameInstance.DeckNameForNextRound != null)
		{
			var nextDeck = GameData.DecksData.AllDecks.Find(deck=>deck.RowName == Player.GameInstance.DeckNameForNextRound);
			if(nextDeck != null) deckType = nextDeck.DeckType;
		}

		var userDecks = GameData.DecksData.GetSortedDecksForDisplay();

		// Mid-game, only decks of the same type as the next round's deck remain listed.
		if(State != UIState.NewGame)
            userDecks.RemoveAll(deck=>deckType != deck.DeckType);
			
		if(DeckButtons == null) DeckButtons = new List<DeckButton>();
		// Matches the list length to the deck count, destroying the game object of each button
		// dropped; new slots start empty and are filled by the loop.
		DeckButtons.Resize(userDecks.Count, null, (element)=>Destroy(element.gameObject));

		for(var i = 0; i < DeckButtons.Count; i++)
		{
			var deck = userDecks[i];
			var deckButton = DeckButtons.GetOrDefault(i);

			// Empty slots get a fresh button from the resource cache.
			if(deckButton == null)
				deckButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI","DeckButton"))
					.GetComponent<DeckButton>();

			deckButton.SetDeck(deck, OnDeckClicked);
			// Passing false keeps the button's local layout when it moves between the owned and
			// buy anchors.
			deckButton.transform.SetParent(deck.IsUnlocked? OwnedDeckAnchor : BuyDeckAnchor, false);
			// No button is marked selected in new-game mode.
			deckButton.SetSelected(State != UIState.NewGame && deck.IsCurrentActiveDeck());
			deckButton.gameObject.SetActive(true);
			
			DeckButtons.SetAt(i, deckButton);
		}
	}

	public void RefreshUITitles()
	{
		switch(State)
		{
		case UIState.MidGame:
			Title.text = Loc.Get("change_deck_ui__change_deck");	
			SubTitle.text = Loc.Get("change_deck_ui__with_new_deck");
			break;
		case UIState.NewGame:
			Title.text = Loc.Get("change_deck_ui__new_game");	
			SubTitle.text = Loc.Get("change_deck_ui__pick_next_deck");	
			break;
		}
	}

	void OnDeckClicked(DeckButton deckButton)
	{
		// Mid-game, picking the deck already in use only shows a notice instead of opening the
		// deck popup.
		if(State != UIState.NewGame && deckButton.Deck.IsCurrentActiveDeck())
		{
			Manager.OpenSet<WarningPopup>(set=>set.Ok(Loc.Get("change_deck_ui__current_deck")));
		}
		else 
		Manager.OpenSet<DeckPopup>(set=>
		{
			set.PlayDeckUIAnim(deckButton.transform);
			// CloseSet is passed as the callback, so this set closes when OpenDeck invokes it.
			set.ShowContent<OpenDeck>().SetDeck(deckButton.Deck, CloseSet);
		});
	}

	public void OnRemoveAdsClicked()
	{
		// A successful purchase shows an ads-removed popup; a failure that was not a cancellation
		// is logged as an error.
		IAPManager.PurchaseProduct(GameData.IapData.GetIapItemByRowName("remove_ads"), (Purchase purchase) => 
        {
            App.Inst.SetManager.OpenSet<WarningPopup>(set=>set.Ok(Loc.Get("popup_ui__ads_removed")));
        }, (bool cancelled) => 
        {
            if (!cancelled)
            {
                Debug.LogError("remove ads iap error");
            }
        });
	}
}
