/*
 * Drives one betting-table chip item and its horizontal and vertical table graphics. Init wires
 * the item's click callback to the root's chip selection, and it must run before the other
 * methods, since CurTableChipsItem is set only there. ApplyChipsLayout snaps or tweens each group
 * between an active pose from TweenConfig and a neutral pose. GetChipSprite picks a slot sprite by
 * comparing a bet sum with the root's chip value array, and the remaining public methods forward
 * to the item.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game12
{
	/// <summary>
	/// 12빽가라 도시락 UIGame12TableChips
	/// </summary>
	public class UIGame12TableChips : MonoBehaviour
	{
		[SerializeField] private UIGame12TableChipsItem mTableChipsItem = null; // 베팅 칩항목
		[SerializeField] private RectTransform mTableImgH = null;				// 가로테이블이미지
		[SerializeField] private RectTransform mTableImgV = null;				// 세로테이블이미지
		[SerializeField] private RectTransform mTableTextH = null;				// 가로테이블텍스트
		[SerializeField] private RectTransform mTableTextV = null;				// 세로테이블텍스트
		[SerializeField] private Sprite[] mChipsSprite = null;					// 칩슬롯이미지
		[SerializeField] private Sprite mErrorBetSprite = null;

		/// <summary>
		/// Assigned only in Init, and every public forwarding method dereferences it without a null
		/// check.
		/// </summary>
		private UIGame12TableChipsItem CurTableChipsItem = null;	// 현재 사용중인 테이블

		/// <summary>
		/// Transform_Tween fills each of these arrays as slot 0 move, slot 1 rotate, slot 2 scale.
		/// The image and text calls pass the same array, so the slots end up holding the later
		/// call's tweens.
		/// </summary>
		private Tweener[] TableTweenersH = new Tweener[3] ;			// 가로형 테이블이미지, 텍스트 연출
		private Tweener[] TableTweenersV = new Tweener[3] ;			// 세로형 테이블이미지, 텍스트 연출
		private Tweener[] TableChipsTweenersH = new Tweener[3];		// 배팅칩 가로배치
		private Tweener[] TableChipsTweenersV = new Tweener[3];		// 배팅칩 세로배치

		/// <summary>
		/// 12빽가라 도시락 기본 초기화
		/// </summary>
		public void Init()
		{
			CurTableChipsItem = mTableChipsItem;
			if(CurTableChipsItem != null)
			{
				//테이블배팅 사이즈 처리
				CurTableChipsItem.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
				CurTableChipsItem.gameObject.SetActive(true);
				CurTableChipsItem.Init();
				// Clicks on the item arrive here with a slot index and go through OnClickBet.
				CurTableChipsItem.onTableClickEvent = new UIGame12TableChipsItem.TableClickDelegate(OnClickBet);
				CurTableChipsItem.ClearAllHighlights();
			}
		}

		/// <summary>
		/// 해제 처리
		/// </summary>
		private void OnDestroy()
		{
			mTableImgH = null;
			mTableImgV = null;
			mTableTextH = null;
			mTableTextV = null;
			mChipsSprite = null;
			mErrorBetSprite = null;
			CurTableChipsItem = null;
			TableTweenersH = null;
			TableTweenersV = null;
			TableChipsTweenersH = null;
			TableChipsTweenersV = null;
		}

		/// <summary>
		/// 베팅칩 항목 선택이벤트
		/// </summary>
		private void OnClickBet(int index)
		{
			// A negative index is only logged and never reaches the root.
			if(index < 0)
			{
				Debug.LogError("bet index error : " + index);
				return;
			}
			UIGame12Root.Instance.ChipSeletClick(index);
		}

		/// <summary>
		/// 테이블 칩 항목 활성화/비활성화
		/// </summary>
		/// <param name="isactive">활성화 여부</param>
		/// <param name="isani">애니메이션 실행 여부</param>
		public void ApplyChipsLayout(bool isactive, bool isani)
		{
			// Running tweens are killed first so a new layout does not compete with tweens from an
			// earlier call on the same transforms.
			TableKill();

			// When inactive, the neutral pose is zero position, zero rotation and unit scale.
			Vector2 TableTextPos = isactive ? TweenConfig.mTableTextPosH : Vector2.zero;
			Vector2 TableChipsPos = isactive ? TweenConfig.mTableChipScrollPosH : Vector2.zero;
			Vector2 TableTiltH = isactive ? TweenConfig.mTableTiltH : Vector2.zero;
			Vector3 TableScaleH = isactive ? TweenConfig.mTableScaleH : Vector3.one;
			Vector3 TableChipsScale = isactive ? TweenConfig.mTableChipScaleH : Vector3.one;

			//전체적용
			Transform_Tween(mTableImgH, TableTextPos, TableTiltH, TableScaleH, TableTweenersH, isani);
			Transform_Tween(mTableTextH, TableTextPos, TableTiltH, TableScaleH, TableTweenersH, isani);
			Transform_Tween(CurTableChipsItem.GetFirstChildRectDup(), TableTextPos, TableTiltH, TableScaleH, TableChipsTweenersH, isani);

			// The vertical group moves to the chip scroll position and chip scale and is never
			// tilted.
			Transform_Tween(mTableImgV, TableChipsPos, Vector3.zero, TableChipsScale, TableTweenersV, isani);
			Transform_Tween(mTableTextV, TableChipsPos, Vector3.zero, TableChipsScale, TableTweenersV, isani);
			Transform_Tween(CurTableChipsItem.GetSecondChildRect(), TableChipsPos, Vector3.zero, TableChipsScale, TableChipsTweenersV, isani);

			// Button scaling is left to the item, apart from these transforms.
			CurTableChipsItem.ScaleChipButtons(isactive);
		}

		/// <summary>
		/// 테이블 칩 연출 처리
		/// </summary>
		private void Transform_Tween(RectTransform tf, Vector2 pos, Vector3 rot, Vector3 sca, Tweener[] tweener, bool isani)
		{
			// With animation, each property tweens over g_LobbyTransformAnimationTime and the
			// tweens are stored for TableKill. Without it, values are set at once and the array is
			// left unchanged.
			if (isani)
			{
				tweener[0] = tf.DOLocalMove(pos, TweenConfig.g_LobbyTransformAnimationTime);
				tweener[1] = tf.DOLocalRotate(rot, TweenConfig.g_LobbyTransformAnimationTime);
				tweener[2] = tf.DOScale(sca, TweenConfig.g_LobbyTransformAnimationTime);
			}
			else
			{
				tf.localPosition = pos;
				// rot is read as Euler angles in degrees.
				tf.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
				tf.localScale = sca;
			}
		}

		/// <summary>
		/// UI애니메이션 제거
		/// </summary>
		private void TableKill()
		{
			TweenExtensions.Kill(TableTweenersH[0]);
			TweenExtensions.Kill(TableTweenersH[1]);
			TweenExtensions.Kill(TableTweenersH[2]);
			TweenExtensions.Kill(TableTweenersV[0]);
			TweenExtensions.Kill(TableTweenersV[1]);
			TweenExtensions.Kill(TableTweenersV[2]);
			TweenExtensions.Kill(TableChipsTweenersH[0]);
			TweenExtensions.Kill(TableChipsTweenersH[1]);
			TweenExtensions.Kill(TableChipsTweenersH[2]);
			TweenExtensions.Kill(TableChipsTweenersV[0]);
			TweenExtensions.Kill(TableChipsTweenersV[1]);
			TweenExtensions.Kill(TableChipsTweenersV[2]);
		}

		/// <summary>
		/// 배팅된 칩의 합만큼 스프라이트 가져오기.
		/// </summary>
		public Sprite GetChipSprite(long can , long impossible , Image chipimg , bool iserror = false)
		{
			// The error flag takes precedence over every other rule.
			if (iserror)
				return mErrorBetSprite;

			int currentimgindex = 0;
			for (int i = 0; i < mChipsSprite.Length; ++i)
			{
				if (chipimg.sprite == mChipsSprite[i])
				{
					currentimgindex = i;
					break;
				}
			}

			int index = -1;

			// With no chip value array, the first sprite is used.
			if (UIGame12Root.Instance.GetBetChipArray() == null)
			{
				return mChipsSprite[0];
			}
			// An amount of -1 counts as zero, so can -1 with impossible 300 gives a sum of 300.
			can = can == -1 ? 0 : can;
			impossible = impossible == -1 ? 0 : impossible;
			long sum = can + impossible;

			if (sum == 0)
			{
				return mChipsSprite[0];
			}
			// 배열값보다 작다면 칩바구니
			else if (sum < UIGame12Root.Instance.GetBetChipArray()[0])
			{
				return mChipsSprite[mChipsSprite.Length - 1];
			}

			bool isordonty = true;
			if (UIGame12Root.Instance.GetBetChipArray() != null)
			{
				// The loop checks brackets [i] to [i+1] up to i = Length-3, and the last matching
				// bracket wins. With {100,500,1000,5000}, a sum of 700 gives index 1. A sum of
				// 3000 matches nothing and falls back to Length-2, which is 2.
				for (int i = 0; i < UIGame12Root.Instance.GetBetChipArray().Length - 2; i++)
				{
					//해당하는 배열음
					if (sum >= UIGame12Root.Instance.GetBetChipArray()[i] && sum < UIGame12Root.Instance.GetBetChipArray()[i + 1])
					{
						index = i;
					}
					if (UIGame12Root.Instance.GetSelBetChip() == UIGame12Root.Instance.GetBetChipArray()[i])
					{
						isordonty = false;
					}
				}
				//둘중 하나
				index = index == -1 ? (UIGame12Root.Instance.GetBetChipArray().Length - 2) : index;
				// The loop stops before Length-2, so that entry is checked here, and the last
				// entry is never checked for the selected chip.
				if (UIGame12Root.Instance.GetSelBetChip() == UIGame12Root.Instance.GetBetChipArray()[UIGame12Root.Instance.GetBetChipArray().Length - 2])
				{
					isordonty = false;
				}
			}

			// If the selected chip value is not among entries 0 to Length-2, the last sprite is
			// returned whatever the sum.
			if (isordonty)
			{
				return mChipsSprite[mChipsSprite.Length - 1];
			}

			// index goes up to Length-2 of the chip array, so mChipsSprite needs more entries than
			// that.
			return mChipsSprite[index];
		}

		/// <summary>
		/// 배팅칩 갱신
		/// </summary>
		public void UpdateBetChips(int index, long can, long impossible, long total, bool iserror = false)
		{
			// Placement and display of the amounts are handled entirely by the item.
			CurTableChipsItem.PlaceBetChipsCopy(index, can, impossible, total, iserror);
		}

		/// <summary>
		/// 배팅칩 표시 초기화
		/// </summary>
		public void ResetChipsItem()
		{
			CurTableChipsItem.ResetChipVisualsCopy();
		}

		/// <summary>
		/// 배팅칩 클릭 가능
		/// </summary>
		public void ShowChipsItem()
		{
			// Only toggles whether the item accepts clicks, and HideChipsPanel below passes false.
			CurTableChipsItem.SetCanClick(true);
		}

		/// <summary>
		/// 배팅칩 클릭 불가
		/// </summary>
		public void HideChipsPanel()
		{
			CurTableChipsItem.SetCanClick(false);
		}

		/// <summary>
		/// 배팅칩 선택 표시
		/// </summary>
		public void SelectBet(int index)
		{
			// Only sets the highlight on the given index, and earlier highlights are cleared by
			// ClearChips.
			CurTableChipsItem.SetHighlightAt(index, true);
		}

		/// <summary>
		/// 배팅칩 선택 해제
		/// </summary>
		public void ClearChips()
		{
			CurTableChipsItem.UnhighlightAllCopy();
		}

		/// <summary>
		/// 배팅칩 선택 이미지 숨김
		/// </summary>
		public void ResetChipSelection()
		{
			CurTableChipsItem.HideAllBlueImages();
		}

	}

}
