/*
 * Plays music and sound effects through static methods backed by one persistent manager. Every
 * play method checks GameConstants.soundsEnabled. The static methods read the instance and sources
 * that Awake sets, so they need Awake to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SoundManager : MonoBehaviour {

	public AudioClip mainScore;
	public AudioClip cheer;
	public AudioClip inGameScore;

	private static SoundManager managerInstance = null;
	private static AudioSource source01;
	private static AudioSource source02;
	private static AudioSource source03;
	

	/// <summary>
	/// The first instance survives scene loads and sets the shared sources; a later one (its scene
	/// loaded again) is destroyed, so only one manager answers pause and resume.
	/// </summary>
	void Awake(){

		DontDestroyOnLoad(gameObject);

		if (managerInstance == null){
			managerInstance = GameObject.Find("SoundManager").GetComponent<SoundManager>();

			// All three fields hold the one AudioSource on the manager, so setting any one's
			// volume changes all of them.
			source03 = source02 = source01 = managerInstance.GetComponent<AudioSource>();
		}
		else
			Destroy(gameObject);
		PlayMainScore();
	}

	public static void FadeIn(){
		
		source01.volume = 0f;
		
		// The fade runs on the persistent instance because StartCoroutine is an instance method,
		// and Mute cancels it through that same instance.
		managerInstance.StartCoroutine(FadeInVolume(1.0f));
	}
	
	/// <summary>
	/// Each step adds 0.1 to the volume and schedules the next with a 0.75 s delay. Starting from
	/// zero, the first step lands at 1.2 s and later ones follow every 0.95 s until full volume.
	/// </summary>
	static IEnumerator FadeInVolume(float initTime){
		
		if(GameConstants.soundsEnabled){
			yield return new WaitForSeconds(initTime);
			if(source01.volume < 1){
				yield return new WaitForSeconds(0.2f);
				source01.volume += 0.1f;
				managerInstance.StartCoroutine(FadeInVolume(0.75f));
			}
		}
	}
	
	public static void Mute(){

		source01.volume = source02.volume = source03.volume = 0;
		// Cancels any fade in progress so that it cannot raise the volume again.
		managerInstance.StopAllCoroutines();
	}

	public static void StopMainScore(){

		source01.loop = false;
		source01.Stop();
	}

	public static void Volume(bool toggle){

		if(toggle)
			source01.volume = source02.volume = source03.volume = 1f;
		else
			source01.volume = source02.volume = source03.volume = 0;
		
	}

	public static void ToggleSound(Image soundOnSprite, Image soundOffSprite){

		GameConstants.soundsEnabled = !GameConstants.soundsEnabled;
		
		// Outside the match scene, turning sound on restarts the main track. In the match scene it
		// only restores volume and keeps the main track stopped.
		if(GameConstants.soundsEnabled && Application.loadedLevelName!="MatchPlayScene"){
			PlayMainScore();

			soundOnSprite.gameObject.SetActive(true);
			soundOffSprite.gameObject.SetActive(false);

			source01.volume = source02.volume = source03.volume = 1;
		}
		else if(GameConstants.soundsEnabled && Application.loadedLevelName=="MatchPlayScene"){

			StopMainScore();
			source01.volume = source02.volume = source03.volume = 1;

			soundOnSprite.gameObject.SetActive(true);
			soundOffSprite.gameObject.SetActive(false);
		}
		else{
			GameConstants.soundsEnabled = false;
			Mute();

			soundOnSprite.gameObject.SetActive(false);
			soundOffSprite.gameObject.SetActive(true);
		}

	}
	
	public static bool CheckSoundStatus(){
		return GameConstants.soundsEnabled;
	}
	
	public static void PlayMainScore(){

		// The clip and looping are set even when sound is off, so the right track is in place when
		// sound returns.
		source01.clip = managerInstance.mainScore;
		source01.loop = true;

		if(GameConstants.soundsEnabled)
			source01.Play();
	}
	
	public static void PlayInGameScore(){

		// Stops the current track before swapping clips; the new clip plays only if sounds are
		// enabled.
		source01.Stop();
		source01.clip = managerInstance.inGameScore;
		source01.loop = true;

		if(GameConstants.soundsEnabled)
			source01.Play();
	}
	
	public static void PlayCheer(){
		
		if(GameConstants.soundsEnabled)
			source02.PlayOneShot(managerInstance.cheer);
		
	}

	public static void PlayExtraHit(AudioClip extrasSound){
		
		if(GameConstants.soundsEnabled)
			source03.PlayOneShot(extrasSound);
	}

	public static void PlayExtraHitSupport(AudioClip supportSound){
		
		if(GameConstants.soundsEnabled)
			source02.PlayOneShot(supportSound);
	}

	public static void PlayBatHit(AudioClip batSound){
		
		if(GameConstants.soundsEnabled)
			source02.PlayOneShot(batSound);
	}

	public static void PlayStumpHit(AudioClip stumpSound){
		
		if(GameConstants.soundsEnabled)
			source02.PlayOneShot(stumpSound);
	}

	public static void PlayFielderSound(AudioClip fielderSound){
		
		if(GameConstants.soundsEnabled)
			source03.PlayOneShot(fielderSound);
	}

	void OnApplicationPause(bool pause) {

		// On resume, fades the music back in from silence rather than restoring full volume at
		// once.
		if(pause==false){
			SoundManager.FadeIn();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
