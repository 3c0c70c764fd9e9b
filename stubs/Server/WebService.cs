// Stands in for the game's web service (the methods MfWebServices posts) and for sign-in by device id.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace StandInServer
{
    public partial class Server
    {
        const int kEndGameCoinsPerRound = 10;
        const int kNorsavanAnswers = 3; // DeckTemplate.NumberOfNorsavanAnswers: keys _norsavan_1.._3

        Reply WebService(string method, JsonObject body)
        {
            if (method == "signIn")
            {
                var deviceId = JsonTree.ToStr(body["DeviceId"]);
                if (string.IsNullOrEmpty(deviceId))
                {
                    throw new Refusal(400, "missing DeviceId");
                }
                if (!authIdByDevice.TryGetValue(deviceId, out var authId))
                {
                    authId = NewId();
                    authIdByDevice[deviceId] = authId;
                    deviceByAuthId[authId] = deviceId;
                }
                return Reply.Json(new JsonObject { ["AuthId"] = authId });
            }
            var token = tree.Str("Settings/Token");
            if (token == null || JsonTree.ToStr(body["Token"]) != token)
            {
                throw new Refusal(401, "bad token");
            }
            switch (method)
            {
                case "retrieveProfile": return Reply.Json(RetrieveProfile(body));
                case "createGame": return Reply.Json(CreateGame(body));
                case "startRound": return Reply.Json(StartRound(body));
                case "endGame": return Reply.Json(EndGame(body));
                case "collectEndGameCoins": return Reply.Json(CollectEndGameCoins(body));
                case "resetEndGameCoins": return Reply.Json(ResetEndGameCoins(body));
                case "redeemBonus": return Reply.Json(RedeemBonus(body));
                case "buyDeckWithCoins": return Reply.Json(BuyDeckWithCoins(body));
                case "validateIAP": return Reply.Json(ValidateIAP(body));
            }
            throw new Refusal(404, "no such method: " + method);
        }

        /// <summary>The PlayerId of the body's AuthId (known once retrieveProfile has run).</summary>
        string PlayerOf(JsonObject body)
        {
            var authId = JsonTree.ToStr(body["AuthId"]);
            if (authId == null || !playerIdByAuthId.TryGetValue(authId, out var playerId))
            {
                throw new Refusal(401, "unknown AuthId");
            }
            return playerId;
        }

        JsonObject RetrieveProfile(JsonObject body)
        {
            var authId = JsonTree.ToStr(body["AuthId"]);
            if (authId == null || !deviceByAuthId.ContainsKey(authId))
            {
                throw new Refusal(401, "unknown AuthId");
            }
            if (!playerIdByAuthId.TryGetValue(authId, out var playerId))
            {
                playerId = NewId();
                playerIdByAuthId[authId] = playerId;
            }
            if (tree.Node("Users/" + playerId) == null)
            {
                tree.Set("Users/" + playerId, new JsonObject
                {
                    ["Coins"] = staticDb.StartingCoins,
                    ["CreatedTime"] = Now(),
                    ["DeviceId"] = deviceByAuthId[authId],
                    ["SessionCount"] = 0L,
                    ["Profile"] = new JsonObject { ["PlayerId"] = playerId, ["Name"] = "" },
                });
            }
            return new JsonObject { ["PlayerId"] = playerId, ["TimeNow"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0 };
        }

        JsonNode CreateGame(JsonObject body)
        {
            var hostId = JsonTree.ToStr(body["HostId"]);
            if (hostId == null || !playerIdByAuthId.ContainsValue(hostId))
            {
                throw new Refusal(401, "unknown HostId");
            }
            var deckName = JsonTree.ToStr(body["DeckName"]);
            if (staticDb.Deck(deckName) == null)
            {
                throw new Refusal(400, "unknown deck: " + deckName);
            }
            string gameKey;
            do
            {
                gameKey = new string(Enumerable.Range(0, 6).Select(i => (char)('a' + random.Next(26))).ToArray());
            }
            while (tree.Node("Games/" + gameKey) != null);
            // The host's follow-up game: RestartGame writes its GameKey, the other players listen on it.
            var nextGameId = NewId();
            tree.Set("NextGames/" + nextGameId, new JsonObject { ["HostId"] = hostId });
            tree.Set("Games/" + gameKey, new JsonObject
            {
                ["HostId"] = hostId,
                ["DeckName"] = deckName,
                ["GameKey"] = gameKey,
                ["NextGameId"] = nextGameId,
                ["AskNorsavanOn"] = JsonTree.ToBool(body["AskNorsavanOn"]),
                ["StartTime"] = Now(),
                ["MaxRounds"] = JsonTree.ToLong(body["MaxRounds"]),
                ["Players"] = new JsonObject { [hostId] = "active" },
                ["GameState"] = "not_started",
            });
            return tree.Get("Games/" + gameKey);
        }

        /// <summary>The key and path of the caller's joined game, which must exist.</summary>
        string JoinedGamePath(string playerId)
        {
            var gameKey = tree.Str("Users/" + playerId + "/JoinedGame");
            if (string.IsNullOrEmpty(gameKey))
            {
                throw new Refusal(409, "not in a game");
            }
            if (tree.Node("Games/" + gameKey) == null)
            {
                throw new Refusal(404, "no such game: " + gameKey);
            }
            return "Games/" + gameKey;
        }

        /// <summary>
        /// The host starts the next round: the ended round's points go into PlayerScores and the
        /// players' History, then a new GameRound is drawn. A call while a round is in progress
        /// changes nothing and answers the game as it is (ScoreSet may call again until it sees
        /// the new round).
        /// </summary>
        JsonNode StartRound(JsonObject body)
        {
            var playerId = PlayerOf(body);
            var game = JoinedGamePath(playerId);
            if (tree.Str(game + "/HostId") != playerId)
            {
                throw new Refusal(403, "only the host starts a round");
            }
            var state = tree.Str(game + "/GameState");
            if (state == "game_ended")
            {
                throw new Refusal(409, "the game has ended");
            }
            if (state == "round_in_progress")
            {
                return tree.Get(game);
            }
            var deckName = JsonTree.ToStr(body["DeckName"]);
            var deck = staticDb.Deck(deckName);
            if (deck == null || deck.Questions <= 0)
            {
                throw new Refusal(400, "unknown deck or no questions: " + deckName);
            }
            var askNorsavanOn = JsonTree.ToBool(body["AskNorsavanOn"]);

            // Each ended round is folded once: this call replaces it with the new round.
            if (state == "round_ended" && tree.Node(game + "/GameRound") is JsonObject endedRound)
            {
                FoldRound(game, endedRound);
            }

            // A question of the deck not yet played in this game (all again once each was played).
            var played = new HashSet<long>();
            foreach (var round in tree.Children(game + "/GameRoundsList").Select(pair => pair.Value).Append(tree.Node(game + "/GameRound")))
            {
                if (round is JsonObject r && JsonTree.ToStr(r["DeckName"]) == deckName)
                {
                    played.Add(JsonTree.ToLong(r["QuestionNumber"]));
                }
            }
            var questions = Enumerable.Range(1, (int)deck.Questions).Select(i => (long)i).ToList();
            var unplayed = questions.Where(q => !played.Contains(q)).ToList();
            if (unplayed.Count == 0)
            {
                unplayed = questions;
            }

            // Active players in random order; on names-a-player decks the least named come first.
            var players = tree.Children(game + "/Players").Where(p => JsonTree.ToStr(p.Value) == "active").Select(p => p.Key).ToList();
            for (int i = players.Count - 1; i > 0; i--)
            {
                var j = random.Next(i + 1);
                (players[i], players[j]) = (players[j], players[i]);
            }
            var counts = tree.Children(game + "/NamedPlayerPickedCount").ToDictionary(p => p.Key, p => JsonTree.ToLong(p.Value));
            var shuffled = new JsonArray(players.OrderBy(p => counts.GetValueOrDefault(p)).Select(p => (JsonNode)p).ToArray());

            tree.Set(game + "/GameRound", new JsonObject
            {
                ["QuestionNumber"] = unplayed[random.Next(unplayed.Count)],
                ["EllenAnswerNumber"] = askNorsavanOn && deck.AskNorsavan != 0 ? random.Next(1, kNorsavanAnswers + 1) : 0L,
                ["DeckName"] = deckName,
                ["ShuffledPlayerList"] = shuffled,
            });
            tree.Set(game + "/DeckName", deckName);
            tree.Set(game + "/AskNorsavanOn", askNorsavanOn);
            tree.Set(game + "/GameState", "round_in_progress");
            return tree.Get(game);
        }

        /// <summary>
        /// GameRoundInstance.GetScoresForRound: 2 to a picker of the true answer, 1 to an answer's
        /// author per pick of it, nothing for the AI's answer; on names-a-player decks 2 more to
        /// each author of a most-picked answer. History: TotalCorrectAnswers +1 per true pick, and
        /// on standard decks the author's PlayersPsyched/&lt;picker&gt; +1 per pick of their answer.
        /// </summary>
        void FoldRound(string game, JsonObject round, bool intoScores = true)
        {
            var namesPlayer = staticDb.Deck(JsonTree.ToStr(round["DeckName"]))?.DeckType == "names_player";
            var picks = (round["PlayerSelectedOptionsList"] as JsonObject)?.ToList() ?? new List<KeyValuePair<string, JsonNode>>();
            var scores = new Dictionary<string, long>();
            foreach (var pick in picks)
            {
                var type = JsonTree.ToStr(pick.Value?["AnswerType"]);
                var author = JsonTree.ToStr(pick.Value?["AnswerKey"]);
                if (type == "correct_answer")
                {
                    scores[pick.Key] = scores.GetValueOrDefault(pick.Key) + 2;
                    AddToUser(pick.Key, "History/TotalCorrectAnswers");
                }
                else if (type == "other_player" && author != null)
                {
                    scores[author] = scores.GetValueOrDefault(author) + 1;
                    if (!namesPlayer && author != pick.Key)
                    {
                        AddToUser(author, "History/PlayersPsyched/" + pick.Key);
                    }
                }
            }
            if (namesPlayer)
            {
                // The AI's answer has no author and is left out of the count.
                var pickCounts = picks.Select(p => JsonTree.ToStr(p.Value?["AnswerKey"])).Where(a => a != null).GroupBy(a => a).ToList();
                var most = pickCounts.Count == 0 ? 0 : pickCounts.Max(g => g.Count());
                foreach (var top in pickCounts.Where(g => g.Count() == most))
                {
                    scores[top.Key] = scores.GetValueOrDefault(top.Key) + 2;
                }
            }
            if (!intoScores)
            {
                return;
            }
            // Everyone dealt into the round gets an entry, so 0-point players are listed too.
            foreach (var playerId in (round["ShuffledPlayerList"] as JsonArray ?? new JsonArray()).Select(JsonTree.ToStr).Where(p => p != null))
            {
                scores[playerId] = scores.GetValueOrDefault(playerId);
            }
            foreach (var score in scores)
            {
                tree.Set(game + "/PlayerScores/" + score.Key, tree.Long(game + "/PlayerScores/" + score.Key) + score.Value);
            }
        }

        void AddToUser(string playerId, string path)
        {
            if (tree.Node("Users/" + playerId) != null)
            {
                var full = "Users/" + playerId + "/" + path;
                tree.Set(full, tree.Long(full) + 1);
            }
        }

        /// <summary>The host's call ends its joined game; for anyone else it changes nothing.</summary>
        JsonNode EndGame(JsonObject body)
        {
            var playerId = PlayerOf(body);
            var gameKey = tree.Str("Users/" + playerId + "/JoinedGame");
            if (!string.IsNullOrEmpty(gameKey) && tree.Str("Games/" + gameKey + "/HostId") == playerId)
            {
                tree.Set("Games/" + gameKey + "/GameState", "game_ended");
            }
            return new JsonObject();
        }

        /// <summary>
        /// Once per game: 10 coins for each finished round (GameRoundsList) in which the caller
        /// picked an answer. Recorded in the game's PlayersCollectedEndGameCoins and in the
        /// player's EndGameCoinAmount. The game is the joined one, or once the host's endGame has
        /// cleared that before the results (the host left the game), the latest game that lists the caller.
        /// </summary>
        JsonNode CollectEndGameCoins(JsonObject body)
        {
            var playerId = PlayerOf(body);
            var latest = tree.Children("Games").Where(g => g.Value?["Players"]?[playerId] != null).OrderBy(g => JsonTree.ToLong(g.Value["StartTime"])).LastOrDefault();
            var game = string.IsNullOrEmpty(tree.Str("Users/" + playerId + "/JoinedGame")) && latest.Key != null ? "Games/" + latest.Key : JoinedGamePath(playerId);
            if (tree.Node(game + "/PlayersCollectedEndGameCoins/" + playerId) != null)
            {
                throw new Refusal(409, "end-game coins already collected");
            }
            // No startRound replaces the final round: its history is folded at the game's first
            // collection, if it ended (GameRoundsList holds it). Its points stay out of PlayerScores,
            // to which the results add the current round.
            if (tree.Node(game + "/PlayersCollectedEndGameCoins") == null && tree.Node(game + "/GameRound") is JsonObject finalRound
                && tree.Children(game + "/GameRoundsList").Any(r => JsonNode.DeepEquals(r.Value, finalRound)))
            {
                FoldRound(game, finalRound, false);
            }
            var rounds = tree.Children(game + "/GameRoundsList").Count(r => r.Value?["PlayerSelectedOptionsList"]?[playerId] != null);
            long coins = rounds * kEndGameCoinsPerRound;
            var user = "Users/" + playerId;
            tree.Set(user + "/Coins", tree.Long(user + "/Coins") + coins);
            tree.Set(user + "/EndGameCoinAmount", coins);
            tree.Set(game + "/PlayersCollectedEndGameCoins/" + playerId, coins);
            return new JsonObject { ["CoinsGranted"] = coins };
        }

        JsonNode ResetEndGameCoins(JsonObject body)
        {
            tree.Set("Users/" + PlayerOf(body) + "/EndGameCoinAmount", 0L);
            return new JsonObject();
        }

        /// <summary>
        /// "login": the normal_login_bonus loot, once between two daily resets (at
        /// LoginBonusResetTimeInSeconds after midnight UTC); "video": the video_login_bonus loot.
        /// </summary>
        JsonNode RedeemBonus(JsonObject body)
        {
            var playerId = PlayerOf(body);
            var bonusType = JsonTree.ToStr(body["BonusType"]);
            if (bonusType == "login")
            {
                var now = DateTimeOffset.UtcNow;
                var lastReset = new DateTimeOffset(now.UtcDateTime.Date, TimeSpan.Zero).AddSeconds(staticDb.LoginBonusResetTimeInSeconds);
                if (lastReset > now)
                {
                    lastReset = lastReset.AddDays(-1);
                }
                if (tree.Long("Users/" + playerId + "/BonusCollectedTime") >= lastReset.ToUnixTimeSeconds())
                {
                    throw new Refusal(409, "login bonus already collected");
                }
                GrantBonus(playerId, "normal_login_bonus");
                tree.Set("Users/" + playerId + "/BonusCollectedTime", now.ToUnixTimeSeconds());
            }
            else if (bonusType == "video")
            {
                GrantBonus(playerId, "video_login_bonus");
            }
            else
            {
                throw new Refusal(400, "unknown BonusType: " + bonusType);
            }
            return new JsonObject();
        }

        /// <summary>A bonus's loot list: a missing one is a data error, not an empty grant.</summary>
        void GrantBonus(string playerId, string lootListName)
        {
            if (staticDb.LootList(lootListName).Count == 0)
            {
                throw new Refusal(500, "no loot list " + lootListName);
            }
            GrantLoot(playerId, lootListName);
        }

        void GrantLoot(string playerId, string lootListName)
        {
            var loot = staticDb.LootList(lootListName);
            var user = "Users/" + playerId;
            foreach (var item in loot)
            {
                if (item.LootType == "coins")
                {
                    tree.Set(user + "/Coins", tree.Long(user + "/Coins") + item.Amount);
                }
                else if (item.LootType == "deck")
                {
                    tree.Set(user + "/OwnedDecks/" + item.LootName, true);
                }
            }
        }

        /// <summary>A deck marked IsFree costs nothing (the client lets anyone get it).</summary>
        JsonNode BuyDeckWithCoins(JsonObject body)
        {
            var user = "Users/" + PlayerOf(body);
            var deckName = JsonTree.ToStr(body["DeckName"]);
            var deck = staticDb.Deck(deckName);
            if (deck == null)
            {
                throw new Refusal(400, "unknown deck: " + deckName);
            }
            if (JsonTree.ToBool(tree.Node(user + "/OwnedDecks/" + deckName)))
            {
                throw new Refusal(409, "already_owned");
            }
            var cost = deck.IsFree != 0 ? 0 : deck.Cost;
            var coins = tree.Long(user + "/Coins");
            if (coins < cost)
            {
                throw new Refusal(400, "not_enough_coins");
            }
            tree.Set(user + "/Coins", coins - cost);
            tree.Set(user + "/OwnedDecks/" + deckName, true);
            return new JsonObject();
        }

        /// <summary>
        /// Every receipt is invalid unless AcceptReceipts: then the IapSD row named by the purchase
        /// JSON's "productId" (its AndroidProductId or RowName) grants its loot list, and
        /// "remove_ads" sets RemoveAds.
        /// </summary>
        JsonNode ValidateIAP(JsonObject body)
        {
            var playerId = PlayerOf(body);
            if (!AcceptReceipts)
            {
                return new JsonObject { ["result"] = "InvalidReceipt" };
            }
            var receipt = JsonTree.ToStr(body["PurchaseOriginalJson"]) ?? JsonTree.ToStr(body["ReceiptData"]) ?? "";
            var productId = JsonTree.ToStr((JsonNode.Parse(receipt) as JsonObject)?["productId"]);
            var iap = productId == null ? null : staticDb.Iap(productId);
            if (iap == null)
            {
                return new JsonObject { ["result"] = "InvalidReceipt" };
            }
            var user = "Users/" + playerId;
            GrantLoot(playerId, iap.LootListName);
            if (iap.RowName == "remove_ads")
            {
                tree.Set(user + "/RemoveAds", true);
            }
            tree.Set(user + "/IsSpender", true);
            tree.Set(user + "/IAPCount", tree.Long(user + "/IAPCount") + 1);
            tree.Set(user + "/IAPAmountSpent", tree.Long(user + "/IAPAmountSpent") + iap.UsdCost);
            return new JsonObject { ["result"] = "Success" };
        }
    }
}
