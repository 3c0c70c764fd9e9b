/*
 * Announces the game's winners. ShowWinners picks the active players, and the Ellen entry, with
 * the highest total score, records them in WaitForPlayerVersion and writes their names.
 * MfControlledUpdate then polls the profile cache until no winner's profile has temporary data,
 * refreshes the names once more and stops polling. Both paths send the player home when the game
 * instance is gone. Continue or Back closes this set and opens GameResultsSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.UIAnim;
using Code;

public class WinnerSet : Set
{
    public GameObject WinnerWithImagePanel;
    public GameObject WinnerPanel;
    public Image PsychedImage;
    public Text WinnerText;
    public Text WinText;

    private Dictionary<string, int> WaitForPlayerVersion = null;

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        if(Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }
        if(WaitForPlayerVersion != null)
        {
            // Waiting continues while any cached winner profile still HasTempData; profiles
            // missing from the cache don't hold it up.
            bool isDone = true;
            foreach(var playerid in WaitForPlayerVersion)
            {
                PlayerProfileInstance profile = PlayerProfileCache.Inst.GetPlayerProfile(playerid.Key);
                if (profile != null && profile.HasTempData)
                {
                    isDone = false;
                    break;
                }
            }
            if(isDone)
            {
                RefreshPlayerInfo();
                WaitForPlayerVersion = null;
            }
        }
    }

    public void ShowWinners()
    {
        if (Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        Handheld.Vibrate();

        WaitForPlayerVersion = new Dictionary<string, int>();

        var scores = Player.GameInstance.GameRound.GetScoresForRound();
        var players = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active);
        List<PlayerProfileInstance> winners = new List<PlayerProfileInstance>();

        long max = 0;
        foreach(var player in players)
        {
            // A player's total is this round's score (0 when there are no round scores) plus the
            // accumulated PlayerScores.
            long score = scores == null ? 0 : scores.GetOrDefault(player.PlayerId, 0);
            score += Player.GameInstance.PlayerScores.GetOrDefault(player.PlayerId);
            // Ties are kept: totals of 10, 12 and 12 for A, B and C add A, replace it with B, then
            // add C. Because max starts at 0, if every player has 0 they all count as winners.
            if (score >= max)
            {
                if(score > max)
                {   
                    winners.Clear();
                }
                winners.Add(player);
                max = score;
            }
        }

        long ellenScore = Player.GameInstance.GameRound.GetEllensScore() + Player.GameInstance.GetEllensPreviousScore();
        // The Ellen entry's total counts only when it is nonzero, and then beats or ties the
        // players in the same way.
        if (ellenScore != 0 && ellenScore >= max)
        {
            if (ellenScore > max)
            {
                winners.Clear();
            }
            winners.Add(PlayerProfileInstance.GetNorsavanProfile());
            max = ellenScore;
        }

        WaitForPlayerVersion = new Dictionary<string, int>();
        foreach (var p in winners)
        {
            WaitForPlayerVersion[p.PlayerId] = p.Version;
        }

        RefreshPlayerInfo();

        PsychAudio.Inst.PlayOnce("ScoreCard");
    }

    private void RefreshPlayerInfo()
    {
        if(WaitForPlayerVersion != null)
        {
            int counter = 0;
            var st = new StringBuilder();
            PlayerProfileInstance only = null;
            foreach (var playerid in WaitForPlayerVersion)
            {
                PlayerProfileInstance profile = PlayerProfileCache.Inst.GetPlayerProfile(playerid.Key);
                if (profile != null)
                {
                    // Names are joined as the first name, then ",\n" plus each middle name, then "
                    // and " plus the last, so A, B and C give "A,\nB and C".
                    if(counter == 0)
                    {
                        st.Append(profile.Name);
                        only = profile;
                    }
                    else if(counter == WaitForPlayerVersion.Count - 1)
                    {
                        st.Append(" and " + profile.Name);
                    }
                        else
                    {
                        st.Append(",\n" + profile.Name);
                    }
                    counter++;
                }
            }

            // A single found winner with a psych face picture shows that picture and hides
            // WinnerPanel; without one, WinnerPanel is shown. Several winners show the tie text.
            // With none, WinText is left unchanged and WinnerText becomes empty.
            if(counter == 1)
            {
                if (!string.IsNullOrEmpty(only.PsychFacePicture))
                {
                    PsychedImage.SetSprite(only.GetPsychFaceSprite());
                    WinnerPanel.SetActive(false);
                }
                else
                {
                    WinnerPanel.SetActive(true);
                }
                WinText.text = Loc.Get("score_ui__player_wins");
            }
            else if (counter > 1)
            {
                WinnerPanel.SetActive(true);
                WinText.text = Loc.Get("score_ui__players_tie");
            }
            WinnerText.text = st.ToString();
        }
    }

    public void OnContinueClicked()
    {
        // Closing this set and opening GameResultsSet happen inside one Manager.AllTogether scope.
        using (Manager.AllTogether())
        {
            CloseSet();
            Manager.OpenSet<GameResultsSet>((GameResultsSet set) =>
            {   
                set.SetupUI();
            });
        }
    }

    public override void OnBackClicked()
    {
        OnContinueClicked();
    }
}
