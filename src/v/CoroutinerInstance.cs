using UnityEngine;
using System.Collections;

namespace v
{
	/// <summary>The host component that Coroutiner runs its routines on.</summary>
	public class CoroutinerInstance : MonoBehaviour
	{
		public Coroutine start(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public void stop(IEnumerator routine)
		{
			StopCoroutine(routine);
		}
	}
}
