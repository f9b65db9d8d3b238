/*
 * Runs coroutines from static code by lazily creating one persistent GameObject that carries a
 * CoroutinerInstance component, then forwarding start and stop calls to it. start and startRoutine
 * build that host on first use; stop and stopRoutine use sInstance, so they need a prior start.
 * clear and release destroy the host so the next start builds a fresh one.
 */
using UnityEngine;
using System.Collections;


namespace v
{
	public class Coroutiner
	{
		static CoroutinerInstance sInstance;

		static public void stop(IEnumerator start)
		{
			sInstance.stop(start);
		}

		static public void stopRoutine(IEnumerator routine)
		{
			sInstance.stop(routine);
		}

        /// <summary>
        /// Null means no host exists yet; the start methods build one, and clear and release skip
        /// destruction.
        /// </summary>
        static GameObject mRoutine = null;

        static public Coroutine start(IEnumerator a)
        {
            if(mRoutine == null)
            {
                mRoutine = new GameObject("Coroutiner");
                // The host is parented under MonoSingletonRoot only when that object is found;
                // otherwise it stays at the scene root.
                GameObject parent = GameObject.Find("MonoSingletonRoot");
                if(parent != null)
                {
                    mRoutine.transform.parent = parent.transform;
                }
                // Keeps the host across scene loads, so its coroutines survive scene changes.
                GameObject.DontDestroyOnLoad(mRoutine);
                sInstance = mRoutine.AddComponent(typeof(CoroutinerInstance)) as CoroutinerInstance;
            }
            return sInstance.start(a);
        }

        static public Coroutine startRoutine(IEnumerator routine)
        {
            if(mRoutine == null)
            {
                mRoutine = new GameObject("Coroutiner");
                GameObject parent = GameObject.Find("MonoSingletonRoot");
                if(parent != null)
                {
                    mRoutine.transform.parent = parent.transform;
                }
                GameObject.DontDestroyOnLoad(mRoutine);
                sInstance = mRoutine.AddComponent(typeof(CoroutinerInstance)) as CoroutinerInstance;
            }
            return sInstance.start(routine);
        }

        static public void clear()
        {
            if(mRoutine != null)
            {
                // Destroying the host ends its coroutines too; nulling the field lets a later
                // start recreate it.
                GameObject.Destroy(mRoutine);
                mRoutine = null;
            }
        }

        static public void release() 
	    {
		    if (mRoutine != null) 
		    {
			    GameObject.Destroy(mRoutine);
			    mRoutine = null;
		    }
	    }
    }
}
