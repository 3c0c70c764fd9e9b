// Stand-in for the maker's global extension methods (reached from files that import none of the framework).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MfUnity.Util;
using UnityEngine;
using UnityEngine.UI;

public static class MfGlobalExtensions
{
    private static readonly ConditionalWeakTable<Image, object> sPendingSprite = new ConditionalWeakTable<Image, object>();

    /// <summary>list[index], or defaultValue when index is outside the list (or the list is null).</summary>
    public static T GetOrDefault<T>(this IList<T> list, int index, T defaultValue = default(T))
    {
        return list != null && index >= 0 && index < list.Count ? list[index] : defaultValue;
    }

    /// <summary>dictionary[key], or defaultValue when the key is absent.</summary>
    public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
    {
        TValue value;
        return dictionary != null && key != null && dictionary.TryGetValue(key, out value) ? value : defaultValue;
    }

    /// <summary>Shows the sprite when the token delivers it, unless the image is gone or was given another sprite since.</summary>
    public static void SetSprite(this Image image, IAsyncToken<Sprite> token)
    {
        if (token == null)
        {
            return;
        }
        sPendingSprite.AddOrUpdate(image, token);
        token.OnSuccess(sprite =>
        {
            object latest;
            if (image && sPendingSprite.TryGetValue(image, out latest) && latest == token)
            {
                sPendingSprite.Remove(image);
                image.sprite = sprite;
            }
        });
    }
}
