/*
 * Creates AudioSource components for the assigned clips on this GameObject and plays or stops them
 * by an integer code, so scene scripts only need the static instance and a number. Awake builds
 * the sources before Start runs, and Start then publishes instance and starts the looping
 * background track. Callers pass a positive code to play a sound and the matching negative code to
 * stop it. Code 200 picks one of nine clips at random, and the decoration and dress-up scenes use
 * it as their feedback sound.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {
	public string name = "below are list of sounds game sounds";
	/// <summary>
	/// Assigned in Start; other scripts reach the sound player through this static field.
	/// </summary>
	public static AudioScript instance;
	public AudioClip bgClip;
	public AudioClip buttonSoundClip;
	public AudioClip randomSound1;
	public AudioClip randomSound2;
	public AudioClip randomSound3;
	public AudioClip randomSound4;
	public AudioClip randomSound5;
	public AudioClip randomSound6;
	public AudioClip randomSound7;
	public AudioClip randomSound8;
	public AudioClip randomSound9;
	public AudioClip fireWorkSound;
	public AudioClip brushSound;
	public AudioClip hammerSound;
	public AudioClip clothSound;
	public AudioClip showerSound;
	public AudioClip touchDownSound;
	public AudioClip trashSound;
	public AudioClip sparkSound;
	public AudioClip dustBinSound;
	public AudioClip vaccumSound;
	public AudioClip drillSound;
	public AudioClip mixtureSound;
	public AudioClip djSound;
	public AudioClip cubeSound;

	private AudioSource bgSource;
	private AudioSource buttonSoundSource;
	private AudioSource randomSource1;
	private AudioSource randomSource2;
	private AudioSource randomSource3;
	private AudioSource randomSource4;
	private AudioSource randomSource5;
	private AudioSource randomSource6;
	private AudioSource randomSource7;
	private AudioSource randomSource8;
	private AudioSource randomSource9;
	private AudioSource fireWorkSource;
	private AudioSource brushSource;
	private AudioSource hammerSource;
	private AudioSource clothSource;
	private AudioSource showerSource;
	private AudioSource touchDownSource;
	private AudioSource trashSource;
	private AudioSource sparkSource;
	private AudioSource DustBinsource;
	private AudioSource vaccumSource;
	private AudioSource drillSource;
	private AudioSource mixtureSource;
	private AudioSource djSource;
	private AudioSource cubeSource;

	 void Start(){
		instance=this;
		bgSource.Play ();
	}

	/// <summary>
	/// Each call adds a new AudioSource to this GameObject, so every clip gets its own source and
	/// several sounds can overlap; only the returned reference lets the caller reach it later.
	/// </summary>
	AudioSource getAudioSource(AudioClip clip,bool loop,bool playAwake,float vol){
		AudioSource temp= gameObject.AddComponent<AudioSource>();
		temp.clip=clip;
		temp.loop = loop;
		temp.playOnAwake = playAwake;
		temp.volume = vol;
		return temp;
	}
	/// <summary>
	/// Awake runs before Start, so bgSource already exists when Start calls Play on it. The
	/// background, hammer and drill sources loop; the others play once per Play call.
	/// </summary>
	void Awake () {
		bgSource = getAudioSource (bgClip, true, true, 1);
		buttonSoundSource= getAudioSource(buttonSoundClip,false,true,1);
		randomSource1= getAudioSource(randomSound1,false,false,2);
		randomSource2= getAudioSource(randomSound2,false,false,2);
		randomSource3= getAudioSource(randomSound3,false,false,2);
		randomSource4= getAudioSource(randomSound4,false,false,2);
		randomSource5= getAudioSource(randomSound5,false,false,2);
		randomSource6= getAudioSource(randomSound6,false,false,2);
		randomSource7= getAudioSource(randomSound7,false,false,2);
		randomSource8= getAudioSource(randomSound8,false,false,2);
		randomSource9= getAudioSource(randomSound9,false,false,2);
		fireWorkSource= getAudioSource(fireWorkSound,false,false,2);
		brushSource=getAudioSource(brushSound,false,false,2);
		hammerSource=getAudioSource(hammerSound,true,false,2);
		touchDownSource=getAudioSource(touchDownSound,false,false,2);
		trashSource=getAudioSource(trashSound,false,false,2);
		sparkSource=getAudioSource(sparkSound,false,false,2);
		DustBinsource=getAudioSource(dustBinSound,false,false,2);
		vaccumSource=getAudioSource(vaccumSound,false,false,2);
		drillSource=getAudioSource(drillSound,true,false,2);
		mixtureSource=getAudioSource(mixtureSound,false,false,2);
		djSource=getAudioSource(djSound,false,false,2);
		cubeSource=getAudioSource(cubeSound,false,false,2);
	}
	
	/// <summary>
	/// Dispatches through an if/else chain, so a code not listed here does nothing. Codes 11 and 13
	/// both play the touch-down sound.
	/// </summary>
	public void playMusic(int soundCode) {
		if(soundCode==1) {
			buttonSoundSource.Play();
		}
		else if(soundCode==200) {
			// The integer overload of Random.Range excludes the upper bound, so random is 2 to 10
			// and maps to randomSource1 through randomSource9; for example, 5 plays randomSource4.
			int random=Random.Range(2,11);
			 
			if(random==2) {
				randomSource1.Play();
			}
			else if(random==3) {
				randomSource2.Play();
			}
			else if(random==4) {
				randomSource3.Play();
			}
			else if(random==5) {
				randomSource4.Play();
			}
			else if(random==6) {
				randomSource5.Play();
			}
			else if(random==7) {
				randomSource6.Play();
			}
			else if(random==8) {
				randomSource7.Play();
			}
			else if(random==9) {
				randomSource8.Play();
			}
			else if(random==10) {
				randomSource9.Play();
			}
		}
		else if(soundCode==11) {
			touchDownSource.Play();
		}
		else if(soundCode==-11) {
			touchDownSource.Stop();
		}
		else if(soundCode==12) {
			DustBinsource.Play();
		}
		else if(soundCode==-12) {
			DustBinsource.Stop();
		}
		else if(soundCode==13) {
			touchDownSource.Play();
		}
		else if(soundCode==14) {
			trashSource.Play();
		}
		else if(soundCode==15) {
			sparkSource.Play();
		}
		else if(soundCode==-15) {
			sparkSource.Stop();
		}
		else if(soundCode==100) {
			fireWorkSource.Play();
		}
		else if(soundCode==16) {
			vaccumSource.Play();
		}
		else if(soundCode==-16) {
			vaccumSource.Stop();
		}
		else if(soundCode==17) {
			drillSource.Play();
		}
		else if(soundCode==-17) {
			drillSource.Stop();
		}
		else if(soundCode==18) {
			mixtureSource.Play();
		}
		else if(soundCode==-18) {
			mixtureSource.Stop();
		}
		else if(soundCode==20) {
			// The DJ track replaces the background music; code -20 stops only the DJ source and
			// does not restart the background.
			djSource.Play();
			bgSource.Stop();
		}
		else if(soundCode==-20) {
			djSource.Stop();
		}
		else if(soundCode==21) {
			cubeSource.Play();
		}
		else if(soundCode==-21) {
			cubeSource.Stop();
		}
	}
}
