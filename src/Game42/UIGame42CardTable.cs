/*
 * Lays out played cards as a middle item plus a left chain and a right chain. Each item is shown
 * by two clones, one under m_ContentH and one under m_ContentV, kept in step. An incoming
 * TableSnapshot is compared with the stored _data, and only a difference rebuilds the table: mid
 * first, then each chain in order, because every Create method positions its item from the last
 * one placed. Items are pooled by orientation in _itemCacheLst. Try-put items sit in the same
 * lists until ClearTryPutItems removes them. Two coroutines fly cards onto an end with DOTween,
 * then update the deck trackers and slide the content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace Game42
{
	internal class UIGame42CardTable : MonoBehaviour
	{
		/// <summary>
		/// Parent for the first clone of every Item. Every Item method acts on both clones, so the
		/// two layouts stay in step.
		/// </summary>
		[SerializeField]
		private RectTransform m_ContentH;

		[SerializeField]
		private RectTransform m_ContentV;

		/// <summary>
		/// Templates cloned by GetCachedItem, one per orientation. Start deactivates them so only
		/// the clones appear on the table.
		/// </summary>
		[SerializeField]
		private UIGame42Card m_CardVertical;

		[SerializeField]
		private UIGame42Card m_CardHorizontal;

		/// <summary>
		/// Cards that make the first, longer leg of a fly toward the target item: the H card for
		/// the horizontal whirl and m_ContentH, the V card for the vertical whirl and m_ContentV.
		/// </summary>
		[SerializeField]
		private UIGame42Card m_CardFlyH;

		[SerializeField]
		private UIGame42Card m_CardFlyV;

		/// <summary>
		/// Cards for the short final leg onto the placed item. They are chosen by content root and
		/// by the target item's orientation; the mapping is spelled out in both coroutines.
		/// </summary>
		[SerializeField]
		private UIGame42Card m_TableFlyHorizntalH;

		[SerializeField]
		private UIGame42Card m_TableFlyVerticalH;

		[SerializeField]
		private UIGame42Card m_TableFlyHorizntalV;

		[SerializeField]
		private UIGame42Card m_TableFlyVerticalV;

		/// <summary>
		/// Receive the per-index counts from UpdateDeckTracker. They are shown only while
		/// _isMePlaying is set.
		/// </summary>
		[SerializeField]
		private UIGame42DeckTracker m_DeckTrackerH;

		[SerializeField]
		private UIGame42DeckTracker m_DeckTrackerV;

		/// <summary>
		/// Last snapshot built or played. IsSameTable compares incoming data against it to choose
		/// between rebuilding and refreshing.
		/// </summary>
		private UIGame42CardTable.TableSnapshot _data;

		/// <summary>
		/// Every first left or right item is positioned from this item, so it must be set before
		/// any side item is created.
		/// </summary>
		private UIGame42CardTable.Item _midItem;

		/// <summary>
		/// Try-put items added by GetTryPutPaths. They sit inside _midItem, _leftItems and
		/// _rightItems like placed items until ClearTryPutItems takes them out.
		/// </summary>
		private UIGame42CardTable.Item _tryPutMidItem;

		private UIGame42CardTable.Item _tryPutLeftItem;

		private UIGame42CardTable.Item _tryPutRightItem;

		/// <summary>
		/// Kept so that a new move can kill the running one on the same RectTransform before
		/// starting.
		/// </summary>
		private Tweener _contentMoveH;

		private Tweener _contentMoveV;

		/// <summary>
		/// Fly tweens kept so ResetFlying can kill them. _flycardPstH is also reused for the final
		/// leg of each fly.
		/// </summary>
		private Tweener _flycardPstH;

		private Tweener _flycardRotH;

		private Tweener _flycardScaleH;

		private Tweener _flycardPstV;

		private Tweener _flycardRotV;

		private Tweener _flycardScaleV;

		/// <summary>
		/// Gates both deck tracker visibility and count updates.
		/// </summary>
		private bool _isMePlaying;

		private static readonly float _content_top_offset_max_x_ = -75f;

		private static readonly float _content_top_offset_x_ = -39f;

		/// <summary>
		/// Offsets indexed by GetContentOffset. The index starts at 2 and moves at most two steps
		/// either way, so it always stays within these five entries.
		/// </summary>
		private static readonly float[] _content_mid_x_ = new float[] { 141f, 105f, 33f, -39f, -75f };

		private static readonly float _content_bot_offset_x_ = 105f;

		private static readonly float _content_bot_offset_max_x_ = 141f;

		/// <summary>
		/// Budget a row gets on its first run out from the middle item. Rows started after a turn
		/// get twice this.
		/// </summary>
		private readonly int _line_max_score_ = 10;

		private readonly int _row_max_score_ = 2;

		/// <summary>
		/// Y thresholds for the last item on each side. Past the inner value the content shifts one
		/// step; past the outer value it shifts two.
		/// </summary>
		private readonly float _content_card_top_nomove_max_ = 405f;

		private readonly float _content_card_top_nomove__ = 314f;

		private readonly float _content_card_bot_nomove__ = -314f;

		private readonly float _content_card_bot_nomove_max_ = -405f;

		/// <summary>
		/// Every Item ever created. Entries are never removed, only flagged inactive by HideItem
		/// and handed out again.
		/// </summary>
		private List<UIGame42CardTable.Item> _itemCacheLst = new List<UIGame42CardTable.Item>();

		/// <summary>
		/// Order matters: the last entry of each list is the anchor for the next item on that side.
		/// </summary>
		private List<UIGame42CardTable.Item> _leftItems = new List<UIGame42CardTable.Item>();

		private List<UIGame42CardTable.Item> _rightItems = new List<UIGame42CardTable.Item>();

		/// <summary>
		/// Starts at _content_mid_x_[2], which is 33, the value GetContentOffset returns when
		/// neither chain reaches a threshold.
		/// </summary>
		private float _curContentX = _content_mid_x_[2];

		/// <summary>
		/// Snaps or tweens both content roots to the GetContentOffset value. The same number drives
		/// Y on m_ContentH and X on m_ContentV. Each running tween is killed first so two 1-second
		/// moves never fight over the same RectTransform.
		/// </summary>
		private void MoveContent(bool animate)
		{
			this._curContentX = this.GetContentOffset();
			if (animate)
			{
				if (this._contentMoveH != null)
				{
					this._contentMoveH.Kill(false);
				}
				if (this.m_ContentH != null)
				{
					this._contentMoveH = this.m_ContentH.DOAnchorPosY(this._curContentX, 1f, false).SetEase(Ease.InOutCubic);
				}
				if (this._contentMoveV != null)
				{
					this._contentMoveV.Kill(false);
				}
				if (this.m_ContentV != null)
				{
					this._contentMoveV = this.m_ContentV.DOAnchorPosX(this._curContentX, 1f, false).SetEase(Ease.InOutCubic);
				}
			}
			else
			{
				if (this.m_ContentH != null)
				{
					this.m_ContentH.anchoredPosition = new Vector2(0f, this._curContentX);
				}
				if (this.m_ContentV != null)
				{
					this.m_ContentV.anchoredPosition = new Vector2(this._curContentX, 0f);
				}
			}
		}

		/// <summary>
		/// Does nothing when the flag is unchanged, so repeated calls don't replay ShowRoot or
		/// HideRootAnimated. Counts are recomputed only when turning on, since UpdateDeckTracker
		/// returns early while off.
		/// </summary>
		internal void SetMePlaying(bool isMePlaying)
		{
			bool flag = this._isMePlaying == isMePlaying;
			if (!flag)
			{
				this._isMePlaying = isMePlaying;
				if (this.m_DeckTrackerH != null)
				{
					bool isMePlaying1 = this._isMePlaying;
					if (isMePlaying1)
					{
						this.m_DeckTrackerH.ShowRoot();
					}
					else
					{
						this.m_DeckTrackerH.HideRootAnimated();
					}
				}
				if (this.m_DeckTrackerV != null)
				{
					bool isMePlaying2 = this._isMePlaying;
					if (isMePlaying2)
					{
						this.m_DeckTrackerV.ShowRoot();
					}
					else
					{
						this.m_DeckTrackerV.HideRootAnimated();
					}
				}
				bool isMePlaying3 = this._isMePlaying;
				if (isMePlaying3)
				{
					this.UpdateDeckTracker();
				}
			}
		}

		/// <summary>
		/// Used before a new play animation. It kills leftover fly tweens, hides all fly cards,
		/// drops try-put items and snaps the content without a tween.
		/// </summary>
		internal void ResetFlyingAndContent()
		{
			this.ResetFlying();
			this.MoveContent(false);
		}

		/// <summary>
		/// Wraps the arguments in a TableSnapshot and leaves ApplyTableData to decide whether
		/// anything must be rebuilt.
		/// </summary>
		internal void SetTableState(bool isHidden, GAPLEProto.cardPutInTable midCard, GAPLEProto.cardPutInTable[] leftCards, GAPLEProto.cardPutInTable[] rightCards)
		{
			UIGame42CardTable.TableSnapshot data = new UIGame42CardTable.TableSnapshot
			{
				IsHidden = isHidden,
				MidCard = midCard,
				LeftCards = leftCards,
				RightCards = rightCards
			};
			this.ApplyTableData(data);
		}

		/// <summary>
		/// Inits every fly card and tracker. ResetFlying then hides all fly cards, so none shows
		/// before the first animation.
		/// </summary>
		private void Start()
		{
			if (this.m_CardVertical != null)
			{
				this.m_CardVertical.gameObject.SetActive(false);
			}
			if (this.m_CardHorizontal != null)
			{
				this.m_CardHorizontal.gameObject.SetActive(false);
			}
			if (this.m_CardFlyH != null)
			{
				this.m_CardFlyH.Init();
			}
			if (this.m_CardFlyV != null)
			{
				this.m_CardFlyV.Init();
			}
			if (this.m_TableFlyHorizntalH != null)
			{
				this.m_TableFlyHorizntalH.Init();
			}
			if (this.m_TableFlyVerticalH != null)
			{
				this.m_TableFlyVerticalH.Init();
			}
			if (this.m_TableFlyHorizntalV != null)
			{
				this.m_TableFlyHorizntalV.Init();
			}
			if (this.m_TableFlyVerticalV != null)
			{
				this.m_TableFlyVerticalV.Init();
			}
			if (this.m_DeckTrackerH != null)
			{
				this.m_DeckTrackerH.Init();
			}
			if (this.m_DeckTrackerV != null)
			{
				this.m_DeckTrackerV.Init();
			}
			this.ResetFlying();
		}

		/// <summary>
		/// None puts all three try-put items back on ActivateTryPut, and Mid highlights only the
		/// mid item. Left or Right highlights the chosen item and returns the opposite one to
		/// ActivateTryPut, so switching ends moves the highlight rather than adding a second one.
		/// Null items are skipped.
		/// </summary>
		internal void SetTryPutState(UIGame42CardTable.TryPutTarget target)
		{
			if (target != UIGame42CardTable.TryPutTarget.None)
			{
				if (target != UIGame42CardTable.TryPutTarget.Mid)
				{
					UIGame42CardTable.Item highlightItem = (target == UIGame42CardTable.TryPutTarget.Left) ? this._tryPutLeftItem : this._tryPutRightItem;
					UIGame42CardTable.Item otherItem = (target == UIGame42CardTable.TryPutTarget.Left) ? this._tryPutRightItem : this._tryPutLeftItem;
					if (highlightItem != null)
					{
						highlightItem.HighlightCards();
					}
					if (otherItem != null)
					{
						otherItem.ActivateTryPut();
					}
				}
				else
				{
					if (this._tryPutMidItem != null)
					{
						this._tryPutMidItem.HighlightCards();
					}
				}
			}
			else
			{
				if (this._tryPutMidItem != null)
				{
					this._tryPutMidItem.ActivateTryPut();
				}
				if (this._tryPutLeftItem != null)
				{
					this._tryPutLeftItem.ActivateTryPut();
				}
				if (this._tryPutRightItem != null)
				{
					this._tryPutRightItem.ActivateTryPut();
				}
			}
		}

		/// <summary>
		/// Returns scores in the order mid, left chain, right chain. Try-put items still in the
		/// lists are included.
		/// </summary>
		internal int[] CollectOccupiedIds()
		{
			List<int> cardIndexs = new List<int>();
			if (this._midItem != null)
			{
				cardIndexs.Add(this._midItem.Score);
			}
			this._leftItems.ForEach(delegate(UIGame42CardTable.Item item)
			{
				cardIndexs.Add(item.Score);
			});
			this._rightItems.ForEach(delegate(UIGame42CardTable.Item item)
			{
				cardIndexs.Add(item.Score);
			});
			return cardIndexs.ToArray();
		}

		/// <summary>
		/// Flies a card from position to a try-put item in two legs. The whirl's fly card spends
		/// 80% of 0.2 s (0.16 s) reaching a point near the target, then a table fly card covers the
		/// last 0.04 s and the item's cards are shown. The partner try-put item on the other end is
		/// hidden first. The opening yield defers all setup to the next frame.
		/// </summary>
		internal IEnumerator PlayFlyCardsCoroutine(UIGame42CardTable.TryPutTarget type, int score, Vector3 position, UIWhirlScp.ForwardType whirlAnimation)
		{
			yield return null;
			UIGame42Card flyCard = (whirlAnimation == UIWhirlScp.ForwardType.Horizontal) ? this.m_CardFlyH : this.m_CardFlyV;
			if (flyCard == null)
			{
				yield break;
			}
			flyCard.gmg(Vector3.one * 1.5f);
			flyCard.glv(score);
			flyCard.gme(flyCard.transform.parent.localEulerAngles * -1f);
			flyCard.gly(position);
			// A high sibling index draws the fly card after the siblings before it.
			flyCard.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
			UIGame42CardTable.Item sourceItem;
			UIGame42CardTable.Item partnerItem;
			if (type == UIGame42CardTable.TryPutTarget.Right)
			{
				sourceItem = this._tryPutRightItem;
				partnerItem = this._tryPutLeftItem;
			}
			else if (type == UIGame42CardTable.TryPutTarget.Left)
			{
				sourceItem = this._tryPutLeftItem;
				partnerItem = this._tryPutRightItem;
			}
			else
			{
				sourceItem = this._tryPutMidItem;
				partnerItem = null;
			}
			if (partnerItem != null)
			{
				partnerItem.HideItem();
			}
			// Ends quietly when no try-put item exists for the target; the partner has already
			// been hidden by then.
			if (sourceItem == null)
			{
				yield break;
			}
			flyCard.glk();
			Vector3 startRotation;
			// The rotation matches how the target is laid. Horizontal items turn 90 degrees, or
			// -90 when reversed; vertical items stay at 0, or turn -180 when reversed.
			if (sourceItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal)
			{
				startRotation = sourceItem.IsReversed ? new Vector3(0f, 0f, -90f) : new Vector3(0f, 0f, 90f);
			}
			else
			{
				startRotation = sourceItem.IsReversed ? new Vector3(0f, 0f, -180f) : Vector3.zero;
			}
			Vector2 startPosition = sourceItem.GetAnchorPosition();
			// Stops 10% short of the target along the line from the fly card, as traced in
			// GetApproachPoint.
			Vector2 approachPosition = this.GetApproachPoint(flyCard.gmb(), startPosition);
			float flyDuration = 0.2f;
			this._flycardPstH = flyCard.glz(approachPosition, flyDuration * 0.8f);
			this._flycardRotH = flyCard.gmf(startRotation, flyDuration * 0.8f);
			this._flycardScaleH = flyCard.gmi(Vector3.one * 1.3f, flyDuration * 0.8f);
			LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<Game42LocManager>.GetInstance().hec(CardGameEvent.GAME_TURN));
			// The three tweens share one duration and run together, so waiting on each in turn
			// ends when the last one finishes.
			yield return this._flycardPstH.WaitForCompletion();
			yield return this._flycardRotH.WaitForCompletion();
			yield return this._flycardScaleH.WaitForCompletion();
			flyCard.gll();
			UIGame42Card tableCard;
			// For the vertical whirl, a horizontal item uses m_TableFlyVerticalV and a vertical
			// item uses m_TableFlyHorizntalV. For the horizontal whirl they use
			// m_TableFlyHorizntalH and m_TableFlyVerticalH.
			if (whirlAnimation == UIWhirlScp.ForwardType.Vertical)
			{
				tableCard = (sourceItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal) ? this.m_TableFlyVerticalV : this.m_TableFlyHorizntalV;
			}
			else
			{
				tableCard = (sourceItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal) ? this.m_TableFlyHorizntalH : this.m_TableFlyVerticalH;
			}
			tableCard.glv(score);
			// glw is called only for reversed items, as in Item.SetCard, so the fly card matches
			// the placed one.
			bool isReversed = sourceItem.IsReversed;
			if (isReversed)
			{
				tableCard.glw();
			}
			tableCard.glk();
			tableCard.glp();
			tableCard.glx(approachPosition);
			tableCard.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
			this._flycardPstH = tableCard.glz(startPosition, flyDuration * 0.2f);
			yield return this._flycardPstH.WaitForCompletion();
			tableCard.gll();
			sourceItem.ShowCards();
		}

		/// <summary>
		/// Plays a confirmed move. The snapshot is stored, the played item is added or reused on
		/// the chosen end, and up to two cards from contentCards fly to it with the two-leg scheme:
		/// 0.56 s, then 0.14 s. Index 0 pairs with m_ContentH and index 1 with m_ContentV, so
		/// contentCards needs at least two entries. It ends by refreshing counts, tweening the
		/// content and waiting 1 s for that tween.
		/// </summary>
		internal IEnumerator PlayTableCardsRoutine(UIGame42CardTable.TableSnapshot data, bool fromLeft, int score, UIGame42Card[] contentCards)
		{
			// Try-put items are out of the lists after this, so the last entry checked below is a
			// placed item.
			this.ResetFlyingAndContent();
			this.ClearTryPutItems();
			// Storing the snapshot here means a later ApplyTableData with the same data passes
			// IsSameTable and only refreshes visuals.
			this._data = data;
			UIGame42CardTable.Item targetItem;
			// A hidden snapshot always puts the card in as the middle item, whatever fromLeft
			// says.
			if (this._data.IsHidden)
			{
				targetItem = this.AddItem(data.MidCard, UIGame42CardTable.TableSide.Mid);
			}
			else if (fromLeft)
			{
				// A new item is added only when the side's last score differs from score. If it
				// already matches, that item is reused so it isn't placed twice; for example, a
				// left chain ending in 12 with score 12 skips AddItem.
				if (this._leftItems.Count == 0 || this._leftItems[this._leftItems.Count - 1].Score != score)
				{
					targetItem = this.AddItem(data.LeftCards[data.LeftCards.Length - 1], UIGame42CardTable.TableSide.Left);
				}
				else
				{
					targetItem = this._leftItems[this._leftItems.Count - 1];
				}
			}
			else if (this._rightItems.Count == 0 || this._rightItems[this._rightItems.Count - 1].Score != score)
			{
				targetItem = this.AddItem(data.RightCards[data.RightCards.Length - 1], UIGame42CardTable.TableSide.Right);
			}
			else
			{
				targetItem = this._rightItems[this._rightItems.Count - 1];
			}
			// glu is called on the target before the fly; ShowCards switches it to glp at the end.
			targetItem.RevealCardsAlt();
			Vector3 flyRotation;
			if (targetItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal)
			{
				flyRotation = targetItem.IsReversed ? new Vector3(0f, 0f, -90f) : new Vector3(0f, 0f, 90f);
			}
			else
			{
				flyRotation = targetItem.IsReversed ? new Vector3(0f, 0f, -180f) : Vector3.zero;
			}
			// Final-leg destinations: the target's clone in each content root.
			Vector2 leftStart = targetItem.HorizontalCard.gmb();
			Vector2 rightStart = targetItem.VerticalCard.gmb();
			Vector2 leftTarget = Vector2.zero;
			Vector2 rightTarget = Vector2.zero;
			// Stays 0 when neither card can fly. That skips the animation block, and the target is
			// simply shown.
			float flyDuration = 0f;
			// The source card is placed under the fly card's parent only while gmb and gmh are
			// read. It is then returned to its own parent and hidden with gll.
			if (contentCards[0] != null && this.m_ContentH != null && this.m_CardFlyH != null)
			{
				Transform parentH = contentCards[0].transform.parent;
				contentCards[0].transform.SetParent(this.m_CardFlyH.transform.parent);
				this.m_CardFlyH.glv(score);
				this.m_CardFlyH.glx(contentCards[0].gmb());
				this.m_CardFlyH.gme(Vector3.zero);
				this.m_CardFlyH.gmg(contentCards[0].gmh());
				this.m_CardFlyH.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
				this.m_CardFlyH.glk();
				contentCards[0].transform.SetParent(parentH);
				contentCards[0].gll();
				flyDuration = 0.7f;
				leftTarget = this.GetApproachPoint(this.m_CardFlyH.gmb(), leftStart);
				this._flycardPstH = this.m_CardFlyH.glz(leftTarget, flyDuration * 0.8f);
				this._flycardRotH = this.m_CardFlyH.gmf(flyRotation, flyDuration * 0.8f);
				this._flycardScaleH = this.m_CardFlyH.gmi(Vector3.one * 1.3f, flyDuration * 0.8f);
			}
			if (contentCards[1] != null && this.m_ContentV != null && this.m_CardFlyV != null)
			{
				Transform parentV = contentCards[1].transform.parent;
				contentCards[1].transform.SetParent(this.m_CardFlyV.transform.parent);
				this.m_CardFlyV.glv(score);
				this.m_CardFlyV.glx(contentCards[1].gmb());
				this.m_CardFlyV.gme(Vector3.zero);
				this.m_CardFlyV.gmg(contentCards[1].gmh());
				this.m_CardFlyV.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
				this.m_CardFlyV.glk();
				contentCards[1].transform.SetParent(parentV);
				contentCards[1].gll();
				flyDuration = 0.7f;
				rightTarget = this.GetApproachPoint(this.m_CardFlyV.gmb(), rightStart);
				this._flycardPstV = this.m_CardFlyV.glz(rightTarget, flyDuration * 0.8f);
				this._flycardRotV = this.m_CardFlyV.gmf(flyRotation, flyDuration * 0.8f);
				this._flycardScaleV = this.m_CardFlyV.gmi(Vector3.one * 1.3f, flyDuration * 0.8f);
			}
			if (flyDuration > 0f)
			{
				LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<Game42LocManager>.GetInstance().hec(CardGameEvent.POKER_PLAY));
				// Waits by time rather than on the tweens; 0.7 × 0.8 = 0.56 s matches their
				// duration.
				yield return new WaitForSeconds(flyDuration * 0.8f);
				if (this.m_CardFlyH != null)
				{
					this.m_CardFlyH.gll();
				}
				if (this.m_CardFlyV != null)
				{
					this.m_CardFlyV.gll();
				}
				// For a horizontal item the final legs use m_TableFlyHorizntalH and
				// m_TableFlyVerticalV. For a vertical item they use m_TableFlyVerticalH and
				// m_TableFlyHorizntalV.
				UIGame42Card leftTable = (targetItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal) ? this.m_TableFlyHorizntalH : this.m_TableFlyVerticalH;
				UIGame42Card rightTable = (targetItem.Orientation == UIGame42CardTable.CardOrientation.Horizontal) ? this.m_TableFlyVerticalV : this.m_TableFlyHorizntalV;
				leftTable.glv(score);
				leftTable.glk();
				leftTable.glp();
				leftTable.glx(leftTarget);
				bool isReversed = targetItem.IsReversed;
				if (isReversed)
				{
					leftTable.glw();
				}
				leftTable.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
				this._flycardPstH = leftTable.glz(leftStart, flyDuration * 0.2f);
				rightTable.glv(score);
				rightTable.glk();
				rightTable.glp();
				bool isReversed2 = targetItem.IsReversed;
				if (isReversed2)
				{
					rightTable.glw();
				}
				rightTable.glx(rightTarget);
				rightTable.transform.SetSiblingIndex(this._itemCacheLst.Count + 5);
				this._flycardPstV = rightTable.glz(rightStart, flyDuration * 0.2f);
				// Both final legs run together and last 0.7 × 0.2 = 0.14 s.
				yield return this._flycardPstH.WaitForCompletion();
				yield return this._flycardPstV.WaitForCompletion();
				leftTable.gll();
				rightTable.gll();
			}
			targetItem.ShowCards();
			this.UpdateDeckTracker();
			this.MoveContent(true);
			yield return new WaitForSeconds(1f);
		}

		/// <summary>
		/// Picks how the next left item attaches, based on the last one. A Top item marks a
		/// finished turn, and the item before it (always present, since Top never comes first)
		/// gives the direction: Left means the new row runs Right, otherwise Left. With
		/// RemainingScore at most 1 the row turns; otherwise it steps on. Example with horizontal
		/// cards: budgets 8, 6, 4, 2, 0, then a Top item, then a new row at 18 or 19.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftItem(GAPLEProto.cardPutInTable putCard)
		{
			bool flag = this._leftItems.Count == 0;
			UIGame42CardTable.Item result;
			if (flag)
			{
				result = this.CreateFirstLeftItem(putCard);
			}
			else
			{
				UIGame42CardTable.Item lastItem = this._leftItems[this._leftItems.Count - 1];
				if (lastItem.Placement == UIGame42CardTable.CardPlacement.Top)
				{
					if (this._leftItems[this._leftItems.Count - 2].Placement == UIGame42CardTable.CardPlacement.Left)
					{
						result = this.CreateLeftSideAfterTurnRight(putCard, lastItem);
					}
					else
					{
						result = this.CreateLeftSideAfterTurnLeft(putCard, lastItem);
					}
				}
				else
				{
					if (lastItem.RemainingScore <= 1)
					{
						if (lastItem.Placement == UIGame42CardTable.CardPlacement.Left)
						{
							result = this.CreateLeftSideTurnFromLeft(putCard, lastItem);
						}
						else
						{
							result = this.CreateLeftSideTurnFromRight(putCard, lastItem);
						}
					}
					else
					{
						if (lastItem.Placement == UIGame42CardTable.CardPlacement.Left)
						{
							result = this.CreateLeftSideStepLeft(putCard, lastItem);
						}
						else
						{
							result = this.CreateLeftSideStepRight(putCard, lastItem);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Hangs the first left item off _midItem, one step to its left. An en66 card becomes a
		/// vertical item with ConnectCount 1; any other is horizontal with ConnectCount 2, reversed
		/// when connectType is en61. Example: mid at x 0, both sizes x 40, horizontal → x -80 and
		/// budget 10 - 2 = 8.
		/// </summary>
		private UIGame42CardTable.Item CreateFirstLeftItem(GAPLEProto.cardPutInTable putCard)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, true);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Left;
			Vector2 pos = this._midItem.GetAnchorPosition();
			pos.x -= this._midItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = this._line_max_score_ - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Starts the row above a turn item, running left. The item goes one step higher; when its
		/// own IsLayoutSettled is false it also moves left by the turn item's width value. The
		/// budget is twice _line_max_score_ minus ConnectCount: 19 if settled, 18 if not.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideAfterTurnLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
			item.Placement = UIGame42CardTable.CardPlacement.Left;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y += lastItem.GetCardSize().y + item.GetCardSize().y;
			bool flag = !item.IsLayoutSettled();
			if (flag)
			{
				pos.x -= lastItem.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = (item.IsLayoutSettled() ? 1 : 2);
			item.RemainingScore = this._line_max_score_ * 2 - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Mirror of CreateLeftSideAfterTurnLeft for a row running right: the shift goes right and
		/// reversal follows en16 instead of en61.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideAfterTurnRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
			item.Placement = UIGame42CardTable.CardPlacement.Right;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y += lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!item.IsLayoutSettled())
			{
				pos.x += lastItem.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = (item.IsLayoutSettled() ? 1 : 2);
			item.RemainingScore = this._line_max_score_ * 2 - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Turn item at the end of a left-running row: vertical, Placement Top, one step above the
		/// last item. It moves left by its own width value when the last item's IsLayoutSettled is
		/// false. RemainingScore 0 and Placement Top make the next CreateLeftItem call start a new
		/// row.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideTurnFromLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
			item.Placement = UIGame42CardTable.CardPlacement.Top;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y += lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!lastItem.IsLayoutSettled())
			{
				pos.x -= item.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = 1;
			item.RemainingScore = 0;
			return item;
		}

		/// <summary>
		/// Mirror of CreateLeftSideTurnFromLeft for a row running right: the shift goes right and
		/// reversal follows en16.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideTurnFromRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
			item.Placement = UIGame42CardTable.CardPlacement.Top;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y += lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!lastItem.IsLayoutSettled())
			{
				pos.x += item.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = 1;
			item.RemainingScore = 0;
			return item;
		}

		/// <summary>
		/// Continues a left-running row. The item sits left of the last one by the sum of both
		/// width values, and its ConnectCount comes out of the last item's budget. Example: last at
		/// x -160 with budget 6, both sizes x 40, horizontal → x -240, budget 4. An en66 item here
		/// is never reversed.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideStepLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, false);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Left;
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.x -= lastItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = lastItem.RemainingScore - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Mirror of CreateLeftSideStepLeft for a right-running row. An en66 item here is always
		/// reversed; other items follow en16.
		/// </summary>
		private UIGame42CardTable.Item CreateLeftSideStepRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, true);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Right;
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.x += lastItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = lastItem.RemainingScore - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Mirror of CreateFirstLeftItem on the right of _midItem; reversal still follows en61, as
		/// on the first left item.
		/// </summary>
		private UIGame42CardTable.Item CreateFirstRightItem(GAPLEProto.cardPutInTable putCard)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, true);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Right;
			Vector2 pos = this._midItem.GetAnchorPosition();
			pos.x += this._midItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = this._line_max_score_ - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Right-side counterpart of CreateLeftItem. The chain grows downward, and Bot marks a
		/// finished turn. Because the first right item is placed Right, its first turn leads to a
		/// row placed Left, then Right, and so on.
		/// </summary>
		private UIGame42CardTable.Item CreateRightItem(GAPLEProto.cardPutInTable putCard)
		{
			bool flag = this._rightItems.Count == 0;
			UIGame42CardTable.Item result;
			if (flag)
			{
				result = this.CreateFirstRightItem(putCard);
			}
			else
			{
				UIGame42CardTable.Item lastItem = this._rightItems[this._rightItems.Count - 1];
				if (lastItem.Placement == UIGame42CardTable.CardPlacement.Bot)
				{
					if (this._rightItems[this._rightItems.Count - 2].Placement == UIGame42CardTable.CardPlacement.Left)
					{
						result = this.CreateRightSideAfterTurnRight(putCard, lastItem);
					}
					else
					{
						result = this.CreateRightSideAfterTurnLeft(putCard, lastItem);
					}
				}
				else
				{
					if (lastItem.RemainingScore <= 1)
					{
						if (lastItem.Placement == UIGame42CardTable.CardPlacement.Left)
						{
							result = this.CreateRightSideTurnFromLeft(putCard, lastItem);
						}
						else
						{
							result = this.CreateRightSideTurnFromRight(putCard, lastItem);
						}
					}
					else
					{
						if (lastItem.Placement == UIGame42CardTable.CardPlacement.Left)
						{
							result = this.CreateRightSideStepLeft(putCard, lastItem);
						}
						else
						{
							result = this.CreateRightSideStepRight(putCard, lastItem);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Row below a turn, running right. The item goes one step lower and moves right when its
		/// own IsLayoutSettled is false; the budget is 2 × _line_max_score_ minus ConnectCount.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideAfterTurnRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
			item.Placement = UIGame42CardTable.CardPlacement.Right;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y -= lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!item.IsLayoutSettled())
			{
				pos.x += lastItem.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = (item.IsLayoutSettled() ? 1 : 2);
			item.RemainingScore = this._line_max_score_ * 2 - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Turn item after a row placed Left on the right chain: vertical, Placement Bot, one step
		/// below. It moves left by its own width value when the last item isn't settled, and
		/// reversal follows en16.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideTurnFromLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
			item.Placement = UIGame42CardTable.CardPlacement.Bot;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y -= lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!lastItem.IsLayoutSettled())
			{
				pos.x -= item.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = 1;
			item.RemainingScore = 0;
			return item;
		}

		/// <summary>
		/// Row below a turn, running left, mirroring CreateRightSideAfterTurnRight with reversal
		/// from en16.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideAfterTurnLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
			item.Placement = UIGame42CardTable.CardPlacement.Left;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y -= lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!item.IsLayoutSettled())
			{
				pos.x -= lastItem.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = (item.IsLayoutSettled() ? 1 : 2);
			item.RemainingScore = this._line_max_score_ * 2 - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Turn item after a row placed Right: it moves right when the last item isn't settled, and
		/// reversal follows en61.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideTurnFromRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
			item.Placement = UIGame42CardTable.CardPlacement.Bot;
			item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.y -= lastItem.GetCardSize().y + item.GetCardSize().y;
			if (!lastItem.IsLayoutSettled())
			{
				pos.x += item.GetCardSize().x;
			}
			item.MoveTo(pos);
			item.ConnectCount = 1;
			item.RemainingScore = 0;
			return item;
		}

		/// <summary>
		/// Steps left from the last right-chain item. An en66 item here is always reversed; others
		/// follow en16.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideStepLeft(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, true);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en16);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Left;
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.x -= lastItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = lastItem.RemainingScore - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// Steps right from the last right-chain item. An en66 item here is never reversed; others
		/// follow en61.
		/// </summary>
		private UIGame42CardTable.Item CreateRightSideStepRight(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.Item lastItem)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.SetCard(putCard.card, false);
				item.ConnectCount = 1;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
				item.ConnectCount = 2;
			}
			item.Placement = UIGame42CardTable.CardPlacement.Right;
			Vector2 pos = lastItem.GetAnchorPosition();
			pos.x += lastItem.GetCardSize().x + item.GetCardSize().x;
			item.MoveTo(pos);
			item.RemainingScore = lastItem.RemainingScore - item.ConnectCount;
			return item;
		}

		/// <summary>
		/// The middle item sits at the origin of both content roots with a zero budget, and the
		/// first item of each chain reads its position from it.
		/// </summary>
		private UIGame42CardTable.Item CreateMidItem(GAPLEProto.cardPutInTable putCard)
		{
			UIGame42CardTable.Item item;
			if (putCard.connectType == PairResultKind.en66)
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Vertical);
				item.Placement = UIGame42CardTable.CardPlacement.Mid;
				item.MoveTo(Vector2.zero);
				item.SetCard(putCard.card, false);
				item.ConnectCount = 1;
				item.RemainingScore = 0;
			}
			else
			{
				item = this.GetCachedItem(UIGame42CardTable.CardOrientation.Horizontal);
				item.Placement = UIGame42CardTable.CardPlacement.Mid;
				item.MoveTo(Vector2.zero);
				item.SetCard(putCard.card, putCard.connectType == PairResultKind.en61);
				item.ConnectCount = 2;
				item.RemainingScore = 0;
			}
			return item;
		}

		/// <summary>
		/// Every new item is added here before RefreshVisual, joining its list or replacing
		/// _midItem. The Create methods read the current last item, so calls must follow table
		/// order.
		/// </summary>
		private UIGame42CardTable.Item AddItem(GAPLEProto.cardPutInTable putCard, UIGame42CardTable.TableSide side)
		{
			UIGame42CardTable.Item item;
			if (side == UIGame42CardTable.TableSide.Left)
			{
				item = this.CreateLeftItem(putCard);
				this._leftItems.Add(item);
			}
			else
			{
				if (side == UIGame42CardTable.TableSide.Right)
				{
					item = this.CreateRightItem(putCard);
					this._rightItems.Add(item);
				}
				else
				{
					item = this.CreateMidItem(putCard);
					this._midItem = item;
				}
			}
			item.RefreshVisual();
			return item;
		}

		/// <summary>
		/// Adds up to three try-put items and returns GetCornerPositions at index 0 for mid, 1 for
		/// left and 2 for right; a slot stays null when its card is null. Earlier try-put items are
		/// cleared first, so repeated calls don't stack items. A mid try-put item replaces _midItem
		/// until ClearTryPutItems.
		/// </summary>
		internal Vector3[][] GetTryPutPaths(GAPLEProto.cardPutInTable midCard, GAPLEProto.cardPutInTable leftCard, GAPLEProto.cardPutInTable rightCard)
		{
			Vector3[][] result = new Vector3[3][];
			this.ClearTryPutItems();
			if (midCard != null)
			{
				this._tryPutMidItem = this.AddItem(midCard, UIGame42CardTable.TableSide.Mid);
				this._tryPutMidItem.ActivateTryPut();
				result[0] = this._tryPutMidItem.GetCornerPositions();
			}
			if (leftCard != null)
			{
				this._tryPutLeftItem = this.AddItem(leftCard, UIGame42CardTable.TableSide.Left);
				this._tryPutLeftItem.ActivateTryPut();
				result[1] = this._tryPutLeftItem.GetCornerPositions();
			}
			if (rightCard != null)
			{
				this._tryPutRightItem = this.AddItem(rightCard, UIGame42CardTable.TableSide.Right);
				this._tryPutRightItem.ActivateTryPut();
				result[2] = this._tryPutRightItem.GetCornerPositions();
			}
			return result;
		}

		/// <summary>
		/// Shows or dims items by score, where -1 matches nothing. The mid item is shown only on a
		/// match. On each side the last item is always shown, and on a match so is the item before
		/// it, or _midItem for a one-item side. Earlier items are dimmed. Example: three left
		/// items, last matches → items 2 and 1 shown, item 0 dimmed. _midItem must be set.
		/// </summary>
		internal void HighlightMatchingItems(int score)
		{
			if (score != -1 && this._midItem.Score == score)
			{
				this._midItem.ShowCards();
			}
			else
			{
				this._midItem.DimCards();
			}
			if (this._leftItems.Count > 0)
			{
				int num = this._leftItems.Count - 1;
				this._leftItems[num].ShowCards();
				if (score != -1 && this._leftItems[num].Score == score)
				{
					if (num == 0)
					{
						this._midItem.ShowCards();
					}
					else
					{
						this._leftItems[--num].ShowCards();
					}
				}
				for (int i = 0; i < num; i++)
				{
					this._leftItems[i].DimCards();
				}
			}
			if (this._rightItems.Count > 0)
			{
				int num2 = this._rightItems.Count - 1;
				this._rightItems[num2].ShowCards();
				if (score != -1 && this._rightItems[num2].Score == score)
				{
					if (num2 == 0)
					{
						this._midItem.ShowCards();
					}
					else
					{
						this._rightItems[--num2].ShowCards();
					}
				}
				for (int j = 0; j < num2; j++)
				{
					this._rightItems[j].DimCards();
				}
			}
		}

		/// <summary>
		/// Hides each try-put item so its pool slot is free, then removes it from its list. A mid
		/// try-put item was also _midItem, so that is cleared too.
		/// </summary>
		internal void ClearTryPutItems()
		{
			if (this._tryPutMidItem != null)
			{
				this._tryPutMidItem.HideItem();
				this._tryPutMidItem = null;
				this._midItem = null;
			}
			if (this._tryPutLeftItem != null)
			{
				this._tryPutLeftItem.HideItem();
				this._leftItems.Remove(this._tryPutLeftItem);
				this._tryPutLeftItem = null;
			}
			if (this._tryPutRightItem != null)
			{
				this._tryPutRightItem.HideItem();
				this._rightItems.Remove(this._tryPutRightItem);
				this._tryPutRightItem = null;
			}
		}

		internal bool TryGetDragTarget(out Vector3 position, out int index)
		{
			position = Vector3.zero;
			index = 0;
			return false;
		}

		/// <summary>
		/// Fills a 7-slot count array. Ids come from UIGame42Root.gyu().hav() and every table item,
		/// each id taken once. UIGame42Card.glj turns each id into two indices, both incremented,
		/// so they must lie in 0 to 6. Example: ids giving [2,5] and [5,5] yield counts[2] = 1 and
		/// counts[5] = 3.
		/// </summary>
		private void UpdateDeckTracker()
		{
			bool flag = !this._isMePlaying;
			if (!flag)
			{
				int[] deckCounts = new int[7];
				int[] mePlayCardsIndex = UIGame42Root.gyu().hav();
				List<int> cardIds = new List<int>();
				cardIds.AddRange(mePlayCardsIndex);
				if (this._midItem != null && !cardIds.Contains(this._midItem.Score))
				{
					cardIds.Add(this._midItem.Score);
				}
				this._leftItems.ForEach(delegate(UIGame42CardTable.Item item)
				{
					if (!cardIds.Contains(item.Score))
					{
						cardIds.Add(item.Score);
					}
				});
				this._rightItems.ForEach(delegate(UIGame42CardTable.Item item)
				{
					if (!cardIds.Contains(item.Score))
					{
						cardIds.Add(item.Score);
					}
				});
				cardIds.ForEach(delegate(int cardId)
				{
					int[] scoreIndices = UIGame42Card.glj(cardId);
					deckCounts[scoreIndices[0]]++;
					deckCounts[scoreIndices[1]]++;
				});
				if (this.m_DeckTrackerH != null)
				{
					this.m_DeckTrackerH.SetPointValues(deckCounts);
				}
				if (this.m_DeckTrackerV != null)
				{
					this.m_DeckTrackerV.SetPointValues(deckCounts);
				}
			}
		}

		/// <summary>
		/// Forgets the stored snapshot and hides every item. The trackers get FillAllPoints rather
		/// than fresh counts.
		/// </summary>
		internal void ResetTableData()
		{
			this._data.IsHidden = false;
			this._data.MidCard = null;
			this._data.LeftCards = null;
			this._data.RightCards = null;
			this.ClearAllItems();
			if (this.m_DeckTrackerH != null)
			{
				this.m_DeckTrackerH.FillAllPoints();
			}
			if (this.m_DeckTrackerV != null)
			{
				this.m_DeckTrackerV.FillAllPoints();
			}
		}

		/// <summary>
		/// The last left item's y pushes the index up and the last right item's y pulls it down,
		/// reading only HorizontalCard. Example: left at y 350 (above 314, not 405) → 3; right at y
		/// -420 (below -405) → 1, giving _content_mid_x_[1] = 105. With no side items the result is
		/// 33.
		/// </summary>
		private float GetContentOffset()
		{
			int num = 2;
			if (this._leftItems.Count > 0)
			{
				UIGame42CardTable.Item item = this._leftItems[this._leftItems.Count - 1];
				if (item.HorizontalCard != null)
				{
					if (item.HorizontalCard.gmb().y > this._content_card_top_nomove_max_)
					{
						num += 2;
					}
					else
					{
						if (item.HorizontalCard.gmb().y > this._content_card_top_nomove__)
						{
							num++;
						}
					}
				}
			}
			if (this._rightItems.Count > 0)
			{
				UIGame42CardTable.Item item2 = this._rightItems[this._rightItems.Count - 1];
				if (item2.HorizontalCard != null)
				{
					if (item2.HorizontalCard.gmb().y < this._content_card_bot_nomove_max_)
					{
						num -= 2;
					}
					else
					{
						if (item2.HorizontalCard.gmb().y < this._content_card_bot_nomove__)
						{
							num--;
						}
					}
				}
			}
			return _content_mid_x_[num];
		}

		/// <summary>
		/// Returns the point 10% of the distance short of to, on the line from from. Example: from
		/// (0,0) and to (100,0) → (90,0). When from equals to the direction is zero, and to is
		/// returned.
		/// </summary>
		private Vector2 GetApproachPoint(Vector2 from, Vector2 to)
		{
			Vector2 v = to - from;
			return to - v.normalized * (v.magnitude * 0.1f);
		}

		/// <summary>
		/// Rebuilds only when the snapshot differs. Otherwise the existing items keep their pool
		/// slots and positions and just get RefreshVisual.
		/// </summary>
		internal void ApplyTableData(UIGame42CardTable.TableSnapshot data)
		{
			if (!this.IsSameTable(data))
			{
				this._data = data;
				this.ClearAllItems();
				this.BuildTable();
			}
			else
			{
				if (this._midItem != null)
				{
					this._midItem.RefreshVisual();
				}
				this._leftItems.ForEach(delegate(UIGame42CardTable.Item item)
				{
					item.RefreshVisual();
				});
				this._rightItems.ForEach(delegate(UIGame42CardTable.Item item)
				{
					item.RefreshVisual();
				});
			}
		}

		/// <summary>
		/// Equal only when the mid card and both side arrays match. IsSameCard and IsSameCards
		/// return false on null and on two empty arrays, so a snapshot with no mid card or an empty
		/// side always counts as different.
		/// </summary>
		private bool IsSameTable(UIGame42CardTable.TableSnapshot data)
		{
			bool flag = !this.IsSameCard(this._data.MidCard, data.MidCard);
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				if (!this.IsSameCards(this._data.LeftCards, data.LeftCards))
				{
					result = false;
				}
				else
				{
					bool flag3 = !this.IsSameCards(this._data.RightCards, data.RightCards);
					result = !flag3;
				}
			}
			return result;
		}

		/// <summary>
		/// Reuses the first inactive pooled item of the requested orientation. Otherwise it clones
		/// the matching template into each present content root, calls Init on each clone and adds
		/// the item to the pool. The returned item is marked active, and fields such as Score and
		/// RemainingScore keep old values until the caller sets them.
		/// </summary>
		private UIGame42CardTable.Item GetCachedItem(UIGame42CardTable.CardOrientation orientation)
		{
			int num = this._itemCacheLst.FindIndex((UIGame42CardTable.Item cached) => !cached.IsActive && cached.Orientation == orientation);
			if (num == -1)
			{
				UIGame42Card uigame42Card = (orientation == UIGame42CardTable.CardOrientation.Vertical) ? this.m_CardVertical : this.m_CardHorizontal;
				UIGame42CardTable.Item item = new UIGame42CardTable.Item
				{
					IsActive = false,
					Orientation = orientation
				};
				if (this.m_ContentH != null)
				{
					item.HorizontalCard = Instantiate<GameObject>(uigame42Card.gameObject, this.m_ContentH).GetComponent<UIGame42Card>();
					item.HorizontalCard.Init();
				}
				if (this.m_ContentV != null)
				{
					item.VerticalCard = Instantiate<GameObject>(uigame42Card.gameObject, this.m_ContentV).GetComponent<UIGame42Card>();
					item.VerticalCard.Init();
				}
				this._itemCacheLst.Add(item);
				num = this._itemCacheLst.Count - 1;
			}
			this._itemCacheLst[num].IsActive = true;
			return this._itemCacheLst[num];
		}

		/// <summary>
		/// Try-put items are removed while the lists are still filled. Every pooled item is then
		/// hidden and the side references dropped.
		/// </summary>
		private void ClearAllItems()
		{
			this.ClearTryPutItems();
			this._itemCacheLst.ForEach(delegate(UIGame42CardTable.Item item)
			{
				item.HideItem();
			});
			this._midItem = null;
			this._leftItems.Clear();
			this._rightItems.Clear();
		}

		/// <summary>
		/// Builds mid first, then left and right in array order, because each Create method reads
		/// the last item already placed. A hidden snapshot builds nothing and leaves the trackers
		/// and content as they are.
		/// </summary>
		private void BuildTable()
		{
			bool flag = this._data.IsHidden;
			if (!flag)
			{
				this.AddItem(this._data.MidCard, UIGame42CardTable.TableSide.Mid);
				for (int i = 0; i < this._data.LeftCards.Length; i++)
				{
					this.AddItem(this._data.LeftCards[i], UIGame42CardTable.TableSide.Left);
				}
				for (int j = 0; j < this._data.RightCards.Length; j++)
				{
					this.AddItem(this._data.RightCards[j], UIGame42CardTable.TableSide.Right);
				}
				this.UpdateDeckTracker();
				this.MoveContent(false);
			}
		}

		/// <summary>
		/// Equal when card, connectType and chairId all match; a null on either side never counts
		/// as equal.
		/// </summary>
		private bool IsSameCard(GAPLEProto.cardPutInTable first, GAPLEProto.cardPutInTable second)
		{
			bool flag = first == null || second == null;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				if (first.card != second.card)
				{
					result = false;
				}
				else
				{
					if (first.connectType != second.connectType)
					{
						result = false;
					}
					else
					{
						bool flag4 = first.chairId != second.chairId;
						result = !flag4;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Compares element by element with IsSameCard for arrays of the same length. Null arrays
		/// and two empty arrays both count as different.
		/// </summary>
		private bool IsSameCards(GAPLEProto.cardPutInTable[] first, GAPLEProto.cardPutInTable[] second)
		{
			bool flag = first == null || second == null;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				if (first.Length == 0 && second.Length == 0)
				{
					result = false;
				}
				else
				{
					if (first.Length != second.Length)
					{
						result = false;
					}
					else
					{
						for (int i = 0; i < first.Length; i++)
						{
							if (!this.IsSameCard(first[i], second[i]))
							{
								return false;
							}
						}
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Kills all six fly tweens, hides all six fly cards and drops try-put items. RefreshVisual
		/// then runs on every placed item, so each ends on glk and glp.
		/// </summary>
		private void ResetFlying()
		{
			if (this._flycardPstH != null)
			{
				this._flycardPstH.Kill(false);
				this._flycardPstH = null;
			}
			if (this._flycardRotH != null)
			{
				this._flycardRotH.Kill(false);
				this._flycardRotH = null;
			}
			if (this._flycardScaleH != null)
			{
				this._flycardScaleH.Kill(false);
				this._flycardScaleH = null;
			}
			if (this._flycardPstV != null)
			{
				this._flycardPstV.Kill(false);
				this._flycardPstV = null;
			}
			if (this._flycardRotV != null)
			{
				this._flycardRotV.Kill(false);
				this._flycardRotV = null;
			}
			if (this._flycardScaleV != null)
			{
				this._flycardScaleV.Kill(false);
				this._flycardScaleV = null;
			}
			if (this.m_CardFlyH != null)
			{
				this.m_CardFlyH.gll();
			}
			if (this.m_CardFlyV != null)
			{
				this.m_CardFlyV.gll();
			}
			if (this.m_TableFlyHorizntalH != null)
			{
				this.m_TableFlyHorizntalH.gll();
			}
			if (this.m_TableFlyVerticalH != null)
			{
				this.m_TableFlyVerticalH.gll();
			}
			if (this.m_TableFlyHorizntalV != null)
			{
				this.m_TableFlyHorizntalV.gll();
			}
			if (this.m_TableFlyVerticalV != null)
			{
				this.m_TableFlyVerticalV.gll();
			}
			this.ClearTryPutItems();
			if (this._midItem != null)
			{
				this._midItem.RefreshVisual();
			}
			this._leftItems.ForEach(delegate(UIGame42CardTable.Item item)
			{
				item.RefreshVisual();
			});
			this._rightItems.ForEach(delegate(UIGame42CardTable.Item item)
			{
				item.RefreshVisual();
			});
		}

		/// <summary>
		/// One card on the table, shown by two clones that every method updates together.
		/// ConnectCount is what it takes from its row's budget, RemainingScore is the budget left
		/// after it, and Placement is the direction it was laid in.
		/// </summary>
		private class Item
		{
			/// <summary>
			/// Pool flag: set by GetCachedItem and cleared by HideItem.
			/// </summary>
			internal bool IsActive;

			internal bool IsReversed;

			internal int ConnectCount;

			internal int Score;

			internal UIGame42CardTable.CardPlacement Placement = UIGame42CardTable.CardPlacement.Left;

			internal int RemainingScore;

			internal UIGame42CardTable.CardOrientation Orientation;

			internal Vector3 Position = Vector3.zero;

			internal UIGame42Card HorizontalCard;

			internal UIGame42Card VerticalCard;

			/// <summary>
			/// glw is called only when isReversed is true. IsReversed and Score are kept for the
			/// fly animations and for score matching.
			/// </summary>
			internal void SetCard(int score, bool isReversed)
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glv(score);
					if (isReversed)
					{
						this.HorizontalCard.glw();
					}
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glv(score);
					if (isReversed)
					{
						this.VerticalCard.glw();
					}
				}
				this.IsReversed = isReversed;
				this.Score = score;
			}

			internal void MoveTo(Vector2 position)
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glx(position);
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glx(position);
				}
			}

			/// <summary>
			/// Prefers the HorizontalCard clone. MoveTo gives both clones the same position, so
			/// layout math can read either one.
			/// </summary>
			internal Vector2 GetAnchorPosition()
			{
				if (this.HorizontalCard != null)
				{
					return this.HorizontalCard.gmb();
				}
				if (this.VerticalCard != null)
				{
					return this.VerticalCard.gmb();
				}
				return Vector2.zero;
			}

			/// <summary>
			/// Index 0 comes from HorizontalCard and index 1 from VerticalCard, both via gmc. A
			/// missing clone leaves its slot at the 7777 fill.
			/// </summary>
			internal Vector3[] GetCornerPositions()
			{
				Vector3[] positions = new Vector3[] { Vector3.one * 7777f, Vector3.one * 7777f };
				if (this.HorizontalCard != null)
				{
					positions[0] = this.HorizontalCard.gmc();
				}
				if (this.VerticalCard != null)
				{
					positions[1] = this.VerticalCard.gmc();
				}
				return positions;
			}

			internal void RefreshVisual()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glk();
					this.HorizontalCard.glp();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glk();
					this.VerticalCard.glp();
				}
			}

			internal void HideItem()
			{
				this.IsActive = false;
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.gll();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.gll();
				}
			}

			internal void RevealCardsAlt()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glu();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glu();
				}
			}

			internal void ShowCards()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glp();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glp();
				}
			}

			internal void ActivateTryPut()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glt();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glt();
				}
			}

			internal void DimCards()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.glr();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.glr();
				}
			}

			internal void HighlightCards()
			{
				if (this.HorizontalCard != null)
				{
					this.HorizontalCard.gls();
				}
				if (this.VerticalCard != null)
				{
					this.VerticalCard.gls();
				}
			}

			/// <summary>
			/// Size of the first present clone, or zero when neither exists. Each layout step adds
			/// the sizes of two neighbouring items.
			/// </summary>
			internal Vector2 GetCardSize()
			{
				if (this.HorizontalCard != null)
				{
					return this.HorizontalCard.gmj();
				}
				if (this.VerticalCard != null)
				{
					return this.VerticalCard.gmj();
				}
				return Vector2.zero;
			}

			/// <summary>
			/// True when glf and glg agree on the first present clone, false when there is no
			/// clone. The turn-related Create methods use it to choose the sideways shift and
			/// ConnectCount.
			/// </summary>
			internal bool IsLayoutSettled()
			{
				if (this.HorizontalCard != null)
				{
					return this.HorizontalCard.glf() == this.HorizontalCard.glg();
				}
				if (this.VerticalCard != null)
				{
					return this.VerticalCard.glf() == this.VerticalCard.glg();
				}
				return false;
			}
		}

		/// <summary>
		/// Table state as received: IsHidden, the middle card and both chains in laying order.
		/// </summary>
		internal struct TableSnapshot
		{
			internal bool IsHidden;

			internal GAPLEProto.cardPutInTable MidCard;

			internal GAPLEProto.cardPutInTable[] LeftCards;

			internal GAPLEProto.cardPutInTable[] RightCards;
		}

		/// <summary>
		/// Selects the try-put item that SetTryPutState and PlayFlyCardsCoroutine act on; None
		/// resets them all.
		/// </summary>
		internal enum TryPutTarget
		{
			None,
			Left,
			Mid,
			Right
		}

		private enum CardOrientation
		{
			Horizontal,
			Vertical
		}

		private enum TableSide
		{
			Mid,
			Left,
			Right
		}

		/// <summary>
		/// Top appears only on the left chain and Bot only on the right, each marking a turn item.
		/// Mid is used only for the middle item.
		/// </summary>
		private enum CardPlacement
		{
			Mid,
			Left,
			Top,
			Right,
			Bot
		}
	}
}
