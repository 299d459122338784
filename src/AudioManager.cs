/*
 * Plays one-shot sound effects through the AudioSource on this GameObject and switches background
 * music by activating or deactivating the object that holds adSource[1].
 */
using UnityEngine;

public class AudioManager :MonoBehaviour {


	public AudioSource[] adSource;
	public AudioClip ButtonClick;
	public AudioClip ButtonClick1;
	public AudioClip LevelFialSound;
	public AudioClip LevelCompleteSound;
	public AudioClip textSound;
	public AudioClip bottleBreak;
	public AudioClip enemyDiedSound;
	public static AudioManager _Instance;
	// Use this for initialization
	void Awake () 
	{
	}
	void Start () 
	{
		// _Instance is set in Start, not Awake, so other scripts still see null during their own
		// Awake.
		if(_Instance==null)
		{
		_Instance=this;
		}
	}
	public void buttonSound()
	{
		// Each sound method needs its clip assigned and an AudioSource present; PlayOneShot lets
		// clips overlap.
		if(ButtonClick && GetComponent<AudioSource>() )
		{
		GetComponent<AudioSource>().PlayOneShot(ButtonClick);
		}
	}
	public void buttonSound1()
	{
		if(ButtonClick1 && GetComponent<AudioSource>() )
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonClick1);
		}
	}
	public void levelFailSound()
	{
		if(LevelFialSound && GetComponent<AudioSource>())
		{
		GetComponent<AudioSource>().PlayOneShot(LevelFialSound);
		}

	}
	public void levelCompleteSound()
	{
		if(LevelCompleteSound && GetComponent<AudioSource>())
		{
		GetComponent<AudioSource>().PlayOneShot(LevelCompleteSound);
		}
	}

	public void txtWriteeSound()
	{
		if (textSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(textSound);
		}
	}

	public void EnemyDeath()
	{
		if (enemyDiedSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(enemyDiedSound);
		}
	}

	public void BottleBreakSound()
	{
		if (bottleBreak && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(bottleBreak);
		}
	}

	public void PlayBgMusic()
	{
		// adSource needs at least two entries, because only index 1 is used.
		if(adSource[1])
		adSource [1].gameObject.SetActive (true);

	}
	public void stopBgMusic()
	{
		if(adSource[1])
		adSource [1].gameObject.SetActive (false);
	}





}
