/*
 * Shows the local player's end-of-round result, picking one panel and sound by whether they chose
 * the correct answer, another player's answer or the Norsavan answer. ShowYourResults fills the
 * texts and face image and records in WaitForPlayerVersion the profile of the player whose answer
 * was picked. Each frame, MfControlledUpdate follows the game instance version, freezes the
 * instance once the game has ended, and re-fills the texts once that cached profile no longer
 * holds temporary data. Continuing or going back closes this set and opens ScoreSet.
 */
using System.Collections.Generic;
using MfUnity;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class RoundEndSet : Set
{
    public GameObject CorrectPanel;
    public GameObject PsychedPanel;
    public GameObject NorsavanPanel;
    public GameObject KnowYourFriendsPanel;

    public Image PsychedImage;
    public Text PsychedText;

    public Text PsychedLogoText;

    public Text KnowYourFriendsText;


    /// <summary>
    /// Keys are player IDs whose cached profiles feed the shown name and face; null means there is
    /// nothing left to wait for.
    /// </summary>
    Dictionary<string, int> WaitForPlayerVersion;
    int CurrentGameInstVersion;

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        if (Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        // UpdateGameState runs only when the version changes, not every frame.
        if (CurrentGameInstVersion != Player.GameInstance.Version)
        {
            CurrentGameInstVersion = Player.GameInstance.Version;
            UpdateGameState();
        }

        // We load up the results right away, updating state down the chain. If we for some reason need more info, respond to that.
        if (WaitForPlayerVersion != null)
        {
            // Every profile must be free of temporary data before refreshing; a profile missing
            // from the cache counts as ready.
            bool ready = true;
            foreach (var waiting in WaitForPlayerVersion)
            {
                var profile = PlayerProfileCache.Inst.GetPlayerProfile(waiting.Key);
                if (profile != null && profile.HasTempData == true)
                {
                    ready = false;
                    break;
                }
            }

            if (ready == true)
            {
                RefreshPlayerInfo();
                // Clearing the map makes the refresh happen once per result.
                WaitForPlayerVersion = null;
            }
        }
    }

    void UpdateGameState()
    {
        // Recording the version here stops the next update from calling this again for the same
        // version.
        CurrentGameInstVersion = Player.GameInstance.Version;

        if (Player.GameInstance.GameState == GameStates.GameEnded && !Player.GameInstance.IsFrozen)
        {
            // As a rule, GameInstance shouldn't be touched after the game has ended just in case of edge case data races where something like a timeout happens simultaneously
            // of a player response. It should have no chance to change afterwards.
            Player.GameInstance.FreezeObject();
        }
    }

    public void ShowYourResults()
    {
        if (Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        UpdateGameState();

        var selectedOption = Player.GameInstance.GameRound.PlayerSelectedOptionsList.GetOrDefault(Player.PlayerID);
        // With no recorded choice for this player, the result screen is skipped and the score
        // screen opens directly.
        if (selectedOption == null)
        {
            // Intentionally not verbose. This should get corrected in the logic and we'll be screwed even without a log.
            OnContinueClicked();
            return;
        }

        Handheld.Vibrate();

        // The correct-answer case leaves this map empty, so the next update finds it ready,
        // refreshes nothing and clears it.
        WaitForPlayerVersion = new Dictionary<string, int>();

        // Each call creates a new material with a black outline and shadow, shared by the logo and
        // psych texts.
        var mat = new Material(ResourceCache.Inst.LoadShaderMaterial("UI-PsychFont-Outline-Shadow", false));
        mat.SetColor(ResourceCache.ShaderPropertyOutlineColor, Color.black);
        mat.SetColor(ResourceCache.ShaderPropertyShadowColor, Color.black);

        PsychedLogoText.material = mat;
        PsychedText.material = mat;

        switch (selectedOption.AnswerType)
        {
            case AnswerTypes.CorrectAnswer:
                ShowContent(CorrectPanel);
                PsychAudio.Inst.PlayOnce("Hooray");
                break;
            case AnswerTypes.OtherPlayer:
                {
                    // AnswerKey is used as the ID of the player whose answer was picked.
                    var player = PlayerProfileCache.Inst.GetPlayerProfile(selectedOption.AnswerKey);
                    WaitForPlayerVersion = new Dictionary<string, int>();
                    WaitForPlayerVersion[player.PlayerId] = player.Version;

                    // Fills the text from whatever profile is cached now; the update loop fills it
                    // again once the profile's temporary data is gone.
                    RefreshPlayerInfo();

                    // In a NamesPlayer deck, picking a player's answer is shown as a truth,
                    // without the foghorn.
                    if (Player.GameInstance.GameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer)
                    {
                        ShowContent(KnowYourFriendsPanel);
                    }
                    else
                    {
                        ShowContent(PsychedPanel);
                        PsychAudio.Inst.PlayOnce("FogHorn");
                    }
                }
                break;
            case AnswerTypes.Ellen:
                {
                    var player = PlayerProfileInstance.GetNorsavanProfile();
                    PsychedImage.SetSprite(player.GetPsychFaceSprite());
                    PsychedText.text = Loc.Get("score_ui__player_psych", player.Name);
                    // The Norsavan profile is read directly, so there is nothing to wait for.
                    WaitForPlayerVersion = null;
                    ShowContent(NorsavanPanel);
                    PsychAudio.Inst.PlayOnce("FogHorn");
                }
                break;
            default:
                MfCommon.Diagnostics.Assert.Never("Unhandled answerType " + selectedOption.AnswerType);
                break;
        }
    }

    void RefreshPlayerInfo()
    {
        if (WaitForPlayerVersion != null)
        {
            // Only the first profile found in the cache is shown.
            foreach (var waiting in WaitForPlayerVersion)
            {
                var player = PlayerProfileCache.Inst.GetPlayerProfile(waiting.Key);
                if (player != null)
                {
                    // This text choice must match the panel choice in ShowYourResults.
                    if (Player.GameInstance.GameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer)
                    {
                        KnowYourFriendsText.text = Loc.Get("score_ui__player_truth", player.Name);
                    }
                    else
                    {
                        PsychedText.text = Loc.Get("score_ui__player_psych", player.Name);
                    }

                    PsychedImage.SetSprite(player.GetPsychFaceSprite());
                    break;
                }
            }
        }
    }

    void ShowContent(GameObject target)
    {
        CorrectPanel.SetActive(CorrectPanel == target);
        KnowYourFriendsPanel.SetActive(KnowYourFriendsPanel == target);
        // The psyched panel also stays active when the Norsavan panel is the target.
        PsychedPanel.SetActive(PsychedPanel == target || NorsavanPanel == target);
        NorsavanPanel.SetActive(NorsavanPanel == target);

        if (PsychedPanel.activeSelf == true)
        {
            var rectTransform = PsychedPanel.GetComponent<RectTransform>();
            // The height grows with the text but never drops below 746. For example, a preferred
            // height of 200 gives max(746, 666) = 746, and 400 gives 866.
            rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, Mathf.Max(746f, PsychedText.preferredHeight + 466f));
        }
    }

    public void OnContinueClicked()
    {
        HomeSet.CanShowRateApp = true;

        // Closing this set and opening ScoreSet are grouped in one AllTogether block.
        using (Manager.AllTogether())
        {
            CloseSet();
            Manager.OpenSet<ScoreSet>(set => { set.ShowAnswerTimes(); });
        }
    }

    public override void OnBackClicked()
    {
        // Back behaves the same as Continue.
        OnContinueClicked();
    }
}
