/*
 * UIAnim components play from a queue, in order or shuffled, and Update advances the queue frame
 * by frame. Animate fills QueuedAnimIndices and sets NextAnimIndex to 0. Update waits StartDelay
 * before the first anim, IntervalDelay between the rest and FinishDelay after the last, then
 * replays the queue when looping or exits. With WaitToFinishEach the index moves on only when an
 * anim's end callback fires. An optional LoadingPopup blocks input from Animate until ExitAnim,
 * which destroy and abort always reach.
 */
using System;
using System.Collections.Generic;
using MfCommon.Diagnostics;
using MfUnity.Extensions;
using MfUnity.UI.UIAnim;
using UnityEngine;

public class UIAnimGroup : MonoBehaviour {
	public enum WaitType {
		DontWait,
		WaitToFinishEach
	}

	public enum AnimType {
		Sequential,
		Random
	}

	public bool BlockInputDuringAnimation;
	public bool IsLooping;
	public AnimType AnimStyle;
	public WaitType WaitStyle;
	public float StartDelay;
	public float IntervalDelay;
	public float FinishDelay;
	public UIAnim[] UIAnims;
	[NonSerialized]
	public bool IsCompleted;
	/// <summary>
	/// -1 means idle; Update does nothing until Animate sets it to 0.
	/// </summary>
	private int NextAnimIndex = -1;
	private int[] QueuedAnimIndices;
	private float AnimTime;
	private LoadingPopup BlockInputPopup;
	private Action<UIAnim> OnUIAnimPlayed;

	public bool IsPlaying {
		get {
			if (UIAnims != null) {
				for (int i = 0; i < UIAnims.Length; i++) {
					if (UIAnims[i].IsPlaying) return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// A looping group, or one waiting between anims, keeps its queue and input block here, so
	/// Update carries on after re-enable.
	/// </summary>
	void OnDisable() {
		if (IsPlaying && !IsLooping) {
			ExitAnim();
		}
	}

	/// <summary>
	/// A group destroyed before it ended, e.g. while waiting out its start delay, releases the input block.
	/// </summary>
	void OnDestroy() {
		ExitAnim();
	}

	public void SetUIAnims(UIAnim[] anims) {
		UIAnims = anims;
	}

	public void Animate(Action<UIAnim> onUIAnimPlayed = null, int startIndex = 0, int numberToAnimate = 0) {
		Animate(AnimStyle, onUIAnimPlayed, startIndex, numberToAnimate);
	}

	public void Animate(AnimType animStyle, Action<UIAnim> onUIAnimPlayed = null, int startIndex = 0, int numberToAnimate = 0) {

		if (UIAnims == null) {
			Assert.Never("Tried to animate a UIAnimGroup that does not have any UIAnims");
			return;
		}

		// A group already playing has its playing anims aborted before the queue is rebuilt.
		if (IsPlaying) { //Handle animate early end/abort
			AbortAnim();
		}

		OnUIAnimPlayed = onUIAnimPlayed;
		// Zero means every anim from startIndex onward. For Random a given count must not exceed
		// them, or indexing the shuffled list fails.
		QueuedAnimIndices = new int[numberToAnimate == 0 ? UIAnims.Length - startIndex : numberToAnimate];
		AnimStyle = animStyle;
		AnimTime = 0;
		if (animStyle == AnimType.Random) {
			var indices = new List<int>();
			for (var i = startIndex; i < UIAnims.Length; i++) {
				// Inserting each index at a random position from 0 to Count gives a shuffled list;
				// the first QueuedAnimIndices.Length entries are taken.
				indices.Insert(UnityEngine.Random.Range(0, indices.Count + 1), i);
			}
			for (var i = 0; i < QueuedAnimIndices.Length; i++) {
				QueuedAnimIndices[i] = indices[i];
			}
		}
		else {
			for (var i = 0; i < QueuedAnimIndices.Length; i++) {
				// With a count larger than the anims left, the clamp repeats the last one; e.g. 5
				// anims, startIndex 3, count 4 queue 3, 4, 4, 4.
				QueuedAnimIndices[i] = Mathf.Clamp(startIndex + i, 0, UIAnims.Length - 1);
			}
		}
		NextAnimIndex = 0;

		if (BlockInputDuringAnimation) {
			if (!BlockInputPopup) {
				BlockInputPopup = LoadingPopup.Create(22/*higher than NotificationAlert(21)and lower than LoadingPopup of AWS*/);
			}
		}
		else if (BlockInputPopup) {
			BlockInputPopup.Close();
			BlockInputPopup = null;
		}
	}

	void Update() {
		if (NextAnimIndex < 0) return;

		if (NextAnimIndex < QueuedAnimIndices.Length) {
			// With WaitToFinishEach the timer stops while the current anim plays, so IntervalDelay
			// counts from that anim's end.
			if (GetCurrentUIAnim().IsPlaying && WaitStyle == WaitType.WaitToFinishEach) return;
			AnimTime += Time.deltaTime;
			// E.g. with StartDelay 0.5, IntervalDelay 0.2 and DontWait, three anims start at 0.5,
			// 0.7 and 0.9 seconds.
			if ((NextAnimIndex == 0 && AnimTime >= StartDelay) || (NextAnimIndex > 0 && AnimTime >= IntervalDelay)) {
				PlayNextUIAnim();
			}
		}
		else {
			// Reached once the index passes the last slot, so FinishDelay counts from the last
			// anim's end with WaitToFinishEach and from its start otherwise.
			AnimTime += Time.deltaTime;
			if (AnimTime >= FinishDelay) {
				if (IsLooping) {
					// A loop replays the first queued anim at once, skipping StartDelay, and
					// reuses the same order, so a Random queue is not reshuffled.
					NextAnimIndex = 0;
					PlayNextUIAnim();
				}
				else {
					ExitAnim();
				}
			}
		}
	}

	void PlayNextUIAnim() {
		var nextUIAnim = GetCurrentUIAnim();
		AnimTime = 0;
		if (WaitStyle == WaitType.WaitToFinishEach) {
			// The end callback advances the queue, so Update stays on this anim until it finishes.
			nextUIAnim.Animate(AdvanceAnimIndex);
		}
		else {
			nextUIAnim.Animate();
			AdvanceAnimIndex();
		}
		// The callback receives each anim as it starts, looped replays included.
		OnUIAnimPlayed.SafeInvoke(nextUIAnim);
	}

	UIAnim GetCurrentUIAnim() {
		int queuedAnimIndex = 0;
		// Otherwise queuedAnimIndex stays 0 after the assert.
		if (QueuedAnimIndices.IsValidIndex(NextAnimIndex)) {
			queuedAnimIndex = QueuedAnimIndices[NextAnimIndex];
		}
		else {
			Assert.Never(Core.Logging.LC.J_UI, "Invalid NextAnimIndex: {0} in object: {1}. QueuedAnimIndices.Length: {2}", NextAnimIndex, name, QueuedAnimIndices.Length);
		}

		var ret = UIAnims.GetOrDefault(queuedAnimIndex);
		Assert.IsNotNull(ret, Core.Logging.LC.J_UI, "Invalid queuedAnimIndex: {0} in object: {1}. QueuedAnimIndices.Length: {2}, UIAnims.Length: {3}", NextAnimIndex, name, QueuedAnimIndices.Length, UIAnims.Length);

		return ret;
	}

	void AdvanceAnimIndex() {
		NextAnimIndex++;
	}

	/// <summary>
	/// ExitAnim leaves playing anims running; AbortAnim is the path that stops them first.
	/// </summary>
	void ExitAnim() {
		AnimTime = 0;
		NextAnimIndex = -1;

		if (BlockInputPopup) {
			BlockInputPopup.Close();
			BlockInputPopup = null;
		}
	}

	/// <summary>
	/// Ends every playing anim before resetting, so Animate can rebuild the queue from a stopped
	/// state.
	/// </summary>
	public void AbortAnim() {
		foreach (var uiAnim in UIAnims) {
			if (uiAnim.IsPlaying) {
				uiAnim.OnAnimateEnd(justAbort: true, forceStopTween: true);
			}
		}
		ExitAnim();
	}
}
