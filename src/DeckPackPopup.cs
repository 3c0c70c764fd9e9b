using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MfUnity.Localization;
using Code;

/// <summary>
/// Offer popup for a bundle of decks shown as a fan, closing itself once any deck in the bundle is
/// owned.
/// </summary>
public class DeckPackPopup : Popup
{
	[SerializeField]
	private PopupDeckFanGroup DeckFan;

	[SerializeField]
	private RectTransform PackInfoPanel;

	[SerializeField]
	private Text HCCostText;
	[SerializeField]
	private Text TitleText;
	[SerializeField]
	private Text BodyText;
	[SerializeField]
	private Text CoinsText;

	private IapItem BundleIapItem;
	private List<DeckTemplate> Decks = new List<DeckTemplate>();
	private int PlayerPrivateVersion;

	/// <summary>
	/// Clears the "viewed" marker on DeckPackButton so the offer can be shown again later.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		DeckPackButton.ResetViewedInst();
	}

	public override void MfControlledUpdate()
	{
		base.MfControlledUpdate();

		// Check if player purchase state changed
		if (PlayerPrivateVersion != Player.PlayerPrivateInstance.Version)
		{
			RefreshDeckState();
			PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;
		}
	}

	public void SetPack(IapItem bundleIapItem)
	{
		BundleIapItem = bundleIapItem;
		DeckFan.SetPack(bundleIapItem);

		// Set pack info panel parent to the last deck fan anchor
		List<Loot> loots = GameData.LootData.GetLootList(BundleIapItem.LootListName);
		// Only deck loot gets a card in the fan; a list without decks gives index -1 and throws.
		PackInfoPanel.SetParent(DeckFan.DeckAnchor.GetChild(loots.FindAll(loot => loot.LootType == LootTypes.Decks).Count - 1), false);

		// Find the decks
		foreach (Loot loot in loots)
			for (int i = 0; i < GameData.DecksData.AllDecks.Count; i++)
			{
				DeckTemplate deck = GameData.DecksData.AllDecks[i];
				if (deck.RowName == loot.LootName && loot.LootType == LootTypes.Decks)
				{
					Decks.Add(deck);
					break;
				}
			}

		UpdateDeckInfo();
		DeckFan.PlayExpandAnim();
	}

	private void UpdateDeckInfo()
	{
		// Title
		string title = Loc.Get("bundle_pack_ui__pack_title");
		// Long titles get a smaller font; this only ever shrinks, so a reused popup keeps the
		// smaller size.
		if (title.Length > 18) TitleText.fontSize = 110;

		// Deck names
		string deckNames = string.Empty;

		foreach (DeckTemplate deck in Decks)
		{
			deckNames += "<b>";
			deckNames += deck.GetLocalizedName();
			deckNames += "</b>";
			deckNames += "\n";
		}

		// Text
		TitleText.text = title;
		BodyText.text = Loc.Get("bundle_pack_ui__pack_back", deckNames);

		RefreshDeckState();
	}

	private void RefreshDeckState()
	{
		// Recorded first so the next update does not refresh again for the same version.
		PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;

		if (IsUnlocked())
		{
			// Owning even one deck of the bundle closes the offer.
			CloseSet();
		}
		else
		{
			HCCostText.text = IAPManager.GetPurchasePrice(BundleIapItem.AppStoreKey);
			CoinsText.text = Loc.Format(Player.PlayerPrivateInstance.Coins);
		}
	}

	private bool IsUnlocked()
	{
		// NOTE: A deck is considered unlocked if purchased, might not necessarily be unlocked for the deck anim if it was purchased as part of a pack - basically these are reusing deck state tracking

		for (int i = 0; i < Decks.Count; i++)
		{
			if (Decks[i].IsUnlocked)
			{
				return true;
			}
		}

		return false;
	}

	public void OnPurchaseClicked()
	{
		Player.PlayerPrivateInstance.BuyDeckPackWithCash(BundleIapItem.RowName);
	}

	public override void OnBackClicked()
	{
		DeckFan.PlayCollapseAnim(CloseSet);
	}
}
