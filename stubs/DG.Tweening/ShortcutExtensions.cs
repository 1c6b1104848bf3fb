// Stand-in for DOTween's DOPath (DG.Tweening): moves a transform from where it stands through the
// waypoints at one speed, over the duration in frames of scaled time, ending on the last waypoint.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static void DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution)
		{
			List<Vector3> points = new List<Vector3> { target.position };
			points.AddRange(path);
			float[] segments = new float[points.Count];
			for (int i = 1; i < points.Count; i++)
				segments[i] = Vector3.Distance(points[i - 1], points[i]);
			float length = segments.Sum(), elapsed = 0;
			FrameLoop.tasks.Add(() =>
			{
				if (target == null)
					return false;
				elapsed += Time.deltaTime;
				float left = Math.Min(elapsed / duration, 1) * length;
				int at = 1;
				while (at < points.Count - 1 && left > segments[at])
					left -= segments[at++];
				target.position = elapsed >= duration ? points[points.Count - 1] : Vector3.Lerp(points[at - 1], points[at], segments[at] > 0 ? left / segments[at] : 1);
				return elapsed < duration;
			});
		}
	}
}
