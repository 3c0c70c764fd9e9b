/*
 * Gives the title text an outline-and-shadow font material with a fixed translucent white shadow
 * and a caller-chosen outline colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleLogo: MonoBehaviour {
    public Text TitleText;

    public void SetColor(Color color) {
        // Copying into a new Material each call confines the colour changes to this text's copy,
        // not the loaded material.
        TitleText.material = new Material(ResourceCache.Inst.LoadShaderMaterial("UI-PsychFont-Outline-Shadow", false));
        TitleText.material.SetColor(ResourceCache.ShaderPropertyShadowColor, new Color(1, 1, 1, .6f));
        TitleText.material.SetColor(ResourceCache.ShaderPropertyOutlineColor, color);
    }
}
