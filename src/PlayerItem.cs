/*
 * Shows one player's row. SetPlayer binds a profile whose picture and name are redrawn whenever
 * its Version changes. SetScore and SetReady fill in the score texts and the ready tint. Show and
 * Hide toggle the row with optional enter and exit animations. A click resets the delete slider
 * and passes the profile to the callback from Initialize.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.UIAnim;

public class PlayerItem : MonoBehaviour
{
    public UIAnim UIAnim;
    public UIAnim HideUIAnim;

    public GameObject ReadyPanel;
    public Image Image;
    public Text NameText;

    public Text ScoreText;
    public Text TotalText;
    public Text SumText;

    public HiddenPanel DeleteButton;

    private PlayerProfileInstance Profile;

    private Action<PlayerProfileInstance> OnClickedAction;

    private int CurrentProfileVersion = -1;

    private Color ReadyColor = new Color(0.243f, 0.486f, 0.761f);
    private Color UnreadyColor = new Color(0.6f, 0.6f, 0.6f);

    public void Initialize(Transform anchor, Action<PlayerProfileInstance> onClick = null)
    {
        transform.SetParent(anchor, false);
        OnClickedAction = onClick;
    }

    public void Show()
    {
        // Show does nothing on an active row and Hide nothing on an inactive one, so repeated
        // calls don't restart animations.
        if (gameObject.activeSelf)
        {
            return;
        }

        if (HideUIAnim)
        {
            HideUIAnim.OnAnimateEnd(true, false);
        }
        gameObject.SetActive(true);

        if (UIAnim)
        {
            if (UIAnim.IsPlaying)
            {
                return;
            }

            UIAnim.Animate();
        }
    }

    public void Hide()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        if (UIAnim)
        {
            UIAnim.OnAnimateEnd(true, true);
        }

        if (HideUIAnim)
        {
            if (HideUIAnim.IsPlaying)
            {
                return;
            }

            // With a hide animation, the row stays active until the animation ends and its
            // callback deactivates it; a second Hide while it plays returns early.
            HideUIAnim.Animate(() =>
            {
                gameObject.SetActive(false);
            });
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void Update()
    {
        // Polled every frame, and a changed Version redraws the picture and name. SetPlayer must
        // run before the first Update.
        if(CurrentProfileVersion != Profile.Version)
        {
            UpdateProfileUI();            
        }
    }

    private void UpdateProfileUI()
    {
        CurrentProfileVersion = Profile.Version;

        Image.SetSprite(Profile.GetProfilePictureSprite());
        NameText.text = Profile.Name;
    }

    public void SetPlayer(PlayerProfileInstance player)
    {
        Profile = player;

        UpdateProfileUI();
    }

    public void SetScore(long score, long total)

    {
        if (ScoreText)
        {
            // With score 5 and total 20, the texts read "+5", "20" and "25".
            ScoreText.text = "+" + Loc.Format(score);
        }
        if (TotalText)
        {
            TotalText.text = Loc.Format(total);
        }
        if (SumText)
        {
            SumText.text = Loc.Format(total + score);
        }
    }

    public void SetReady(bool isReady)
    {
        if (ReadyPanel != null)
        {
            ReadyPanel.SetActive(isReady);
        }
        // A new circle material is created on every call and tinted blue when ready, grey
        // otherwise.
        Image.material = new Material(ResourceCache.Inst.LoadShaderMaterial("ProfileIconCircle"));
        Image.material.SetColor(ResourceCache.ShaderPropertyCircleColor, isReady ? ReadyColor : UnreadyColor);
    }

    public void OnClicked()
    {
        if (DeleteButton)
        {
            // Initialize with its default argument puts the delete slider back to the off
            // position.
            DeleteButton.Initialize();
        }

        OnClickedAction.SafeInvoke(Profile);
    }
}
