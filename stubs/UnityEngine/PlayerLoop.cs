// Stand-in for the Unity engine (not rebuilt): behaviours, coroutines and the player loop that runs
// them one frame at a time, as Unity does: Awake when a behaviour joins the scene, Start once before
// its first Update, Update on every live behaviour, then the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool _started;

		public void StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			PlayerLoop.StartCoroutine(this, (IEnumerator)method.Invoke(this, null));
		}

		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class WaitForSeconds
	{
		internal float _seconds;

		public WaitForSeconds(float seconds) { _seconds = seconds; }
	}

	// The host's side of the loop: the example and the tests build a scene and run its frames.
	public static class PlayerLoop
	{
		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeTime;
		}

		static List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static List<Coroutine> _coroutines = new List<Coroutine>();

		// Forgets the scene that ran before: a new scene starts from nothing.
		public static void NewScene()
		{
			_behaviours.Clear();
			_coroutines.Clear();
			Time.time = 0;
		}

		// A prefab is a template: its behaviours never run; those of its instances do.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			prefab._prefab = true;
			return prefab;
		}

		internal static void Register(MonoBehaviour behaviour)
		{
			if (ReferenceEquals(behaviour, null))
				return;
			_behaviours.Add(behaviour);
			behaviour.Call("Awake");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if (Step(coroutine))
				_coroutines.Add(coroutine);
		}

		// Runs the coroutine to its next yield; false when it has ended.
		static bool Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
				return false;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeTime = wait == null ? 0 : Time.time + wait._seconds;
			return true;
		}

		public static void RunFrame()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in _behaviours.ToArray())
			{
				if (behaviour._destroyed || behaviour._started)
					continue;
				behaviour._started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in _behaviours.ToArray())
			{
				if (behaviour._started && !behaviour._destroyed)
					behaviour.Call("Update");
			}
			_behaviours.RemoveAll(b => b._destroyed);
			foreach (Coroutine coroutine in _coroutines.ToArray())
			{
				if (coroutine.owner._destroyed || Time.time < coroutine.resumeTime)
					continue;
				if (!Step(coroutine))
					_coroutines.Remove(coroutine);
			}
			_coroutines.RemoveAll(c => c.owner._destroyed);
		}
	}
}
