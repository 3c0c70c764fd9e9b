using System;
using System.Collections.Generic;
using MfUnity.Util;
using UnityEngine;

/// <summary>
/// Loads prefabs, sprites and materials from Resources and sprites from urls. Loaded sprites are
/// kept by path or url; a load that follows FromSet(name) is tagged with that set, and
/// UnloadSetAssets(name) drops the set's sprites.
/// </summary>
public class ResourceCache
{
   public static readonly int ShaderPropertyShadowColor = Shader.PropertyToID("_ShadowColor");
   public static readonly int ShaderPropertyOutlineColor = Shader.PropertyToID("_OutlineColor");
   public static readonly int ShaderPropertyStripeWidth = Shader.PropertyToID("_StripeWidth");
   public static readonly int ShaderPropertyCircleColor = Shader.PropertyToID("_CircleColor");

   private static ResourceCache _Inst;
   public static ResourceCache Inst
   {
      get { return _Inst ?? (_Inst = new ResourceCache()); }
   }

   private readonly Dictionary<string, Sprite> Sprites = new Dictionary<string, Sprite>();
   private readonly Dictionary<string, Material> Materials = new Dictionary<string, Material>();
   private readonly Dictionary<string, List<string>> SetAssets = new Dictionary<string, List<string>>();
   private string NextSet;

   /// <summary>
   /// A new instance of the prefab at Resources/path.
   /// </summary>
   public GameObject Create(string path)
   {
      GameObject prefab = Resources.Load<GameObject>(path);
      if (!prefab)
      {
         Debug.LogError("ResourceCache: no prefab at " + path);
         return null;
      }
      GameObject instance = UnityEngine.Object.Instantiate(prefab);
      instance.name = prefab.name;
      return instance;
   }

   /// <summary>
   /// Creates the effect prefab Effects/effectName under parent; null for an empty name.
   /// </summary>
   public GameObject CreateEffectAndAttachToParent(string effectName, Transform parent, bool worldPositionStays)
   {
      if (string.IsNullOrEmpty(effectName))
      {
         return null;
      }
      GameObject effect = Create("Effects/" + effectName);
      if (effect && parent)
      {
         effect.transform.SetParent(parent, worldPositionStays);
      }
      return effect;
   }

   /// <summary>
   /// The material of the named shader; with cached false a fresh one each call.
   /// </summary>
   public Material LoadShaderMaterial(string shaderName, bool cached = true)
   {
      Material material;
      if (cached && Materials.TryGetValue(shaderName, out material) && material)
      {
         return material;
      }
      material = Resources.Load<Material>("Materials/" + shaderName);
      if (cached)
      {
         Materials[shaderName] = material;
      }
      return material;
   }

   /// <summary>
   /// Tags the next sprite load with this set, so UnloadSetAssets(setName) can drop it.
   /// </summary>
   public ResourceCache FromSet(string setName)
   {
      NextSet = setName;
      return this;
   }

   /// <summary>
   /// Drops the sprites loaded under the set. There are no asset bundles in this build, so
   /// includeBundles changes nothing.
   /// </summary>
   public void UnloadSetAssets(string setName, bool includeBundles)
   {
      List<string> keys;
      if (setName == null || !SetAssets.TryGetValue(setName, out keys))
      {
         return;
      }
      SetAssets.Remove(setName);
      foreach (string key in keys)
      {
         Sprites.Remove(key);
      }
   }

   /// <summary>
   /// The deck's art: Resources Art/Decks/(row name), or Art/Decks/default.
   /// </summary>
   public IAsyncToken<Sprite> LoadDeckSprite(DeckTemplate deck)
   {
      return LoadSprite(false, deck.RowName, "Art/Decks/" + deck.RowName, "Art/Decks/default");
   }

   /// <summary>
   /// The sprite at Resources/path, or at fallbackPath when path has none. No asset bundles
   /// here, so fromBundle changes nothing.
   /// </summary>
   public IAsyncToken<Sprite> LoadSprite(bool fromBundle, string assetName, string path, string fallbackPath)
   {
      string set = TakeNextSet();
      AsyncToken<Sprite> token = new AsyncToken<Sprite>();
      Sprite sprite = Cached(path, set);
      if (!sprite)
      {
         sprite = Resources.Load<Sprite>(path);
         if (!sprite && !string.IsNullOrEmpty(fallbackPath))
         {
            sprite = Resources.Load<Sprite>(fallbackPath);
         }
         if (!sprite)
         {
            token.Fail(new Exception("No sprite " + assetName + " at " + path + " or " + fallbackPath));
            return token;
         }
         sprite.name = assetName;
         Keep(path, sprite, set);
      }
      token.Succeed(sprite);
      return token;
   }

   /// <summary>
   /// Downloads the image at url into a sprite. The token fails when the download does.
   /// </summary>
   public IAsyncToken<Sprite> LoadSpriteFromURL(string url)
   {
      string set = TakeNextSet();
      AsyncToken<Sprite> token = new AsyncToken<Sprite>();
      Sprite cached = Cached(url, set);
      if (cached)
      {
         token.Succeed(cached);
         return token;
      }
      if (string.IsNullOrEmpty(url))
      {
         token.Fail(new Exception("No url to load a sprite from"));
         return token;
      }
      CoroutineRunner.WwwGet(url, www =>
      {
         Texture2D texture = string.IsNullOrEmpty(www.error) ? www.texture : null;
         if (texture == null)
         {
            token.Fail(new Exception("Download of " + url + " failed: " + www.error));
            return;
         }
         Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
         sprite.name = url;
         Keep(url, sprite, set);
         token.Succeed(sprite);
      });
      return token;
   }

   private string TakeNextSet()
   {
      string set = NextSet;
      NextSet = null;
      return set;
   }

   private Sprite Cached(string key, string set)
   {
      Sprite sprite;
      if (key != null && Sprites.TryGetValue(key, out sprite) && sprite)
      {
         AddToSet(set, key);
         return sprite;
      }
      return null;
   }

   private void Keep(string key, Sprite sprite, string set)
   {
      Sprites[key] = sprite;
      AddToSet(set, key);
   }

   private void AddToSet(string setName, string key)
   {
      if (setName == null)
      {
         return;
      }
      List<string> keys;
      if (!SetAssets.TryGetValue(setName, out keys))
      {
         keys = new List<string>();
         SetAssets[setName] = keys;
      }
      if (!keys.Contains(key))
      {
         keys.Add(key);
      }
   }
}
