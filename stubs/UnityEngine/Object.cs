// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): only what the scripts call, run by the player loop in Player.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
		internal bool destroying;

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj) {
			if(obj!=null && !obj.destroying) {
				obj.destroying=true;
				Player.destroyed.Add(obj);
			}
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components=new List<Component>();
		public Transform transform;
		public string tag="Untagged";
		bool active=true;

		public GameObject(string name) {
			this.name=name;
			transform=AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && !destroying && (transform.parent==null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active=value;
		}

		/// <summary>
		/// Only active objects of the loaded scene are found; null otherwise.
		/// </summary>
		public static GameObject Find(string name) {
			foreach(GameObject obj in Player.objects) {
				if(obj.name==name && obj.activeInHierarchy) {
					return obj;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			// A scene's components wake once the scene is built; one added at run time wakes at once.
			if(!Player.loading && component is MonoBehaviour) {
				Player.Call(component,"Awake");
			}
			return component;
		}

		public T GetComponent<T>() {
			foreach(Component component in components) {
				if(component is T found) {
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>() {
			List<T> found=new List<T>();
			foreach(Component component in components) {
				if(component is T match) {
					found.Add(match);
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Calls the named method, private ones too, on every script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value=null) {
			foreach(Component component in components.ToArray()) {
				if(component is MonoBehaviour) {
					if(value==null) {
						Player.Call(component,methodName);
					}
					else {
						Player.Call(component,methodName,value);
					}
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time) {
			Player.timers.Add(new Player.Timer(this,methodName,null,Time.now+time,0));
		}

		/// <summary>
		/// Runs the routine up to its first yield now, then on as its yields come due.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Player.timers.Add(new Player.Timer(this,null,routine,0,0));
			Player.Resume(Player.timers[Player.timers.Count-1]);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds=seconds;
		}
	}
}
