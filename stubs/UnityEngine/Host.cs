// The host side of the engine stand-in, for the example and the tests (not engine API): steps frames,
// running Start, FixedUpdate, Update, coroutines and LateUpdate on live scripts as the engine does,
// presses mouse button 0 for one frame and clears the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		internal static double now;
		static int frame;
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(double at, Object obj)> delayed = new List<(double, Object)>();

		internal static void Resume(Routine r)
		{
			if (!r.body.MoveNext()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		static MonoBehaviour[] Live()
		{
			return GameObject.Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToArray();
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour m in Live()) m.gameObject.Send(message, null, m);
		}

		// One frame of the given length.
		public static void Step(float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (var d in delayed.Where(d => d.at <= now + 1e-4).ToArray())
			{
				delayed.Remove(d);
				Object.Destroy(d.obj);
			}
			foreach (MonoBehaviour m in Live().Where(m => !m.started))
			{
				m.started = true;
				m.gameObject.Send("Start", null, m);
			}
			Call("FixedUpdate");
			Call("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && r.resumeAt <= now + 1e-4)
				{
					routines.Remove(r);
					Resume(r);
				}
			}
			Call("LateUpdate");
			Input.mouseDown = false;
		}

		// Frames of the given length for that many seconds.
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (double end = now + seconds - 1e-4; now < end; ) Step(deltaTime);
		}

		// Mouse button 0 goes down in the next frame, and only in it.
		public static void Click()
		{
			Input.mouseDown = true;
		}

		public static void Clear()
		{
			foreach (GameObject g in GameObject.scene.ToArray()) Object.Destroy(g);
			routines.Clear();
			delayed.Clear();
			now = 0;
			frame = 0;
			Input.mouseDown = false;
		}
	}
}
