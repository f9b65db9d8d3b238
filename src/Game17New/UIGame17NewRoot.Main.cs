using Dragons5Proto;
using Game17;
using UnityEngine;
using UnityEngine.UI;

namespace Game17New
{
	/// <summary>
	/// The new five-dragon slot screen: the free-spin banners when a dragon's free spins begin, the
	/// frame animation hidden after each spin, and the rule page. Replies come in the Dragons5
	/// holder of the game event.
	/// </summary>
	internal sealed partial class UIGame17NewRoot
	{
		[SerializeField] private GameObject m_FreeLianhuaRoot;
		[SerializeField] private GameObject m_FreeLianhuaRootV;
		[SerializeField] private GameObject m_FreeMuliteRoot;
		[SerializeField] private GameObject m_FreeMuliteRootV;
		[SerializeField] private UIGame17FrameAni m_FrameAniScp;
		[SerializeField] private UIGame17FrameAni m_FrameAniScpV;
		[SerializeField] private Button m_RuleButton;
		[SerializeField] private GameObject m_RulePage;

		private static UIGame17NewRoot _instance;
		private bool _bIsOpenGamble;

		internal static UIGame17NewRoot jta()
		{
			return _instance;
		}

		/// <summary>
		/// True when the room offers the gamble.
		/// </summary>
		internal bool jsv()
		{
			return _bIsOpenGamble;
		}

		/// <summary>
		/// Closes the rule page.
		/// </summary>
		internal void jwi()
		{
			m_RulePage.SetActive(false);
		}

		private void Awake()
		{
			_instance = this;
			_bIsOpenGamble = JsonUtility.FromJson<TableInfo>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate).bIsOpenGamble;
		}

		private void Start()
		{
			m_RuleButton.onClick.AddListener(() => m_RulePage.SetActive(true));
			LMMonoSingleton<GlobalEventNotify>.GetInstance().AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
		}

		private void OnDestroy()
		{
			if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
			{
				LMMonoSingleton<GlobalEventNotify>.GetInstance().RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
			}
			if (_instance == this)
			{
				_instance = null;
			}
		}

		private void OnGameMessage(int eventId, object data)
		{
			if (!(data is Dragons5Subscriptions))
			{
				return;
			}
			switch ((DragonJackpotSubscription)((Dragons5Subscriptions)data).Code)
			{
				case DragonJackpotSubscription.SUBS_GAME_SMALLGAME_SELECT_DRAGON: StartCoroutine(ShowFreeRoots()); break;
				case DragonJackpotSubscription.SUBS_GAME_START: StartCoroutine(HideFrameAnim()); break;
			}
		}
	}
}
