using UnityEngine;

/// <summary>
/// The drag the picker carries its trash with: the picker follows the pressed pointer.
/// </summary>
public class RepairDRAGDrag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}
}
