/*
 * Each test plays one job end to end: Game.Start resets the scripts' statics and the saved Levels
 * and loads a scene, then Game.Play types commands and returns only what they printed, since every
 * read clears the buffer. Positions are compared with xUnit's precision 3, which rounds both sides
 * to three decimals. GameObject.Find gives null for an object that is inactive or being destroyed.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, played through the scenes as example/ builds them.
/// </summary>
public class JobTests {

	[Fact]
	public void MainMenuSlidesInItsButtonsRatesAndPlays() {
		Game.Start();
		Game.Play("wait 2");
		// The y is local, so it is measured from the parent; by two seconds the slide-in has
		// ended.
		Assert.Equal(-0.83f,GameObject.Find("PlayButton").transform.localPosition.y,3);
		Assert.NotNull(Game.Get<ButtonEffect>("PlayButton"));
		Assert.NotNull(Game.Get<ButtonEffect>("RateUsButton"));
		Assert.NotNull(Game.Get<DownArrowEffect>("Title"));
		Assert.Contains("open: market://details?id=com.example.poolrepair",Game.Play("tap RateUsButton"));
		Assert.Contains("scene: Selection",Game.Play("tap PlayButton"));
	}

	[Fact]
	public void ExitDialogHoldsTheMenuUntilNoOrRateAndQuitsOnYes() {
		Game.Start();
		// Before Escape the dialog is off screen, so a tap on Yes is refused.
		Assert.Contains("refused: Yes is off the screen",Game.Play("wait 2","tap Yes"));
		Game.Play("key Escape","wait 1");
		Assert.Equal(0,GameObject.Find("ExitDialog").transform.position.x,3);
		Assert.Contains("refused: PlayButton is disabled",Game.Play("tap PlayButton"));
		Game.Play("tap No","wait 1");
		Assert.Equal(10,GameObject.Find("ExitDialog").transform.position.x,3);
		Assert.True(Game.Enabled("PlayButton") && Game.Enabled("RateUsButton"));
		Game.Play("key Escape","wait 1");
		// Rate opens the store and also closes the dialog, which goes back to x 10 with both menu
		// buttons enabled, as No does.
		Assert.Contains("open: market://details?id=com.example.poolrepair",Game.Play("tap Rate","wait 1"));
		Assert.Equal(10,GameObject.Find("ExitDialog").transform.position.x,3);
		Assert.True(Game.Enabled("PlayButton") && Game.Enabled("RateUsButton"));
		Game.Play("key Escape","wait 1");
		// Yes sets Player.quit, which also stops Player.Run from running more frames.
		Assert.Contains("quit",Game.Play("tap Yes"));
		Assert.True(Player.quit);
	}

	[Fact]
	public void SelectionLoadsDressUpBehindTheFillingBar() {
		Game.Start("Selection");
		Game.Play("tap DressUp","wait 2");
		Assert.True(GameObject.Find("blueBar").transform.localScale.x>0.5f);
		Assert.False(Game.Enabled("RightButton"));
		string printed=Game.Play("wait 2");
		// The ad line must come right before the scene line, so the ad is shown before Player.Load
		// prints.
		Assert.Contains("ads: interstitial admob-interstitial-id shown\nscene: DressUpScene",printed);
	}

	[Fact]
	public void DressingUpInEveryCategoryBringsTheNextButtonThatSavesProgress() {
		Game.Start("DressUpScene");
		Game.Play("tap tab0","tap cap2","tap tab1","tap glass11","tap tab2","tap dress1","tap tab3","tap s3","tap tab4","tap dres1","wait 2");
		Assert.Equal("cap2",Game.Get<SpriteRenderer>("cap").sprite.name);
		Assert.Equal("s3",Game.Get<SpriteRenderer>("Foot").sprite.name);
		// With all five categories set the next button rises to -2.5; with four it stays at -5.
		Assert.Equal(-2.5f,GameObject.Find("nextButton").transform.position.y,3);
		Assert.True(Game.Get<ParticleSystem>("Hit_04 (1)").isPlaying);
		Assert.Contains("scene: Selection",Game.Play("tap nextButton"));
		Assert.Equal(1,PlayerPrefs.GetInt("Levels"));
		Game.Play("tap RightButton");
		Assert.True(Game.Enabled("Repair and Clean"));
	}

	[Fact]
	public void RepairAndCleanUpPlaysThroughToJuiceMaking() {
		// Levels 1 opens this scene as its unlocked panel would; each trash piece is picked and
		// binned in turn.
		Game.Start("RepairAndCleanUp",1);
		string printed="";
		for(int i=1; i<=7; i++) {
			printed+=Game.Play("drag pickar trash"+i,"wait 1","drag pickar Dustbin","wait 4");
		}
		printed+=Game.Play("tap waterPump","wait 2","drag LC1 RC2","drag LC2 RC3","drag LC3 RC1","wait 2");
		printed+=Game.Play("tap removeWater","wait 7","tap tileCrack33","wait 3");
		for(int i=1; i<=3; i++) {
			printed+=Game.Play("drag DrillMachine tileCrack"+i,"wait 8");
		}
		printed+=Game.Play("drag tile1 tileCrack1","drag tile2 tileCrack2","drag tile3 tileCrack3");
		printed+=Game.Play("tap fillWater","wait 7","drag Table 0,-2.5");
		printed+=Game.Play("tap Chair1","tap Chair11","tap Chair33","tap Chair3","tap Umbrella1","tap Umbrella3");
		printed+=Game.Play("tap DJSyestem","wait 2","drag LC11 RC21","drag LC21 RC31","drag LC31 RC11","wait 2");
		printed+=Game.Play("tap nextButton");
		// No refused command means each step enabled the next one in time.
		Assert.DoesNotContain("refused",printed);
		Assert.Contains("play: djSound",printed);
		Assert.EndsWith("scene: RepairingScene2\n",printed);
		// Player.Call and Player.Resume catch a script's exception and only log it, so a broken
		// step would not fail the test by itself; this checks the log for one.
		Assert.DoesNotContain("Exception",Game.log.ToString());
	}

	[Fact]
	public void FourFruitsTheLidAndTheSwitchMakeTheJuice() {
		Game.Start("RepairingScene2",1);
		// fruit1 twice plus fruit2 and fruit3 make three distinct fruits, so a repeated fruit does
		// not count again.
		Game.Play("drag fruit1 waterLayer11","drag fruit1 waterLayer11","drag fruit2 waterLayer11","drag fruit3 waterLayer11");
		Assert.False(Game.Enabled("dhakkan"));
		Game.Play("drag fruit4 waterLayer11");
		Assert.True(Game.Enabled("dhakkan"));
		Game.Play("tap dhakkan","wait 1","tap ON");
		Assert.True(Game.Get<tk2dSpriteAnimator>("waterLayer11").isPlaying);
		Assert.Contains("refused: Off is disabled",Game.Play("tap Off"));
		Game.Play("wait 3","tap Off","wait 2","send Repairing2 playwater");
		Assert.Equal(-2.49f,GameObject.Find("nextButton").transform.position.y,3);
		Assert.True(Game.Get<ParticleSystem>("water").isPlaying);
		Assert.Contains("scene: RackScene",Game.Play("tap nextButton"));
		// The static counter must be back at 0 after leaving, since scene loads do not clear
		// statics.
		Assert.Equal(0,JuiceMakingDrag.fruitCounter);
	}

	[Fact]
	public void RackCountsFoodOnTheGlassesThenShowsAnAdAndSavesProgress() {
		Game.Start("RackScene",1);
		// food1 goes on both glasses and food3 is dropped clear of them, so the count of 2 means
		// each food counts once.
		Game.Play("drag food1 T1Glass","drag food1 T2Glass","drag food2 T2Glass","drag food3 0,2.5");
		Assert.Equal(2,rackDrag.foodCount);
		string printed=Game.Play("tap nextButton");
		Assert.Contains("ads: unity ad shown\nscene: Selection",printed);
		Assert.Equal(2,PlayerPrefs.GetInt("Levels"));
		Assert.Equal(0,rackDrag.foodCount);
	}

	[Fact]
	public void DecorationEndsWithHomeReplayAndRateUs() {
		Game.Start("Decoration",2);
		Game.Play("tap tab0","tap chairColour3","tap tab1","tap umbrellaColour5","tap tab2","tap floorTile1","tap tab3","tap poolTile2","wait 2");
		Assert.Equal("green",Game.Get<tk2dSprite>("Chair4").spriteName);
		Assert.Equal("yelow",Game.Get<tk2dSprite>("Umbrella2").spriteName);
		Assert.Equal("green-3",Game.Get<tk2dSprite>("pool").spriteName);
		// Next saves Levels 3 from 2 and swaps the tabs for the end buttons.
		Assert.Contains("ads: chartboost interstitial shown at Default",Game.Play("tap nextButton","wait 2"));
		Assert.Equal(3,PlayerPrefs.GetInt("Levels"));
		Assert.Null(GameObject.Find("tab0"));
		Assert.Equal(-0.66f,GameObject.Find("home").transform.position.y,3);
		Assert.NotNull(Game.Get<ButtonEffect>("replay"));
		Assert.Contains("open: market://details?id=com.example.poolrepair",Game.Play("tap rateUs"));
		Assert.Contains("scene: MainMenu",Game.Play("tap home"));
	}

	[Fact]
	public void GameSoundsPlayByTheirCodes() {
		Game.Start("DressUpScene");
		// Each entry splits on the space: "1 buttonSoundClip" gives code 1 and the expected line
		// "play: buttonSoundClip".
		string[] clips={"1 buttonSoundClip","11 touchDownSound","12 dustBinSound","13 touchDownSound","14 trashSound","15 sparkSound","100 fireWorkSound","16 vaccumSound","17 drillSound","18 mixtureSound","20 djSound","21 cubeSound"};
		foreach(string clip in clips) {
			AudioScript.instance.playMusic(int.Parse(clip.Split(' ')[0]));
			Assert.Equal("play: "+clip.Split(' ')[1]+"\n",Game.Printed());
		}
		// Code 200 picks a random clip, so only the prefix is checked.
		AudioScript.instance.playMusic(200);
		Assert.StartsWith("play: randomSound",Game.Printed());
	}

	[Fact]
	public void AdsAreSetUpOnceWhenTheGameFirstStarts() {
		string printed=Game.Start();
		Assert.Contains("ads: banner admob-banner-id loaded at Bottom, child-directed\nads: banner shown\n",printed);
		Assert.Contains("ads: interstitial admob-interstitial-id loaded, child-directed\n",printed);
		Assert.Contains("ads: unity ads initialised for unity-game-id\n",printed);
		Assert.Contains("ads: chartboost interstitial cached at Default\n",printed);
		Game.Play("wait 2","tap PlayButton");
		// Reloading through Player.Load instead of Game.Start leaves TsAdsManager.FirstTimeFlag
		// and Advertisement.isInitialized as they are, so no setup is printed again.
		Player.Load("MainMenu");
		Player.Frame();
		Assert.DoesNotContain("ads:",Game.Printed());
	}
}
