/*
 * A hand-built coroutine state machine waits 4 seconds, shows the countdown root, plays its Spine
 * animation "xipai" once on track 0, and plays the shuffle sound four times with waits of 0.6,
 * 0.6, 0.4 and 0.4 seconds. It then clears the owner's xipaiCoroutine field. Dispose and Cancel
 * end it early.
 */
using qb;
using UnityEngine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using StartScene;
using UI.Title;
using System;
using Spine;

public partial class RootForPointGame : MonoBehaviour
{
	private sealed partial class SpineAnimationIterator : IEnumerator, IDisposable, IEnumerator<object>
	{
		public bool MoveNext()
		{
			int state = State;
			// Pre-set to -1 so a step that does not assign a new state leaves the iterator
			// finished.
			State = -1;
			switch (state)
			{
				case 0:
					return YieldAndContinue(new WaitForSeconds(4f), 1);
				case 1:
					Owner.mGame4CutdownRoot.SetActive(true);
					ShuffleAnimation = Owner.mGame4CutdownRoot.GetComponent<SkeletonAnimation>().AnimationState;
					// Track 0 with loop false, so the animation plays once.
					ShuffleAnimation.SetAnimation(0, "xipai", false);
					PlayShuffleSound();
					return YieldAndContinue(new WaitForSeconds(0.6f), 2);
				case 2:
					PlayShuffleSound();
					return YieldAndContinue(new WaitForSeconds(0.6f), 3);
				case 3:
					PlayShuffleSound();
					return YieldAndContinue(new WaitForSeconds(0.4f), 4);
				case 4:
					PlayShuffleSound();
					return YieldAndContinue(new WaitForSeconds(0.4f), 5);
				case 5:
					// Runs after the last 0.4-second wait.
					Owner.xipaiCoroutine = null;
					State = -1;
					return false;
				default:
					return false;
			}
		}

		private bool YieldAndContinue(object current, int nextState)
		{
			CurrentValue = current;
			// After Dispose or Cancel, State stays -1, so this wait is still yielded but the next
			// MoveNext returns false.
			if (!DisposeRequested)
			{
				State = nextState;
			}
			return true;
		}

		private static void PlayShuffleSound()
		{
			LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SHUFFLE_CARD));
		}

		private object CurrentObject()
		{
			return CurrentValue;
		}

		public void Dispose()
		{
			DisposeRequested = true;
			State = -1;
		}

		object IEnumerator.Current
		{
			get
			{
				return CurrentValue;
			}
		}

		object IEnumerator<object>.Current
		{
			get
			{
				return CurrentGeneric();
			}
		}

		public bool Advance()
		{
			return MoveNext();
		}

		public void Cancel()
		{
			DisposeRequested = true;
			State = -1;
		}

		public void Reset()
		{
			// Restarting is not supported.
			throw new NotSupportedException();
		}

		public void Rewind()
		{
			throw new NotSupportedException();
		}

		private object CurrentGeneric()
		{
			return CurrentValue;
		}
	}

	public enum CardFace
	{
		/// <summary>
		/// Values run from 0 here to Card_Point_Six at 7.
		/// </summary>
		Card_Back,
		Card_Front,
		Card_Point_One,
		Card_Point_Two,
		Card_Point_Three,
		Card_Point_Four,
		Card_Point_Five,
		Card_Point_Six,
	}

	public delegate void ActionCallback();
}
