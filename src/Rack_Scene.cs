/*
 * Resizes the rack scene's two glass colliders, and on finishing raises Levels from 1 to 2, clears
 * rackDrag's static food count, shows an ad and returns to selection.
 */
using UnityEngine;

public class Rack_Scene : MonoBehaviour {
	
	
	void Start () {
		Camera.main.aspect = 1.5f;

		GameObject.Find("T2Glass").GetComponent<BoxCollider>().size = new Vector3(0.7f,0.7f,0);
		GameObject.Find("T1Glass").GetComponent<BoxCollider>().size = new Vector3(0.7f,0.7f,0);
	}
	
	void nextlevel() {
		if(PlayerPrefs.GetInt("Levels")==1)

			PlayerPrefs.SetInt("Levels",2);

		rackDrag.foodCount=0;
		TsAdsManager.ShowUnityAd();

		Application.LoadLevel("Selection");
	}

	void Update() {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}


	
}
