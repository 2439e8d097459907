// Stand-in for the iTween tweening plug-in, own code written from how the scripts call it. A
// tween is a component on the tweened object: it takes its start value when its delay ends, eases
// to the target over its time, ends on it exactly, then sends oncomplete (when not empty) to
// oncompletetarget (by default the tweened object). Keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType {
		linear,
		easeOutQuad,
		spring
	}

	string kind;
	Hashtable args;
	float delay;
	float time;
	float elapsed;
	bool started;
	bool paused;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args) {
		Hashtable table=new Hashtable(StringComparer.OrdinalIgnoreCase);
		for(int i=0; i+1<args.Length; i+=2) {
			table[args[i]]=args[i+1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target,"move",args);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Launch(target,"scale",args);
	}

	public static void RotateTo(GameObject target, Hashtable args) {
		Launch(target,"rotate",args);
	}

	/// <summary>
	/// Ends every tween of the object where it stands, sending nothing.
	/// </summary>
	public static void Stop(GameObject target) {
		foreach(iTween tween in target.GetComponents<iTween>()) {
			Destroy(tween);
		}
	}

	public static void Pause(GameObject target) {
		foreach(iTween tween in target.GetComponents<iTween>()) {
			tween.paused=true;
		}
	}

	static void Launch(GameObject target, string kind, Hashtable args) {
		iTween tween=target.AddComponent<iTween>();
		tween.kind=kind;
		tween.args=args;
		tween.time=args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delay=args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
	}

	bool local {
		get { return args.Contains("islocal") && (bool)args["islocal"]; }
	}

	Vector3 current {
		get {
			if(kind=="scale") {
				return transform.localScale;
			}
			if(kind=="rotate") {
				return transform.eulerAngles;
			}
			return local ? transform.localPosition : transform.position;
		}
		set {
			if(kind=="scale") {
				transform.localScale=value;
			}
			else if(kind=="rotate") {
				transform.eulerAngles=value;
			}
			else if(local) {
				transform.localPosition=value;
			}
			else {
				transform.position=value;
			}
		}
	}

	float ease(float t) {
		EaseType type=args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		if(type==EaseType.easeOutQuad) {
			return t*(2-t);
		}
		if(type==EaseType.spring) {
			return 1-(float)(Math.Cos(t*Math.PI*2.5)*(1-t)*(1-t));
		}
		return t;
	}

	void Update() {
		if(paused) {
			return;
		}
		elapsed+=Time.deltaTime;
		if(!started) {
			if(elapsed<delay-0.0001f) {
				return;
			}
			started=true;
			from=current;
			to=args.Contains("position") ? (Vector3)args["position"] : from;
			to.x=args.Contains("x") ? Convert.ToSingle(args["x"]) : to.x;
			to.y=args.Contains("y") ? Convert.ToSingle(args["y"]) : to.y;
			to.z=args.Contains("z") ? Convert.ToSingle(args["z"]) : to.z;
		}
		float t=time<=0 ? 1 : Math.Min(1,(elapsed-delay)/time);
		current=from+(to-from)*ease(t);
		if(t>=1-0.0001f) {
			current=to;
			Destroy(this);
			string method=args["oncomplete"] as string;
			if(!string.IsNullOrEmpty(method)) {
				GameObject receiver=args["oncompletetarget"] as GameObject;
				(receiver==null ? gameObject : receiver).SendMessage(method);
			}
		}
	}
}
