using Code;
using Code.Game.Networking;
using Code.Onboarding;
using MfCommon.Extensions;
using UnityEngine;

namespace Code {
	/// <summary>
	/// Local Persistence manager handles the local data.
	/// </summary>
	public static class Player {

		private static PlayerPrivateInstance _PlayerPrivateInstance;
		private static GameInstance _GameInstance;
		private static NextGameInstance _NextGameInstance;
		private static SettingsInstance _SettingsInstance;
		public static PsychOnboarding Onboarding = new PsychOnboarding();

		/// <summary>
		/// Gets the player identifier.
		/// </summary>
		/// <value>The player identifier.</value>
		public static string PlayerID {
			get {
				return MfWebServices.PlayerId;
			}
		}

		/// <summary>
		/// Gets the player profile.
		/// </summary>
		/// <value>The my player profile.</value>
		public static PlayerProfileInstance Profile {
			get {
				return PlayerPrivateInstance.Profile;
			}
		}

		/// <summary>
		/// Gets the player private instance.
		/// </summary>
		/// <value>The player private instance.</value>
		public static PlayerPrivateInstance PlayerPrivateInstance {
			get {
				return _PlayerPrivateInstance;
			}
			set {
				// A previous instance is disposed only when it is replaced by a different object;
				// assigning the same instance again keeps it alive.
				if(_PlayerPrivateInstance != null && _PlayerPrivateInstance != value) {
					_PlayerPrivateInstance.Dispose();
					// Replacing either the private data or the game instance also unloads the
					// picture assets under the shared fake-set key.
					ResourceCache.Inst.UnloadSetAssets(PlayerProfileInstance.kPlayerPictureFakeSet, true);
					_PlayerPrivateInstance = null;
				}

				_PlayerPrivateInstance = value;
			}
		}

		/// <summary>
		/// Gets the game instance.
		/// </summary>
		/// <value>The game instance.</value>
		public static GameInstance GameInstance {
			get {
				return  _GameInstance;
			}

			set {
				if(_GameInstance != null && _GameInstance != value) {
					_GameInstance.Dispose();
					ResourceCache.Inst.UnloadSetAssets(PlayerProfileInstance.kPlayerPictureFakeSet, true);
				}

				_GameInstance = value;
			}
		}

		/// <summary>
		/// Gets the next game instance.
		/// </summary>
		/// <value>The next game instance.</value>
		public static NextGameInstance NextGameInstance {
			get {
				return  _NextGameInstance;
			}

			set {
				if(_NextGameInstance != null && _NextGameInstance != value) {	
					_NextGameInstance.Dispose();
				}

				_NextGameInstance = value;
			}
		}

		/// <summary>
		/// Gets the player's settings and preferences.
		/// </summary>
		/// <value>The settings instance.</value>
		public static SettingsInstance SettingsInstance {
			get {
				return _SettingsInstance;
			}

			set {
				if(_SettingsInstance != null && _SettingsInstance != value) {
					_SettingsInstance.Dispose();
					_SettingsInstance = null;
				}

				_SettingsInstance = value;
			}
		}
 
		/// <summary>
		/// NextGameInstance is not cleared here and remains set after Unload.
		/// </summary>
		public static void Unload() {
			PlayerPrivateInstance = null;
			GameInstance = null;
			SettingsInstance = null;
		}
	}
}
