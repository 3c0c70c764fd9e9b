/*
 * Tile for a preview game: setting a template loads its image from a URL, and a click opens the
 * template's store URL.
 */
using MfUnity.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class PreviewGameItem : MonoBehaviour
{
	public Image PreviewGameImage;

	PreviewGameTemplate PreviewGameTemplate;	

	public void SetPreviewGame(PreviewGameTemplate gameTemplate)
	{
		PreviewGameTemplate = gameTemplate;

		PreviewGameImage.SetSprite(ResourceCache.Inst.LoadSpriteFromURL(PreviewGameTemplate.ImageUrl));
	}

	public void OnClicked()
	{
		Application.OpenURL(PreviewGameTemplate.StoreUrl);
	}	
}
