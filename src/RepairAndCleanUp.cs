/*
 * Runs a repair-and-clean-up scene as a chain of steps. An entry method disables its own trigger
 * and hides the indicator arrow. It then starts iTween scale, move or rotate tweens and names the
 * next private method as the tween's oncomplete callback, which iTween calls by name on this
 * GameObject. In that way waterPump leads to collider, djSystem to collider1, tiles to
 * machineColor and new1, and button2 to startAnimation and tableDrag, while button1 hands off to
 * the waterRemove coroutine. Progress is kept in static fields here and on RepairDrag,
 * crackCollsion, TrashPick, dustBincollison, wire and wire1, and nextLevel resets them before
 * loading the next scene.
 */
using UnityEngine;
using System.Collections;

public class RepairAndCleanUp : MonoBehaviour {

	/// <summary>
	/// Count of chairs and umbrellas set upright by umbrellaAndChair. Being static, it keeps its
	/// value across scene loads until nextLevel sets it back to 0.
	/// </summary>
	public static int djCounter=0;
	// Use this for initialization
	void Start () {
	
		// Fixes the main camera's width-to-height ratio at 1.5, a 3:2 view, whatever the screen
		// size.
		Camera.main.aspect = 1.5f;
		print ("scripts used in this scene ::::  RepairAndCleanUp, RepairDrag, TrashPick, RepairDRAGDrag, Dustbincollisioin");
	}


	//This function is used to display down arrow infront off the object
	public void downArrow1(float pX, float pY) {

		Debug.Log ("in down arrow");
				
		// Makes the shared indicator fully opaque. Other methods hide it by setting alpha to 0
		// rather than deactivating it, which matters because GameObject.Find only finds active
		// objects.
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);
		// Stops any tween still running on the indicator before it is moved, so an older tween
		// cannot pull it away from the new spot.
		iTween.Stop (GameObject.Find ("indicator"));

		// Removes an arrow effect left by an earlier call, down or left, so effects do not pile up
		// on the indicator across calls.
		if (GameObject.Find ("indicator").GetComponent<DownArrowEffect>() != null) {
			Destroy(GameObject.Find ("indicator").GetComponent<DownArrowEffect>());
		}

		if (GameObject.Find ("indicator").GetComponent<LeftArrowEffect>() != null) {
			Destroy(GameObject.Find ("indicator").GetComponent<LeftArrowEffect>());
		}

		// localPosition is relative to the indicator's parent, so pX and pY are in that parent's
		// space. For example, waterRemove passes (0.183, -0.235).
		GameObject.Find ("indicator").transform.localPosition=new Vector2(pX,pY);
		GameObject.Find ("indicator").AddComponent<DownArrowEffect>();
	}

	//When water pump is clicked then wire is scaled with buttton and then text is displayed separately
	public void waterPump()
	{
		// Disables both the button and its collider so the pump cannot be clicked again while the
		// sequence runs.
		GameObject.Find ("waterPump").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("waterPump").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);

		// Grows the wire panel to full size over 1 second. When it finishes, iTween calls
		// collider, which turns on the LC and RC boxes.
		iTween.ScaleTo(GameObject.Find("WireBG (1)"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "collider",
		                                                  "oncompleteTarget", gameObject));
		
		// The two WireText tweens are spaced by delay. The text grows from 1 s to 2 s, just after
		// the wire panel, then shrinks back to zero from 2 s to 3 s, so it shows only briefly.
		iTween.ScaleTo(GameObject.Find("WireText"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 1f, "delay",1f,"easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                          "oncompleteTarget", gameObject));
		
		
		iTween.ScaleTo(GameObject.Find("WireText"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "delay",2f,"easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                        "oncompleteTarget", gameObject));
	}
	//This funcion is used to enable the select the items which should be choose
	//for the repair after selecting the button it will displays right number of boxes
	//which user hast to check
	void collider()
	{
		// i runs 1, 2, 3, so the colliders enabled are on LC1, LC2, LC3 and RC1, RC2, RC3.
		for (int i=1; i<=3; i++) {
			GameObject.Find ("LC"+i).GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("RC"+i).GetComponent<BoxCollider> ().enabled = true;
		}
	}

	//Same like the above funcitons it enables the number of boxes
	void collider1()
	{
		for (int i=1; i<=3; i++) {
			// Names are built as prefix, index, then a literal 1. That gives LC11, LC21, LC31 and
			// RC11, RC21, RC31, a different set from the one collider enables.
			GameObject.Find ("LC"+i+"1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("RC"+i+"1").GetComponent<BoxCollider> ().enabled = true;		}
	}


	//this function is used to remove the water
	void button1()
	{
		GameObject.Find ("removeWater").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
		// Stops the animated water overlay and hides it with zero alpha. startAnimation turns both
		// back on.
		GameObject.Find ("Water1").GetComponent<Animator>().enabled=false;
		GameObject.Find ("Water1").GetComponent<SpriteRenderer> ().color=new Color(1,1,1,0);

		// Shrinks the water to nothing over 5 seconds. waterRemove waits 6 seconds, so the shrink
		// has finished before the next step starts.
		iTween.ScaleTo(GameObject.Find("Water"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                     "oncompleteTarget", gameObject));
		AudioScript.instance.playMusic (16);
		StartCoroutine (waterRemove ());
	}

	IEnumerator waterRemove()
	{
		// One second longer than the 5-second drain tween started in button1.
		yield return new WaitForSeconds(6);
		iTween.Pause (GameObject.Find ("waterPump"));
		AudioScript.instance.playMusic (-16);
		// Enables the tile crack button, and downArrow1 then shows the indicator at local (0.183,
		// -0.235).
		GameObject.Find ("tileCrack33").GetComponent<tk2dButton> ().enabled = true;
		downArrow1 (0.183f,-0.235f);
	}

	//Once all the tiles are fixed the change the tile color to fixed color
	void tiles()
	{

		GameObject.Find ("tileCrack33").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("removeWater").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);

		// tileBG grows over 1 s and then machineColor runs. The drill's move waits 1 s through
		// delay, so it starts as the colors change, and when it ends new1 attaches RepairDrag to
		// it.
		iTween.ScaleTo(GameObject.Find("tileBG"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machineColor",
		                                                          "oncompleteTarget", gameObject));
		
		iTween.MoveTo(GameObject.Find("DrillMachine"), iTween.Hash("x",2.73f,"y",-1.24f,"z", 0f, "time", 1f,"delay",1f, "easetype", iTween.EaseType.linear, "oncomplete", "new1",
		                                             "oncompleteTarget", gameObject));


		// Clears these three RepairDrag counters for the tile stage before the drill is handed to
		// RepairDrag.
		RepairDrag.check11 = 0;
		RepairDrag.check22 = 0;
		RepairDrag.check33 = 0;
	}

	void machineColor()
	{

		// Full white at full alpha leaves each sprite's own colors untinted.
		GameObject.Find ("DrillMachine").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("tile1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("tile2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("tile3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	//when all the tiles are fixed the it allows to add the next script which has to be used
	void new1()
	{

		// RepairDrag is added here, after the drill's move tween ends, rather than in tiles. That
		// way the drill becomes draggable only once it has arrived.
		GameObject.Find ("DrillMachine").AddComponent<RepairDrag>();
	}

	//each time user fills water this function will be called
	void button2()
	{
		GameObject.Find ("fillWater").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
		GameObject.Find ("indicator100").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
		
		// Water grows back to full size over 5 seconds, the reverse of button1's drain, and then
		// startAnimation runs.
		iTween.ScaleTo(GameObject.Find("Water"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "startAnimation",
		                                                     "oncompleteTarget", gameObject));
		AudioScript.instance.playMusic (16);

	}

	//when user fills then complete sink then water pump moves outside the machine
	//and table moves to center and it allows to move table table
	void startAnimation()
	{
		GameObject.Find ("Water1").GetComponent<Animator>().enabled=true;
		GameObject.Find ("Water1").GetComponent<SpriteRenderer> ().color=new Color(1,1,1,1);

		// The pump and the table move at the same time over 1 second. Only the table's tween calls
		// back, to tableDrag.
		iTween.MoveTo(GameObject.Find("waterPump"), iTween.Hash("x",-7.78f,"y",-.66f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                        "oncompleteTarget", gameObject));

		iTween.MoveTo(GameObject.Find("Table"), iTween.Hash("x",3.33f,"y",-2.14f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "tableDrag",
		                                                        "oncompleteTarget", gameObject));
		// Called with the negated argument of the call in button2, matching how waterRemove pairs
		// with its call in button1.
		AudioScript.instance.playMusic (-16);
	}
	
	void tableDrag()
	{
		// Adds RepairDrag to the table only after its move tween ends, so dragging cannot begin
		// while it is still moving.
		GameObject.Find ("Table").AddComponent<RepairDrag> ();
	}


	//this function sets the chairs and umbrellas upright and counts them
	public void umbrellaAndChair(int index)
	{
		// Each index from 1 to 6 maps to one chair or umbrella, its indicator and a hit particle
		// effect. For example, index 3 handles Chair33, indicator123 and Hit_03. Any other index
		// changes nothing but still reaches the check below.
		if (index == 1) {
			GameObject.Find ("indicator121").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			GameObject.Find ("Chair1").GetComponent<tk2dButton> ().enabled = false;
			// Rotating to (0,0,0) sets the object upright over 1 second. The button is disabled
			// first so the same button cannot raise djCounter a second time.
			iTween.RotateTo(GameObject.Find("Chair1"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play();
		}else if (index == 2) {
			GameObject.Find ("Chair11").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("indicator122").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			iTween.RotateTo(GameObject.Find("Chair11"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_02").GetComponent<ParticleSystem>().Play();
		}else if (index == 3) {
			GameObject.Find ("Chair33").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("indicator123").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			iTween.RotateTo(GameObject.Find("Chair33"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play();
		}else if (index == 4) {
			GameObject.Find ("Chair3").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("indicator124").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			iTween.RotateTo(GameObject.Find("Chair3"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play();
		}else if (index == 5) {
			GameObject.Find ("Umbrella1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("indicator125").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			iTween.RotateTo(GameObject.Find("Umbrella1"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play();
		} else if (index == 6) {
			GameObject.Find ("indicator126").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			GameObject.Find ("Umbrella3").GetComponent<tk2dButton> ().enabled = false;
			iTween.RotateTo(GameObject.Find("Umbrella3"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "",
			                                                       "oncompleteTarget", gameObject));
			djCounter++;
			AudioScript.instance.playMusic(200);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play();

		}



		// Uses == so this fires only on the call that makes the count exactly 6. For example, the
		// sixth distinct object moves it from 5 to 6, and the DJ button and its indicator appear.
		if (djCounter == 6) {
			GameObject.Find("DJSyestem").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("indicator101").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);

		}

	}
	//when dj system is clicked the wire is scaled and the boxes are enabled
	void djSystem()
	{
		// Disabling the DJ button keeps this sequence from being restarted while its tweens run.
		GameObject.Find ("DJSyestem").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("indicator101").GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);

		// Same sequence as waterPump, but on the second wire panel and ending in collider1 instead
		// of collider. WireText is reused, so it grows and shrinks again.
		iTween.ScaleTo(GameObject.Find("WireBG (2)"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "collider1",
		                                                  "oncompleteTarget", gameObject));
		
		iTween.ScaleTo(GameObject.Find("WireText"), iTween.Hash("x",1f,"y",1f,"z", 0f, "time", 1f, "delay",1f,"easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                          "oncompleteTarget", gameObject));
		
		
		iTween.ScaleTo(GameObject.Find("WireText"), iTween.Hash("x",0f,"y",0f,"z", 0f, "time", 1f, "delay",2f,"easetype", iTween.EaseType.linear, "oncomplete", "",
		                                                        "oncompleteTarget", gameObject));
	}
	//this function resets all the counters and loads the next scene
	void nextLevel()
	{

		// Static fields keep their values across scene loads. So the counters and flags used by
		// the repair scripts are put back to their starting values here, before the next scene
		// loads.
		RepairDrag.check1 = 0;
		RepairDrag.check2 = 0;
		RepairDrag.check3 = 0;
		RepairDrag.check4 = 0;
		RepairDrag.check5 = 0;
		RepairDrag.check6 = 0;
		RepairDrag.check7 = 0;
		crackCollsion.tileCounter = 0;


		TrashPick.trashBool = true;	
		dustBincollison.pickerCounter=0;
		crackCollsion.tileCounter=0;
		RepairDrag.counter=0;
		crackCollsion.crackbool1=true;
		crackCollsion.crackbool2=true;
		crackCollsion.crackbool3=true;
		RepairDrag.counterBool1=true;
		RepairDrag.counterBool2=true;
		RepairDrag.counterBool3=true;
		wire.wireCounter=0;
		// djCounter must return to 0, or the == 6 check in umbrellaAndChair would not fire again
		// in a later scene.
		djCounter = 0;
		wire1.wireCounter1=0;
		RepairDrag.tileCheck1=0;
		RepairDrag.tileCheck2=0;
		RepairDrag.tileCheck3=0;
		

		// Application.LoadLevel loads by scene name, so this name must match a scene included in
		// the build.
		Application.LoadLevel("RepairingScene2");
	}


	// Update is called once per frame
	void Update () {
	
		// Sets landscape orientation again on every frame, not just once at start.
		Screen.orientation = ScreenOrientation.Landscape;
		
	}
}
