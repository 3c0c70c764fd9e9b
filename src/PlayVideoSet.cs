/*
 * Plays a queue of video files one after another as full-screen movies, then closes the set.
 * Create opens the set and starts PlayVideoQueue on the named coroutine runner. For each video the
 * coroutine turns the screen to the wanted orientation, waits until orientation and resolution
 * agree, plays the movie, and restores the previous orientation. It waits several frames after
 * playback and after each video. After the last video it closes the set and invokes onComplete;
 * the back button does nothing.
 */
using System;
using System.Collections;
using Core.Logging;
using MfCommon.Diagnostics;
using MfUnity.Extensions;
using MfUnity.UI.Set;
using UnityEngine;

public class PlayVideoSet : Set
{
    #region Members

    /// <summary>
    /// Number of end-of-frame waits after a movie starts and again after each video.
    /// </summary>
    private const int kFramesToWaitForVideoStart = 5;

    #endregion

    public static string Intro1VideoPath
    {
        get { return UnixyPath.Combine("IntroVideo", "intro1_android.mp4"); }
    }

    public static string Intro2VideoPath
    {
        get { return UnixyPath.Combine("IntroVideo", "intro2_android.mp4"); }
    }

    /// <summary>
    /// Plays a vide as full screen movie on top of all UI
    /// </summary>
    /// <param name="videosPath">video path to play</param>
    /// <param name="desiredOrientation">what "landscape/portrait" the vid is in.</param>
    /// <param name="onComplete">callback when video has completed.</param>
    public static void Create(string[] videosPath, ScreenOrientation desiredOrientation, FullScreenMovieControlMode controlMode, Action onComplete = null)
    {
        App.Inst.SetManager.OpenSet<PlayVideoSet>(set => { CoroutineRunner.StartCoroutine("play_video_queue", set.PlayVideoQueue(videosPath, desiredOrientation, controlMode, onComplete)); });
    }

    #region Implementation

    private IEnumerator PlayVideoQueue(string[] videosPath, ScreenOrientation desiredOrientation, FullScreenMovieControlMode controlMode, Action onComplete)
    {
        for (int currVideoIndex = 0; currVideoIndex < videosPath.Length; currVideoIndex++)
        {
            string videoPath = videosPath[currVideoIndex];
            // Orientation alone is not enough: the resolution must also match. Landscape needs
            // width >= height, so 1920x1080 passes while 1080x1920 keeps the loop waiting. Other
            // orientations assert and compare only the orientation.
            Func<ScreenOrientation, bool> isInCorrectOrientation = requiredOrientation =>
            {
                switch (requiredOrientation)
                {
                    case ScreenOrientation.Landscape:
                    case ScreenOrientation.LandscapeRight:
                        return Screen.orientation == requiredOrientation && 
                                Screen.currentResolution.width >=
                                Screen.currentResolution.height;
                    case ScreenOrientation.Portrait:
                    case ScreenOrientation.PortraitUpsideDown:
                        return Screen.orientation == requiredOrientation && 
                                Screen.currentResolution.height >=
                                Screen.currentResolution.width;
                    default:
                        Assert.Never(LC.App, "Unsupported ScreenOrientation. Orientation: {0}", requiredOrientation);
                        return Screen.orientation == requiredOrientation;
                }
            };


            // Captured anew for each video, before any change, so each video restores the
            // orientation it found.
            var originalOrientation = Screen.orientation;

            // Ensure we are in a correct orientation state
            if (desiredOrientation != originalOrientation)
            {
                Screen.orientation = desiredOrientation;
                //Delay for coroutine, otherwise the screen hasnt been initilized.
                while (!isInCorrectOrientation(desiredOrientation))
                {
                    yield return null;
                }
                yield return new WaitForEndOfFrame();
            }

            // Set a big duration here to prevent an unexpected ApplicationStateChangedMessage being fired on Android after calling PlayFullScreenMovie
            App.Inst.SetCustomReloginOnMinimizeDuration(300);
            // If the movie fails to start, the coroutine asserts, waits one frame and goes on with
            // the restore steps and the next video.
            if (Handheld.PlayFullScreenMovie(videoPath, Color.black, controlMode, FullScreenMovieScalingMode.AspectFit))
            {
                for (int i = 0; i < kFramesToWaitForVideoStart; i++)
                {
                    yield return new WaitForEndOfFrame();
                }
            }
            else
            {
                Assert.Never(LC.App, "Failed to play video as path: {0}", videoPath);
                yield return new WaitForEndOfFrame();
            }

            // Reset the original screen state, since we altered it
            if (originalOrientation != Screen.orientation)
            {
                Screen.orientation = originalOrientation;
                while (!isInCorrectOrientation(originalOrientation))
                {
                    yield return null;
                }
                yield return new WaitForEndOfFrame();
            }

            for (int i = 0; i < kFramesToWaitForVideoStart; i++)
            {
                yield return new WaitForEndOfFrame();
            }
        }


        CloseSet();
        onComplete.SafeInvoke();
    }

    public override void OnBackClicked()
    {
    }

    #endregion
}
