using UnityEngine;

/// <summary>
/// The object follows the pressed pointer. Its statics carry the repair scene's progress: check1
/// to check7 for the trash pieces, check11 for the drilled cracks, tileCheck1 to tileCheck3 for
/// each drilled crack and counter for the tiles laid. A tile released on its drilled crack is laid
/// there; the table's first release opens the chairs and umbrellas. The picker and the drill only
/// drag.
/// </summary>
public class RepairDrag : MonoBehaviour {
	public static int check1=0;
	public static int check2=0;
	public static int check3=0;
	public static int check4=0;
	public static int check5=0;
	public static int check6=0;
	public static int check7=0;
	public static int check11=0;
	public static int check22=0;
	public static int check33=0;
	public static int counter=0;
	public static bool counterBool1=true;
	public static bool counterBool2=true;
	public static bool counterBool3=true;
	public static int tileCheck1=0;
	public static int tileCheck2=0;
	public static int tileCheck3=0;
	bool tablePlaced;

	void OnMouseDrag () {
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}

	void OnMouseUp () {
		if(gameObject.name=="tile1" && tileCheck1==1 && counterBool1 && onCrack("tileCrack1")) {
			counterBool1=false;
			tileLaid();
		}
		if(gameObject.name=="tile2" && tileCheck2==1 && counterBool2 && onCrack("tileCrack2")) {
			counterBool2=false;
			tileLaid();
		}
		if(gameObject.name=="tile3" && tileCheck3==1 && counterBool3 && onCrack("tileCrack3")) {
			counterBool3=false;
			tileLaid();
		}
		if(gameObject.name=="Table" && !tablePlaced) {
			tablePlaced=true;
			string[] items={"Chair1","Chair11","Chair33","Chair3","Umbrella1","Umbrella3"};
			foreach(string item in items) {
				GameObject.Find(item).GetComponent<tk2dButton>().enabled=true;
			}
			for(int i=121; i<=126; i++) {
				GameObject.Find("indicator"+i).GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
		}
	}

	/// <summary>
	/// Within half a unit of the crack, the tile snaps onto it.
	/// </summary>
	bool onCrack(string crackName) {
		Vector3 crack=GameObject.Find(crackName).transform.position;
		Vector3 offset=transform.position-crack;
		if(offset.x*offset.x+offset.y*offset.y>0.25f) {
			return false;
		}
		transform.position=new Vector3(crack.x,crack.y,transform.position.z);
		return true;
	}

	void tileLaid() {
		counter++;
		print("counter"+counter);
		if(counter==3) {
			GameObject.Find("fillWater").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("indicator100").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
	}
}
