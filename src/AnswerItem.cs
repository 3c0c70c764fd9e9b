/*
 * Shows one answer option as a UI row. SetAnswer stores the option and writes its filtered text,
 * while SetCount, SetColor and SetCorrect fill in whichever optional widgets are present.
 * TryShowPlayerIcon then picks a profile from the answer type and draws its picture. Update keeps
 * polling that profile's Version so the picture is redrawn whenever the profile changes. A click
 * is passed to the callback given to Initialize, with this item as the argument.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.UIAnim;

public class AnswerItem : MonoBehaviour
{
    public Text AnswerText;
    public Text CountText;
    public Text TimesText;
    public Image PlayerImage;
    public GameObject CorrectPanel;
    public GameObject EllenPanel;
    public Image ColoredElement;

    public UIAnim ShowUIAnim;
    public UIAnim HideUIAnim;

    [NonSerialized]
    public AnswerOption AnswerOption;
    private Action<AnswerItem> OnClickCallback;

    private PlayerProfileInstance Profile = null;
    /// <summary>
    /// Last profile Version drawn. UpdateProfileUI copies it from the profile, and Update redraws
    /// whenever the two differ.
    /// </summary>
    private int CurrentProfileVersion = -1;

    public void Initialize(Transform anchor, Action<AnswerItem> onClickCallback = null)
    {
        transform.SetParent(anchor, false);
        OnClickCallback = onClickCallback;
    }

    private void Update()
    {
        if(Profile != null)
        {
            if(CurrentProfileVersion != Profile.Version)
            {
                UpdateProfileUI();
            }
        }
    }

    public void SetAnswer(AnswerOption answerOption)
    {
        this.AnswerOption = answerOption;
        AnswerText.text = ValidateAnswerText(answerOption.Answer);
    }

    public void SetCount(int count)
    {
        if (CountText)
        {
            CountText.text = Loc.Format(count);
        }

        if (TimesText)
        {
            // Only a count of exactly 1 takes the singular key; 0 and every other value use the
            // plural one.
            if (count == 1)
            {
                TimesText.text = Loc.Get("in_play_ui__time");
            }
            else
            {
                TimesText.text = Loc.Get("in_play_ui__times");
            }
        }
    }

    public void SetColor(Color color)
    {
        if (ColoredElement)
        {
            // Only the RGB of the given color is used, so the element's current transparency is
            // kept.
            ColoredElement.color = new Color(color.r, color.g, color.b, ColoredElement.color.a);
        }
    }

    public void SetCorrect(bool isCorrect)
    {
        if (CorrectPanel)
        {
            CorrectPanel.SetActive(isCorrect);
        }
    }

    public void TryShowPlayerIcon()
    {
        // SetAnswer must have run first. OtherPlayer answers use the cached profile found by
        // AnswerKey, and Ellen answers use GetNorsavanProfile. Every other type clears the
        // profile, so UpdateProfileUI hides the picture and Update stops polling.
        if (AnswerOption.AnswerType == AnswerTypes.OtherPlayer)
        {
            Profile = PlayerProfileCache.Inst.GetPlayerProfile(AnswerOption.AnswerKey);
        }
        else if (AnswerOption.AnswerType == AnswerTypes.Ellen)
        {
            Profile = PlayerProfileInstance.GetNorsavanProfile();
        }
        else
        {
            Profile = null;
        }

        UpdateProfileUI();
    }

    private void UpdateProfileUI()
    {
        if(Profile != null)
        { 
            CurrentProfileVersion = Profile.Version; 
        }
        if (PlayerImage)
        {
            if (Profile != null)
            {
                PlayerImage.SetSprite(Profile.GetProfilePictureSprite());
                PlayerImage.gameObject.SetActive(true);
            }
            else
            {
                PlayerImage.gameObject.SetActive(false);
            }
        }
    }

    public void OnAnswerClicked()
    {
        OnClickCallback.SafeInvoke(this);
    }

    private string ValidateAnswerText(string answer_text)
    {
        StringBuilder string_builder = new StringBuilder();

        // Each character goes through QuestionAnswerSet.ValidateChar, and any that come back as
        // '\0' are dropped; an empty answer gives an empty string.
        for (int i = 0; i < answer_text.Length; i++)
        {
            char c = QuestionAnswerSet.ValidateChar(answer_text[i]);
            if (c != '\0')
            {
                string_builder.Append(c);
            }
        }

        return string_builder.ToString();
    }

}
