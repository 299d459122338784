/*
 * Types the current level's objective into this Text one character at a time. 1.2 seconds after
 * Start it picks the sentence for levels 1 to 10 and empties the Text; PlayText then appends a
 * character every 0.1 seconds, playing a sound each time, and activates OkButton after the last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour
{

	private Text txt;
	private string story;

	public GameObject OkButton;

	private int number;
	void Start ()
	{
		Invoke("assigCurrentLevelText",1.2f);
	}
	void assigCurrentLevelText()
	{
		txt = GetComponent<Text>();

		// A level outside 1 to 10 keeps the Text's existing content as the story.
		switch(Constant.CurrentLevelNo)
		{
		case 1:
			txt.text = "Enemy ships are trying to cross your border. Push them back.";
			break;
		case 2:
			txt.text = "Your Enemy storing a high amount of explosive material. Time for a big blast.";
			break;
		case 3:
			txt.text = "They are planning for some big attack. Destroy their tanks and teach them lesson.";
			break;
		case 4:
			txt.text = "Your ship is in danger area. Save it and destroy enemy ships.";
			break;
		case 5:
			txt.text = "Destroy enemy base to avoid future attacks from them.";
			break;
		case 6:
			txt.text = "Destroy all enemy basis.";
			break;
		case 7:
			txt.text = "arget enemy helicopters and tanks to destroy them.";
			break;
		case 8:
			txt.text = "Destroy all enemy ships.";
			break;
		case 9:
			txt.text = "Time for repetitive action. Destroy all enemy ships again.";
			break;
		case 10:
			txt.text = "Target main basis of your enemy to destroy them and rule over the land.";
			break;

		}
		story = txt.text;
		txt.text = string.Empty;
		StartCoroutine("PlayText");
	}
	IEnumerator PlayText()
	{
		foreach(char c in story)
		{
			txt.text += c;
			yield return new WaitForSeconds(0.1f);
			// number counts typed characters across the run, so OkButton turns on after the wait
			// that follows the final character.
			number++;
			if(number == story.Length)
			{
				OkButton.SetActive(true);
			}
			if (AudioManager._Instance != null) 
			{
				AudioManager._Instance.txtWriteeSound();
			}
		}
	}
}
