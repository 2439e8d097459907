// The start: plays the Unity player's part. It registers the seven scenes, loads the main menu and
// turns typed commands, one a line, into taps, drags, keys and waits, running a frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main() {
		Scenes.Register();
		Player.Load("MainMenu");
		Player.Frame();
		string line;
		while(!Player.quit && (line=Console.ReadLine())!=null) {
			Execute(line);
		}
	}

	/// <summary>
	/// Runs one command: tap NAME, drag NAME TARGET, key KEY, wait SECONDS, send OBJECT METHOD [INT],
	/// show [NAME] or quit. A name with spaces is written in double quotes ("Hit_01 (1)").
	/// </summary>
	public static void Execute(string line) {
		List<string> words=Split(line);
		if(words.Count==0) {
			return;
		}
		try {
			switch(words[0]) {
			case "tap":
				Tap(Name(words,1));
				break;
			case "drag":
				GameObject dragged=Active(words[1]);
				if(dragged!=null) {
					Player.Drag(dragged,Point(words[2]),10);
				}
				break;
			case "key":
				Player.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode),words[1]));
				break;
			case "wait":
				Player.Run(float.Parse(words[1],CultureInfo.InvariantCulture));
				break;
			case "send":
				GameObject receiver=Active(words[1]);
				if(receiver!=null) {
					receiver.SendMessage(words[2],words.Count>3 ? (object)int.Parse(words[3]) : null);
				}
				break;
			case "show":
				Show(Name(words,1));
				break;
			case "quit":
				Player.quit=true;
				return;
			default:
				Console.WriteLine("unknown command: "+words[0]);
				return;
			}
		}
		catch(Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException) {
			Console.WriteLine("could not read: "+line.Trim());
			return;
		}
		if(!Player.quit) {
			Player.Frame();
		}
	}

	static void Tap(string name) {
		GameObject obj=Active(name);
		if(obj==null) {
			return;
		}
		tk2dButton button=obj.GetComponent<tk2dButton>();
		if(button==null || !Scenes.buttons.ContainsKey(obj)) {
			Console.WriteLine("refused: "+name+" is not a button");
		}
		else if(!button.enabled) {
			Console.WriteLine("refused: "+name+" is disabled");
		}
		else if(!OnScreen(obj.transform.position)) {
			Console.WriteLine("refused: "+name+" is off the screen");
		}
		else {
			Scenes.buttons[obj].target.SendMessage(Scenes.buttons[obj].method,Scenes.buttons[obj].arg);
		}
	}

	/// <summary>
	/// Whether a point lies inside the view of Unity's default camera at the origin: orthographic
	/// size 5 at the 1.5 aspect that the scenes' scripts set, so 7.5 units left and right and 5 up
	/// and down; a point on the edge is off the screen. Camera.main.aspect is still 0 on the frame a
	/// scene loads, so the numbers are fixed here.
	/// </summary>
	static bool OnScreen(Vector3 point) {
		return Math.Abs(point.x)<7.5f && Math.Abs(point.y)<5;
	}

	static GameObject Active(string name) {
		GameObject obj=GameObject.Find(name);
		if(obj==null) {
			Console.WriteLine("refused: no active object "+name);
		}
		return obj;
	}

	/// <summary>
	/// An object's name, or X,Y.
	/// </summary>
	static Vector3 Point(string target) {
		string[] parts=target.Split(',');
		if(parts.Length==2) {
			return new Vector3(float.Parse(parts[0],CultureInfo.InvariantCulture),float.Parse(parts[1],CultureInfo.InvariantCulture),0);
		}
		GameObject obj=GameObject.Find(target);
		if(obj==null) {
			throw new ArgumentException(target);
		}
		return obj.transform.position;
	}

	static void Show(string name) {
		if(name=="") {
			Console.WriteLine("scene "+Player.scene+", Levels "+PlayerPrefs.GetInt("Levels"));
			return;
		}
		GameObject obj=GameObject.Find(name);
		foreach(GameObject candidate in Player.objects) {
			if(obj==null && candidate.name==name) {
				obj=candidate;
			}
		}
		if(obj==null) {
			Console.WriteLine("no object "+name);
			return;
		}
		Transform t=obj.transform;
		string state=name+": active "+obj.activeInHierarchy+", position "+t.position+", scale "+t.localScale+", rotation "+t.eulerAngles;
		List<string> others=new List<string>();
		foreach(Component component in obj.GetComponents<Component>()) {
			if(component is SpriteRenderer renderer) {
				state+=", colour "+renderer.color+", sprite "+(renderer.sprite==null ? "none" : renderer.sprite.name);
			}
			else if(component is tk2dSprite sprite) {
				state+=", colour "+sprite.color+", sprite "+sprite.spriteName;
			}
			else if(component is tk2dButton button) {
				state+=", button "+(button.enabled ? "enabled" : "disabled");
			}
			else if(component is Collider collider) {
				state+=", collider "+(collider.enabled ? "enabled" : "disabled");
			}
			else if(component is ParticleSystem particles) {
				state+=", particles "+(particles.isPlaying ? "playing" : "stopped");
			}
			else if(component is Animator animator) {
				state+=", animator "+(animator.enabled ? "enabled" : "disabled");
			}
			else if(component is tk2dSpriteAnimator spriteAnimator) {
				state+=", animation "+(spriteAnimator.isPlaying ? "playing" : "stopped");
			}
			else if(component is AudioSource source) {
				if(source.isPlaying) {
					others.Add("playing "+source.clip.name);
				}
			}
			else if(!(component is Transform)) {
				others.Add(component.GetType().Name);
			}
		}
		Console.WriteLine(state+(others.Count>0 ? ", also "+string.Join(", ",others) : ""));
	}

	static string Name(List<string> words, int from) {
		return string.Join(" ",words.GetRange(from,words.Count-from));
	}

	/// <summary>
	/// Splits a line into words; "#" starts a comment and double quotes keep spaces in a word.
	/// </summary>
	static List<string> Split(string line) {
		List<string> words=new List<string>();
		string word=null;
		bool quoted=false;
		foreach(char c in line) {
			if(c=='#' && !quoted) {
				break;
			}
			if(c=='"') {
				quoted=!quoted;
				word=word ?? "";
			}
			else if(c==' ' && !quoted) {
				if(word!=null) {
					words.Add(word);
				}
				word=null;
			}
			else {
				word=(word ?? "")+c;
			}
		}
		if(word!=null) {
			words.Add(word);
		}
		return words;
	}
}
