using UnityEngine;

/// <summary>
/// Pulses the button's scale a little around the scale it started with.
/// </summary>
public class ButtonEffect : MonoBehaviour {
	Vector3 startScale;

	void Start () {
		startScale=transform.localScale;
	}

	void Update () {
		float pulse=1+0.05f*(float)System.Math.Sin(Time.time*6);
		transform.localScale=new Vector3(startScale.x*pulse,startScale.y*pulse,startScale.z);
	}
}
