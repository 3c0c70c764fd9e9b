/*
 * Drives the deck detail content inside a DeckPopup. SetDeck stores the deck and callback and
 * builds a DeckButton and a SlideButton toggle once, then fills in colors, texts and the buttons
 * that fit the deck's locked state. Clicks either buy the deck or start or change a game and set
 * HasMadeSelection. Update polls the player's private version to refresh the view, and once the
 * chosen deck is active it applies the AskNorsavan request, closes the popup and fires the
 * callback once.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.Localization;
using MfUnity.Extensions;
using Core.Analytics;
using Code;

public class OpenDeck : PopupContent
{
	public GameObject CoinsPanel;
	public GameObject CostIcon;
	public Text PlayerCoinsText;

	public GameObject PreviewButton;

	public GameObject HCButton;
	public Text HCCostText;
	public Text TitleText;
	public Text BodyText;
	public Text PlayButtonText;

	public GameObject SaleBanner;

	public GameObject EllenBanner;
	public Text EllenText;
	SlideButton EllenButton;

	DeckButton DeckButton;
	DeckTemplate Deck;
	System.Action OnDeckChosenCallback;
	/// <summary>
	/// Holds the private version from the last refresh; when Update sees a different value, the
	/// purchase state may have changed.
	/// </summary>
	int PlayerPrivateVersion;
	bool HasMadeSelection;
	bool IsNewGame;
	bool IsRequestingEllen;
	bool AnalyticEllenTapped;

	void OnDestroy()
	{
		if (DeckButton) Destroy(DeckButton.gameObject);
	}

	void Update()
	{
		// Closing waits for IsCurrentActiveDeck instead of happening on click, so a pending
		// selection, or one that a warning popup cancels, keeps this popup open.
		if (HasMadeSelection && Deck != null && Deck.IsCurrentActiveDeck())
		{
			if (IsRequestingEllen != Player.GameInstance.AskNorsavanOnForNextRound)
			{
				Player.GameInstance.SetAskNorsavan( IsRequestingEllen );
			}

			Popup.CloseImmediately();
			OnDeckChosenCallback.SafeInvoke();
			OnDeckChosenCallback = null;
		}

		// Check if player purchase state changed
		else if (PlayerPrivateVersion != Player.PlayerPrivateInstance.Version)
		{
			RefreshDeckState();
			PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;
		}
	}

	public void SetDeck(DeckTemplate deck, System.Action onDeckChosenCallback)
	{
		Deck = deck;
		OnDeckChosenCallback = onDeckChosenCallback;
		IsNewGame = Player.GameInstance == null;
		// With no current game this popup hosts a new game with the request off; otherwise the
		// request starts on only when the deck supports AskNorsavan and the game already has it on
		// for next round.
		IsRequestingEllen = !IsNewGame && Deck.AskNorsavan && Player.GameInstance.AskNorsavanOnForNextRound;

		if (!DeckButton)
		{
			DeckButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "DeckButton")).GetComponent<DeckButton>();
			DeckButton.transform.SetParent(Popup.SourceAnimTransform, false);
		}
		DeckButton.SetDeck(deck);
		DeckButton.gameObject.SetActive(true);

		if (!EllenButton)
		{
			EllenButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "SlideButton")).GetComponent<SlideButton>();
			EllenButton.Initialize(EllenBanner.transform, OnAskEllenClicked);
		}
		// The toggle needs an unlocked AskNorsavan deck and a running game, while the banner shows
		// for any AskNorsavan deck, with other text when the toggle is hidden.
		bool showEllenToggle = Deck.IsUnlocked && Deck.AskNorsavan && !IsNewGame;
		EllenButton.gameObject.SetActive( showEllenToggle);
		EllenBanner.SetActive(Deck.AskNorsavan);

		if (showEllenToggle)
			EllenText.text = Loc.Get("host_game_ui__add_norsavan");
        else
            EllenText.text = Loc.Get("popup_ui__play_with_ellen");

        UpdateDeckInfo();
	}

	void UpdateDeckInfo()
	{
		// Set Colors
		Color main, other, text;
		// When other is white and text is not, text becomes the main color and main becomes the
		// shadow; e.g. main red, other white and text black give main black, other white and
		// shadow red.
		ColorUtil.TryParseHtmlColor(Deck.MainColor, out main);
		ColorUtil.TryParseHtmlColor(Deck.OtherColor, out other);
		ColorUtil.TryParseHtmlColor(Deck.TextColor, out text);

		// Popup
		if (other == Color.white && text != Color.white)
			Popup.SetColors(text, other, main);
		else
			Popup.SetColors(main, other);

		// Title
		string title = Deck.GetLocalizedName();
		if (title.Length > 18) TitleText.fontSize = 110;

		// Text
		TitleText.text = title;
		BodyText.text = Deck.GetLocalizedDescription();

		RefreshDeckState();
	}

	void RefreshDeckState()
	{
		PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;

		if (Deck.IsUnlocked)
		{
			PlayButtonText.text = Loc.Get("play");
		}
		else
		{
			PlayButtonText.text = Loc.Format(Deck.Cost);
			if (Deck.IsFreeToBuy)
			{
				HCCostText.text = Loc.Get("popup_ui__free");
			}
			else
			{
				// The cash price comes from the store product mapped to this deck; free-to-buy
				// decks show the free label, and the sale banner appears.
				HCCostText.text = IAPManager.GetPurchasePrice(GameData.IapData.GetProductIdFromDeck(Deck));
			}
		}

		PreviewButton.SetActive(CanPreview());
		HCButton.SetActive(!Deck.IsUnlocked);
		CoinsPanel.SetActive(!Deck.IsUnlocked);
		CostIcon.SetActive(!Deck.IsUnlocked);
		PlayerCoinsText.text = Loc.Format(Player.PlayerPrivateInstance.Coins);
		SaleBanner.SetActive(!Deck.IsUnlocked && Deck.IsFreeToBuy);
	}

	/// <summary>
	/// Example: a locked deck whose PreviewDeck names an existing deck can preview when there is no
	/// game yet, or when the game says that preview has not ended.
	/// </summary>
	bool CanPreview()
	{
		// Locked decks only
		if (Deck.IsUnlocked) return false;

		// No preview
		if (string.IsNullOrEmpty(Deck.PreviewDeck)) return false;

		// Find preview deck
		DeckTemplate previewDeck = GameData.DecksData.AllDecks.Find(deck => deck.RowName == Deck.PreviewDeck);

		// Ignore if no preview deck found
		if (previewDeck == null) return false;

		// Already active or applied, return false
		if (Player.GameInstance != null && Player.GameInstance.HasDeckPreviewEnded(previewDeck)) return false;

		return true;
	}

	/// <summary>
	/// OnPreviewClicked passes the preview deck's name here; a null or empty name falls back to
	/// this deck.
	/// </summary>
	void CreateOrChangeGame(string deckName = null)
	{
		// Flag as made selection, used in Update() to close the popup
		HasMadeSelection = true;

		// Deck name
		if (string.IsNullOrEmpty(deckName)) deckName = Deck.RowName;

		// Create game
		if (IsNewGame)
		{
            GameInstance.CreatePublicGame(deckName, IsRequestingEllen);
			PsychAnalytics.TrackTapHostGameNew(deckName, Deck.IsUnlocked.ToString());
		}
		// Change game
		else
		{
			bool isEllenOn = Player.GameInstance.AskNorsavanOnForNextRound;
			bool changingToDeckWithNoEllen = isEllenOn && !IsRequestingEllen;  //During host, AskNorsavanOnForNextRound will always reflect what Ellen state will be.

			// With fewer active players than the minimum, only an Ok warning appears and the deck
			// stays unchanged; otherwise a confirm warning runs ChangeDeck only if the player
			// accepts.
			if (changingToDeckWithNoEllen)
			{
				if(Player.GameInstance.GetPlayerByState(PlayerGameStates.Active).Count < GameData.GamePropertyData.MinPlayersPerGame)
				{

					Popup.Manager.OpenSet<WarningPopup>(set =>
					{
						string warning = Loc.Get("popup_ui__deck_change_small_game_warning");

						set.Ok(
							warning
						);
					});
				}
				else
				{
					Popup.Manager.OpenSet<WarningPopup>(set =>
					{
						string warning = Loc.Get("popup_ui__deck_change_no_ellen_deck_warning");

						set.Confirm(
							warning,
							() => ChangeDeck(deckName)
						);
					});	
				}
			}
			else
			{
				ChangeDeck(deckName);
			}
		}
	}

	private void ChangeDeck(string deckName)
	{
		Player.GameInstance.ChangeDeck(deckName);
		// Analytics read the game after ChangeDeck, so they record the deck and flag for the next
		// round.
		PsychAnalytics.TrackDeckSwitchedNew(Player.GameInstance.DeckTemplateForNextRound.RowName, Player.GameInstance.AskNorsavanOnForNextRound.ToString(), Player.GameInstance.IsHost.ToString());
	}

	public void OnPreviewClicked()
	{
		CreateOrChangeGame(Deck.PreviewDeck);

		// Play ambient sound
		PsychAudio.Inst.PlayOnce( "ShortcutsDown" );
	}

	public void OnPlayClicked()
	{
		if (Deck.IsUnlocked)
		{
			CreateOrChangeGame();

			// Play ambient sound
			PsychAudio.Inst.PlayOnce( "ShortcutsDown" );
		}
		else
		{
			Player.PlayerPrivateInstance.BuyDeckWithCoins(Deck);
		}
	}

	public void OnPurchaseClicked()
	{
		// Unlocked decks start play, IsFree decks take the coin path, and all other decks go to a
		// cash purchase.
		if (Deck.IsUnlocked)
		{
			CreateOrChangeGame();
			PsychAnalytics.TrackTapHostGameNew(Deck.RowName, Deck.IsUnlocked.ToString());

			// Play ambient sound
			PsychAudio.Inst.PlayOnce( "ShortcutsDown" );
		}
		else if (Deck.IsFree)
		{
			//We just give deck.  Don't open pack.
			Player.PlayerPrivateInstance.BuyDeckWithCoins( Deck );
		}
		else
		{
			Player.PlayerPrivateInstance.BuyDeckWithCash( Deck );
		}      
	}

    public void OnAskEllenClicked(bool isOn)
    {
		// Turning the toggle off with fewer active players than the minimum shows a warning and
		// returns before the state or analytics change.
		bool showWarning = !isOn && Player.GameInstance.GetPlayerByState(PlayerGameStates.Active).Count < GameData.GamePropertyData.MinPlayersPerGame;

		if (showWarning)
		{
			Popup.Manager.OpenSet<WarningPopup>(set =>
			{
				string warning = Loc.Get("popup_ui__deck_change_small_game_warning");

				set.Ok(
					warning
				);
			});
            return;
		}
		else
		{
			IsRequestingEllen = Deck.AskNorsavan && isOn;
		}
		
		EllenButton.SetState(IsRequestingEllen);

		//Analytics--only track first tap to minimize noise in data
		if (!AnalyticEllenTapped)
		{
			// Only the first tap per content instance is tracked, and it logs the game's
			// next-round deck rather than Deck.
			DeckTemplate deck = Player.GameInstance.DeckTemplateForNextRound;
			PsychAnalytics.TrackAddEllenNew(deck.RowName, Player.GameInstance.IsHost.ToString());
			AnalyticEllenTapped = true;
		}
    }


}
