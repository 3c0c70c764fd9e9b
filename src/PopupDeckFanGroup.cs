/*
 * Fan group that builds each deck item by instantiating the PopupDeckButton prefab under UI/Popups
 * through ResourceCache.
 */
using UnityEngine;
using MfUnity.UI.UIAnim;
using MfUnity.Util;
using MfCommon.Diagnostics;
using Core.Logging;

public class PopupDeckFanGroup : DeckFanGroup
{
	protected override DeckButton GetDeckItem()
	{
		return ResourceCache.Inst.Create(UnixyPath.Combine("UI", "Popups", "PopupDeckButton")).GetComponent<PopupDeckButton>();
	}
}
