/*
 * Closes popups, on back by default, through CloseUIAnim when one is set, and keeps a loading
 * popup up until that animation ends.
 */
using System;
using MfUnity.Extensions;
using MfUnity.UI.UIAnim;
using UnityEngine;

public abstract class Popup : Set
{
	public UIAnim CloseUIAnim;
	public GameObject BlurPanel;

	protected void PlayCloseAnim(Action onAnimateEnd = null)
	{
		if(CloseUIAnim)
		{
			var waiting = LoadingPopup.Create();

			CloseUIAnim.Animate(() =>
			{
				using(Manager.AllTogether())
				{
					waiting.Close();
					CloseSet();
					// The callback runs after CloseSet, inside the same AllTogether scope.
					onAnimateEnd.SafeInvoke();
				}
			});
		}
		else
		{
			using(Manager.AllTogether())
			{
				CloseSet();
				onAnimateEnd.SafeInvoke();
			}
		}			
	}

	public override void OnBackClicked()
	{
		PlayCloseAnim ();
	}
}
