using UnityEngine;

/// <summary>
/// Bobs the arrow left and right around the local position it has when the effect starts.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {
	Vector3 startPosition;

	void Start () {
		startPosition=transform.localPosition;
	}

	void Update () {
		float bob=0.1f*(float)System.Math.Sin(Time.time*6);
		transform.localPosition=new Vector3(startPosition.x+bob,startPosition.y,startPosition.z);
	}
}
