/*
 * Holds one PopupContent at a time and animates a card from an on-screen source object into the
 * popup. ShowContent<T> reuses the cached content when its type matches, or else loads a prefab
 * named after the type, and then calls Initialize, which calls SetColors back on this popup. The
 * play methods start the show animation at the source's screen position and chain a flip. A
 * LoadingPopup stays open until the flip ends.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.UI.UIAnim;
using Core.Analytics;
using MfUnity.UI.Set;

public class DeckPopup : Popup
{
	public RectTransform ContentAnchor;
	public RectTransform ScreenSpaceTransform;

	public RectTransform SourceAnimTransform;
	public UIAnim SourceAnimShow;
	public UIAnim SourceAnimSpin, SourceAnimFlip, SourceAnimFlipSpin;

	public Graphic[] MainColorGraphics;
	public Graphic[] OtherColorGraphics;

	public Graphic DeckShadowGraphic;

	[System.NonSerialized]
	public PopupContent PopupContent;

	/// <summary>
	/// Example: calling ShowContent&lt;AboutPsych&gt;() while LegalJargon is shown destroys
	/// LegalJargon and loads UI/Popups/AboutPsych. A second call returns that same AboutPsych and
	/// reruns Initialize.
	/// </summary>
	public T ShowContent<T>() where T : PopupContent
	{
		if (PopupContent != null && !(PopupContent is T))
		{
			Destroy(PopupContent.gameObject);
			PopupContent = null;
		}

		if (PopupContent != null)
		{
			T content = (T)PopupContent;
			content.Initialize(this);
			return content;
		}

		// Instantiating of a content popup
		string resourceString = UnixyPath.Combine("UI", "Popups", typeof(T).Name);
		T instance = ResourceCache.Inst.Create(resourceString).GetComponent<T>();

		// Cache content popup
		PopupContent = instance;

		// Initialize
		instance.Initialize(this);

		return instance;
	}

	/// <summary>
	/// The width is set to height times the screen aspect, so canvas units scale evenly with screen
	/// pixels; e.g. a 1080-high rect on a 1920x1080 screen becomes 1920 wide, and screen x 960 maps
	/// to canvas x 960. Only the items that animate SourceAnimTransform get the source as their
	/// start and a horizontally centered end that keeps its configured y.
	/// </summary>
	protected void InitializeShowUIAnim(Transform source, UIAnim anim)
	{
		// Create PVR aware screen space resized by height
		ScreenSpaceTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, ScreenSpaceTransform.rect.height * Screen.width / Screen.height);

		// Convert source of the deck in world space to screen space
		Vector3 sourcePosition = Manager.Camera.WorldToScreenPoint(source.position);

		// Convert screen space to deck popup canvas space
		sourcePosition = new Vector3(ScreenSpaceTransform.rect.width * (sourcePosition.x / Screen.width), ScreenSpaceTransform.rect.height * (sourcePosition.y / Screen.height), 0.0f);

		// Set inspector settings (start position and end position)
		for (int i = 0; i < anim.Item.Length; i++)
			if (anim.Item[i].AnimGameObject == SourceAnimTransform.gameObject)
			{
				anim.Item[i].AnimStartPosition = sourcePosition;
				anim.Item[i].AnimEndPosition = new Vector3(ScreenSpaceTransform.rect.width * .5f, anim.Item[i].AnimEndPosition.y, 0.0f);
			}
	}

	public void PlayDeckUIAnim(Transform source)
	{
		// Disable spam clicking >:/
		LoadingPopup bip = LoadingPopup.Create(3.0f);

		// bip stays open from before the show animation until the flip's completion callback
		// closes it; its 3-second delay only postpones when the spinner appears.
		InitializeShowUIAnim(source, SourceAnimShow);
		SourceAnimShow.Animate(() => { PsychAudio.Inst.PlayOnce("DeckFlip");
			SourceAnimFlip.Animate(() => bip.Close()); });
	}

	public void PlayInfoUIAnim(InfoButton source)
	{
		// Disable spam clicking >:/
		LoadingPopup bip = LoadingPopup.Create(3.0f);

		InitializeShowUIAnim(source.transform, SourceAnimSpin);
		SourceAnimSpin.Animate(() => { PsychAudio.Inst.PlayOnce("DeckFlip");
			SourceAnimFlipSpin.Animate(() => bip.Close()); });
	}

	public void SetColors(Color main, Color other, Color shadow)
	{
		SetColors(main, other);

		if (DeckShadowGraphic)
			DeckShadowGraphic.color = shadow;
	}

	/// <summary>
	/// The popup's arrays are recolored first, then the content's arrays when they are non-null;
	/// PopupContent itself is dereferenced, and ShowContent assigns it before calling Initialize.
	/// </summary>
	public void SetColors(Color main, Color other)
	{
		for (int i = 0; i < MainColorGraphics.Length; i++)
			MainColorGraphics[i].color = main;
		for (int i = 0; i < OtherColorGraphics.Length; i++)
			OtherColorGraphics[i].color = other;

		if( PopupContent.MainColorGraphics != null )
			for (int i = 0; i < PopupContent.MainColorGraphics.Length; i++)
				PopupContent.MainColorGraphics[i].color = main;
		if( PopupContent.OtherColorGraphics != null )
			for (int i = 0; i < PopupContent.OtherColorGraphics.Length; i++)
				PopupContent.OtherColorGraphics[i].color = other;
	}

	public void CloseImmediately()
	{
		CloseSet();
	}

	public override void OnBackClicked()
	{
		// Play ambient sound
		PsychAudio.Inst.PlayOnce( "DeckFlipReverse" );

		// Super
		base.OnBackClicked();
	}
}
