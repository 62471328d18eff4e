/*
 * Abstract chapter base whose public Initialize, Open and Close forward to overridable, empty
 * OnInitialize, OnEnter and OnExit hooks.
 */
using UnityEngine;

namespace Cook2.Tutorial
{
	public abstract class BaseChapter : CKMonoBehaviour
	{
		protected BaseChapter ()
		{
		}

		public void Initialize()
		{
			OnInitialize();
		}

		public void Open()
		{
			OnEnter();
		}

		public void Close()
		{
			OnExit();
		}

		protected virtual void OnInitialize() { }
		protected virtual void OnEnter() { }
		protected virtual void OnExit() { }
	}
}
