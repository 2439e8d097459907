/*
 * Animates the main menu: Start springs the play and rate buttons into place and slides the title
 * in, and when the title tween ends, effect attaches the arrow and button effects. The two public
 * methods are button targets that load the selection scene or open the rating call.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {

	void Start()
	{
		Camera.main.aspect = 1.5f;
		
		iTween.MoveTo(GameObject.Find("PlayButton"),iTween.Hash("x",1f,"y",-0.83f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
		                                                             "oncomplete",string.Empty,
		                                                             "oncompleteTarget",gameObject));
		
		iTween.MoveTo(GameObject.Find("RateUsButton"),iTween.Hash("x",0.21f,"y",-1.57f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
		                                                               "oncomplete",string.Empty,
		                                                               "oncompleteTarget",gameObject));
		
		iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("x",-2.52523f,"y",0.8282385f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,
		                                                   "oncomplete","effect",
		                                                   "oncompleteTarget",gameObject));
	
			print ("titleMissing!!!!!!!!!!!");


	}

	/// <summary>
	/// Invoked by name through the title tween's oncomplete, so renaming it breaks that hookup.
	/// </summary>
	void effect() {
		GameObject.Find("Title").AddComponent<DownArrowEffect>();
		GameObject.Find("PlayButton").AddComponent<ButtonEffect>();
		GameObject.Find("RateUsButton").AddComponent<ButtonEffect>();
	}

	public void nextLevel()

	{
		Application.LoadLevel("Selection");
		
		
	}
	public void rateus()
	{
		TsAdsManager.RateUs();
	}

	void Update() 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}


//======================================
	
}
