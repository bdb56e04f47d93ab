/*
 * Plays the run clip once per second through InvokeRepeating until cancleInvokeRunning stops it,
 * and plays or clears the jump clip as the AudioSource's main clip; Awake publishes the instance
 * in mee.
 */
using UnityEngine;

public class runAndJumpSound : MonoBehaviour
{
	public static runAndJumpSound mee;
	public AudioClip runClip;
	public AudioClip jumpClip;

	void Awake()
	{
		mee = this;
	}

	public void runningSoundNew()
	{
		InvokeRepeating("runningSound", 0f, 1f);
	}

	void runningSound()
	{
		audio.PlayOneShot(runClip);
	}

	public void cancleInvokeRunning()
	{
		CancelInvoke("runningSound");
	}

	public void jumpSoundNew()
	{
		audio.clip = jumpClip;
		audio.Play();
	}

	public void nullAudioJump()
	{
		audio.Stop();
		audio.clip = null;
	}
}
