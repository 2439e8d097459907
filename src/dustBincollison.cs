/*
 * Handles dropping collected trash into the bin. When the picker named pickar enters the Dustbin
 * trigger while TrashPick.trashBool is false, OnTriggerEnter takes the picker from the player,
 * tips it over and marks every held piece. The rotation's completion calls itween, which releases
 * those pieces into the bin and rotates the picker back; back then returns it and calls
 * repairDrag. repairDrag either restores dragging for the next pickup or, once pickerCounter
 * reaches 7, hides the trash, moves the bin and picker away and opens the next step.
 */
using UnityEngine;
using System.Collections;

public class dustBincollison : MonoBehaviour {

   /// <summary>
   /// Pieces delivered into the bin so far, shared by all instances. repairDrag treats 7 as done.
   /// </summary>
   public static int pickerCounter=0;

	// Use this for initialization
	void Start () {

	}

	
	void OnTriggerEnter(Collider other){
		// While trashBool is true, the whole trigger is ignored. repairDrag sets it to true after
		// each delivery that leaves pieces remaining.
		if(TrashPick.trashBool==false){
		if(other.gameObject.name=="pickar" && this.gameObject.name=="Dustbin"){
			// The picker is snapped to a fixed world position and loses its RepairDRAGDrag
			// component, so the player cannot move it while it tips to z=180.
			GameObject.Find("pickar").GetComponent<Animator>().enabled=false;
			GameObject.Find("pickar").transform.position=new Vector2(3.03f,-0.91f);
			Destroy (GameObject.Find("pickar").GetComponent<RepairDRAGDrag>());
			iTween.RotateTo(GameObject.Find("pickar"),iTween.Hash("x",0.0f,"y",0.0f,"z",180.0f,"time",1f,"easetype", iTween.EaseType.linear,"oncomplete","itween","oncompleteTarget",this.gameObject));
			GameObject.Find("indicator1228").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			AudioScript.instance.playMusic(200);
			GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();

			// RepairDrag.check1 to check7 act as per-piece states. Any piece at 1 moves to 2,
			// which marks it for release in itween. Pieces at any other value are left alone, so
			// several held pieces can be emptied in one drop.
			if(RepairDrag.check1==1){
				RepairDrag.check1+=1;
			}
			if(RepairDrag.check2==1){
				RepairDrag.check2+=1;
			}
			if(RepairDrag.check3==1){
				RepairDrag.check3+=1;
			}
			if(RepairDrag.check4==1){
				RepairDrag.check4+=1;
			}
			if(RepairDrag.check5==1){
				RepairDrag.check5+=1;
			}
			if(RepairDrag.check6==1){
				RepairDrag.check6+=1;
			}
			if(RepairDrag.check7==1){
				RepairDrag.check7+=1;
			}
			
		}
		}
	}


	void itween(){
		// Each marked piece is detached from its parent before the move, so its "Islocal" target
		// is effectively a world position. Raising its state to 3 stops it from being moved or
		// counted again. Example: two pieces at state 2 add 2 to pickerCounter in one call.
		if(RepairDrag.check1==2){
			GameObject.Find("trash1").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash1").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash1"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check1+=1;
			pickerCounter+=1;
		}

		if(RepairDrag.check2==2){
			GameObject.Find("trash2").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash2").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash2"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check2+=1;
			pickerCounter+=1;
		}
		if(RepairDrag.check3==2){
			GameObject.Find("trash3").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash3").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash3"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check3+=1;
			pickerCounter+=1;
		}
		if(RepairDrag.check4==2){
			GameObject.Find("trash4").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash4").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash4"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check4+=1;
			pickerCounter+=1;
		}
		if(RepairDrag.check5==2){
			GameObject.Find("trash5").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash5").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash5"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check5+=1;
			pickerCounter+=1;
		}
		if(RepairDrag.check6==2){
			GameObject.Find("trash6").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash6").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash6"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check6+=1;
			pickerCounter+=1;
		}
		if(RepairDrag.check7==2){
			GameObject.Find("trash7").GetComponent<tk2dSprite>().SortingOrder=7;
			GameObject.Find("trash7").transform.parent=null;
			iTween.MoveTo(GameObject.Find("trash7"), iTween.Hash("x",3.490949f,"y",-2.74f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			RepairDrag.check7+=1;
			pickerCounter+=1;
		}
		// The drop sound plays 0.2 seconds in through trashSound. Meanwhile the picker rotates
		// back after a 1-second delay and then calls back.
		StartCoroutine(trashSound());
		iTween.RotateTo(GameObject.Find("pickar"),iTween.Hash("x",0.0f,"y",0.0f,"z",0.0f,"time",1f,"delay",1f,"easetype", iTween.EaseType.linear,"oncomplete","back","oncompleteTarget",this.gameObject));

	}

	/// <summary>
	/// After its 0.5-second return, the picker calls repairDrag. The sorting orders draw the front
	/// sprite at 7, above the picker at 6.
	/// </summary>
	void back(){
		iTween.MoveTo(GameObject.Find("pickar"), iTween.Hash("x",4.06f,"y",-0.17f,"time",0.5f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","repairDrag","oncompleteTarget",this.gameObject));
		GameObject.Find("front").GetComponent<tk2dSprite>().SortingOrder=7;
		GameObject.Find("pickar").GetComponent<tk2dSprite>().SortingOrder=6;
	}

	IEnumerator trashSound(){

		yield return new WaitForSeconds(0.2f);
		AudioScript.instance.playMusic(14);
	}
	void repairDrag(){
		// With fewer than seven delivered, the picker gets a new RepairDrag. Setting trashBool
		// makes OnTriggerEnter ignore the picker while that flag stays true.
		if(pickerCounter<7){
		GameObject.Find("pickar").AddComponent<RepairDrag>();
		GameObject.Find("indicator1228").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);

		TrashPick.trashBool=true;
		}
		else{

			// a runs from 1 to 7, naming trash1 to trash7. Parenting them to Dustbin before its
			// move makes them travel with the bin, and zero alpha hides them.
			for(int a=1;a<8;a++){
				GameObject.Find("trash"+a).transform.parent=GameObject.Find("Dustbin").transform;
				GameObject.Find("trash"+a).GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);

			}
			GameObject.Find("indicator1228").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("Dustbin"),iTween.Hash("x",3.43f,"y",-5.17f,"z",0.0f,"time",1f,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
			// The picker's exit move ends by calling color, which hides it.
			iTween.MoveTo(GameObject.Find("pickar"), iTween.Hash("x",6.33f,"y",-0.17f,"z",0.0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","color","oncompleteTarget",this.gameObject));
			GameObject.Find("waterPump").GetComponent<tk2dButton>().enabled=true;
			// Finishing the cleanup enables the waterPump button and calls downArrow1 on
			// RepairAndClean_Up with (-4.31, 0.27).
			GameObject.Find("RepairAndClean_Up").GetComponent<RepairAndCleanUp>().downArrow1(-4.31f,0.27f);
		}
	}

	/// <summary>
	/// Sets the picker's alpha to 0 once it has left, so it is hidden but stays active.
	/// </summary>
	void color(){
		GameObject.Find("pickar").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
	}
	// Update is called once per frame
	void Update () {
	
	}


}
