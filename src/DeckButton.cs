/*
 * Renders one deck template as a card. SetDeck lays out the name label, builds its outlined text
 * material from the deck's three HTML colors, loads the deck sprite and toggles the sale banner. A
 * click plays a sound and passes this button to the callback given to SetDeck. The button is
 * interactable only when such a callback was given.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.UI.UIAnim;

public class DeckButton : MonoBehaviour
{
    public Button Button;
    public Image Image;
    public Image DeckShadow;
    public Text Text;
    public GameObject SelectedPanel;
    public GameObject SaleBanner;

    [NonSerialized]
    public DeckTemplate Deck;
    private Action<DeckButton> OnClickAction;

    public virtual void SetDeck(DeckTemplate deck, Action<DeckButton> onClick = null)
    {
        Deck = deck;
        // Decks of type NamesPlayer pin the label to the top centre (pivot and anchors 0.5, 1);
        // every other deck centres it at 0.5, 0.5.
        Vector2 v = deck.DeckType == DeckTypes.NamesPlayer ? new Vector2(0.5f, 1f) : Vector2.one * 0.5f;

        Color mainColor;
        ColorUtil.TryParseHtmlColor(deck.MainColor, out mainColor);

        Color textColor, otherColor;
        ColorUtil.TryParseHtmlColor(deck.OtherColor, out otherColor);
        DeckShadow.color = otherColor;
        ColorUtil.TryParseHtmlColor(deck.TextColor, out textColor);

        if (Text)
        {
            Text.rectTransform.pivot = v;
            Text.rectTransform.anchorMin = v;
            Text.rectTransform.anchorMax = v;
            Text.rectTransform.anchoredPosition = Vector2.zero;
            // A new material instance is made on every call, so the per-deck values set below
            // leave the source shader material unchanged: the shadow takes MainColor, the outline
            // takes OtherColor, and the stripe width is 7.5.
            Text.material = new Material(ResourceCache.Inst.LoadShaderMaterial("UI-PsychFont-Outline-Shadow"));
            Text.material.SetColor(ResourceCache.ShaderPropertyShadowColor, mainColor);
            Text.material.SetFloat(ResourceCache.ShaderPropertyStripeWidth, 7.5f);
            Text.material.SetColor(ResourceCache.ShaderPropertyOutlineColor, otherColor);
            Text.color = textColor;
            Text.text = deck.GetLocalizedName();
        }

        if (Image)
        {
            Image.SetSprite(ResourceCache.Inst.LoadDeckSprite(deck));
        }

        OnClickAction = onClick;
        if (Button)
        {
            Button.interactable = onClick != null;
        }

        if (SaleBanner)
        {
            // The banner shows only for a locked deck that is free to buy.
            SaleBanner.SetActive(!Deck.IsUnlocked && Deck.IsFreeToBuy);
        }
    }

    public void SetSelected(bool isSelected)
    {
        if (SelectedPanel)
        {
            SelectedPanel.SetActive(isSelected);
        }
    }

    public void OnClicked()
    {
        PsychAudio.Inst.PlayOnce("DeckZoom");
        OnClickAction.SafeInvoke(this);
    }
}
