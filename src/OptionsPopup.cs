using MfUnity.Localization;
using MfUnity.UI.UIAnim;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class OptionsPopup : Popup
{
    public UIAnim ShowSubPanelUIAnim;
    public UIAnim HideSubPanelUIAnim;
    public GameObject OptionsPanel;
    public GameObject ControlPanel;
    public GameObject SoundPanel;
    public GameObject RemovePanel;
    public GameObject SkipRoundButton;
    public GameObject RemovePlayerButton;
    public RectTransform SoundFxAnchor;
    public RectTransform PlayerAnchor;
    public Text SoundText;
    public Text CodeText;

    private GameObject ShownContent;
    private SlideButton SoundButton;
    private List<PlayerItem> PlayerItems = new List<PlayerItem>();

    protected override void Initialize()
    {
        base.Initialize();

        ShowContent(OptionsPanel);
    }

    public override void OnSetFocus()
    {
        base.OnSetFocus();

        RefreshContent();
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        // Close out popup if the game ended
        if(Player.GameInstance != null && Player.GameInstance.CheckGameEnded(Player.GameInstance.GetPlayerState()) == true)
            CloseSet();
    }

    private void RefreshContent()
    {
        if(Player.GameInstance == null)
            return;

        // Refreh the active page
        RefreshSoundPanel();
        RefreshPlayers();

        // Refresh the join code
        CodeText.text = GetFormattedCode();

        // Toggle control buttons
        SkipRoundButton.SetActive(Player.GameInstance.HostId == Player.PlayerID && Player.GameInstance.GameState == GameStates.RoundInProgress);
        RemovePlayerButton.SetActive(Player.GameInstance.HostId == Player.PlayerID);
    }

    private string GetFormattedCode()
    {
        return Player.GameInstance.GameKey.Insert(4, " ");
    }

    private void RefreshSoundPanel()
    {
        bool isSoundOn = PsychAudio.Inst.SFXVolume > 0;

        // Initialize our slide button
        if(!SoundButton)
        {
            SoundButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "SlideButton")).GetComponent<SlideButton>();
            SoundButton.Initialize(SoundFxAnchor, OnSoundClicked, false);
            SoundButton.gameObject.SetActive(true);
        }

        SoundButton.SetState(isSoundOn);

        SoundText.text = isSoundOn ? Loc.Get("on") : Loc.Get("off");
    }

    private void RefreshPlayers()
    {
        IList<PlayerProfileInstance> players = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active);

        int i = 0;
        foreach(PlayerProfileInstance profile in players)
        {
            PlayerItem playerItem = PlayerItems.GetOrDefault(i++);
            if(playerItem == null)
            {
                playerItem = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerRemoveItem")).GetComponent<PlayerItem>();
                playerItem.Initialize(PlayerAnchor, OnRemovePlayerClicked);
                PlayerItems.Add(playerItem);
            }

            playerItem.SetPlayer(profile);
            playerItem.gameObject.SetActive(true);
        }

        // Clean out the list so that we only show the right number
        for(;i < PlayerItems.Count;i++)
            PlayerItems[i].gameObject.SetActive(false);
    }

    private void ShowContent(GameObject target)
    {
        if(OptionsPanel == target && ControlPanel.activeSelf == true)
        {
            if(ShowSubPanelUIAnim.IsPlaying == true)
                ShowSubPanelUIAnim.OnAnimateEnd(true, true);

            HideSubPanelUIAnim.Animate(() =>
            {
                ControlPanel.SetActive(false);
            });
        }
        else if(OptionsPanel != target && ControlPanel.activeSelf == false)
        {
            if(HideSubPanelUIAnim.IsPlaying == true)
                HideSubPanelUIAnim.OnAnimateEnd(true, true);

            ControlPanel.SetActive(true);
            SoundPanel.SetActive(SoundPanel == target);
            RemovePanel.SetActive(RemovePanel == target);
            ShowSubPanelUIAnim.Animate();
        }

        ShownContent = target;
    }

    public override void OnBackClicked()
    {
        // Hide content if we are on another page
        if(ShownContent != OptionsPanel)
            ShowContent(OptionsPanel);
        // Default to base close
        else
            base.OnBackClicked();
    }

    public void OnSoundOptionClicked()
    {
        ShowContent(SoundPanel);
    }

    public void OnRemoveOptionClicked()
    {
        ShowContent(RemovePanel);
    }

    public void OnSoundClicked(bool isOn)
    {
        PsychAudio.Inst.SFXVolume = isOn ? 1f : 0;
        RefreshSoundPanel();
    }

    public void OnMusicClicked(bool isOn)
    {
        PsychAudio.Inst.BackGroundVolume = isOn ? 1f : 0;
        RefreshSoundPanel();
    }

    public void OnRemovePlayerClicked(PlayerProfileInstance player)
    {
        if(Player.GameInstance.HostId != Player.PlayerID)
            return;

        // If we are trying to remove ourself or there are exactly minimum players left
        if(player.PlayerId == Player.PlayerID || Player.GameInstance.GetPlayerByState(PlayerGameStates.Active).Count == Player.GameInstance.GetMinimumPlayers())
        {
            // Trying to remove the host, end the game
            Manager.OpenSet<WarningPopup>(set =>
            {
                set.Confirm(Loc.Get("popup_ui__remove_player_warning"), () =>
                            {
                                CloseSet();                                

                                TriggerKickPlayerAnalytic(player.PlayerId);

#if UNITY_EDITOR
                                // Editor specific: End the game for everybody
                                Player.GameInstance.EndGame(false);
#else
                // The host removing itself ends the game too; otherwise kick the player and move out of the room
                if(player.PlayerId == Player.PlayerID)
                    Player.GameInstance.EndGame(false);
                else
                    Player.GameInstance.KickPlayer(player.PlayerId);
#endif
                            });
            });
        }
        else
        {
            Manager.OpenSet<WarningPopup>(set =>
            {
                set.Confirm(Loc.Get("popup_ui__kick_player_confirm", player.Name),
                            () =>
                            {
                                TriggerKickPlayerAnalytic(player.PlayerId);
                                Player.GameInstance.KickPlayer(player.PlayerId);
                            });
            });
        }
    }

    public void TriggerKickPlayerAnalytic(String playerId)
    {
        Core.Analytics.PsychAnalytics.TrackPlayerGetsKickedNew(Player.GameInstance.DeckTemplateForNextRound.RowName, 
                                                               Player.GameInstance.AskNorsavanOnForNextRound.ToString());
    }

    public void OnSkipQuestionClicked()
    {
        if(Player.GameInstance == null || Player.GameInstance.HostId != Player.PlayerID)
            return;

        if(Player.GameInstance.GameState == GameStates.RoundInProgress)
        {
            CloseSet();
            Player.GameInstance.SkipRound();
        }
    }

    public void OnEditProfileClicked()
    {
        Manager.OpenSet<ProfileSet>();
    }
}
