/*
 * Loads the scene named by str_downopen asynchronously and, once a scene load completes while the
 * handler is subscribed, switches the main state machine to the login state. OnStateEnter or
 * LoadDownloadScene subscribes the handler; OnStateExit or UnregisterSceneLoaded removes it.
 */
using UnityEngine;
using DG.Tweening;
using DarkTonic.MasterAudio;
using UnityEngine.SceneManagement;

namespace v
{
	class CStateDownload : ml
	{
		public const string Title = "CStateDownload";
		public const string str_downopen = "Download";
		public void Init()
		{
		}
		void OnSceneChanged(Scene scene, LoadSceneMode mode)
		{
		}
		public void DoStateEnter()
		{
		}
		public void DoStateExit()
		{
		}
		public void DoStateUpdate()
		{
		}
		public void LoadDownloadScene()
		{
			// Subscribed before the load starts so the sceneLoaded callback is in place when the
			// load completes.
			SceneManager.sceneLoaded += OnDownloadSceneLoaded;
			SceneManager.LoadSceneAsync(str_downopen);
		}
		public void OnStateEnter()
		{
			SceneManager.sceneLoaded += OnDownloadSceneLoaded;
			SceneManager.LoadSceneAsync(str_downopen);
		}
		public void UnregisterSceneLoaded()
		{
			SceneManager.sceneLoaded -= OnDownloadSceneLoaded;
		}
		public void OnStateUpdate()
		{
		}
		public void OnStateExit()
		{
			SceneManager.sceneLoaded -= OnDownloadSceneLoaded;
		}
		public void OnStatePause()
		{
		}
		public void OnStateResume()
		{
		}
		public void Clear()
		{
		}
		public void Refresh()
		{
		}
		public void Release()
		{
		}
		void OnDownloadSceneLoaded(Scene a, LoadSceneMode b)
		{
			// Neither argument is checked, so any scene load while subscribed triggers this
			// transition.
			MainStateMachine.ChangeState(CStateLogin.Title, false);
		}
	}
}
