// Stand-in for the iTween plug-in: MoveTo moves an object to "position" or along "path" over "time",
// frame by frame (linear), then sends "oncomplete" to "oncompletetarget" (the moved object by default).
// A new MoveTo on an object replaces the one it is running.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	Vector3[] points;
	float time, elapsed;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		Vector3[] path = args["path"] as Vector3[] ?? new[] { (Vector3)args["position"] };
		tween.points = new[] { target.transform.position }.Concat(path).ToArray();
		tween.time = Convert.ToSingle(args["time"]);
		tween.elapsed = 0f;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	void Update()
	{
		if (points == null)
			return;
		elapsed += Time.deltaTime;
		float along = Math.Min(1f, elapsed / time) * (points.Length - 1);
		int i = Math.Min((int)along, points.Length - 2);
		transform.position = Vector3.Lerp(points[i], points[i + 1], along - i);
		if (elapsed >= time)
		{
			points = null;
			if (oncomplete != null)
				oncompletetarget.SendMessage(oncomplete);
		}
	}
}
