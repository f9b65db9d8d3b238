/*
 * Displays a bet history table twice, under mContentH and under mContentV, plus min and max limit
 * labels shared by both. Each copy uses its own item prefab and percentage labels, but both are
 * filled from the same RoomBetState. ApplyHistoryData clears both containers, builds one row per
 * entry up to state.count, writes the percentages, then calls etk(1) on the UIGame12CustomizeSlide
 * two levels above each container. ShowHorizontalPanel activates the panel and hooks both close
 * buttons to PanelKind.CloseAll. HidePanel removes those listeners, so a show should follow a hide
 * to avoid stacking handlers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game12
{
	public class UIGame12DataTableHistory : MonoBehaviour
	{
		[SerializeField]
		private GameObject mContentH;

		[SerializeField]
		private GameObject mContentV;

		[SerializeField]
		private GameObject mItemPrefabH;

		[SerializeField]
		private GameObject mItemPrefabV;

		[SerializeField]
		private UnityEngine.UI.Text m_MinLimitH;

		[SerializeField]
		private UnityEngine.UI.Text m_MaxLimitH;

		[SerializeField]
		private UnityEngine.UI.Text m_MinLimitV;

		[SerializeField]
		private UnityEngine.UI.Text m_MaxLimitV;

		[SerializeField]
		private UnityEngine.UI.Text[] m_PercentageTextH;

		[SerializeField]
		private UnityEngine.UI.Text[] m_PercentageTextV;

		[SerializeField]
		private Button m_HorizontalCloseButton;

		[SerializeField]
		private Button m_HorizontalCloseBkgBtn;

		private void OnEnable()
		{
		}

		private void OnDestroy()
		{
			this.mContentH = null;
			this.mContentV = null;
			this.mItemPrefabH = null;
			this.mItemPrefabV = null;
		}

		internal void SetLimits(long minLimit, long maxLimit, long extraA, long extraB)
		{
			// The chained assignment formats minLimit once and writes the same string to both the
			// H and V labels.
			this.m_MinLimitV.text = (this.m_MinLimitH.text = TweenConfig.erx(minLimit));
			this.m_MaxLimitV.text = (this.m_MaxLimitH.text = TweenConfig.erx(maxLimit));
		}

		internal void ResetContent()
		{
			this.ClearContent();
		}

		/// <summary>
		/// Does nothing when BetMatrix is null. For each row, the first three Image components in
		/// child order get the sprites for columns 0 to 2 of BetMatrix row i. An Image on the row
		/// root itself would be index 0, since GetComponentsInChildren includes the root. Each
		/// percentage label shows BetList[j] followed by "%", so 25 becomes "25%". Any exception,
		/// such as BetList being shorter than the label array, is logged and stops filling, and
		/// rows already created stay in place.
		/// </summary>
		private void FillContent(GameObject content, GameObject itemPrefab, RoomBetState state, Text[] percentageTexts)
		{
			if (state.BetMatrix != null)
			{
				try
				{
					// With count 3 the loop visits i = 2, 1, 0. The row for BetMatrix[2,*] is
					// therefore instantiated first and becomes the first child of content.
					for (int i = state.count - 1; i >= 0; i--)
					{
						GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(itemPrefab, content.transform);
						gameObject.SetActive(true);
						gameObject.GetComponentsInChildren<Image>()[0].sprite = UIGame12Root.eut().eyi(state.BetMatrix[i, 0]);
						gameObject.GetComponentsInChildren<Image>()[1].sprite = UIGame12Root.eut().eyi(state.BetMatrix[i, 1]);
						gameObject.GetComponentsInChildren<Image>()[2].sprite = UIGame12Root.eut().eyi(state.BetMatrix[i, 2]);
					}
					for (int j = 0; j < percentageTexts.Length; j++)
					{
						percentageTexts[j].text = state.BetList[j].ToString() + "%";
					}
				}
				catch (Exception ex)
				{
					Debug.LogError("history write data error" + ex.Message);
				}
			}
		}

		internal void HidePanel()
		{
			this.m_HorizontalCloseButton.onClick.RemoveAllListeners();
			this.m_HorizontalCloseBkgBtn.onClick.RemoveAllListeners();
			base.gameObject.SetActive(false);
		}

		private void ClearContent()
		{
			// Object.Destroy takes effect at the end of the frame, so childCount does not shrink
			// during the loop and every child is visited. Until then, old rows still count as
			// children alongside rows added in the same frame.
			for (int i = 0; i < this.mContentH.transform.childCount; i++)
			{
				UnityEngine.Object.Destroy(this.mContentH.transform.GetChild(i).gameObject);
			}
			for (int j = 0; j < this.mContentV.transform.childCount; j++)
			{
				UnityEngine.Object.Destroy(this.mContentV.transform.GetChild(j).gameObject);
			}
		}

		internal void HidePanelAlt()
		{
			this.m_HorizontalCloseButton.onClick.RemoveAllListeners();
			this.m_HorizontalCloseBkgBtn.onClick.RemoveAllListeners();
			base.gameObject.SetActive(false);
		}

		internal void RefreshContent()
		{
			this.ClearContent();
		}

		internal bool ShowHorizontalPanel(bool onlyIfHidden)
		{
			bool result;
			// With onlyIfHidden true, an already visible panel is left as is and false is
			// returned. With false, the panel is shown again and one more listener is added to
			// each close button.
			if (onlyIfHidden && base.gameObject.activeSelf)
			{
				result = false;
			}
			else
			{
				base.gameObject.SetActive(true);
				// The slide is looked up on the grandparent of each content object. If that
				// hierarchy changes, GetComponent returns null and the etk call throws.
				this.mContentH.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
				this.mContentV.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
				this.m_HorizontalCloseButton.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.CloseAll);
				});
				this.m_HorizontalCloseBkgBtn.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.CloseAll);
				});
				result = true;
			}
			return result;
		}

		internal void ApplyHistoryData(object data)
		{
			// The cast throws if data is of another type.
			RoomBetState state = (RoomBetState)data;
			// Clearing before both fills keeps repeated calls from accumulating rows in the
			// containers.
			this.ClearContent();
			this.FillContent(this.mContentH, this.mItemPrefabH, state, this.m_PercentageTextH);
			this.FillContent(this.mContentV, this.mItemPrefabV, state, this.m_PercentageTextV);
			// etk(1) runs after the fills, once both containers hold their new rows.
			this.mContentH.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
			this.mContentV.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
		}

		/// <summary>
		/// Same as ShowHorizontalPanel.
		/// </summary>
		internal bool ShowHorizontalPanelAlt(bool onlyIfHidden)
		{
			bool result;
			if (onlyIfHidden && base.gameObject.activeSelf)
			{
				result = false;
			}
			else
			{
				base.gameObject.SetActive(true);
				this.mContentH.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
				this.mContentV.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
				this.m_HorizontalCloseButton.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.CloseAll);
				});
				this.m_HorizontalCloseBkgBtn.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.CloseAll);
				});
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same as SetLimits.
		/// </summary>
		internal void SetLimitsAlt(long minLimit, long maxLimit, long extraA, long extraB)
		{
			this.m_MinLimitV.text = (this.m_MinLimitH.text = TweenConfig.erx(minLimit));
			this.m_MaxLimitV.text = (this.m_MaxLimitH.text = TweenConfig.erx(maxLimit));
		}

		/// <summary>
		/// Same as ApplyHistoryData.
		/// </summary>
		internal void ApplyHistoryDataAlt(object data)
		{
			RoomBetState state = (RoomBetState)data;
			this.ClearContent();
			this.FillContent(this.mContentH, this.mItemPrefabH, state, this.m_PercentageTextH);
			this.FillContent(this.mContentV, this.mItemPrefabV, state, this.m_PercentageTextV);
			this.mContentH.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
			this.mContentV.transform.parent.parent.GetComponent<UIGame12CustomizeSlide>().etk(1);
		}

		private readonly string STR_FORMAT_WIN = "{WIN}";

		private readonly string STR_FORMAT_NUM = "{NUM}";
	}
}
