using UnityEngine;

/// <summary>
/// Drags a loose wire end: it follows the pressed pointer.
/// </summary>
public class childDrag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}
}
