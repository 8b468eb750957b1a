/*
 * Plays one of fifteen assigned sound effects on this object's AudioSource, chosen by an index,
 * optionally after a delay, and only while the Sound preference is 0.
 */
using UnityEngine;
using System.Collections;

public class SoundEffectPlay : MonoBehaviour {

	public AudioClip buttonSound;
	public AudioClip oxygen;
	public AudioClip tweezer;
	public AudioClip Saniplast;
	public AudioClip XrayButton;
	public AudioClip HeartBeat;
	public AudioClip electricShockMale;
	public AudioClip electricShockFemale;
	public AudioClip KillingGerms;
	public AudioClip SyrupSpoon;
	public AudioClip ToolUsed;
	public AudioClip XraySound;
	public AudioClip MusicBox;
	public AudioClip jointSnap;
	public AudioClip Dropper;

	/// <summary>
	/// Index of the clip to play, set just before audioplaysound reads it; values outside 0 to 14
	/// play nothing.
	/// </summary>
	int number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Callers pass an index and a delay in seconds; SelectionScipt uses index 0 for its buttons
	/// and 1 for the arrow slides, both with no delay.
	/// </summary>
	public void audioClipSound(int no , float delay){
		// Each request waits with its own clip number, so a later request can't replace it.
		StartCoroutine(audioClipSoundDelay(no, delay));
		}

	IEnumerator audioClipSoundDelay(int no, float delay){
		yield return new WaitForSeconds(delay);
		number = no;
		audioplaysound();
	}

	public void audioplaysound(){
		// Sound is 0 when effects are on, as toggled by SelectionScipt.SoundButton; a missing key
		// also reads as 0, so effects play by default. PlayOneShot lets several clips overlap on
		// the one source.
		if (PlayerPrefs.GetInt("Sound") == 0) {
			if (number == 0) {
				GetComponent<AudioSource> ().PlayOneShot (buttonSound);	
			} else	if (number == 1) {
				GetComponent<AudioSource> ().PlayOneShot (oxygen);	
			}else		if (number == 2) {
				GetComponent<AudioSource> ().PlayOneShot (tweezer);	
			}else		if (number == 3) {
				GetComponent<AudioSource> ().PlayOneShot (Saniplast);	
			}else		if (number == 4) {
				GetComponent<AudioSource> ().PlayOneShot (XrayButton);	
			}else		if (number == 5) {
				GetComponent<AudioSource> ().PlayOneShot (HeartBeat);	
			}else		if (number == 6) {
					GetComponent<AudioSource> ().PlayOneShot (electricShockMale);	
			}else		if (number == 7) {
					GetComponent<AudioSource> ().PlayOneShot (electricShockFemale);	
			}else		if (number == 8) {
					GetComponent<AudioSource> ().PlayOneShot (KillingGerms);	
			}else		if (number == 9) {
					GetComponent<AudioSource> ().PlayOneShot (SyrupSpoon);	
			}else		if (number == 10) {
					GetComponent<AudioSource> ().PlayOneShot (ToolUsed);	
			}else		if (number == 11) {
					GetComponent<AudioSource> ().PlayOneShot (XraySound);	
			}else		if (number == 12) {
					GetComponent<AudioSource> ().PlayOneShot (MusicBox);	
			}else		if (number == 13) {
					GetComponent<AudioSource> ().PlayOneShot (jointSnap);	
			}else		if (number == 14) {
				GetComponent<AudioSource> ().PlayOneShot (Dropper);	
			}
		}
	}
}
