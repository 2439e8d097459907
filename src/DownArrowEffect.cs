using UnityEngine;

/// <summary>
/// Bobs the arrow up and down around the local position it has when the effect starts, so the
/// caller places it first.
/// </summary>
public class DownArrowEffect : MonoBehaviour {
	Vector3 startPosition;

	void Start () {
		startPosition=transform.localPosition;
	}

	void Update () {
		float bob=0.1f*(float)System.Math.Sin(Time.time*6);
		transform.localPosition=new Vector3(startPosition.x,startPosition.y+bob,startPosition.z);
	}
}
