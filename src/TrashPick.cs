/*
 * Handles one pickup of a trash object by the scene object named "pickar". On the first trigger
 * contact, the trash is snapped to "abcde" and tweened to "pos1", then parented under "pickar".
 * The drag component on "pickar" is swapped for another once the tween ends. The static trashBool
 * is shared by every instance, so one pickup blocks all the others until it is set back to true.
 * Per-item counters on RepairDrag record which item was taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One copy of this component is expected on each trash object; the object's name ("trash1" to
/// "trash7") selects which branch of OnTriggerEnter runs.
/// </summary>
public class TrashPick : MonoBehaviour {
	//instance
	public static TrashPick instance;
	//bool
	public static bool trashBool = true;

	// Use this for initialization
	void Awake () {
		// Each Awake overwrites this, so with several trash objects it refers to whichever woke
		// last.
		instance = this;
	}

	void Start () {
		
	}

	//去垃圾(拾取，丢进垃圾桶)
	void OnTriggerEnter (Collider other){
		// Static, so a pickup by any instance closes this gate for all of them; nothing in this
		// class sets it back to true.
		if(trashBool)//防止一次性说几遍台词
		{
			// Both names must match exactly. A contact from any other collider, or on an object
			// with another name, falls through every branch and changes nothing.
			if(this.gameObject.name == "trash1" && other.gameObject.name == "pickar") //扳手拾取
			{
				// Disabling the collider keeps this object from firing OnTriggerEnter again while
				// it is carried.
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				// Detaching first means the snap and the tween below work in world space, free of
				// any earlier parent's transform.
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				// StartCoroutine returns at once, so the following lines run in this same frame.
				StartCoroutine (wait ());
				// Copies only x and y from "abcde" and forces z to 0; the tween below changes only
				// x and y, so z stays 0.
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				// MoveTo runs for 0.8 s with linear easing. When it ends, iTween calls addDrag on
				// this object, which is what gives "pickar" its new drag component.
				iTween.MoveTo (GameObject.Find ("trash1"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				// Destroy takes effect at the end of the frame. The RepairDRAGDrag added by
				// addDrag arrives 0.8 s later, so for that time "pickar" has neither drag
				// component.
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				// Re-parenting happens after the tween has started, so the trash keeps moving
				// toward "pos1" and then follows "pickar".
				this.gameObject.transform.parent = other.gameObject.transform;
				// Each item has its own counter: trash1 to check1, and so on through trash7 to
				// check7. A second pickup of the same item would raise it to 2.
				RepairDrag.check1 += 1;//扳手是“1”
				AudioScript.instance.playMusic (200);
				// Sets indicator1 to indicator7 to white with alpha 0, hiding them. Each of the
				// seven must exist in the scene, or GetComponent is called on null.
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				// Within this call, the later branches cannot match anyway because the object name
				// differs. This flag is what stops future contacts.
				trashBool = false;
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
			}
			// Same steps as trash1; only the object name and the counter check2 differ.
			if(this.gameObject.name == "trash2" && other.gameObject.name == "pickar") //螺丝刀拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash2"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check2 += 1;//螺丝刀是“2”
				AudioScript.instance.playMusic (200);
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				trashBool = false;
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
			}
			// Same steps with check3; here the sound plays after the gate closes, which changes
			// nothing within the frame.
			if(this.gameObject.name == "trash3" && other.gameObject.name == "pickar") //毛巾拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash3"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check3 += 1;//毛巾是“3”
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				trashBool = false;
				AudioScript.instance.playMusic (200);
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
			}
			// Same steps with check4.
			if(this.gameObject.name == "trash4" && other.gameObject.name == "pickar") //胶带拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash4"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check4 += 1;//胶带是“4”
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				AudioScript.instance.playMusic (200);
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
				trashBool = false;
			}
			// Same steps with check5.
			if(this.gameObject.name == "trash5" && other.gameObject.name == "pickar") //安全帽拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash5"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check5 += 1;//安全帽是“5”
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				AudioScript.instance.playMusic (200);
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
				trashBool = false;
			}
			// Same steps with check6.
			if(this.gameObject.name == "trash6" && other.gameObject.name == "pickar") //螺丝拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash6"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check6 += 1;//螺丝是“6”
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				AudioScript.instance.playMusic (200);
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
				trashBool = false;
			}
			// Same steps with check7, the last of the seven branches.
			if(this.gameObject.name == "trash7" && other.gameObject.name == "pickar") //噪点毛巾拾取
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent = null;
				GameObject.Find ("pickar").GetComponent<Animator> ().enabled = true;
				StartCoroutine (wait ());
				this.transform.position = new Vector3(GameObject.Find ("abcde").transform.position.x,GameObject.Find ("abcde").transform.position.y,0);
				iTween.MoveTo (GameObject.Find ("trash7"),iTween.Hash ("x",GameObject.Find("pos1").transform.position.x,"y",GameObject.Find ("pos1").transform.position.y,"time",0.8f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",this.gameObject));
				Destroy(GameObject.Find ("pickar").GetComponent<RepairDrag> ());
				this.gameObject.transform.parent = other.gameObject.transform;
				RepairDrag.check7 += 1;//噪点毛巾是“7”
				for (int i = 1; i <= 7; i++) {
					GameObject.Find ("indicator" + i).GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
				}
				AudioScript.instance.playMusic (200);
				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
				trashBool = false;
			}

		}


	}
	/// <summary>
	/// Pauses for two seconds and then ends, with no code after the pause.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds (2f);
	}
	void addDrag(){//在垃圾归位后添加拖拽物体可拖
		// Runs only as iTween's completion callback, once the trash reaches "pos1". AddComponent
		// adds a fresh copy on every call.
		GameObject.Find ("pickar").AddComponent<RepairDRAGDrag> ();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
