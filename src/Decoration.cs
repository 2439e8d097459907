/*
 * Drives a decorating scene where the player recolours chairs, umbrellas, the floor and the pool
 * by swapping tk2d sprite names, and each pick plays the random feedback sound and a random
 * particle burst. The static objectCounter rises once per category, and a per-category flag makes
 * repeat picks in that category count only once. When Update sees the count reach 4, it tweens the
 * next button onto the screen and bumps the counter to 5 so this happens once; the tween's
 * completion calls Mixparticles. nextlevel then records progress, hides the pickers and springs
 * the home, replay and rate buttons in.
 */
using UnityEngine;

public class Decoration : MonoBehaviour {
	/// <summary>
	/// Static, so the value outlives a scene reload; nextlevel sets it back to 0 before leaving.
	/// </summary>
	public static int objectCounter=0;

	public GameObject[] Bars;
	public GameObject mainGrid;
	public GameObject nextBtn;

	 /// <summary>
	 /// Each flag records that its category has already added to objectCounter in this scene
	 /// instance.
	 /// </summary>
	 bool chairCounted;
	 bool umbrellaCounted;
	 bool outerTileCounted;
	 bool poolTilesCounted;

	void Start () {
		// Forces a 3:2 viewport aspect whatever the screen shape.
		Camera.main.aspect = 1.5f;
	}

	public void Mixparticles() {
		GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("nextButton").AddComponent<ButtonEffect>();
	}

	/// <summary>
	/// Random.Range with ints excludes 5, so rand1 is 1 to 4 and the lookup finds one of Hit_01 to
	/// Hit_04.
	/// </summary>
	public void particle() {
		int rand1=Random.Range(1,5);
		GameObject.Find("Hit_0"+rand1).GetComponent<ParticleSystem>().Play();
	}

    /// <summary>
    /// Hides Bars[0] to Bars[4] and then shows the one at objNum, so Bars needs at least five
    /// entries and objNum must be 0 to 4 or the indexing throws.
    /// </summary>
    public void grid(int objNum)
    {
		for (int i = 0; i <=4 ; i++)
		{
			Bars[i].SetActive(false);
			print("i "+i);
		}
		Bars[objNum].SetActive(true);
		
		particle();
		AudioScript.instance.playMusic(200);
    }




	/// <summary>
	/// objNum 1 to 5 selects a colour that is applied to Chair1 to Chair4. Any other value changes
	/// no sprite but still plays the sound and particle and still counts the category.
	/// </summary>
	public void chair(int objNum)
	{
		if(objNum==1)
		{
			for (int i = 1; i <=4 ; i++)
			{
				GameObject.Find("Chair"+i).GetComponent<tk2dSprite>().SetSprite("blue");
				print("dfdf");
			}
		}
		if(objNum==2)
		{
			for (int i = 1; i <=4 ; i++)
			{
				GameObject.Find("Chair"+i).GetComponent<tk2dSprite>().SetSprite("defalt");
				print("dfdf");
			}
		}
		if(objNum==3)
		{
			for (int i = 1; i <=4 ; i++)
			{
				GameObject.Find("Chair"+i).GetComponent<tk2dSprite>().SetSprite("green");
				print("dfdf");
			}
		}
		if(objNum==4)
		{
			for (int i = 1; i <=4 ; i++)
			{
				GameObject.Find("Chair"+i).GetComponent<tk2dSprite>().SetSprite("orange");
				print("dfdf");
			}
		}
		if(objNum==5)
		{
			for (int i = 1; i <=4 ; i++)
			{
				GameObject.Find("Chair"+i).GetComponent<tk2dSprite>().SetSprite("purple");
				print("dfdf");
			}
		}
		AudioScript.instance.playMusic(200);



		particle();
		if(!chairCounted) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			chairCounted=true;
		}
	}
	
	
	
	/// <summary>
	/// Same pattern as chair, applied to Umbrella1 and Umbrella2 with five colour choices.
	/// </summary>
	public void umbrella(int objNum)
	{
		if(objNum==1)
		{
			for (int i = 1; i <=2 ; i++)
			{
				GameObject.Find("Umbrella"+i).GetComponent<tk2dSprite>().SetSprite("defalt-2");
				print("dfdf");
			}
		}
		if(objNum==2)
		{
			for (int i = 1; i <=2 ; i++)
			{
				GameObject.Find("Umbrella"+i).GetComponent<tk2dSprite>().SetSprite("orange-2");
				print("dfdf");
			}
		}
		if(objNum==3)
		{
			for (int i = 1; i <=2 ; i++)
			{
				GameObject.Find("Umbrella"+i).GetComponent<tk2dSprite>().SetSprite("pink-2");
			}
		}
		if(objNum==4)
		{
			for (int i = 1; i <=2 ; i++)
			{
				GameObject.Find("Umbrella"+i).GetComponent<tk2dSprite>().SetSprite("purple-2");
				print("dfdf");
			}
		}
		if(objNum==5)
		{
			for (int i = 1; i <=2 ; i++)
			{
				GameObject.Find("Umbrella"+i).GetComponent<tk2dSprite>().SetSprite("yelow");
				print("dfdf");
			}
		}
		AudioScript.instance.playMusic(200);


		particle();
		if(!umbrellaCounted) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			umbrellaCounted=true;
		}
	}
	
	
	
	/// <summary>
	/// Recolours the single floor sprite, with six choices numbered 1 to 6.
	/// </summary>
	void OuterTile(int objNum)
	{
		if(objNum==1)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("blue-3");
		}
		if(objNum==2)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("defalt-3");
		}
		if(objNum==3)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("green-2");
		}
		if(objNum==4)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("orange-3");
		}
		if(objNum==5)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("pink-3");
		}
		if(objNum==6)
		{
			GameObject.Find("floor").GetComponent<tk2dSprite>().SetSprite("purple-3");
		}
		AudioScript.instance.playMusic(200);



		particle();
		if(!outerTileCounted) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			outerTileCounted=true;
		}
	}
	
	
	
	/// <summary>
	/// Recolours the single pool sprite, with six choices numbered 1 to 6.
	/// </summary>
	void poolTiles(int objNum)
	{
		if(objNum==1)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("defalt-4");
		}
		if(objNum==2)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("green-3");
		}
		if(objNum==3)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("orange-4");
		}
		if(objNum==4)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("pink-4");
		}
		if(objNum==5)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("purple-4");
		}
		if(objNum==6)
		{
			GameObject.Find("pool").GetComponent<tk2dSprite>().SetSprite("yelow-1");
		}
		AudioScript.instance.playMusic(200);


		particle();
		if(!poolTilesCounted) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			poolTilesCounted=true;
		}
	}

	/// <summary>
	/// Advances the saved Levels value from 2 to 3 only when it is exactly 2, so replaying this
	/// scene after later progress leaves it unchanged. The rateUs tween below names btnEffect1 as
	/// its completion callback.
	/// </summary>
	void nextlevel() {
		if(PlayerPrefs.GetInt("Levels")==2)
			PlayerPrefs.SetInt("Levels",3);
		

		// Setting alpha to 0 and disabling the tk2dButton hides the next button and stops it from
		// taking presses.
		GameObject.Find("nextButton").GetComponent<SpriteRenderer>().color= new Color(1f,1f,1f,0);

		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;
		// Resetting the static counter here means a later load of this scene starts counting from
		// zero.
		objectCounter=0;
		mainGrid.SetActive(false);

			for (int i = 0; i <=4 ; i++)
			{
				Bars[i].SetActive(false);
				print("i "+i);
			}
		TsAdsManager.ShowChartboost();


		//home
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",0.03f,"y",-0.66f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
		                                                  "oncomplete",string.Empty,
		                                                  "oncompleteTarget",gameObject));
		//replay
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",1.6f,"y",-0.6525383f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
		                                                    "oncomplete",string.Empty,
		                                                    "oncompleteTarget",gameObject));
		//rateUs
		iTween.MoveTo(GameObject.Find("rateUs"),iTween.Hash("x",-1.53f,"y",-0.6525383f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
		                                                    "oncomplete","btnEffect1",
		                                                    "oncompleteTarget",gameObject));
		
		 



	}
	/// <summary>
	/// Runs when the rateUs tween finishes and adds ButtonEffect to all three end-screen buttons at
	/// once.
	/// </summary>
	void btnEffect1() {
		GameObject.Find("home").AddComponent<ButtonEffect>();
		GameObject.Find("replay").AddComponent<ButtonEffect>();
		GameObject.Find("rateUs").AddComponent<ButtonEffect>();
	}
	void home() {
		Application.LoadLevel("MainMenu");
	}
	
	void replay() {
		Application.LoadLevel("Selection");
	}
	
	void rateUs() {
		TsAdsManager.RateUs();
	}

	/// <summary>
	/// Reapplies the landscape orientation every frame. The counter reaches 4 only after all four
	/// categories have been picked, and raising it to 5 right away keeps the tween and sound from
	/// starting again on the next frame.
	/// </summary>
	void Update() {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(objectCounter==4) {
			iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",2.21f,"y",-2.26f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
			                                                "oncomplete","Mixparticles",
			                                                "oncompleteTarget",gameObject));
			
			objectCounter++;
			AudioScript.instance.playMusic(200);
		}
	}


}
