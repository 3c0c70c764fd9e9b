using UnityEngine;

/// <summary>
/// Sound settings and one-shot effects. No audio is played in this build; the volumes are kept in
/// PlayerPrefs so the sound and music switches survive a restart.
/// </summary>
public class PsychAudio
{
   private const string kSFXVolumeKey = "PsychAudio.SFXVolume";
   private const string kBackGroundVolumeKey = "PsychAudio.BackGroundVolume";

   private static PsychAudio _Inst;
   public static PsychAudio Inst
   {
      get { return _Inst ?? (_Inst = new PsychAudio()); }
   }

   public float SFXVolume
   {
      get { return PlayerPrefs.GetFloat(kSFXVolumeKey, 1f); }
      set { PlayerPrefs.SetFloat(kSFXVolumeKey, value); PlayerPrefs.Save(); }
   }

   public float BackGroundVolume
   {
      get { return PlayerPrefs.GetFloat(kBackGroundVolumeKey, 1f); }
      set { PlayerPrefs.SetFloat(kBackGroundVolumeKey, value); PlayerPrefs.Save(); }
   }

   /// <summary>
   /// Plays the named effect once. There are no sound assets in this build, so nothing plays.
   /// </summary>
   public void PlayOnce(string soundName)
   {
   }
}
