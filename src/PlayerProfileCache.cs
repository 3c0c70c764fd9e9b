/*
 * Keeps one shared, lazily created cache of player profiles keyed by player id, each paired with a
 * VersionTrackerMonitor. The cache bumps its own version when a cached profile's monitor reports
 * newer data or when a profile is removed, so code tracking the cache can tell when it changed.
 * The first lookup of an id creates and stores its profile, reusing the local player's own profile
 * for their id, while one fixed id always gets a fixed profile that is never stored.
 */
using MfCommon.Util;
using Firebase.Tools;
using System.Collections.Generic;
using Firebase;
using System.Linq;
using MfUnity.Extensions;
using Code;

public class PlayerProfileCache : VersionTracker
{
	private static PlayerProfileCache _inst;
	public static PlayerProfileCache Inst
	{
		get
		{
			if(_inst == null)
			{
				_inst = new PlayerProfileCache();
			}
			return _inst;
		}
	}

	/// <summary>
	/// Maps each player id to its profile and the monitor that detects changes in that profile's
	/// version.
	/// </summary>
	private Dictionary<string, Tuple<PlayerProfileInstance, VersionTrackerMonitor>> PlayerProfilesAndMonitors = new Dictionary<string, Tuple<PlayerProfileInstance, VersionTrackerMonitor>>();

	public PlayerProfileInstance GetPlayerProfile(string playerId)
	{
		// This id gets a fixed profile and never enters the cache.
		if(playerId == PlayerProfileInstance.kEllensId)
        {
            return PlayerProfileInstance.GetNorsavanProfile();
        }

		var tuple = GetPlayerProfileAndMonitor(playerId);
		return tuple.Item1;
	}

    public string GetPlayerNameById(string playerId)
    {
        PlayerProfileInstance profile = GetPlayerProfile(playerId);
        return profile.Name;
    }

    private Tuple<PlayerProfileInstance, VersionTrackerMonitor> AddPlayerProfile(string playerId)
    {
        if(!PlayerProfilesAndMonitors.ContainsKey(playerId))
        {
            PlayerProfileInstance profile = null;
            if(playerId == Player.PlayerID)
            {
                profile = Player.Profile;
            }
            else
            {
                // Other players get a temporary profile that fetches its data and preloads images.
                profile = PlayerProfileInstance.CreateTempAndFetchData(playerId, PlayerProfileInstance.kPlayerPictureFakeSet, preloadImages: true);
            }
            
            VersionTrackerMonitor profileMonitor = new VersionTrackerMonitor(profile);
            PlayerProfilesAndMonitors[profile.PlayerId] = Tuple.Create(profile, profileMonitor);
        }

        return PlayerProfilesAndMonitors[playerId];
    }


    private Tuple<PlayerProfileInstance, VersionTrackerMonitor> GetPlayerProfileAndMonitor(string playerId)
    {
        Tuple<PlayerProfileInstance, VersionTrackerMonitor> pair;
        if(!PlayerProfilesAndMonitors.TryGetValue(playerId, out pair))
        {
            pair = AddPlayerProfile(playerId);
        }
        return pair;
    }

    private void RemovePlayerProfile(string playerId)
    {
        Tuple<PlayerProfileInstance, VersionTrackerMonitor> pair;
        if(PlayerProfilesAndMonitors.TryGetValue(playerId, out pair))
        {
	        pair.Item1.RemoveListener();
    	    PlayerProfilesAndMonitors.Remove(playerId);
	        // Removing a profile counts as a change, so the cache version goes up.
	        IncrementVersion();
        }
    }

    public void ClearPlayerProfileCache()
    {
        // The keys are copied first because RemovePlayerProfile removes entries from the
        // dictionary during the loop.
        List<string> profileIdsToRemove = PlayerProfilesAndMonitors.Keys.ToList();
        for(int i = 0; i < profileIdsToRemove.Count; i++)
        {
            RemovePlayerProfile(profileIdsToRemove[i]);
        }
    }

    public void RefreshAllPlayers()
    {
        PlayerProfilesAndMonitors.ForEach(kvp =>
        {
            Tuple<PlayerProfileInstance, VersionTrackerMonitor> pair = kvp.Value;
            PlayerProfileInstance profile = pair.Item1;
            // Reloads every cached profile from the server with no callbacks.
            profile.RefreshDataFromServer("refresh_player_data", null, null);
        });
    }

    public void OnPlayerProfileNewData(PlayerProfileInstance playerProfile)
    {
        // Profiles without an id, or not already cached, are ignored, so this never adds entries.
        if(playerProfile.PlayerId == null || !PlayerProfilesAndMonitors.ContainsKey(playerProfile.PlayerId))
        {
            return;
        }

        Tuple<PlayerProfileInstance, VersionTrackerMonitor> pair = GetPlayerProfileAndMonitor(playerProfile.PlayerId);
        VersionTrackerMonitor profileMonitor = pair.Item2;

        // The version goes up only when the profile's monitor reports a newer profile version.
        if(profileMonitor.CheckAndUpdateVersion())
        {
            IncrementVersion();
        }
    }
}
