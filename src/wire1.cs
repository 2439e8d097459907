/*
 * Runs a second copy of the three-wire puzzle on its own set of objects, whose names end in 1.
 * When this object and the collider entering it share the tag "1", "2" or "3", the matching joined
 * wire is shown, its loose ends are hidden and frozen, and effects and sounds are played. Each
 * instance adds each tag at most once to the static wireCounter1, which is kept apart from
 * wire.wireCounter. Update polls that counter; at 3 it hides the panel and brings in and animates
 * the next button, once.
 */
using UnityEngine;
using UnityEngine.UI;

public class wire1 : MonoBehaviour {

	bool Wirebool1=true;
	bool Wirebool2=true;
	bool Wirebool3=true;

	/// <summary>
	/// Shared by every wire1 instance and only ever incremented. It reaches 3 when all pairs are
	/// joined, and 4 marks the finish as done.
	/// </summary>
	public static int wireCounter1=0;

	bool Wirebool11=true;
	bool Wirebool22=true;
	bool Wirebool33=true;

	// Use this for initialization
	void Start () {
		print("wireCounter"+wireCounter1);
	}
	/// <summary>
	/// A match needs equal tags on both colliders, so at most one block runs per contact. Every
	/// GameObject.Find here must locate an active object, or the call chained onto it throws.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
		if (this.gameObject.tag=="1" && other.gameObject.tag=="1") {
			print ("dddd");
			// Reveals the joined blue wire at alpha 1 and hides ends leftChild11 and RightChild21
			// at alpha 0.
			GameObject.Find ("buleCompleteWire1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild11").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild21").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			// Removes dragging from LC11 and disables both colliders so the pair stops responding.
			// Destroy is deferred to the end of the frame.
			Destroy( GameObject.Find("LC11").GetComponent<childDrag>());
			GameObject.Find ("LC11").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC21").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Flare (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (5)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
			// Sound 200 plays on every matching contact; the first match also counts and plays
			// sound 3.
			AudioScript.instance.playMusic(200);
			// This class guards its counting with Wirebool11, 22 and 33, one per tag and per
			// instance, so repeat contacts on one object add nothing.
			if(Wirebool11){
				wireCounter1++;
				Wirebool11=false;
				print("wireCounter"+wireCounter1);
				AudioScript.instance.playMusic(3);
			}
		}

		// Tag "2" pairs LC21 with RC31 and shows the red wire.
		if (this.gameObject.tag=="2" && other.gameObject.tag=="2") {
			GameObject.Find ("redCompleteWire1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild21").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild31").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			// The colliders are disabled before the drag component is destroyed. Because Destroy
			// is deferred, this order has the same effect as the order used in the other blocks.
			GameObject.Find ("LC21").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC31").GetComponent<BoxCollider> ().enabled = false;


			Destroy( GameObject.Find("LC21").GetComponent<childDrag>());
			GameObject.Find ("Flare (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (5)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
			AudioScript.instance.playMusic(200);
			if(Wirebool22){
				wireCounter1++;
				Wirebool22=false;
				print("wireCounter"+wireCounter1);
				AudioScript.instance.playMusic(4);
			}
		}

		// Tag "3" pairs LC31 with RC11 and shows the yellow wire; its first match plays sound 2.
		if (this.gameObject.tag=="3" && other.gameObject.tag=="3") {
			GameObject.Find ("yellowCompleteWire1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild31").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild11").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			Destroy( GameObject.Find("LC31").GetComponent<childDrag>());
			GameObject.Find ("LC31").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC11").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Flare (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (5)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
			AudioScript.instance.playMusic(200);
			if(Wirebool33){
				wireCounter1++;
				Wirebool33=false;
				print("wireCounter"+wireCounter1);
				AudioScript.instance.playMusic(2);
			}

		}
	
	
	}

	/// <summary>
	/// Hides the three joined wires and shows the six ends by their unsuffixed names, the same
	/// names wire.colorback uses. It resets neither the counter nor the guards nor the colliders.
	/// </summary>
	void colorback(){
		GameObject.Find ("yellowCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("buleCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("redCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("leftChild3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("RightChild1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("leftChild2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("RightChild3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("leftChild1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("RightChild2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	// Update is called once per frame
	void Update () {
	
		// Polled each frame. On the first frame after the third distinct match, the counter is
		// raised to 4, so the body runs only once and adds at most one ButtonEffect from here.
		if (wireCounter1 == 3) {

			// Shrinks the second wire panel to zero over one second at a constant rate, with no
			// completion callback.
			iTween.ScaleTo (GameObject.Find ("WireBG (2)"), iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
			wireCounter1++;

			// Moves nextButton to x 3.59, y -2.46 over one second with a spring ease. The Islocal
			// key asks for the position to be treated as local.
			iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",3.59f,"y",-2.46f,"time",1f, "Islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompleteTarget", gameObject));

			// Adds the ButtonEffect behaviour to the button and fires three hit effects. Sound 20
			// then marks the end of the puzzle.
			GameObject.Find("nextButton").AddComponent<ButtonEffect>();
			GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();

			AudioScript.instance.playMusic(20);


		}
	}
}
