/*
 * Deck button that tints its graphics from the deck's HTML color strings, and uses the text color
 * as the main tint when the other color is white.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.UI.UIAnim;
using MfUnity.Extensions;

public class PopupDeckButton : DeckButton
{
	public Graphic[] MainColorGraphics;
	public Graphic[] OtherColorGraphics;

	public override void SetDeck(DeckTemplate deck, System.Action<DeckButton> onClick = null)
	{
		Color main;
		ColorUtil.TryParseHtmlColor(deck.MainColor, out main);

		Color other;
		ColorUtil.TryParseHtmlColor(deck.OtherColor, out other);

		Color text;
		ColorUtil.TryParseHtmlColor(deck.TextColor, out text);

		// Example: with other white and text not white, main graphics take the text color, other
		// graphics stay white, and the shadow takes the deck's main color.
		if(other == Color.white && text != Color.white)
		{
			SetColors(text, other, main);
		}
		else
		{
			SetColors(main, other);
		}
	}

	private void SetColors(Color main, Color other, Color shadow)
	{
		SetColors(main, other);

		if(DeckShadow)
			DeckShadow.color = shadow;
	}

	private void SetColors(Color main, Color other)
	{
		for(int i = 0;i < MainColorGraphics.Length;i++)
			MainColorGraphics[i].color = main;

		for(int i = 0;i < OtherColorGraphics.Length;i++)
			OtherColorGraphics[i].color = other;
	}
}
