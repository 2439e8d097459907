/*
 * Shows one of three level panels chosen by the static rightCounter, which the right and left
 * buttons change, and starts a loading bar that ends in an interstitial and a scene load. Update
 * redraws the panel every frame from rightCounter and the saved Levels value, which unlocks
 * panels, hides locks and shows ticks. It stops once a scene method sets isLoading. Because the
 * counters are static, they keep the chosen panel across scene loads in the same session.
 */
using UnityEngine;
using System.Collections;

public class SelectionScript : MonoBehaviour {

	public GameObject activeLoading;
	private bool isLoading = false;
	public GameObject dressUp;
	public GameObject repair;
	public GameObject decore;
	private float fillTime;
	/// <summary>
	/// Panel index: 1 or less picks dressUp, 2 picks repair, 3 or more picks decore. leftCounter is
	/// not read in this class.
	/// </summary>
	public static int leftCounter = 1;
	public static int rightCounter = 1;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
	}

	public void rightButton(){
		rightCounter++;
		print ("rightCounter" + rightCounter);
	}

	public void leftButton(){
		// From 4 the counter drops straight to 2, and from 3 or below it drops by one. Values
		// above 4 are left unchanged.
		if(rightCounter == 4){
			rightCounter -= 2;
			print ("rightCounter" + rightCounter);
		}

		else if(rightCounter <= 3){
			rightCounter --;
			print ("rightCounter" + rightCounter);
		}
	}

	private void dressUpScene(){
		// Setting isLoading first stops Update from re-enabling, on the next frame, the buttons
		// disabled below.
		isLoading = true;
		activeLoading.SetActive(true);
		StartCoroutine (loading1());
		GameObject.Find ("RightButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("LeftButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("DressUp").GetComponent<tk2dButton>().enabled = false;
	}

	private void repairScene(){
		isLoading = true;
		activeLoading.SetActive(true);
		StartCoroutine (loading2());
		GameObject.Find ("LeftButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("RightButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Repair and Clean").GetComponent<tk2dButton>().enabled = false;
	}

	private void decoreScene(){
		isLoading = true;
		activeLoading.SetActive(true);
		StartCoroutine (loading3());
		GameObject.Find ("RightButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("LeftButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Decoration").GetComponent<tk2dButton>().enabled = false;
	}

	private IEnumerator loading1(){

		// The bar starts from its current x scale. Each pass adds 10 times the last frame time and
		// then waits 0.55 s. At 0.02 s per frame that is 0.2 per pass, so from 0 it needs five
		// passes, about 2.75 s, before the ad and the scene load. Each pass also restarts a 3 s
		// tween of blueBar toward full scale.
		fillTime = GameObject.Find ("blueBar").transform.localScale.x;
		while(fillTime < 1){
			fillTime += 10 * Time.deltaTime;
			iTween.ScaleTo(GameObject.Find ("blueBar"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear, "oncomplete", "",  "oncompleteTarget", this.gameObject));
			print (fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		Application.LoadLevel ("DressUpScene");
	}
	private IEnumerator loading2(){

		fillTime = GameObject.Find ("blueBar").transform.localScale.x;
		while(fillTime < 1){
			fillTime += 10 * Time.deltaTime;
			iTween.ScaleTo(GameObject.Find ("blueBar"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear, "oncomplete", "",  "oncompleteTarget", this.gameObject));
			print (fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		print ("loading 2");
			TsAdsManager.ShowAdmobInterstitial();
		Application.LoadLevel ("RepairAndCleanUp");
	}
	
	private IEnumerator loading3(){
		fillTime = GameObject.Find ("blueBar").transform.localScale.x;
		while(fillTime < 1){
			fillTime += 10 * Time.deltaTime;
			iTween.ScaleTo(GameObject.Find ("blueBar"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear, "oncomplete", "",  "oncompleteTarget", this.gameObject));
			print (fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		print ("loading 3");
		TsAdsManager.ShowAdmobInterstitial();
		Application.LoadLevel ("Decoration");
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(!isLoading){

			if(rightCounter <= 1)
			{
				dressUp.SetActive (true);
				repair.SetActive (false);
				decore.SetActive (false);
				// GetInt returns 0 for a missing key, so the first panel's button is enabled even
				// with no saved progress. A Levels value of 1 or more adds its tick.
				if( PlayerPrefs.GetInt("Levels") >= 0)
				{
					GameObject.Find ("DressUp").GetComponent<tk2dButton>().enabled = true;
					print ("tick1   out");
					if( PlayerPrefs.GetInt("Levels") >= 1){
						print ("tick1");
						GameObject.Find("tick1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,1);
					}
				}
			}

			if(rightCounter == 2)
			{
				dressUp.SetActive (false);
				repair.SetActive (true);
				decore.SetActive (false);
				// A Levels value of at least 1 unlocks this panel by hiding layer1 and lock1, and
				// 2 or more also shows tick2.
				if( PlayerPrefs.GetInt("Levels") >= 1)
				{
					GameObject.Find ("Repair and Clean").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find ("layer1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0);
					GameObject.Find ("lock1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0);
					if( PlayerPrefs.GetInt("Levels") >= 2)
					{
						GameObject.Find("tick2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,1);
					}
				}
			}

			if (rightCounter >= 3)
			{
				dressUp.SetActive (false);
				repair.SetActive (false);
				decore.SetActive (true);
				// Same pattern one step later: Levels 2 unlocks the panel and 3 shows tick3.
				if( PlayerPrefs.GetInt("Levels") >= 2)
				{
					GameObject.Find ("Decoration").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find ("layer2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0);
					GameObject.Find ("lock2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0);
					if( PlayerPrefs.GetInt("Levels") >= 3)
					{
						GameObject.Find("tick3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,1);
					}
				}
			}
			
			// Disables Right on the last panel and Left on the first.
			if( rightCounter >= 3){
				GameObject.Find ("RightButton").GetComponent<tk2dButton> ().enabled = false;
			}	
			
			else{
				GameObject.Find ("RightButton").GetComponent<tk2dButton> ().enabled = true;
			}
			
			if( rightCounter <= 1){
				GameObject.Find ("LeftButton").GetComponent<tk2dButton> ().enabled = false;
			}
			else{
				GameObject.Find ("LeftButton").GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}
}//Class
