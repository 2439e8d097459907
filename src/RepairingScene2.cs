/*
 * Runs one scene as a chain of steps, finding each object by its exact name with GameObject.Find,
 * so a renamed scene object breaks the step that uses it. dhakkhan moves the dhakkan object,
 * enables ON and points the indicator1 arrow at it. off plays the waterLayer11 animation and fades
 * the fruits and cubes, and three seconds later StopAnimation re-enables Off. on stops the
 * animation and tweens nextButton in, and that tween's completion runs Mixparticles.
 */
using UnityEngine;

public class RepairingScene2 : MonoBehaviour {
	
	private tk2dSpriteAnimator anim;
	
	void Start () {
		// Fixes the camera at a 3:2 aspect ratio whatever the device screen is.
		Camera.main.aspect = 1.5f;
		// Loads a fresh interstitial with the id that TsAdsManager.Start stored in a static field,
		// so that Start must have run earlier.
		TsAdsManager.InitializeAdmobInterstitial();
		anim = GetComponent<tk2dSpriteAnimator>();
		for(int i = 1; i <= 4; i++){
			GameObject.Find("fruit" + i).AddComponent<JuiceMakingDrag>() ;
		}
	}
	
	public void Mixparticles(){
		GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("nextButton").AddComponent<ButtonEffect>();
		AudioScript.instance.playMusic (200) ;
	}
	public void playwater(){
		GameObject.Find("water").GetComponent<ParticleSystem>().Play();
	}
	public void Stopwater(){
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
	}

	public void arrowForOnButton(){
		downArrow1(-0.81f,-2.04f);
	}
	public void arrowForOnDhakkan(){
		downArrow1(1.13f,-0.36f);
		dhakkanBtnActive ();
	}

	void on () {
		GameObject.Find ("Off").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ON").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,1f);
		GameObject.Find ("waterLayer11").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1,0);
		nextButton();
		AudioScript.instance.playMusic (-18);
	}
	
	void off () {
		// Locks ON through both its tk2dButton and its collider until StopAnimation. The fruits
		// and cubes below are only faded to alpha 0, not removed.
		GameObject.Find("ON").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ON").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("ON").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0f);
		GameObject.Find("waterLayer11").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1,0);
		// StopAnimation is looked up by name after 3 seconds, so renaming that method silently
		// drops this delayed step.
		Invoke("StopAnimation",3);
		AudioScript.instance.playMusic (200) ;
		AudioScript.instance.playMusic (18) ;
		GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("waterLayer11").GetComponent<tk2dSprite>().color = new Color(1f,1f,1,1);
		for(int i = 1; i <= 4; i++){
			GameObject.Find ("fruit"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0f);
		}
		for(int i = 1; i <= 4; i++){
			GameObject.Find ("Cube"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1,0f);
		}
	}

	public void StopAnimation(){
		// Re-enables Off, which on disables, and moves the arrow back to the ON position at
		// (-0.81, -2.04).
		GameObject.Find("Off").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1,0);
		AudioScript.instance.playMusic (200) ;
		GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
		arrowForOnButton();
	}
	public void onButton(){
		GameObject.Find("ON").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ON").GetComponent<BoxCollider>().enabled = true;
	}
	public void dhakkanBtnActive(){
		GameObject.Find("dhakkan").GetComponent<tk2dButton>().enabled = true;
	}
	public void scaleUpWater(){
		iTween.ScaleTo(GameObject.Find("waterLayer"),iTween.Hash("x",1.016674f,"y",1.228292f,"z",0f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear, "oncomplete", "",  "oncompleteTarget", this.gameObject));
		AudioScript.instance.playMusic (200) ;
		GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	}
	void nextButton(){
		// When the 1.5 second spring move ends, iTween calls Mixparticles on this object.
		iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",3.33f,"y",-2.49f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring, "oncomplete", "Mixparticles",  "oncompleteTarget", this.gameObject));
	}
	/// <summary>
	/// Stops any running iTween on the arrow and removes any DownArrowEffect or LeftArrowEffect
	/// before adding a new DownArrowEffect, so an earlier effect does not keep driving the arrow
	/// after it moves.
	/// </summary>
	public void downArrow1( float pX, float pY){
		Debug.Log ("in down arrow");
		GameObject.Find("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1,1);
		iTween.Stop(GameObject.Find("indicator1"));
		if(GameObject.Find("indicator1").GetComponent<DownArrowEffect>()!=null){
			Destroy(GameObject.Find("indicator1").GetComponent<DownArrowEffect>()); 
		}
		if(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>()!=null){
			Destroy(GameObject.Find("indicator1").GetComponent<LeftArrowEffect>()); 
		}
		GameObject.Find("indicator1").transform.localPosition = new Vector2(pX,pY);
		GameObject.Find("indicator1").AddComponent<DownArrowEffect>() ; 
	}
	public void cubeSound(){
		AudioScript.instance.playMusic (21) ;
	}
	public void dhakkhan(){
		GameObject.Find("dhakkan").GetComponent<tk2dButton>().enabled = false;
		onButton();
		arrowForOnButton();
		GameObject.Find("dhakkan").GetComponent<tk2dSprite>().SortingOrder = 15;
		// Moves dhakkan over 1 second, and the delayed arrowForOnButton below fires after that
		// same second, repeating the call made just above.
		iTween.MoveTo(GameObject.Find("dhakkan"),iTween.Hash("x",-0.82f,"y",-1.03f,"z",0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","", "oncompleteTarget", this.gameObject));
		GameObject.Find("Repairing2").GetComponent<RepairingScene2>().Invoke("arrowForOnButton",1);
		AudioScript.instance.playMusic (200) ;
		GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	}
	void nextLevel(){
		// fruitCounter is static, so it is reset here or it would carry into the next visit to
		// this scene.
		JuiceMakingDrag.fruitCounter = 0;
		Application.LoadLevel("RackScene");
	}
	
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}//Class
