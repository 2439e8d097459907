/*
 * Runs a three-wire connection puzzle through trigger contacts. When this object and the collider
 * entering it carry the same tag ("1", "2" or "3"), the matching completed wire is shown, its two
 * loose ends are hidden and frozen, and effects and sounds are played. Each instance counts each
 * tag at most once into the static wireCounter, which all instances share. Update polls that
 * counter and, once it reaches 3, runs the finishing step exactly once.
 */
using UnityEngine;
using UnityEngine.UI;

public class wire : MonoBehaviour {

	bool Wirebool1=true;
	bool Wirebool2=true;
	bool Wirebool3=true;

	/// <summary>
	/// Shared by every instance and only ever incremented here, so its value outlives any one
	/// component; 3 means all pairs are joined and 4 means the finish has already run.
	/// </summary>
	public static int wireCounter=0;

	bool Wirebool11=true;
	bool Wirebool22=true;
	bool Wirebool33=true;

	// Use this for initialization
	void Start () {
		print("wireCounter"+wireCounter);
	}
	/// <summary>
	/// A match needs equal tags on both colliders, so a single call can satisfy at most one of the
	/// three blocks below. GameObject.Find returns null for a missing or inactive object, and the
	/// call chained onto it would then throw.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
		if (this.gameObject.tag=="1" && other.gameObject.tag=="1") {
			print ("dddd");
			// Alpha 1 reveals the joined blue wire; alpha 0 on the two ends hides them, so the
			// pair is drawn as one piece.
			GameObject.Find ("buleCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			// Removing the drag component and then the colliders means LC1 can no longer be moved
			// or fire this trigger again. Destroy only takes effect at the end of the frame.
			Destroy( GameObject.Find("LC1").GetComponent<childDrag>());

			GameObject.Find ("LC1").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC2").GetComponent<BoxCollider> ().enabled = false;

			GameObject.Find ("Flare (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (5)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
			// Sound 200 plays on every matching contact, but the guarded block below counts and
			// plays sound 3 only on the first one.
			AudioScript.instance.playMusic(200);
			// Wirebool1 belongs to this instance, so repeat contacts on the same object cannot
			// push wireCounter past the number of pairs.
			if(Wirebool1){
				wireCounter++;
				Wirebool1=false;
				print("wireCounter"+wireCounter);
				AudioScript.instance.playMusic(3);
			}
		}

		// Tag "2" pairs LC2 with RC3 and reveals the red wire, using the same steps as tag "1".
		if (this.gameObject.tag=="2" && other.gameObject.tag=="2") {
			GameObject.Find ("redCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			Destroy( GameObject.Find("LC2").GetComponent<childDrag>());
			GameObject.Find ("LC2").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC3").GetComponent<BoxCollider> ().enabled = false;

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
			if(Wirebool2){
				wireCounter++;
				Wirebool2=false;
				print("wireCounter"+wireCounter);
				AudioScript.instance.playMusic(4);
			}
		}

		// Tag "3" pairs LC3 with RC1 and reveals the yellow wire; its first match plays sound 2.
		if (this.gameObject.tag=="3" && other.gameObject.tag=="3") {
			GameObject.Find ("yellowCompleteWire").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("leftChild3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("RightChild1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			Destroy( GameObject.Find("LC3").GetComponent<childDrag>());
			GameObject.Find ("LC3").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("RC1").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Flare (1)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (4)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (2)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (5)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Flare (3)").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem> ().Play ();
			AudioScript.instance.playMusic(200);
			if(Wirebool3){
				wireCounter++;
				Wirebool3=false;
				print("wireCounter"+wireCounter);
				AudioScript.instance.playMusic(2);
			}

		}
	
	
	}

	/// <summary>
	/// Undoes the sprite changes made by the trigger: all three joined wires are hidden and all six
	/// loose ends are shown. Colliders, drag components, wireCounter and the guard flags are left
	/// as they are.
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
	
		// Polled every frame. After three distinct matches, wireCounter goes 0 to 1 to 2 to 3, so
		// the next Update enters this block. That Update raises the counter to 4, and later frames
		// skip the block.
		if (wireCounter == 3) {

			// Shrinks the wire panel to zero scale over one second at a constant rate. The empty
			// oncomplete means no callback is run.
			iTween.ScaleTo (GameObject.Find ("WireBG (1)"), iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
		
			wireCounter++;

			// Enabling this button component and making the indicator fully opaque lets the player
			// go on to the next step.
			GameObject.Find("removeWater").GetComponent<tk2dButton>().enabled=true;

			GameObject.Find("indicator").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
	}
}
