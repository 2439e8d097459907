using UnityEngine;

/// <summary>
/// A fruit follows the pressed pointer. Released over the jar it counts once; the fourth fruit
/// points the arrow at the lid and opens it.
/// </summary>
public class JuiceMakingDrag : MonoBehaviour {
	public static int fruitCounter=0;
	bool inJar;

	void OnMouseDrag () {
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}

	void OnMouseUp () {
		GameObject jar=GameObject.Find("waterLayer11");
		Vector3 offset=transform.position-jar.transform.position;
		Vector3 size=jar.GetComponent<BoxCollider>().size;
		if(!inJar && System.Math.Abs(offset.x)<=size.x/2 && System.Math.Abs(offset.y)<=size.y/2) {
			inJar=true;
			fruitCounter++;
			print("fruitCounter"+fruitCounter);
			if(fruitCounter==4) {
				GameObject.Find("Repairing2").GetComponent<RepairingScene2>().arrowForOnDhakkan();
			}
		}
	}
}
