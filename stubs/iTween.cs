// A small working replacement of the iTween plug-in, not iTween itself: Hash, MoveTo (x, y, z, delay, time, easeType) and two eases.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutSine, easeOutBounce }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// after delay, moves target from where it is then to the axes given, over time seconds, eased
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.StartCoroutine(tween.Move(args));
	}

	IEnumerator Move(Hashtable args)
	{
		yield return new WaitForSeconds(Get(args, "delay", 0));
		float start = Time.time, time = Get(args, "time", 1);
		Vector3 from = transform.position, to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		// easeType must be given, as an EaseType; iTween also takes its name, or none.
		for (float p = 0; p < 1; transform.position = p < 1 ? from + (to - from) * Ease((EaseType)args["easeType"], p) : to)
		{
			yield return null;
			p = (Time.time - start) / time;
		}
		gameObject.components.Remove(this); // done: no more frames for it
	}

	static float Get(Hashtable args, string key, float absent) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : absent;

	static float Ease(EaseType ease, float p)
	{
		if (ease == EaseType.easeOutSine) return (float)Math.Sin(p * Math.PI / 2);
		float n = 7.5625f, d = 2.75f;
		if (p < 1 / d) return n * p * p;
		if (p < 2 / d) return n * (p -= 1.5f / d) * p + .75f;
		if (p < 2.5f / d) return n * (p -= 2.25f / d) * p + .9375f;
		return n * (p -= 2.625f / d) * p + .984375f;
	}
}
