// Stand-in for Unity's UnityEngine.Object: a destroyed object compares equal to null, as in the engine.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Takes effect at once here; Unity destroys the object only at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				FrameLoop.objects.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target is Component c ? c.gameObject : (GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
		{
			return FrameLoop.objects.Where(g => includeInactive || g.activeSelf)
				.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		}
	}
}
