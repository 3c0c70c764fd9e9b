using System;
using System.Collections;
using Core.Analytics;
using Core.Logging;
using MfCommon.Diagnostics;
using MfUnity.ThirdParty.MfAmazon;
using MfUnity.ThirdParty.MfPrime31;
using MfUnity.UI.UIAnim;
using UnityEngine;
using UnityEngine.UI;
using Amazon.S3.Model;
using Prime31;
using MfUnity.Extensions;
using System.Runtime.CompilerServices;
using System.IO;
using MfThirdPart.wikiunity3d;
using MfUnity.Localization;
using Code;

public class PhotoOptionsPopup : Popup
{
	public GameObject CameraButton;
	public Text AlbumButtonText;

	private Vector2 MaxPhotoSize = new Vector2(512, 512);
	private bool CropToSquare = false;

	private LoadingPopup Loading;

	private System.Action<string> OnPhotoUpload;
	private System.Action OnUploadFailure;

	/// <param name="onPhotoUpload">Called BEFORE the popup is closed, because we want the PROFILE popup to pop back into view.
	/// Otherwise we get a weird stack. Because the CHOOSE POPUP would pop back on close while the PROFILE popup would be below it still.
	/// This would restore the wrong context.</param>
	public void Initialize(System.Action<string> onPhotoUpload, System.Action onUploadFailure = null, bool cropToSquare = false, float maxPhotoSize = 512.0f)
	{
		this.OnPhotoUpload = onPhotoUpload;
		this.OnUploadFailure = onUploadFailure;
		this.CropToSquare = cropToSquare;
		this.MaxPhotoSize = new Vector2(maxPhotoSize, maxPhotoSize);

		MfAmazon.Initialize();

		// I'm currently unable to find a plugin (both Java and Objective C) that supports low res 
		// Thus I'm going to disable this for now.
		CameraButton.SetActive(false);

		AlbumButtonText.text = Loc.Get("photo_options_ui__pick_photo");
	}

	public void OnResetClicked()
	{
		CloseSet();

		OnPhotoUpload.SafeInvoke(string.Empty);
	}

	public void OnAlbumClicked()
	{
		App.Inst.SetCustomReloginOnMinimizeDuration(300);

		PickPhotoOnDevice(PhotoPickerTypes.LibraryPhotos);
	}

	public void OnCameraClicked()
	{
		App.Inst.SetCustomReloginOnMinimizeDuration(300);

		PickPhotoOnDevice(PhotoPickerTypes.Camera);
	}

	static Vector2 GetImageSize(string file_path)
	{
		Vector2 size = Vector2.zero;

#if UNITY_IOS
		size = Prime31.MobileImageHolder.getImageSizeAtPath(file_path);
#else
					size = Prime31.EtceteraAndroid.getImageSizeAtPath(file_path);
#endif

		return size;
	}

	static void MakeImageSquare(string file_path)
	{
		if(string.IsNullOrEmpty(file_path) == true || File.Exists(file_path) == false)
			return;

		// Load our texture data
		// Note: In some cases its easier to just grab the image bounds and only decode the texture if we are going to scale the image
		Texture2D texture = null;
		Vector2 size = GetImageSize(file_path);
		if(size.x <= 0 || size.y <= 0)
		{
			texture = Texture2DFromFilePath(file_path);

			size.x = texture.width;
			size.y = texture.height;
		}

		// Exit early if the image is already square
		if((int)size.x == (int)size.y)
		{
			if(texture != null)
				UnityEngine.Object.DestroyImmediate(texture);

			return;
		}

		// If we didn't read the texture previously we need to do it now
		if(texture == null)
			texture = Texture2DFromFilePath(file_path);

		// Now we have our texture, lets squareify it
		int width = texture.width;
		int height = texture.height;
		int size_of_const_side = Mathf.Max(width, height);

		Color[] raw_color_array = texture.GetPixels();

		texture.Resize(size_of_const_side, size_of_const_side, TextureFormat.RGB24, false);

		// Calculate Padding amount
		int pad_x = (size_of_const_side - width) / 2;
		int pad_y = (size_of_const_side - height) / 2;

		int v_pixel = 0;
		for(int y = 0; y < size_of_const_side; y++)
		{
			v_pixel = y - pad_y;

			for(int x = 0; x < size_of_const_side; x++)
			{
				int h_pixel = x - pad_x;

				// If we are pad out the pixel draw white
				if(v_pixel >= 0 && v_pixel < height && h_pixel >= 0 && h_pixel < width)
				{
					texture.SetPixel(x, y, raw_color_array[h_pixel + (v_pixel * width)]);
				}
				else
				{
					texture.SetPixel(x, y, Color.white);
				}
			}
		}

		byte[] update_raw_data = texture.EncodeToJPG(90);

		// Wipe the temp texture
		UnityEngine.Object.DestroyImmediate(texture);

		// Wipe the old texture data
		File.WriteAllBytes(file_path, update_raw_data);
	}

	static Texture2D Texture2DFromFilePath(string file_path)
	{
		Texture2D ret_texture;
		byte[] raw_data = File.ReadAllBytes(file_path);

		ret_texture = new Texture2D(2, 2, TextureFormat.RGB24, false);
		ret_texture.LoadImage(raw_data);

		return ret_texture;
	}

	[System.Diagnostics.Conditional("UNITY_IOS")]
	[System.Diagnostics.Conditional("UNITY_ANDROID")]
	void PickPhotoOnDevice(PhotoPickerTypes type)
	{
		// WARNING: Android's cropping X and Y implementation is currently FUBAR'd
		int crop_x = 3;
		int crop_y = 4;

		// Enforce squared off crops if necessary
		if(CropToSquare == true)
		{
			crop_x = 1;
			crop_y = 1;

#if UNITY_IOS
					PhotoPicker.pickPhotoAndResizeIPhone(MaxPhotoSize.x, MaxPhotoSize.y, 0.9f, 0, (path) => UploadPhoto(path), () =>
					{
						CloseSet();

						OnUploadFailure.SafeInvoke ();
					});
#elif UNITY_ANDROID
			MfCropImageAndroid.PickPhotoAndResize(MaxPhotoSize, 1, 1, (path) => UploadPhoto(path), () =>
			{
				CloseSet();

				OnUploadFailure.SafeInvoke ();
			});
#endif
		}
		else
		{
#if UNITY_IOS
					PhotoPicker.pickAndCropPhotoIPhone(MaxPhotoSize, crop_x, crop_y, 0.9f, 0, (path) => 
					{
						ResizeImage(path);
						UploadPhoto(path);
					},
					() =>
					{
						CloseSet();

						OnUploadFailure.SafeInvoke ();
					});
#elif UNITY_ANDROID
			MfCropImageAndroid.PickPhotoAndResize(MaxPhotoSize, crop_x, crop_y, (path) => UploadPhoto(path), () =>
			{
				CloseSet();

				OnUploadFailure.SafeInvoke();
			});
#endif
		}
	}

	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void PickPhotoOnEditor()
	{
	}

	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void TakePhotoOnEditor()
	{
		CloseSet();

		Manager.OpenSet<WarningPopup>(set =>
		{
			set.Ok("Currently not supported for this platform.");
		});
	}

	private void ResizeImage(string file_path)
	{
		if(string.IsNullOrEmpty(file_path) == true || File.Exists(file_path) == false)
			return;

		// Load our texture data
		// Note: In some cases its easier to just grab the image bounds and only decode the texture if we are going to scale the image
		Texture2D texture = null;
		Vector2 size = GetImageSize(file_path);
		if(size.x <= 0 || size.y <= 0)
		{
			texture = Texture2DFromFilePath(file_path);

			size.x = texture.width;
			size.y = texture.height;
		}

		float scale = Mathf.Min(MaxPhotoSize.x / size.x, MaxPhotoSize.y / size.y);

		// If we are trying to scale the image to a higher resolution this is a no-op
		if(scale >= 1.0f)
		{
			if(texture != null)
				UnityEngine.Object.DestroyImmediate(texture);

			return;
		}

		// If we didn't read the texture previously we need to do it now
		if(texture == null)
			texture = Texture2DFromFilePath(file_path);

		// Even with native resizing I have seen textures come out >720p on AT&T 5S
		// Resize the texture further if we are still over spec
		TextureScale.Bilinear(texture, (int)(texture.width * scale), (int)(texture.height * scale));

		byte[] update_raw_data = texture.EncodeToJPG(90);

		// Wipe the temp texture
		UnityEngine.Object.DestroyImmediate(texture);

		// Wipe the old texture data
		File.WriteAllBytes(file_path, update_raw_data);
	}

	void UploadPhoto(string photoLocalPath)
	{
		// Check to see if we are suppose to square the image
		if(CropToSquare == true)
		{
			MakeImageSquare(photoLocalPath);
		}

		Loading = LoadingPopup.Create(1.0f);

		CoroutineRunner.StartCoroutine("PhotoOptionsPopup.UploadPhotoRoutine", UploadPhotoRoutine(photoLocalPath));
	}

	IEnumerator UploadPhotoRoutine(string photoLocalPath)
	{
		// I didn't see where these were validated so I'm going to do it here. If we drop our upload keys we need to disable uploads.
		if(string.IsNullOrEmpty(GameData.GamePropertyData.S3PhotoKey) || string.IsNullOrEmpty(GameData.GamePropertyData.S3PhotoSecret) || string.IsNullOrEmpty(GameData.GamePropertyData.S3PhotoBucket))
		{
			Loading.Close();
			Loading = null;

			OnUploadFailure.SafeInvoke();
			CloseSet();

			Manager.OpenSet<WarningPopup>(set =>
			{
				set.Ok("Cannot upload photos at this time.");
			});

			yield break;
		}

		var amazonClient = new Amazon.S3.AmazonS3Client(GameData.GamePropertyData.S3PhotoKey, GameData.GamePropertyData.S3PhotoSecret, Amazon.RegionEndpoint.USEast1);

		using(MfAmazonS3 MfS3 = new MfAmazonS3(amazonClient, GameData.GamePropertyData.S3PhotoBucket))
		{
			string keyPath = GameData.GamePropertyData.S3PhotoPrefix ?? string.Empty;
			keyPath += "Live/";
			keyPath += Player.Profile.PlayerId;

			string ext = Path.GetExtension(photoLocalPath);

			if(string.IsNullOrEmpty(ext) == false)
			{
				keyPath += ext;
			}

			System.IO.Stream stream = new System.IO.FileStream(photoLocalPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

			MfS3.UploadFile(stream, keyPath, response =>
			{
				MfApp.Inst.PerformActionOnMainThread(() =>
				{
					Loading.Close();
					Loading = null;

					string generatedURL;

					if(string.IsNullOrEmpty(GameData.GamePropertyData.CloudFrontPhotoBaseURL) == false)
					{
						generatedURL = GameData.GamePropertyData.CloudFrontPhotoBaseURL + '/' + keyPath + "?versionId=" + response.VersionId;
					}
					else
					{
						generatedURL = MfS3.GenerateURL(keyPath, response.VersionId);
					}

					OnPhotoUpload.SafeInvoke(generatedURL);

					CloseSet();
				});

			}, () =>
			{
				MfApp.Inst.PerformActionOnMainThread(() =>
				{
					Loading.Close();
					Loading = null;

					OnUploadFailure.SafeInvoke();
					CloseSet();

					Manager.OpenSet<WarningPopup>(set =>
					{
						set.Ok("Failed to upload photo.");
					});
				});
			});
		}
	}
}
