/*
 * Each test pins one rule the jobs depend on by trying the cases around it. Several set a static
 * or an enabled flag directly to reach one step without playing those before it. Game.Start runs
 * its ads callback after the menu's Awake and before its first frame, so a setting changed there
 * is in place before Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules the jobs rest on, related cases together.
/// </summary>
public class RuleTests {

	/// <summary>
	/// Game.Get throws here, rather than returning null, when no active object has the name.
	/// </summary>
	static float Alpha(string name) {
		return Game.Get<tk2dSprite>(name).color.a;
	}

	[Fact]
	public void LevelsUnlockThePanelsAndTheArrowsStopAtTheEnds() {
		// A new game per level: at level 1 the first tick shows and the second panel opens with
		// its lock hidden, while the second tick and third panel stay off; each higher level turns
		// on the next.
		for(int levels=0; levels<=3; levels++) {
			Game.Start("Selection",levels);
			Assert.False(Game.Enabled("LeftButton"));
			Assert.Equal(levels>=1 ? 1 : 0,Alpha("tick1"));
			Game.Play("tap RightButton");
			Assert.Null(GameObject.Find("DressUp"));
			Assert.Equal(levels>=1,Game.Enabled("Repair and Clean"));
			Assert.Equal(levels>=1 ? 0 : 1,Alpha("lock1"));
			Assert.Equal(levels>=2 ? 1 : 0,Alpha("tick2"));
			Game.Play("tap RightButton");
			Assert.Equal(levels>=2,Game.Enabled("Decoration"));
			Assert.Equal(levels>=3 ? 1 : 0,Alpha("tick3"));
			Assert.Contains("refused: RightButton is disabled",Game.Play("tap RightButton"));
			Game.Play("tap LeftButton","tap LeftButton");
			Assert.NotNull(GameObject.Find("DressUp"));
			Assert.Contains("refused: LeftButton is disabled",Game.Play("tap LeftButton"));
		}
	}

	[Fact]
	public void ProgressIsOnlyRaisedFromItsOwnStep() {
		// Each step raises Levels only from its own value (dress-up from 0, rack from 1,
		// decoration from 2), so a replay or an early visit leaves it unchanged.
		Game.Start("DressUpScene",2);
		Game.Play("send DressUpScene nextlevel");
		Assert.Equal(2,PlayerPrefs.GetInt("Levels"));
		Game.Start("RackScene",3);
		Game.Play("tap nextButton");
		Assert.Equal(3,PlayerPrefs.GetInt("Levels"));
		Game.Start("Decoration",1);
		Game.Play("send Decoration nextlevel");
		Assert.Equal(1,PlayerPrefs.GetInt("Levels"));
	}

	[Fact]
	public void EachCategoryCountsOnce() {
		Game.Start("DressUpScene");
		// Seven picks in four categories count 4, not 7, and the button stays at -5 because the
		// fifth category is missing.
		Game.Play("tap tab0","tap cap1","tap cap2","tap cap3","tap tab1","tap glass11","tap glass12","tap tab2","tap dress1","tap tab3","tap s1","wait 2");
		Assert.Equal(4,DressUp_Scene.objectCounter);
		Assert.Equal(-5,GameObject.Find("nextButton").transform.position.y,3);
		Game.Start("Decoration",2);
		// Two picks in each of three tabs count 3, one short.
		Game.Play("tap tab0","tap chairColour1","tap chairColour2","tap tab1","tap umbrellaColour1","tap umbrellaColour4","tap tab2","tap floorTile2","tap floorTile3","wait 2");
		Assert.Equal(3,Decoration.objectCounter);
		Assert.Equal(-5,GameObject.Find("nextButton").transform.position.y,3);
	}

	[Fact]
	public void TheBinTakesOnlyAPickerWithTrashAndGivesTheDragBackUntilAllSevenAreIn() {
		Game.Start("RepairAndCleanUp",1);
		// An empty picker on the bin counts nothing and is not turned: its z angle stays 0.
		Game.Play("drag pickar Dustbin","wait 4");
		Assert.Equal(0,dustBincollison.pickerCounter);
		Assert.Equal(0,GameObject.Find("pickar").transform.eulerAngles.z);
		// For each piece, the picker has its drag and the pump is off; picking removes the drag
		// and clears trashBool, and binning raises the count by one.
		for(int i=1; i<=7; i++) {
			Assert.NotNull(Game.Get<RepairDrag>("pickar"));
			Assert.False(Game.Enabled("waterPump"));
			Game.Play("drag pickar trash"+i,"wait 1");
			Assert.Null(Game.Get<RepairDrag>("pickar"));
			Assert.False(TrashPick.trashBool);
			Game.Play("drag pickar Dustbin","wait 4");
			Assert.Equal(i,dustBincollison.pickerCounter);
		}
		Assert.Null(Game.Get<RepairDrag>("pickar"));
		Assert.Null(Game.Get<RepairDRAGDrag>("pickar"));
		Assert.False(TrashPick.trashBool);
		Assert.True(Game.Enabled("waterPump"));
	}

	[Fact]
	public void AWireCountsOnlyWithItsOwnTagAndOnce() {
		Game.Start("RepairAndCleanUp",1);
		Game.Get<tk2dButton>("waterPump").enabled=true;
		// Pairs whose tags do not match count nothing; LC1 on RC2 then counts once.
		Game.Play("tap waterPump","wait 2","drag LC1 RC1","drag LC2 RC1","drag LC3 RC3");
		Assert.Equal(0,wire.wireCounter);
		Game.Play("drag LC1 RC2");
		Assert.Equal(1,wire.wireCounter);
		Assert.Null(Game.Get<childDrag>("LC1"));
		// The ends' colliders come on again over the joined pair: it meets once more.
		Game.Play("send RepairAndClean_Up collider");
		Assert.Equal(1,wire.wireCounter);
		Assert.False(Game.Enabled("removeWater"));
	}

	[Fact]
	public void ACrackCountsOnceTheDrillKeepsNoDragAfterTheThirdAndATileLiesOnlyOnItsOwnCrack() {
		Game.Start("RepairAndCleanUp",1);
		Game.Get<tk2dButton>("tileCrack33").enabled=true;
		Game.Play("tap tileCrack33","wait 3","drag DrillMachine tileCrack1","wait 8");
		Assert.Equal(1,RepairDrag.check11);
		Assert.Equal(1,crackCollsion.tileCounter);
		Assert.NotNull(Game.Get<RepairDrag>("DrillMachine"));
		Game.Play("drag DrillMachine tileCrack2","wait 8","drag DrillMachine tileCrack3","wait 8");
		Assert.Equal(3,RepairDrag.check11);
		Assert.Null(Game.Get<RepairDrag>("DrillMachine"));
		// With tileCrack1's collider re-enabled and the drill set on it, the stub's Physics sees a
		// pair it did not see last frame and sends OnTriggerEnter again: check11 stays 3 while
		// tileCheck1 becomes 1 and tileCounter 4.
		Game.Get<BoxCollider>("tileCrack1").enabled=true;
		GameObject.Find("DrillMachine").transform.position=GameObject.Find("tileCrack1").transform.position;
		Game.Play("wait 8");
		Assert.Equal(3,RepairDrag.check11);
		Assert.Equal(1,RepairDrag.tileCheck1);
		Assert.Equal(4,crackCollsion.tileCounter);
		Assert.Single(GameObject.Find("tile1").GetComponents<RepairDrag>());
		// Only a tile on its own crack counts, and only once: these three drags raise the counter
		// to 1.
		Game.Play("drag tile1 tileCrack2","drag tile2 tileCrack2","drag tile2 tileCrack2");
		Assert.Equal(1,RepairDrag.counter);
		Assert.False(Game.Enabled("fillWater"));
		Game.Play("drag tile1 tileCrack1","drag tile3 tileCrack3");
		Assert.Equal(3,RepairDrag.counter);
		Assert.True(Game.Enabled("fillWater"));
	}

	[Fact]
	public void NoStorePageWhileTheExitDialogIsUp() {
		Game.Start();
		Game.Play("wait 2","key Escape");
		// Both store calls, made directly while the dialog is up, must open nothing.
		TsAdsManager.RateUs();
		TsAdsManager.LoadMoreFun();
		Assert.DoesNotContain("open:",Game.Printed());
		Game.Play("wait 1","tap No");
		TsAdsManager.LoadMoreFun();
		Assert.Equal("open: market://search?q=pub:Dorralor Studio\n",Game.Printed());
	}

	[Fact]
	public void TheAdMobInterstitialStandsInWhenNoUnityAdIsReady() {
		Game.Start("RackScene",1);
		// With isInitialized cleared no Unity ad is ready, so the interstitial stands in.
		Advertisement.isInitialized=false;
		string printed=Game.Play("tap nextButton");
		Assert.Contains("ads: interstitial admob-interstitial-id shown",printed);
		Assert.DoesNotContain("unity ad shown",printed);
	}

	[Fact]
	public void OnlyA2DGameAsksForChildDirectedAds() {
		Assert.Contains("child-directed",Game.Start());
		// Game3D drops the child-directed flag from the setup and from a later interstitial load.
		Assert.DoesNotContain("child-directed",Game.Start(ads: ads => ads.GameGenre=GameType.Game3D));
		TsAdsManager.InitializeAdmobInterstitial();
		Assert.Equal("ads: interstitial admob-interstitial-id loaded\n",Game.Printed());
	}

	[Fact]
	public void TheBannerGoesAtTheTopOrTheBottom() {
		Assert.Contains("banner admob-banner-id loaded at Top",Game.Start(ads: ads => ads.BannerPosition=AMPosition.Top));
		Assert.Contains("banner admob-banner-id loaded at Bottom",Game.Start(ads: ads => ads.BannerPosition=AMPosition.Bottom));
	}

	[Fact]
	public void MoreFunOpensEachAccountsPublisherPage() {
		Dictionary<AccountName,string> pages=new Dictionary<AccountName,string> {
			{AccountName.JalvaNex,"Example Publisher One"},
			{AccountName.GarleTec,"Dorralor Studio"},
			{AccountName.BrameFen,"Example Publisher Two"},
			{AccountName.TalriZa,"Example Publisher Three"},
			{AccountName.BrataLio,"Example Publisher Four"},
			{AccountName.SelvaLin,"Example Publisher Five"},
			{AccountName.RenbeBex,"RenbeBex"}};
		foreach(KeyValuePair<AccountName,string> page in pages) {
			Game.Start(ads: ads => ads.GameAccount=page.Key);
			TsAdsManager.LoadMoreFun();
			Assert.Equal("open: market://search?q=pub:"+page.Value+"\n",Game.Printed());
		}
	}

	[Fact]
	public void SoundCodesStopTheirSoundAndOthersDoNothing() {
		Game.Start("DressUpScene");
		Dictionary<string,AudioSource> sources=new Dictionary<string,AudioSource>();
		foreach(AudioSource source in GameObject.Find("AudioScript").GetComponents<AudioSource>()) {
			sources[source.clip.name]=source;
		}
		string[] stopping={"11 touchDownSound","12 dustBinSound","15 sparkSound","16 vaccumSound","17 drillSound","18 mixtureSound","21 cubeSound"};
		// Code n plays its clip and -n stops it, as 11 and -11 do for touchDownSound.
		foreach(string sound in stopping) {
			int code=int.Parse(sound.Split(' ')[0]);
			AudioScript.instance.playMusic(code);
			Assert.True(sources[sound.Split(' ')[1]].isPlaying);
			AudioScript.instance.playMusic(-code);
			Assert.False(sources[sound.Split(' ')[1]].isPlaying);
		}
		Assert.False(sources["buttonSoundClip"].loop);
		Assert.True(sources["bgClip"].isPlaying);
		AudioScript.instance.playMusic(20);
		Assert.False(sources["bgClip"].isPlaying);
		AudioScript.instance.playMusic(-20);
		Assert.False(sources["djSound"].isPlaying);
		Game.Printed();
		// Codes without a sound print nothing, and no source may be playing afterwards.
		foreach(int code in new int[] {0,2,3,4,19,-1,-13,-14,-100,-200}) {
			AudioScript.instance.playMusic(code);
		}
		Assert.Equal("",Game.Printed());
		foreach(AudioSource source in sources.Values) {
			Assert.False(source.isPlaying);
		}
	}
}
