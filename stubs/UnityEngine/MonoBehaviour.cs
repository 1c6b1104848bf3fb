// Stand-in for Unity's MonoBehaviour: scripts whose messages (Awake, Start, Update, OnTriggerEnter...) the
// frame loop calls by name, with Invoke on scaled time and coroutines.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Call(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public void Invoke(string methodName, float time)
		{
			double due = FrameLoop.time + time;
			FrameLoop.tasks.Add(() =>
			{
				if (this == null)
					return false;
				if (FrameLoop.time + FrameLoop.epsilon < due)
					return true;
				Call(methodName);
				return false;
			});
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			double wake = 0;
			Func<bool> next = () =>
			{
				if (!routine.MoveNext())
					return false;
				// Only WaitForSecondsRealtime delays here; any other yielded value, WaitForSeconds
				// included, resumes next frame, unlike Unity, where WaitForSeconds waits scaled
				// time.
				wake = FrameLoop.realtime + (routine.Current is WaitForSecondsRealtime wait ? wait.waitTime : 0);
				return true;
			};
			if (next())
				FrameLoop.tasks.Add(() => this != null && gameObject.activeSelf && (FrameLoop.realtime + FrameLoop.epsilon < wake || next()));
			return new Coroutine();
		}
	}
}
