/*
 * Tells a short press from a hold of three seconds or more. Update measures the hold while the
 * pointer is down, and OnPointerUp either toggles auto spin after a long hold or handles a normal
 * click, then always refreshes the root's buttons.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIGame25AutoSpin : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	private float downTime = -1f;

	private float longClickTime = -1f;

	private float downClickTime = -1f;

	private void Start()
	{
	}

	private void Update()
	{
		if (downTime != -1f)
		{
			// When the hold reaches 3 s, tracking stops and longClickTime stays at 3 or more, so
			// the release counts as a long press.
			longClickTime = Time.time - downTime;
			if (longClickTime >= 3f)
			{
				downTime = -1f;
			}
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		downTime = Time.time;
		downClickTime = Time.time;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		downTime = -1f;
		if (longClickTime >= 3f)
		{
			if (base.name == "ButtonSpin")
			{
				UIGame25Root.Instance().PlayPressSpinSound();
				LMMonoSingleton<SoundManager>.GetInstance().SEFadeIn(LMMonoSingleton<LocManager>.GetInstance().GetAudioName(NostrumGemsEvent.NostrumGems_GAME_AUTOSTART));
			}
			if (UIGame25Root.Instance().IsAutoSpin())
			{
				UIGame25Root.Instance().SetAutoSpin(autoSpin: false);
			}
			else
			{
				UIGame25Root.Instance().SetAutoSpin(autoSpin: true);
			}
			// Reset so the next short press is not read as long.
			longClickTime = -1f;
		}
		else if (base.name == "ButtonSpin")
		{
			UIGame25Root.Instance().PlayPressSpinSound();
			LMMonoSingleton<SoundManager>.GetInstance().SEFadeIn(LMMonoSingleton<LocManager>.GetInstance().GetAudioName(NostrumGemsEvent.NostrumGems_GAME_START));
		}
		else if (UIGame25Root.Instance().stop == UIGame25Root.c.noClick && Time.time - downClickTime <= 3f)
		{
			UIGame25Root.Instance().stop = UIGame25Root.c.noClick;
			UIGame25Root.Instance().ShowCanClickStopBtns();
		}
		UIGame25Root.Instance().MsgBtns();
	}
}
