// Builds the game's seven scenes as the Unity editor would hold them: the objects each scene's
// scripts look up by name, with the components they get, placeholder art (blank sprites named
// after their object, clips named after AudioScript's fields), the inspector values and what each
// button's tap sends.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Every builder starts with Begin, which empties this table, so only the loaded scene's buttons
/// are here. Program.Tap refuses any object that is missing from it, even one that has a
/// tk2dButton.
/// </summary>
public static class Scenes {

	/// <summary>
	/// What a tap on each button sends: the receiving object, the method and its argument.
	/// </summary>
	public static readonly Dictionary<GameObject,(GameObject target, string method, object arg)> buttons=new Dictionary<GameObject,(GameObject,string,object)>();

	/// <summary>
	/// Links each scene name to the method that builds it. Program.Main calls this before loading
	/// "MainMenu", so every name that loads at startup must already be registered.
	/// </summary>
	public static void Register() {
		Player.Register("MainMenu",MainMenu);
		Player.Register("Selection",Selection);
		Player.Register("DressUpScene",DressUpScene);
		Player.Register("RepairAndCleanUp",RepairAndCleanUp);
		Player.Register("RepairingScene2",RepairingScene2);
		Player.Register("RackScene",RackScene);
		Player.Register("Decoration",Decoration);
	}

	static void MainMenu() {
		// Passing false skips AudioScript and the Hit particles, because the menu needs no sounds.
		GameObject menu=Begin("MainMenu",false);
		menu.AddComponent<Main_Menu>();
		// At y -5 the button lies on the edge that OnScreen counts as off the screen, so a tap is
		// refused while it stays there.
		Button(Tk("PlayButton",1,-5),menu,"nextLevel");
		Button(Tk("RateUsButton",0.21f,-5),menu,"rateus");
		Tk("Title",-2.52f,5);
		// At x 10, the dialog's buttons sit at world x 9 to 11, beyond OnScreen's 7.5 limit, so
		// their taps are refused until the dialog moves on screen.
		GameObject dialog=Make("ExitDialog",10,0);
		dialog.AddComponent<ExitDialog>();
		Button(Tk("Yes",-1,-0.5f,dialog),dialog,"BtnYes");
		Button(Tk("No",1,-0.5f,dialog),dialog,"BtnNo");
		Button(Tk("Rate",0,-1.2f,dialog),dialog,"BtnRate");
		TsAdsManager ads=Make("TsAdsManager",0,0).AddComponent<TsAdsManager>();
		ads.BannerPosition=AMPosition.Bottom;
		ads.GameAccount=AccountName.GarleTec;
		ads.GameGenre=GameType.Game2D;
		ads.PSBannerID="admob-banner-id";
		ads.PSInterstitialID="admob-interstitial-id";
		ads.PSUnityID="unity-game-id";
		ads.GooglePackage="com.example.poolrepair";
	}

	static void Selection() {
		GameObject selection=Begin("Selection",false);
		SelectionScript script=selection.AddComponent<SelectionScript>();
		Button(Tk("RightButton",4,0),selection,"rightButton");
		Button(Tk("LeftButton",-4,0),selection,"leftButton");
		script.dressUp=Make("dressUp",0,0);
		Button(Tk("DressUp",0,0,script.dressUp),selection,"dressUpScene");
		Tk("tick1",0.8f,0.8f,script.dressUp,0);
		script.repair=Make("repair",0,0);
		// Passing false leaves the button disabled, and Tap answers "is disabled" until something
		// enables it.
		Button(Tk("Repair and Clean",0,0,script.repair),selection,"repairScene",false);
		Tk("layer1",0,0,script.repair);
		Tk("lock1",0,0,script.repair);
		Tk("tick2",0.8f,0.8f,script.repair,0);
		script.decore=Make("decore",0,0);
		Button(Tk("Decoration",0,0,script.decore),selection,"decoreScene",false);
		Tk("layer2",0,0,script.decore);
		Tk("lock2",0,0,script.decore);
		Tk("tick3",0.8f,0.8f,script.decore,0);
		script.activeLoading=Make("loading",0,0);
		script.activeLoading.SetActive(false);
		// The bar starts at width 0 (x scale 0) inside the hidden loading object.
		Tk("blueBar",0,-2,script.activeLoading).transform.localScale=new Vector3(0,1,1);
	}

	static void DressUpScene() {
		GameObject scene=Begin("DressUpScene",true);
		DressUp_Scene script=scene.AddComponent<DressUp_Scene>();
		// The worn pieces start at alpha 0, so each is invisible until a choice shows it.
		foreach(string worn in new string[] {"cap","glass123","pant","Foot","shirt"}) {
			Art(worn,0,0,null,0);
		}
		// Row i holds tab i's options. The last row is empty, so tab 5 opens a bar that has no
		// buttons.
		string[][] options={
			new string[] {"cap1","cap2","cap3"},
			new string[] {"glass11","glass12","glass13"},
			new string[] {"dress1","dress2","dress3"},
			new string[] {"s1","s2","s3"},
			new string[] {"dres1","dres2","dres3"},
			new string[0]};
		// There are five methods for six rows. The inner loop runs only for rows that have
		// options, so methods[5] is never read.
		string[] methods={"cap","glasses","dress","shoes","Shirt"};
		script.Bars=new GameObject[6];
		for(int i=0; i<6; i++) {
			// The tabs are spaced 0.8 apart: tab0 sits at y 2 and tab5 at y -2.
			Button(Tk("tab"+i,-4,2-i*0.8f),scene,"grid",i);
			script.Bars[i]=Make("bar"+i,3,0);
			// The bar starts inactive, and GameObject.Find skips inactive objects, so
			// Program.Active refuses its option buttons until the bar is shown.
			script.Bars[i].SetActive(false);
			for(int k=0; k<options[i].Length; k++) {
				// The argument counts from 1. For example, "glass12" (row 1, k 1) sends "glasses"
				// with 2.
				Button(Art(options[i][k],0,1-k,script.Bars[i]),scene,methods[i],k+1);
			}
		}
		Button(Art("nextButton",2.24f,-5),scene,"nextlevel");
	}

	static void RepairAndCleanUp() {
		GameObject scene=Begin("RepairAndClean_Up",true);
		scene.AddComponent<RepairAndCleanUp>();
		Particles("Flare","Flare (1)","Flare (2)","Flare (3)","Flare (4)","Flare (5)");
		foreach(string name in new string[] {"Flare","Flare (1)","Flare (2)","Flare (3)","Flare (4)","Flare (5)"}) {
			// These flares start playing when the scene loads. The Hit bursts from Begin stay
			// stopped.
			GameObject.Find(name).GetComponent<ParticleSystem>().Play();
		}
		Art("indicator",0,0,null,0);
		// The picker's home and the bin, as dustBincollison puts them, and the seven pieces of trash.
		GameObject pickar=Box(Tk("pickar",4.06f,-0.17f),0.5f);
		pickar.AddComponent<RepairDrag>();
		pickar.AddComponent<Animator>().enabled=false;
		Make("abcde",0,-0.3f,pickar);
		Make("pos1",0,-0.5f,pickar);
		Tk("front",3.03f,-1.2f);
		Box(Make("Dustbin",3.03f,-0.91f),0.5f).AddComponent<dustBincollison>();
		Art("indicator1228",3.03f,0,null,1);
		float[,] trash={{-5,2.6f},{-5.5f,-1.2f},{-3,-3},{-1.5f,3},{0,-3.2f},{1.5f,3},{1.6f,-3.3f}};
		for(int i=1; i<=7; i++) {
			// Each trash piece gets a 0.5 box and TrashPick. Its indicator goes 0.6 above it;
			// trash1 is at (-5, 2.6), so indicator1 is at (-5, 3.2).
			Box(Tk("trash"+i,trash[i-1,0],trash[i-1,1]),0.5f).AddComponent<TrashPick>();
			Art("indicator"+i,trash[i-1,0],trash[i-1,1]+0.6f,null,1);
		}
		// The pump and its wires; the ends' colliders come on once the wire panel has grown.
		Box(Button(Tk("waterPump",-4.31f,-0.6f),scene,"waterPump",false),0.5f);
		// A scale of 0 hides the wire panels and their caption until they grow.
		Make("WireBG (1)",-4.5f,1.8f).transform.localScale=new Vector3(0,0,0);
		Make("WireBG (2)",5.5f,1.8f).transform.localScale=new Vector3(0,0,0);
		Make("WireText",0,3).transform.localScale=new Vector3(0,0,0);
		// This call builds the left panel, where ends without a suffix get wire. The next call
		// builds the right panel, where ends with suffix "1" get wire1.
		WireEnds("",-5.5f,-3.5f);
		WireEnds("1",4.5f,6.5f);
		// Draining, the cracks with the drill, the new tiles and the refill.
		Box(Button(Tk("removeWater",-3,-1.8f),scene,"button1",false),0.5f);
		Make("Water",0,-0.5f);
		Art("Water1",0,-0.5f,null,1).AddComponent<Animator>();
		Button(Tk("tileCrack33",0.2f,-0.8f),scene,"tiles",false);
		Make("tileBG",0,0).transform.localScale=new Vector3(0,0,0);
		// The drill starts invisible at x 7, just inside the 7.5 screen limit.
		Box(Tk("DrillMachine",7,-1.24f,null,0),0.4f);
		float[,] cracks={{0.49f,0.13f},{0.49f,1.88f},{-1.444f,0.101f}};
		float[,] tiles={{-2.2f,-5},{1.42f,-5},{-0.29f,-5}};
		for(int i=1; i<=3; i++) {
			// Crack i gets a 0.4 box with crackCollsion and a cracked tile "tile"+i+i on top of
			// it. The new tile "tile"+i waits hidden at y -5. RepairDrag.onCrack finds
			// "tileCrack"+i by this name.
			Box(Make("tileCrack"+i,cracks[i-1,0],cracks[i-1,1]),0.4f).AddComponent<crackCollsion>();
			Tk("tile"+i+i,cracks[i-1,0],cracks[i-1,1]);
			Tk("tile"+i,tiles[i-1,0],tiles[i-1,1],null,0);
		}
		foreach(string name in new string[] {"indicator00","indicator11","indicator22","indicator33","indicator100","indicator101"}) {
			Art(name,0,0,null,0);
		}
		// This button starts disabled. RepairDrag.tileLaid enables it, and shows indicator100 from
		// the list above, once its counter reaches 3.
		Button(Tk("fillWater",-3,-2.6f),scene,"button2",false);
		// The table, then the fallen chairs and umbrellas, the DJ system and the way on.
		Tk("Table",9,-2.14f);
		string[] items={"Chair1","Chair11","Chair33","Chair3","Umbrella1","Umbrella3"};
		for(int i=1; i<=6; i++) {
			// Each item lies rotated 90 degrees and disabled. RepairDrag enables these same six
			// names on the table's first release and shows indicator121 to indicator126. For
			// example, i 1 gives Chair1 at x -3.7 with indicator121.
			Button(Tk(items[i-1],-5+i*1.3f,-1.4f),scene,"umbrellaAndChair",i,false).transform.eulerAngles=new Vector3(0,0,90);
			Art("indicator12"+i,-5+i*1.3f,-0.8f,null,0);
		}
		Button(Tk("DJSyestem",5.5f,0.5f),scene,"djSystem",false);
		Button(Tk("nextButton",3.59f,-5),scene,"nextLevel");
	}

	/// <summary>
	/// A wire panel: LCn on the left with the matching script and childDrag, RCn on the right;
	/// LC1 and RC2 are tagged "1", LC2 and RC3 "2", LC3 and RC1 "3".
	/// </summary>
	static void WireEnds(string suffix, float left, float right) {
		string[] colours={"bule","red","yellow"};
		for(int i=1; i<=3; i++) {
			// The rows go down by 0.7: y 2.5, 1.8 and 1.1. Both ends' colliders start disabled.
			GameObject leftEnd=Box(Make("LC"+i+suffix,left,3.2f-i*0.7f),0.4f);
			leftEnd.tag=i.ToString();
			leftEnd.GetComponent<BoxCollider>().enabled=false;
			leftEnd.AddComponent<childDrag>();
			if(suffix=="") {
				leftEnd.AddComponent<wire>();
			}
			else {
				leftEnd.AddComponent<wire1>();
			}
			GameObject rightEnd=Box(Make("RC"+i+suffix,right,3.2f-i*0.7f),0.4f);
			rightEnd.tag=(i==1 ? 3 : i-1).ToString();
			rightEnd.GetComponent<BoxCollider>().enabled=false;
			Tk("leftChild"+i+suffix,left,3.2f-i*0.7f);
			Tk("RightChild"+i+suffix,right,3.2f-i*0.7f);
			// The finished wire goes halfway between the two ends and starts invisible.
			Tk(colours[i-1]+"CompleteWire"+suffix,(left+right)/2,3.2f-i*0.7f,null,0);
		}
	}

	static void RepairingScene2() {
		// The object is named "Repairing2" because JuiceMakingDrag finds it by that name to call
		// arrowForOnDhakkan.
		GameObject scene=Begin("Repairing2",true);
		scene.AddComponent<RepairingScene2>();
		scene.AddComponent<tk2dSpriteAnimator>();
		for(int i=1; i<=4; i++) {
			Tk("fruit"+i,-5+i*1.2f,2.5f);
			Tk("Cube"+i,-5+i*1.2f,1.6f);
		}
		// JuiceMakingDrag reads this 1.5 box. A fruit counts when it lies within 0.75 of (0, -0.5)
		// on both x and y.
		Box(Tk("waterLayer11",0,-0.5f,null,0),1.5f).AddComponent<tk2dSpriteAnimator>();
		Tk("waterLayer",0,-0.8f).transform.localScale=new Vector3(1,0.2f,1);
		Particles("water");
		Art("indicator1",0,0,null,0);
		Button(Tk("dhakkan",2.5f,1),scene,"dhakkhan",false);
		Box(Button(Tk("ON",-0.81f,-2.6f),scene,"off",false),0.5f);
		Button(Tk("Off",0.4f,-2.6f),scene,"on",false);
		Button(Tk("nextButton",3.33f,-5),scene,"nextLevel");
	}

	static void RackScene() {
		GameObject scene=Begin("RackScene",false);
		scene.AddComponent<Rack_Scene>();
		// rackDrag.over reads these size-1 boxes, so food counts within 0.5 of a glass centre on
		// each axis.
		Box(Tk("T1Glass",-1.5f,-1),1);
		Box(Tk("T2Glass",1.5f,-1),1);
		for(int i=1; i<=4; i++) {
			// The food items sit at x -3, -1, 1 and 3, and each gets its own rackDrag.
			Tk("food"+i,-5+i*2,2).AddComponent<rackDrag>();
		}
		Button(Tk("nextButton",3.5f,-2.5f),scene,"nextlevel");
	}

	static void Decoration() {
		GameObject scene=Begin("Decoration",true);
		Decoration script=scene.AddComponent<Decoration>();
		for(int i=1; i<=4; i++) {
			Tk("Chair"+i,-3+i*1.2f,-1);
		}
		Tk("Umbrella1",-2,0.5f);
		Tk("Umbrella2",2,0.5f);
		Tk("floor",0,-2);
		Tk("pool",0,-0.5f);
		script.mainGrid=Make("mainGrid",-4,0);
		string[] options={"chairColour","umbrellaColour","floorTile","poolTile",""};
		string[] methods={"chair","umbrella","OuterTile","poolTiles"};
		script.Bars=new GameObject[5];
		for(int i=0; i<5; i++) {
			Button(Tk("tab"+i,0,2-i*0.8f,script.mainGrid),scene,"grid",i);
			script.Bars[i]=Make("bar"+i,3,0);
			script.Bars[i].SetActive(false);
			// The i<4 test keeps bar4 and its empty entry out of the loop. Bars 0 and 1 get 5
			// options and bars 2 and 3 get 6. For example, i 2 builds floorTile1 to floorTile6,
			// which send OuterTile with k.
			for(int k=1; i<4 && k<=(i<2 ? 5 : 6); k++) {
				Button(Tk(options[i]+k,0,3-k*0.8f,script.Bars[i]),scene,methods[i],k);
			}
		}
		script.nextBtn=Button(Art("nextButton",2.21f,-5),scene,"nextlevel");
		Button(Tk("home",0.03f,-5),scene,"home");
		Button(Tk("replay",1.6f,-5),scene,"replay");
		Button(Tk("rateUs",-1.53f,-5),scene,"rateUs");
	}

	/// <summary>
	/// Starts a scene: its camera, AudioScript where its scripts play sounds, with the particle
	/// bursts they fire, and the object that holds the scene's script.
	/// </summary>
	static GameObject Begin(string name, bool sounds) {
		// Clearing here drops the last scene's buttons so a tap cannot reach objects from a scene
		// that has unloaded.
		buttons.Clear();
		// The camera sits at the origin, which OnScreen's fixed limits assume.
		Make("Main Camera",0,0).AddComponent<Camera>();
		if(sounds) {
			AudioScript audio=Make("AudioScript",0,0).AddComponent<AudioScript>();
			// Every public AudioClip field gets a clip named after the field, so AudioSource.Play
			// prints that field's name.
			foreach(FieldInfo field in typeof(AudioScript).GetFields()) {
				if(field.FieldType==typeof(AudioClip)) {
					field.SetValue(audio,new AudioClip {name=field.Name});
				}
			}
			Particles("Hit_01","Hit_02","Hit_03","Hit_04","Hit_01 (1)","Hit_03 (1)","Hit_04 (1)");
		}
		return Make(name,0,0);
	}

	/// <summary>
	/// The position is set after parenting, so x and y are local to the parent; z is always 0.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent=null) {
		GameObject obj=new GameObject(name);
		if(parent!=null) {
			obj.transform.parent=parent.transform;
		}
		obj.transform.localPosition=new Vector3(x,y,0);
		return obj;
	}

	/// <summary>
	/// An object drawn by a SpriteRenderer, with a blank sprite named after it.
	/// </summary>
	static GameObject Art(string name, float x, float y, GameObject parent=null, float alpha=1) {
		GameObject obj=Make(name,x,y,parent);
		SpriteRenderer renderer=obj.AddComponent<SpriteRenderer>();
		renderer.sprite=new Sprite {name=name};
		// Alpha 0 hides the object while keeping it active and findable.
		renderer.color=new Color(1,1,1,alpha);
		return obj;
	}

	/// <summary>
	/// An object drawn by a 2D Toolkit sprite named after it.
	/// </summary>
	static GameObject Tk(string name, float x, float y, GameObject parent=null, float alpha=1) {
		GameObject obj=Make(name,x,y,parent);
		tk2dSprite sprite=obj.AddComponent<tk2dSprite>();
		sprite.SetSprite(name);
		sprite.color=new Color(1,1,1,alpha);
		return obj;
	}

	static GameObject Button(GameObject obj, GameObject target, string method, object arg=null, bool enabled=true) {
		obj.AddComponent<tk2dButton>().enabled=enabled;
		// The indexer overwrites, so registering the same object again replaces what it sends.
		buttons[obj]=(target,method,arg);
		return obj;
	}

	/// <summary>
	/// This overload catches a bare bool; without it, false would bind to arg as a boxed value and
	/// the button would stay enabled.
	/// </summary>
	static GameObject Button(GameObject obj, GameObject target, string method, bool enabled) {
		return Button(obj,target,method,null,enabled);
	}

	static GameObject Box(GameObject obj, float size) {
		// Only x and y matter, and the box follows world position.
		obj.AddComponent<BoxCollider>().size=new Vector3(size,size,0);
		return obj;
	}

	static void Particles(params string[] names) {
		foreach(string name in names) {
			// Each system sits at the origin and stays stopped until something calls Play.
			Make(name,0,0).AddComponent<ParticleSystem>();
		}
	}
}
