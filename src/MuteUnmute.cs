/*
 * Keeps the mute button's sprite and AudioListener.pause in step with a "muted" PlayerPrefs flag
 * stored as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteUnmute : MonoBehaviour 
{
	bool muted=false;
	public Sprite mutedsprt,unmutedsprt;
	public Image buttonImage;
	public void Awake()
	{
		RecheckMute ();
	}
	public void RecheckMute()
	{
		// The saved flag is reloaded on Awake, so the mute state carries over between sessions.
		muted=PlayerPrefs.GetInt ("muted",0)==1;
		if(muted)
		{
			buttonImage.sprite=mutedsprt;
		}
		else
		{
			buttonImage.sprite=unmutedsprt;
		}
		AudioListener.pause = muted;
		
	}
	/// <summary>
	/// Flips the state, pauses or resumes all audio, saves the flag and swaps the sprite.
	/// </summary>
	public void Mute_Unmute()
	{
		muted = !muted;
		AudioListener.pause = muted;
		PlayerPrefs.SetInt ("muted", muted? 1:0);
		if(muted)
		{
			buttonImage.sprite=mutedsprt;
		}
		else
		{
			buttonImage.sprite=unmutedsprt;
		}
	}
}
