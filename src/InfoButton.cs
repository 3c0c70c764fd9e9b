/*
 * A colored label button: SetInfo sets its image color and text and stores the click callback, and
 * the button is interactable only when a callback was given.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;

public class InfoButton : MonoBehaviour
{
    public Button Button;
    public Image Image;
    public Text Text;

    private Action<InfoButton> OnClickAction;

    public void SetInfo(string text, Color color, Action<InfoButton> onClick)
    {
        Image.color = color;
        Text.text = text;

        OnClickAction = onClick;
        Button.interactable = onClick != null;
    }

    public void OnClicked()
    {
        OnClickAction.SafeInvoke(this);
    }
}
