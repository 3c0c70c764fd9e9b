/*
 * Shows the player's history: the total number of correct answers and one row per other player
 * with a positive score. MfControlledUpdate polls the history Version each frame and rebuilds the
 * rows when it differs. Rows come from a pool that grows on demand and hides surplus items. The
 * delete buttons pass through to the history's clear methods, and any version change they cause
 * redraws the list.
 */
using System.Collections.Generic;
using Firebase;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.Set;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class PlayerStatsSet : Set
{
    #region Members

    public RectTransform PsychedPlayersAnchor;
    public Text TotalCorrectAnswersText;

    private List<PlayerItem> PlayerStatItemsCache = new List<PlayerItem>();
    /// <summary>
    /// Starts at -1 so the first update refreshes, as long as the history version is not -1.
    /// </summary>
    private int CurrentHistoryVersion = -1;

    #endregion Members

    #region Methods

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        if (CurrentHistoryVersion != Player.PlayerPrivateInstance.History.Version)
        {
            RefreshStats();

            CurrentHistoryVersion = Player.PlayerPrivateInstance.History.Version;
        }
    }

    public void RefreshStats()
    {
        PlayerHistoryInstance history = Player.PlayerPrivateInstance.History;

        // Stored here as well, so a direct call to RefreshStats also counts as seen.
        CurrentHistoryVersion = history.Version;

        TotalCorrectAnswersText.text = Loc.Format(history.TotalCorrectAnswers);

        int index = 0;
        foreach (KeyValuePair<string, long> entry in history.PlayersPsyched)
        {
            string playerId = entry.Key;
            long playerScore = entry.Value;

            // Don't display an entry if the score is zero
            if (playerScore <= 0)
                continue;

            PlayerProfileInstance playerInst = history.GetOtherPlayerProfile(playerId);
            // The index advances only for shown entries, so zero scores take no slot. For example,
            // scores a:3, b:0, c:2 fill slots 0 and 1, and slot 2 onward is hidden.
            PlayerItem playerStatsItem = PlayerStatItemsCache.GetOrDefault(index++);
            if (!playerStatsItem)
            {
                playerStatsItem = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerHistoryItem")).GetComponent<PlayerItem>();
                // New rows get this set's OnDeleteRecord as their delete callback, and their
                // delete button is enabled.
                playerStatsItem.Initialize(PsychedPlayersAnchor, OnDeleteRecord);
                playerStatsItem.DeleteButton.Initialize(true);
                
                PlayerStatItemsCache.Add(playerStatsItem);
            }

            playerStatsItem.SetPlayer(playerInst);
            playerStatsItem.SetScore(playerScore, playerScore);
            playerStatsItem.Show();
        }

        for (int i = index; i < PlayerStatItemsCache.Count; i++)
        {
            PlayerStatItemsCache[i].Hide();
        }
    }

    public void OnDeleteRecord(PlayerProfileInstance player)
    {
        Player.PlayerPrivateInstance.History.ClearPlayerEntry(player.PlayerId);
    }

    public void OnDeleteAllClicked()
    {
        Player.PlayerPrivateInstance.History.DeleteAllHistory();
    }

    public override void OnBackClicked()
    {
        CloseSet();
    }

    #endregion Methods
}
