/*
 * Builds the end-of-game results screen: the full score table plus four award lists, each showing
 * only the tied leaders. SetupUI is the entry point. It returns home if the game is gone, shows
 * the restart button to the host when restarting is enabled, resets the coin display, and fills
 * the lists. It then requests the end-game coin bonus, which ReceivedCoins displays when it
 * arrives. All five lists draw rows from one shared PlayerItem pool through a running index, and
 * rows left over are hidden.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfCommon.Extensions;
using Core.Analytics;
using UnityEngine;
using UnityEngine.UI;
using Code.UI;
using Code;

public class GameResultsSet : Set
{
    [Header("Set UI")]
    [SerializeField] private UIAnim CoinAnimation;
    [SerializeField] Image PlayerIcon;
    [SerializeField] Text CoinsRecieved;
    [SerializeField] Text CoinCountText;
    [SerializeField] Text CoinCountSumText;

    public RectTransform PlayerScoresAnchor;
    public RectTransform MostPsychsAnchor;
    public RectTransform GotPsychedAnchor;
    public RectTransform MostCorrectAnchor;
    public RectTransform MostLikedAnchor;
    public GameObject NewGameButton;

    List<PlayerItem> PlayerItems = new List<PlayerItem>();
    /// <summary>
    /// Balance captured by ResetCoinDisplay; ReceivedCoins adds the bonus to it for display without
    /// changing it.
    /// </summary>
    long PreviousCoinAmount;

    public override void OnBackClicked()
    {
        // The host ends the game; other players only clear their joined game before returning
        // home.
        if(Player.GameInstance != null && Player.GameInstance.IsHost)
            Player.GameInstance.EndGame();
        else Player.PlayerPrivateInstance.ClearJoinedGame();

        GameInstance.ReturnToHomeSet();
    }
    
    public void SetupUI()
    {
        if(Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        if(Player.GameInstance.IsHost && GameData.GamePropertyData.EnableRestartDeck)
            NewGameButton.SetActive(true);
        else NewGameButton.SetActive(false);

        ResetCoinDisplay();
        ShowResults();

        // The bonus is collected only once per game, and ReceivedCoins runs when it arrives to
        // update the totals.
        if(Player.GameInstance != null && !Player.GameInstance.HasCollectedEndGameCoins() && GameData.GamePropertyData.EnableRestartDeck)
            Player.GameInstance.CollectEndGameCoins(ReceivedCoins);
    }

    public void ResetCoinDisplay()
    {
        PlayerIcon.SetSprite(Player.PlayerPrivateInstance.Profile.GetProfilePictureSprite());
        // Both coin texts start at the current balance, and only the sum text changes when the
        // bonus arrives.
        CoinsRecieved.text = "+0";

        PreviousCoinAmount = Player.PlayerPrivateInstance.Coins;
        var prevCoinAmountString = PreviousCoinAmount.ToString();
        CoinCountText.text = prevCoinAmountString;
        CoinCountSumText.text = prevCoinAmountString;
    }

    public void ReceivedCoins(long amount)
    {
        CoinsRecieved.text = "+{0}".Fmt(amount);
        // For example, a previous balance of 120 and a bonus of 30 show "+30" and a sum of 150.
        CoinCountSumText.text = (PreviousCoinAmount+amount).ToString();
        CoinAnimation.Animate();
        PsychAnalytics.TrackCoinTransactionLogNew(amount.ToString(), "0", (PreviousCoinAmount + amount).ToString(), "Game End Bonus Coins");
    }

    public void ShowResults()
    {
        var count = 0;
        // Fetched once so every list can match its id without a cache lookup.
        var norsavanProfile = PlayerProfileInstance.GetNorsavanProfile();

        Action<Dictionary<string, long>, Transform> showPlayerList = (topPlayers, anchor) =>
        {
            // An empty ranking hides its whole section.
            if(topPlayers.Count == 0)
            {
                anchor.gameObject.SetActive(false);
                return;
            }

            // Sorting ascending and reversing gives highest first; for {a:3, b:5, c:3} the order
            // is b, c, a.
            var sortedPlayers = topPlayers
                .OrderBy(kvp=>kvp.Value)
                .Reverse()
                .ToList();
            
            foreach(var kvp in sortedPlayers)
            {
                // The Norsavan profile is matched by id because it is not looked up in the profile
                // cache like real players.
                var playerProfile = kvp.Key == norsavanProfile.PlayerId? norsavanProfile : PlayerProfileCache.Inst.GetPlayerProfile(kvp.Key);
                var score = kvp.Value;
                // The index runs across all five lists, so no row is reused between sections.
                var playerItem = GetOrCreatePlayerItem(count++);
                playerItem.Initialize(anchor);
                playerItem.SetPlayer(playerProfile);
                playerItem.SetScore(score, score);
                playerItem.Show();
            }

            anchor.gameObject.SetActive(true);
        };

        showPlayerList(GetGameScores(), PlayerScoresAnchor);
        showPlayerList(GetTopPlayers(GetGameTotalPsychs()), MostPsychsAnchor);
        showPlayerList(GetTopPlayers(GetGameTotalGotPsyched()), GotPsychedAnchor);
        showPlayerList(GetTopPlayers(GetGameTotalCorrect()), MostCorrectAnchor);
        showPlayerList(GetTopPlayers(GetGameTotalLiked()), MostLikedAnchor);

        // Disable extras
        while(count < PlayerItems.Count)
            PlayerItems[count++].Hide();
    }

    /// <summary>
    /// Indexes are requested in order from zero, so a newly created row is appended exactly at the
    /// requested index.
    /// </summary>
    PlayerItem GetOrCreatePlayerItem(int index)
    {
        var playerItem = PlayerItems.GetOrDefault(index);
        if(playerItem == null)
        {
            playerItem = ResourceCache.Inst.Create(UnixyPath.Combine("UI","PlayerStatItem"))
                .GetComponent<PlayerItem>();
            PlayerItems.Add(playerItem);
        }

        return playerItem;
    }
    
    /// <summary>
    /// Keeps every entry tied at the highest value. Because max starts at 0, negative values never
    /// qualify, and zeros qualify until a positive value appears. For {a:2, b:5, c:5}: a is added,
    /// b clears it, and c ties, leaving {b, c}.
    /// </summary>
    Dictionary<string, long> GetTopPlayers(Dictionary<string, long> list)
    {
        var topScorers = new Dictionary<string, long>();

        var max = 0L;
        foreach(var kvp in list)
        {
            if(kvp.Value == max) 
                topScorers[kvp.Key] = kvp.Value;
            else if(kvp.Value > max)
            {
                topScorers.Clear();
                topScorers[kvp.Key] = kvp.Value;
                max = kvp.Value;
            }
        }

       return topScorers;
    }

    Dictionary<string, long> GetGameScores()
    {
        var list = Player.GameInstance.CombinedScores();            
        // Norsavan's score from the current round and from earlier rounds is added to the Norsavan
        // profile's entry; nothing is added when the total is not positive.
        var ellensScore = Player.GameInstance.GameRound.GetEllensScore() + Player.GameInstance.GetEllensPreviousScore();

        if(ellensScore > 0)
        {
            var norsavanProfileId = PlayerProfileInstance.GetNorsavanProfile().PlayerId;
            list[norsavanProfileId] = list.GetOrDefault(norsavanProfileId, 0L) + ellensScore;
        }

        return list;
    }

    Dictionary<string, long> GetGameTotalPsychs()
    {
        var list = new Dictionary<string, long>();

        // Counts, for each player, the psychs recorded in every round except NamesPlayer rounds.
        foreach(var playerFirebase in Player.GameInstance.PlayersFirebase)
        {
            var playerProfileId = playerFirebase.Key;

            foreach(var kvp in Player.GameInstance.GameRoundsHistory)
            {
                var gameRound = kvp.Value;

                if(gameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer) continue;
                var psychs = gameRound.GetPsychsForRound(playerProfileId);

                // Players with no psychs get no entry, so zero counts never reach GetTopPlayers.
                if(psychs.Count > 0)
                    list[playerProfileId] = list.GetOrDefault(playerProfileId,0L) + psychs.Count;
            }
        }

        return list;
    }

    Dictionary<string, long> GetGameTotalGotPsyched()
    {
        var list = new Dictionary<string, long>();

        foreach(var playerFirebase in Player.GameInstance.PlayersFirebase)
        {
            var playerProfileId = playerFirebase.Key;

            foreach(var kvp in Player.GameInstance.GameRoundsHistory)
            {
                var gameRound = kvp.Value;

                if(gameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer) continue;
                var psychs = gameRound.GetPsychsForRound(playerProfileId);

                // Each profile in a player's psych list is credited once; if player A's list holds
                // B and C, then B and C each gain 1.
                foreach(var profile in psychs)
                    list[profile.PlayerId] = list.GetOrDefault(profile.PlayerId,0L) + 1;
            }
        }

        return list;
    }

    Dictionary<string, long> GetGameTotalCorrect()
    {
        var list = new Dictionary<string, long>();

        foreach(var kvp in Player.GameInstance.GameRoundsHistory)
        {
            var gameRound = kvp.Value;
            
            if(gameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer) continue;
            // Correct answers are read per round, so no player loop is needed.
            var corrects = gameRound.GetCorrectForRound();

             foreach(var profile in corrects)
                list[profile.PlayerId] = list.GetOrDefault(profile.PlayerId,0L) + 1;
        }

        return list;
    }

    Dictionary<string, long> GetGameTotalLiked()
    {
        var list = new Dictionary<string, long>();

        foreach(var playerFirebase in Player.GameInstance.PlayersFirebase)
        {
            var playerProfileId = playerFirebase.Key;

            foreach(var kvp in Player.GameInstance.GameRoundsHistory)
            {
                var gameRound = kvp.Value;
                
                // Unlike the other award lists, likes come only from NamesPlayer rounds.
                if(gameRound.DeckTemplate.DeckType != DeckTypes.NamesPlayer) continue;
                var likedByPlayers = gameRound.GetPlayersWhoLikedTheAnswer(playerProfileId);
    
                // Adds the number of players who liked this player's answer in that round.
                if(likedByPlayers.Count > 0)
                    list[playerProfileId] = list.GetOrDefault(playerProfileId,0L) + likedByPlayers.Count;
            }
        }

        return list;
    }

    public void OnRestartClicked()
    {
        // Only the host can restart the game.
        if(Player.GameInstance != null && Player.GameInstance.IsHost)
            Player.GameInstance.RestartGame(()=>
            {
                // After the restart, this set closes and the host screen opens inside one
                // AllTogether scope, with deck selection in new-game mode on top.
                using(App.Inst.SetManager.AllTogether())
                {
                    CloseSet();
                    App.Inst.SetManager.OpenSet<HostGameSet>();
                    App.Inst.SetManager.OpenSet<ChangeDeckSet>(set=>set.Setup(ChangeDeckSet.UIState.NewGame));
                }
            });
    }
}
