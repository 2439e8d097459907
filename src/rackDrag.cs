using UnityEngine;

/// <summary>
/// A food item follows the pressed pointer; released over either glass it counts once.
/// </summary>
public class rackDrag : MonoBehaviour {
	public static int foodCount=0;
	bool onGlass;

	void OnMouseDrag () {
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}

	void OnMouseUp () {
		if(!onGlass && (over("T1Glass") || over("T2Glass"))) {
			onGlass=true;
			foodCount++;
			print("foodCount"+foodCount);
		}
	}

	bool over(string glassName) {
		GameObject glass=GameObject.Find(glassName);
		Vector3 offset=transform.position-glass.transform.position;
		Vector3 size=glass.GetComponent<BoxCollider>().size;
		return System.Math.Abs(offset.x)<=size.x/2 && System.Math.Abs(offset.y)<=size.y/2;
	}
}
