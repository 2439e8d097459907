// Stand-ins for Unity's built-in components that the scripts use: sprites, camera, colliders,
// animator, particles and sound. Play on an AudioSource prints "play: CLIP", as a player would hear.
using System;

namespace UnityEngine {

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color=new Color(1,1,1,1);
	}

	/// <summary>
	/// Screen points are world units here.
	/// </summary>
	public class Camera : Behaviour {
		public float aspect;

		public static Camera main {
			get {
				foreach(GameObject obj in Player.objects) {
					if(obj.activeInHierarchy && obj.GetComponent<Camera>()!=null) {
						return obj.GetComponent<Camera>();
					}
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public class Collider : Component {
		public bool enabled=true;
	}

	/// <summary>
	/// A box of this size around its object's world position (x and y; scale ignored).
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 size=new Vector3(1,1,1);
	}

	public class Animator : Behaviour {
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play() {
			isPlaying=true;
		}

		public void Stop() {
			isPlaying=false;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume;
		public bool isPlaying;

		public void Play() {
			isPlaying=true;
			Console.WriteLine("play: "+(clip==null ? "" : clip.name));
		}

		public void Stop() {
			isPlaying=false;
		}
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute(float height) {
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}
}

namespace UnityEngine.UI {
	// Unity's UI namespace: the scripts import it and call nothing in it.
}
