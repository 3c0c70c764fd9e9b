/*
 * On each focus, shows one preview item per entry in MoreGamesData.GamesList under
 * GameItemsAnchor. Cached items are reused by index, and new ones are created from the UI resource
 * only when the cache is short. Extra cached items are hidden, not destroyed; for example, 3 games
 * with 5 cached items reuse items 0 to 2 and hide 3 and 4.
 */
using System.Collections.Generic;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.UI.Set;
using UnityEngine;

public class MoreGamesSet : Set
{
    #region Members

    [Header("MoreGamesSet")]

    public Transform GameItemsAnchor;

    private List<PreviewGameItem> PreviewGameItemsCache = new List<PreviewGameItem>();

    #endregion Members

    #region Methods

    public override void OnSetFocus()
    {
        base.OnSetFocus();

        int index = 0;
        for (; index < GameData.MoreGamesData.GamesList.Count; index++)
        {
            var item = PreviewGameItemsCache.GetOrDefault(index);
            if (!item)
            {
                item = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PreviewGameItem")).GetComponent<PreviewGameItem>();
                item.transform.SetParent(GameItemsAnchor, false);
                PreviewGameItemsCache.Add(item);
            }

            item.SetPreviewGame(GameData.MoreGamesData.GamesList[index]);
            item.gameObject.SetActive(true);
        }

        // Here index equals the game count, so only the surplus cached items are hidden.
        for (; index < PreviewGameItemsCache.Count; index++)
        {
            PreviewGameItemsCache[index].gameObject.SetActive(false);
        }
    }

    #endregion Methods
}
