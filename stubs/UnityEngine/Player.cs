// Stand-in for the Unity player loop, which cannot run here. Scenes are registered by name, each
// with a builder; loading one destroys the old scene's objects, runs the builder, then Awake on
// every script. A frame (1/60 s) runs Start where due, Update, the due Invokes and coroutines,
// trigger physics between box colliders, then pending Destroys and a pending LoadLevel. Input is
// given as taps, drags and held keys. An exception from a script is printed to the log and the
// game goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Player {
		public static string scene;
		public static bool quit;
		public static readonly List<GameObject> objects=new List<GameObject>();
		internal static readonly List<Object> destroyed=new List<Object>();
		internal static readonly List<Timer> timers=new List<Timer>();
		internal static bool loading;
		internal static string pendingLoad;
		static readonly Dictionary<string,Action> builders=new Dictionary<string,Action>();
		static readonly Dictionary<string,MethodInfo> methods=new Dictionary<string,MethodInfo>();
		static List<(Collider,Collider)> touching=new List<(Collider,Collider)>();
		static int frameCount;

		/// <summary>
		/// An Invoke (method) or a coroutine (routine), due at a time and a frame.
		/// </summary>
		internal class Timer {
			internal MonoBehaviour owner;
			internal string method;
			internal IEnumerator routine;
			internal double time;
			internal int frame;

			internal Timer(MonoBehaviour owner, string method, IEnumerator routine, double time, int frame) {
				this.owner=owner;
				this.method=method;
				this.routine=routine;
				this.time=time;
				this.frame=frame;
			}
		}

		public static void Register(string name, Action builder) {
			builders[name]=builder;
		}

		public static void Load(string name) {
			pendingLoad=null;
			if(!builders.ContainsKey(name)) {
				Debug.Log("Scene '"+name+"' couldn't be loaded: it is not registered.");
				return;
			}
			objects.Clear();
			destroyed.Clear();
			timers.Clear();
			touching.Clear();
			loading=true;
			try {
				builders[name]();
			}
			finally {
				loading=false;
			}
			scene=name;
			foreach(MonoBehaviour script in Scripts(false)) {
				Call(script,"Awake");
			}
			Console.WriteLine("scene: "+name);
		}

		public static void Frame() {
			frameCount++;
			Time.now+=Time.deltaTime;
			foreach(MonoBehaviour script in Scripts(true)) {
				if(!script.started && !script.destroying) {
					script.started=true;
					Call(script,"Start");
				}
			}
			foreach(MonoBehaviour script in Scripts(true)) {
				if(script.started && !script.destroying) {
					Call(script,"Update");
				}
			}
			foreach(Timer timer in timers.ToArray()) {
				if(timer.owner.destroying || !objects.Contains(timer.owner.gameObject)) {
					timers.Remove(timer);
				}
				else if(frameCount>=timer.frame && Time.now>=timer.time-0.0001 && (timer.method!=null || timer.owner.gameObject.activeInHierarchy)) {
					if(timer.method!=null) {
						timers.Remove(timer);
						Call(timer.owner,timer.method);
					}
					else {
						Resume(timer);
					}
				}
			}
			Physics();
			foreach(Object obj in destroyed.ToArray()) {
				if(obj is Component component) {
					component.gameObject.components.Remove(component);
				}
				else if(obj is GameObject gameObject) {
					objects.Remove(gameObject);
				}
			}
			destroyed.Clear();
			if(pendingLoad!=null) {
				Load(pendingLoad);
			}
		}

		public static void Run(float seconds) {
			for(int i=0; i<Math.Round(seconds/Time.deltaTime) && !quit; i++) {
				Frame();
			}
		}

		/// <summary>
		/// Holds the key down for one frame.
		/// </summary>
		public static void HoldKey(KeyCode key) {
			Input.heldKey=key;
			Frame();
			Input.heldKey=null;
		}

		/// <summary>
		/// Presses the object, moves the pointer to the target over the given frames, sending
		/// OnMouseDrag on each, then lets go.
		/// </summary>
		public static void Drag(GameObject obj, Vector3 target, int frames) {
			string dragScene=scene;
			Vector3 start=obj.transform.position;
			Input.mousePosition=start;
			obj.SendMessage("OnMouseDown");
			Frame();
			for(int i=1; i<=frames && scene==dragScene && obj.activeInHierarchy; i++) {
				Input.mousePosition=start+(target-start)*((float)i/frames);
				obj.SendMessage("OnMouseDrag");
				Frame();
			}
			if(scene==dragScene) {
				obj.SendMessage("OnMouseUp");
				Frame();
			}
		}

		internal static void Resume(Timer timer) {
			bool more;
			try {
				more=timer.routine.MoveNext();
			}
			catch(Exception e) {
				Debug.Log(e);
				more=false;
			}
			if(!more) {
				timers.Remove(timer);
				return;
			}
			WaitForSeconds wait=timer.routine.Current as WaitForSeconds;
			timer.time=Time.now+(wait==null ? 0 : wait.seconds);
			timer.frame=frameCount+1;
		}

		/// <summary>
		/// Calls a method of a script by name, private ones too; false when it has none.
		/// </summary>
		internal static bool Call(Component target, string method, params object[] args) {
			string key=target.GetType().FullName+"."+method+"/"+args.Length;
			MethodInfo info;
			if(!methods.TryGetValue(key,out info)) {
				foreach(MethodInfo candidate in target.GetType().GetMethods(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)) {
					if(candidate.Name==method && candidate.GetParameters().Length==args.Length) {
						info=candidate;
					}
				}
				methods[key]=info;
			}
			if(info==null) {
				return false;
			}
			try {
				ParameterInfo[] parameters=info.GetParameters();
				for(int i=0; i<args.Length; i++) {
					if(!parameters[i].ParameterType.IsInstanceOfType(args[i])) {
						args[i]=Convert.ChangeType(args[i],parameters[i].ParameterType);
					}
				}
				info.Invoke(target,args);
			}
			catch(TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
			catch(Exception e) when (e is InvalidCastException || e is FormatException) {
				Debug.Log(e);
			}
			return true;
		}

		static List<MonoBehaviour> Scripts(bool enabledOnly) {
			List<MonoBehaviour> scripts=new List<MonoBehaviour>();
			foreach(GameObject obj in objects.ToArray()) {
				if(!enabledOnly || obj.activeInHierarchy) {
					foreach(MonoBehaviour script in obj.GetComponents<MonoBehaviour>()) {
						if(!enabledOnly || script.enabled) {
							scripts.Add(script);
						}
					}
				}
			}
			return scripts;
		}

		/// <summary>
		/// When two enabled boxes begin to overlap, OnTriggerEnter goes to both objects.
		/// </summary>
		static void Physics() {
			List<BoxCollider> boxes=new List<BoxCollider>();
			foreach(GameObject obj in objects) {
				BoxCollider box=obj.GetComponent<BoxCollider>();
				if(box!=null && box.enabled && obj.activeInHierarchy) {
					boxes.Add(box);
				}
			}
			List<(Collider,Collider)> now=new List<(Collider,Collider)>();
			List<(Collider,Collider)> entered=new List<(Collider,Collider)>();
			for(int i=0; i<boxes.Count; i++) {
				for(int j=i+1; j<boxes.Count; j++) {
					Vector3 a=boxes[i].transform.position;
					Vector3 b=boxes[j].transform.position;
					if(Math.Abs(a.x-b.x)<=(boxes[i].size.x+boxes[j].size.x)/2 && Math.Abs(a.y-b.y)<=(boxes[i].size.y+boxes[j].size.y)/2) {
						now.Add((boxes[i],boxes[j]));
						if(!touching.Contains((boxes[i],boxes[j]))) {
							entered.Add((boxes[i],boxes[j]));
						}
					}
				}
			}
			touching=now;
			foreach((Collider first, Collider second) in entered) {
				first.gameObject.SendMessage("OnTriggerEnter",second);
				second.gameObject.SendMessage("OnTriggerEnter",first);
			}
		}
	}
}
