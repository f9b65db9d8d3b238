using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game17New
{
	internal sealed partial class UIGame17NewRoot : MonoBehaviour
	{
		/// <summary>
		/// Coroutine that shows the free-spin banners. Both orientations' lianhua roots turn on and
		/// the mulite roots start hidden, then reappear after the delay, so the mulite banner
		/// follows the lianhua one.
		/// </summary>
		private IEnumerator ShowFreeRoots()
		{
			if ((Object)m_FreeLianhuaRoot != (Object)null)
			{
				m_FreeLianhuaRoot.SetActive(true);
			}
			if ((Object)m_FreeLianhuaRootV != (Object)null)
			{
				m_FreeLianhuaRootV.SetActive(true);
			}
			if ((Object)m_FreeMuliteRoot != (Object)null)
			{
				m_FreeMuliteRoot.SetActive(false);
			}
			if ((Object)m_FreeMuliteRootV != (Object)null)
			{
				m_FreeMuliteRootV.SetActive(false);
			}
			if ((Object)m_FrameAniScp != (Object)null)
			{
				m_FrameAniScp.jou(false);
			}
			if ((Object)m_FrameAniScpV != (Object)null)
			{
				m_FrameAniScpV.jou(false);
			}
			// Unlike the other steps this is not null-checked, so an unassigned horizontal mulite
			// root throws here and the coroutine stops before the delay.
			m_FreeMuliteRoot.SetActive(false);
			if ((Object)m_FreeMuliteRootV != (Object)null)
			{
				m_FreeMuliteRootV.SetActive(false);
			}
			// The delay length comes from oo.cax; both mulite roots stay hidden for that whole
			// wait.
			yield return new WaitForSeconds(oo.cax);
			m_FreeMuliteRoot.SetActive(true);
			if ((Object)m_FreeMuliteRootV != (Object)null)
			{
				m_FreeMuliteRootV.SetActive(true);
			}
		}

		/// <summary>
		/// Waits half a second before calling joq on both frame animations; either may be
		/// unassigned.
		/// </summary>
		private IEnumerator HideFrameAnim()
		{
			yield return new WaitForSeconds(0.5f);
			if ((Object)m_FrameAniScp != (Object)null)
			{
				m_FrameAniScp.joq();
			}
			if ((Object)m_FrameAniScpV != (Object)null)
			{
				m_FrameAniScpV.joq();
			}
		}
	}
}
