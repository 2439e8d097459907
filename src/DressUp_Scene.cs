/*
 * Runs a dress-up scene where the player picks a cap, glasses, dress, shoes and shirt. Each pick
 * copies the sprite from a sample object chosen by objNum onto the worn slot and makes that slot
 * opaque. As in the decorating scene, a per-item flag lets each item raise the static
 * objectCounter once. When Update sees 5, it slides the next button in and moves the counter past
 * 5, and nextlevel then records progress and returns to the selection scene.
 */
using UnityEngine;

public class DressUp_Scene : MonoBehaviour {
	public static int objectCounter=0;
	public GameObject[] Bars;
	 bool Shoes;
	 bool Dress;
	 bool Cap;
	 bool Glasses;
	 bool shirt;

	void Start () {
		Camera.main.aspect = 1.5f;
	}

	public void Mixparticles() {
		GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("nextButton").AddComponent<ButtonEffect>();
	}
	
	public void particle() {
		int rand1=Random.Range(1,5);
		GameObject.Find("Hit_0"+rand1).GetComponent<ParticleSystem>().Play();
	}

    /// <summary>
    /// Hides Bars[0] to Bars[5], so this scene needs at least six bar entries and objNum from 0 to
    /// 5.
    /// </summary>
    public void grid(int objNum)
    {
		for (int i = 0; i <=5 ; i++)
		{
			Bars[i].SetActive(false);
			print("i "+i);
		}
		Bars[objNum].SetActive(true);

		particle();
		AudioScript.instance.playMusic(200);
    }
	/*For Dress Up the body*/
	public void cap(int objNum)
	{
		// The source object is found by name, so objNum 3 reads the sprite of cap3. The colour
		// write sets alpha to 1, which makes a slot that started transparent visible.
		GameObject.Find("cap").GetComponent<SpriteRenderer>().sprite=GameObject.Find("cap"+objNum).GetComponent<SpriteRenderer>().sprite;
		
		GameObject.Find("cap").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);

		AudioScript.instance.playMusic(200);

		particle();
		if(!Cap) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			Cap=true;
		}


	}
	
	
	
	public void glasses(int objNum)
	{
		// The source name is glass1 followed by objNum, so objNum 2 reads glass12.
		GameObject.Find("glass123").GetComponent<SpriteRenderer>().sprite=GameObject.Find("glass1"+objNum).GetComponent<SpriteRenderer>().sprite;
		GameObject.Find("glass123").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
		AudioScript.instance.playMusic(200);

		particle();
		if(!Glasses) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			Glasses=true;
		}

	}
	
	
	public void dress(int objNum)
	{
		GameObject.Find("pant").GetComponent<SpriteRenderer>().sprite=GameObject.Find("dress"+objNum).GetComponent<SpriteRenderer>().sprite;
		
		
		GameObject.Find("pant").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
	
		AudioScript.instance.playMusic(200);


		particle();
		if(!Dress) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			Dress=true;
		}

	}
	
	public void shoes(int objNum)
	{
		GameObject.Find("Foot").GetComponent<SpriteRenderer>().sprite=GameObject.Find("s"+objNum).GetComponent<SpriteRenderer>().sprite;
		
		GameObject.Find("Foot").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
		AudioScript.instance.playMusic(200);

		particle();
		if(!Shoes) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			Shoes=true;
		}
		
	}
	

	public void Shirt(int objNum) {
		
		GameObject.Find("shirt").GetComponent<SpriteRenderer>().sprite=GameObject.Find("dres"+objNum).GetComponent<SpriteRenderer>().sprite;
		
		GameObject.Find("shirt").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);

		AudioScript.instance.playMusic(200);



		particle();
		if(!shirt) {
			objectCounter++;
			print("objectCounter"+objectCounter);
			shirt=true;
		}
	}


	/// <summary>
	/// Clears the static counter first, then raises Levels from 0 to 1 only if it is still 0.
	/// </summary>
	public void nextlevel() {
		objectCounter=0;
		if(PlayerPrefs.GetInt("Levels")==0)
		PlayerPrefs.SetInt("Levels",1);
		
		Application.LoadLevel("Selection");
	}
	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Five distinct items bring the counter to 5; incrementing it straight away makes the
		// button tween run once.
		if(objectCounter==5)
		{
			iTween.MoveTo(GameObject.Find("nextButton"),iTween.Hash("x",2.24f,"y",-2.5f,"time",1.5f,"Islocal",true,"easetype",iTween.EaseType.spring,
			                                         "oncomplete","Mixparticles",
			                                         "oncompleteTarget",gameObject));

			objectCounter++;
			AudioScript.instance.playMusic(200);
		}
	}

	
}
