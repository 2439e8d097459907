/*
 * Runs the drill-repair step for three cracked tiles. When the object named DrillMachine enters a
 * trigger named tileCrack1, tileCrack2 or tileCrack3, OnTriggerEnter takes the drill out of the
 * player's control, plays a timed iTween path around that crack and moves the matching tile away.
 * A delayed return move calls backMachine, which parks the drill and then calls
 * AddDragDrillMachine to give control back. A delayed counter call raises the static tileCounter,
 * which every instance shares. Once it reaches 3, Update clears the scene and new1 makes tile1 to
 * tile3 draggable.
 */
using UnityEngine;

public class crackCollsion : MonoBehaviour {
	/// <summary>
	/// Static one-shot guards, one per crack. Each starts true and is cleared the first time its
	/// crack is drilled, so the guarded progress updates for that crack happen at most once. Being
	/// static, they are shared by every instance and keep their values until code assigns them.
	/// </summary>
	public static bool crackbool1=true;
	public static bool crackbool2=true;
	public static bool crackbool3=true;
	/// <summary>
	/// Number of finished cracks, shared by every instance. counter raises it from 0 to 3, and
	/// Update then bumps it to 4 so that its finishing block runs only once.
	/// </summary>
	public static int tileCounter;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other){
	
		// Each crack branch first snaps the drill to the crack's start corner and removes its
		// RepairDrag, so the player cannot drag it during the animation. Disabling this object's
		// BoxCollider stops the trigger from firing again for this crack.
		if(this.gameObject.name=="tileCrack1" && other.gameObject.name=="DrillMachine"){
			other.gameObject.transform.localPosition=new Vector2(0.49f,0.13f);
			Destroy(GameObject.Find("DrillMachine").GetComponent<RepairDrag>());
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			// All four moves are queued at once and kept apart only by their delays of 0, 1, 2 and
			// 3 seconds, each lasting 1 second. The drill therefore traces a rectangle around the
			// crack from t=0 to t=4 without callbacks. The tile move at delay 5 starts only after
			// the drill's last move, which runs from t=4 to t=5.
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.48f,"y",0.09f,"z",0.0f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.48f,"y",-0.88f,"z",0.0f,"time",1f,"delay",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-0.53f,"y",-0.88f,"z",0.0f,"time",1f,"delay",2f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-0.53f,"y",0.13f,"z",0.0f,"time",1f,"delay",3f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("tile11"),iTween.Hash("x",-2.153761f,"y",-4.639619f,"z",0.0f,"time",1f,"delay",5f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));

			GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			AudioScript.instance.playMusic(17);
			// The final drill move at delay 4 ends at t=5 and calls backMachine, and counter is
			// also invoked at t=5. The counter is therefore already raised before backMachine's
			// own 1-second delay and 1-second move reach AddDragDrillMachine at about t=7.
			if(crackbool1==true){
				GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				RepairDrag.check11++;
				GameObject.Find("indicator11").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator22").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator33").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.51f,"y",0.13f,"z",0.0f,"time",1f,"delay",4f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete","backMachine","oncompleteTarget",this.gameObject));
				Invoke ("counter",5f);
				RepairDrag.tileCheck1+=1;
				crackbool1=false;

			}
		}
		// Same sequence as tileCrack1, with this crack's corners, tile22, crackbool2 and
		// tileCheck2.
		if(this.gameObject.name=="tileCrack2" && other.gameObject.name=="DrillMachine"){
			other.gameObject.transform.localPosition=new Vector2(0.49f,1.88f);
			Destroy(GameObject.Find("DrillMachine").GetComponent<RepairDrag>());
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.49f,"y",1.88f,"z",0.0f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.49f,"y",1.04f,"z",0.0f,"time",1f,"delay",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-0.5f,"y",1.04f,"z",0.0f,"time",1f,"delay",2f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-0.5f,"y",1.86f,"z",0.0f,"time",1f,"delay",3f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("tile22"),iTween.Hash("x",-2.153761f,"y",-4.639619f,"z",0.0f,"time",1f,"delay",5f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));

			GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			AudioScript.instance.playMusic(17);
			if(crackbool2==true){
				GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				RepairDrag.check11++;
				GameObject.Find("indicator11").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator22").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator33").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",0.49f,"y",1.86f,"z",0.0f,"time",1f,"delay",4f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete","backMachine","oncompleteTarget",this.gameObject));
				Invoke ("counter",5f);
				RepairDrag.tileCheck2+=1;
				crackbool2=false;
			}
		}

		// Same sequence again with tile33, crackbool3 and tileCheck3. Playing the sound before
		// hiding indicator00, and invoking counter after clearing the flag, do not change the
		// timing, because every step here is scheduled rather than run in order.
		if(this.gameObject.name=="tileCrack3" && other.gameObject.name=="DrillMachine"){
			other.gameObject.transform.localPosition=new Vector2(-1.444f,0.101f);
			Destroy (GameObject.Find("DrillMachine").GetComponent<RepairDrag>());
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-1.444f,"y",0.101f,"z",0.0f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-1.444f,"y",-0.869f,"z",0.0f,"time",1f,"delay",1f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-2.473277f,"y",-0.869f,"z",0.0f,"time",1f,"delay",2f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-2.473277f,"y",0.113f,"z",0.0f,"time",1f,"delay",3f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("tile33"),iTween.Hash("x",-2.153761f,"y",-4.639619f,"z",0.0f,"time",1f,"delay",5f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			AudioScript.instance.playMusic(17);
			GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			if(crackbool3==true){
				GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				RepairDrag.check11++;
				GameObject.Find("indicator11").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator22").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("indicator33").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",-1.444f,"y",0.101f,"z",0.0f,"time",1f,"delay",4f,"islocal",true,"easetype", iTween.EaseType.linear,"oncomplete","backMachine","oncompleteTarget",this.gameObject));
				RepairDrag.tileCheck3+=1;
				crackbool3=false;
				Invoke ("counter",5f);
			}
		}

	}
	/// <summary>
	/// Runs when the delay-4 move completes. This move has no islocal key, so iTween reads (2.73,
	/// -1.24) in world space, unlike the local crack path. When it ends, it calls
	/// AddDragDrillMachine.
	/// </summary>
	void backMachine(){
		iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",2.73f,"y",-1.24f,"z",0.0f,"time",1f,"delay",1f,"easetype", iTween.EaseType.linear,"oncomplete","AddDragDrillMachine","oncompleteTarget",this.gameObject));
	}


	/// <summary>
	/// Invoked 5 seconds after a crack is first drilled. Each call adds one finished crack.
	/// </summary>
	void counter(){
		tileCounter += 1;
		print ("tileCounter" + tileCounter);
		AudioScript.instance.playMusic(-17);
	}
	void AddDragDrillMachine(){
		// Gives drag control back only while cracks remain. Example: after the third crack,
		// counter sets tileCounter to 3 at t=5 and Update then moves it to 4. By t=7 the test
		// fails, and the drill stays without RepairDrag.
		if(tileCounter<3){
			GameObject.Find("DrillMachine").AddComponent<RepairDrag>();

		}
	}
	
	void OnTriggerExit(){

	}


	/// <summary>
	/// Runs when Update's exit move of the drill finishes. tile1 to tile3 become draggable, and the
	/// drill sprite's alpha is set to 0, which hides it without deactivating it.
	/// </summary>
	void new1(){
		GameObject.Find("tile1").AddComponent<RepairDrag>();
		GameObject.Find("tile2").AddComponent<RepairDrag>();
		GameObject.Find("tile3").AddComponent<RepairDrag>();
		GameObject.Find("DrillMachine").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

	}
	void Update(){
		// Because the counter is static, whichever instance's Update first sees 3 runs this block.
		// Raising tileCounter to 4 at the end keeps every later Update, in this instance or any
		// other, from starting the moves and the new1 chain again.
		if(tileCounter==3){
			GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			GameObject.Find("indicator11").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			GameObject.Find("indicator22").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			GameObject.Find("indicator33").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("DrillMachine"),iTween.Hash("x",5.89f,"y",-1.24f,"z",0.0f,"time",1f,"easetype", iTween.EaseType.linear,"oncomplete","new1","oncompleteTarget",this.gameObject));
			// Only the drill's move names new1, so the tiles get their drag once.
			iTween.MoveTo(GameObject.Find("tile1"),iTween.Hash("x",-2.2f,"y",-2.17f,"z",0.0f,"time",1f,"delay",1f,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("tile2"),iTween.Hash("x",1.42f,"y",-2.12f,"z",0.0f,"time",1f,"delay",1f,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("tile3"),iTween.Hash("x",-0.29f,"y",-2.09f,"z",0.0f,"time",1f,"delay",1f,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));

			GameObject.Find("indicator00").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			// Takes drag away from the drill while it leaves, so only new1's tiles are draggable
			// afterwards.
			Destroy (GameObject.Find("DrillMachine").GetComponent<RepairDrag>());
			tileCounter+=1;
		}
	}
}
