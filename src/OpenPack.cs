/*
 * A DeckButton variant that shows a deck as a card with its title and description. It colors the
 * card from the deck's HTML color strings with the same swap rule OpenDeck uses: when other is
 * white and text is not, text becomes the main color and main becomes the shadow.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenPack : DeckButton
{
	public Text TitleText;
	public Text BodyText;

	public Graphic[] MainColorGraphics;
	public Graphic[] OtherColorGraphics;

	public Graphic DeckShadowGraphic;

	public override void SetDeck(DeckTemplate deck, System.Action<DeckButton> onClick = null)
	{
		// Set Colors
		Color main, other, text;
		ColorUtil.TryParseHtmlColor(deck.MainColor, out main);
		ColorUtil.TryParseHtmlColor(deck.OtherColor, out other);
		ColorUtil.TryParseHtmlColor(deck.TextColor, out text);

		// Popup
		if (other == Color.white && text != Color.white)
			SetColors(text, other, main);
		else
			SetColors(main, other);
        
        // Title
        string title = deck.GetLocalizedName();
        if (title.Length > 18) TitleText.fontSize = 110;
        
        // Text
        TitleText.text = title;
        BodyText.text = deck.GetLocalizedDescription();
    }

	void SetColors(Color main, Color other, Color shadow)
	{
		SetColors(main, other);

		// The shadow graphic is optional and is skipped when unassigned.
		if (DeckShadowGraphic)
			DeckShadowGraphic.color = shadow;
	}

	void SetColors(Color main, Color other)
	{
		for (int i = 0; i < MainColorGraphics.Length; i++)
			MainColorGraphics[i].color = main;
		for (int i = 0; i < OtherColorGraphics.Length; i++)
			OtherColorGraphics[i].color = other;
	}
}
