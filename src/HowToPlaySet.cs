using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rules, one page per step with next and previous, and the intro videos on request.
/// </summary>
public class HowToPlaySet : Set
{
    public Text TitleText;
    public Text HeaderText;
    public Text BodyText;
    public Text WatchVideoText;
    public GameObject NextButton;
    public GameObject PreviousButton;

    /// <summary>
    /// Pages are numbered from 1, as their keys are: header_01 with how_to_play_01, and so on.
    /// </summary>
    private const int kPageCount = 3;
    private int Page = 1;

    protected override void Initialize()
    {
        base.Initialize();

        TitleText.text = Loc.Get("how_to_play_ui__how_to_play");
        WatchVideoText.text = Loc.Get("how_to_play_ui__watch_video");

        ShowPage(1);
    }

    private void ShowPage(int page)
    {
        Page = Mathf.Clamp(page, 1, kPageCount);

        HeaderText.text = Loc.Get("how_to_play_ui__header_0" + Page);
        BodyText.text = Loc.Get("how_to_play_ui__how_to_play_0" + Page);

        PreviousButton.SetActive(Page > 1);
        NextButton.SetActive(Page < kPageCount);
    }

    public void OnNextClicked()
    {
        ShowPage(Page + 1);
    }

    public void OnPreviousClicked()
    {
        ShowPage(Page - 1);
    }

    public void OnWatchVideoClicked()
    {
        PlayVideoSet.Create(new[] { PlayVideoSet.Intro1VideoPath, PlayVideoSet.Intro2VideoPath }, ScreenOrientation.Landscape, FullScreenMovieControlMode.CancelOnInput);
    }

    public override void OnBackClicked()
    {
        CloseSet();
    }
}
