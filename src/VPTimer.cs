using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls a method once after a delay in seconds of game time. The timers are run by one
/// component on an object that survives scene loads. CancelAll() drops every timer,
/// CancelAll(name) only those whose method has that name.
/// </summary>
public class VPTimer : MonoBehaviour
{
	private class Event
	{
		public float dueTime;

		public Action callback;
	}

	private static VPTimer s_runner;

	private static List<Event> s_events = new List<Event>();

	public static void In(float delay, Action callback)
	{
		if (callback == null)
		{
			return;
		}
		if (s_runner == null)
		{
			GameObject gameObject = new GameObject("VPTimers");
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			s_runner = gameObject.AddComponent<VPTimer>();
		}
		s_events.Add(new Event { dueTime = Time.time + delay, callback = callback });
	}

	public static void CancelAll()
	{
		s_events.Clear();
	}

	public static void CancelAll(string methodName)
	{
		s_events.RemoveAll((Event e) => e.callback.Method.Name == methodName);
	}

	private void Update()
	{
		for (int i = 0; i < s_events.Count; i++)
		{
			Event e = s_events[i];
			if (Time.time >= e.dueTime)
			{
				s_events.RemoveAt(i);
				i--;
				e.callback();
			}
		}
	}

	private void OnDestroy()
	{
		if (s_runner == this)
		{
			s_runner = null;
		}
	}
}
