// Stand-in for the NativeEditBox plug-in (a native text field over the game view): a text box the host example types into.
using System;
using UnityEngine;

public class NativeEditBox : MonoBehaviour
{
    private Action<string> OnValueChanged;
    private Action<string> OnEndEdit;

    public bool DisableDictionary { get; set; }
    public bool IsInitialized { get; private set; }
    /// <summary>True while the keyboard is up: from Type until the end of the next frame.</summary>
    public bool EditMode { get; private set; }
    public string Text { get; private set; } = string.Empty;

    public void Initialize(string text, Action<string> onValueChanged, Action<string> onEndEdit = null)
    {
        Text = text ?? string.Empty;
        OnValueChanged = onValueChanged;
        OnEndEdit = onEndEdit;
        IsInitialized = true;
    }

    /// <summary>Sets the text without firing callbacks, as code setting the box does.</summary>
    public void SetText(string text)
    {
        Text = text ?? string.Empty;
    }

    /// <summary>Stand-in entry point (host `type PATH TEXT`): the player types the text and closes the keyboard.</summary>
    public void Type(string text)
    {
        EditMode = true;
        Text = text ?? string.Empty;
        if (OnValueChanged != null)
            OnValueChanged(Text);
        if (OnEndEdit != null)
            OnEndEdit(Text);
    }

    private void LateUpdate()
    {
        EditMode = false;
    }
}
