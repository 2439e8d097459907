// Plays the game for the tests as example/ does: the scenes from Scenes.cs, the commands of
// Program.cs, and what the game prints collected in place of the console.
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

static class Game {
	static StringWriter output=new StringWriter();
	public static StringWriter log=new StringWriter();

	/// <summary>
	/// A new game with the given progress: the statics the scripts keep are set as on a first
	/// start, the main menu runs its first frame, then the scene is loaded where it is not the menu.
	/// </summary>
	public static string Start(string scene="MainMenu", int levels=0, System.Action<TsAdsManager> ads=null) {
		PlayerPrefs.SetInt("Levels",levels);
		GameManager.Instance.b_ExitDialogEnable=false;
		TsAdsManager.FirstTimeFlag=false;
		Advertisement.isInitialized=false;
		SelectionScript.rightCounter=1;
		DressUp_Scene.objectCounter=0;
		Decoration.objectCounter=0;
		RepairAndCleanUp.djCounter=0;
		RepairDrag.check1=RepairDrag.check2=RepairDrag.check3=RepairDrag.check4=0;
		RepairDrag.check5=RepairDrag.check6=RepairDrag.check7=RepairDrag.check11=0;
		RepairDrag.counter=RepairDrag.tileCheck1=RepairDrag.tileCheck2=RepairDrag.tileCheck3=0;
		RepairDrag.counterBool1=RepairDrag.counterBool2=RepairDrag.counterBool3=true;
		crackCollsion.crackbool1=crackCollsion.crackbool2=crackCollsion.crackbool3=true;
		crackCollsion.tileCounter=0;
		TrashPick.trashBool=true;
		dustBincollison.pickerCounter=0;
		wire.wireCounter=0;
		wire1.wireCounter1=0;
		JuiceMakingDrag.fruitCounter=0;
		rackDrag.foodCount=0;
		Player.quit=false;
		output=new StringWriter();
		log=new StringWriter();
		System.Console.SetOut(output);
		System.Console.SetError(log);
		Scenes.Register();
		Player.Load("MainMenu");
		if(ads!=null) {
			ads(Get<TsAdsManager>("TsAdsManager"));
		}
		Player.Frame();
		if(scene!="MainMenu") {
			Player.Load(scene);
			Player.Frame();
		}
		return Printed();
	}

	/// <summary>
	/// Runs the commands as typed lines and returns what the game printed meanwhile.
	/// </summary>
	public static string Play(params string[] commands) {
		foreach(string command in commands) {
			Program.Execute(command);
		}
		return Printed();
	}

	public static string Printed() {
		string printed=output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	public static T Get<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Enabled(string button) {
		return Get<tk2dButton>(button).enabled;
	}
}
