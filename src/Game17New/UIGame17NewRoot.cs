/*
 * Two coroutines switch the free-game display, each covering the horizontal and V variants.
 * ShowFreeRoots shows the Lianhua roots, hides the Mulite roots and calls jou(false) on both frame
 * animation scripts. After oo.cax seconds it shows the Mulite roots again. HideFrameAnim calls joq
 * on both scripts after half a second.
 */
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game17New
{
	internal sealed partial class UIGame17NewRoot : MonoBehaviour
	{
		private IEnumerator ShowFreeRoots()
		{
			if (m_FreeLianhuaRoot != null)
			{
				m_FreeLianhuaRoot.SetActive(true);
			}
			if (m_FreeLianhuaRootV != null)
			{
				m_FreeLianhuaRootV.SetActive(true);
			}
			if (m_FreeMuliteRoot != null)
			{
				m_FreeMuliteRoot.SetActive(false);
			}
			if (m_FreeMuliteRootV != null)
			{
				m_FreeMuliteRootV.SetActive(false);
			}
			if (m_FrameAniScp != null)
			{
				m_FrameAniScp.jou(false);
			}
			if (m_FrameAniScpV != null)
			{
				m_FrameAniScpV.jou(false);
			}
			m_FreeMuliteRoot.SetActive(false);
			if (m_FreeMuliteRootV != null)
			{
				m_FreeMuliteRootV.SetActive(false);
			}
			// Until this wait ends, the Lianhua roots are visible and the Mulite roots stay
			// hidden.
			yield return new WaitForSeconds(oo.cax);
			m_FreeMuliteRoot.SetActive(true);
			if (m_FreeMuliteRootV != null)
			{
				m_FreeMuliteRootV.SetActive(true);
			}
		}

		private IEnumerator HideFrameAnim()
		{
			yield return new WaitForSeconds(0.5f);
			if (m_FrameAniScp != null)
			{
				m_FrameAniScp.joq();
			}
			if (m_FrameAniScpV != null)
			{
				m_FrameAniScpV.joq();
			}
		}
	}
}
