// Stand-in for the maker's Android photo picker (MfUnity.ThirdParty.MfPrime31): "picks" the image file named by env PSYCH_PHOTO.
using System;
using System.IO;
using UnityEngine;

namespace MfUnity.ThirdParty.MfPrime31
{
    public enum PhotoPickerTypes
    {
        LibraryPhotos,
        Camera
    }

    public static class MfCropImageAndroid
    {
        /// <summary>
        /// Copies the file named by PSYCH_PHOTO into the data folder (the caller may rewrite the file it gets) and
        /// passes that copy's path to onPicked; cancels when PSYCH_PHOTO is unset or names no file. The image is
        /// neither cropped nor resized. Callbacks run on the frame loop.
        /// </summary>
        public static void PickPhotoAndResize(Vector2 maxSize, int cropX, int cropY, Action<string> onPicked, Action onCancel)
        {
            string source = Environment.GetEnvironmentVariable("PSYCH_PHOTO");
            if (string.IsNullOrEmpty(source) || !File.Exists(source))
            {
                Console.WriteLine("photo: picker cancelled");
                EngineLoop.Post(() => onCancel());
                return;
            }

            string copy = Path.Combine(Application.persistentDataPath, "picked-photo" + Path.GetExtension(source));
            File.Copy(source, copy, true);
            Console.WriteLine("photo: picked " + source);
            EngineLoop.Post(() => onPicked(copy));
        }
    }
}
