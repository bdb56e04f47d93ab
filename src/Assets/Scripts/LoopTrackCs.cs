/*
 * Holds the track's UI, sky materials and weather objects in fields that Scenes.Game fills, and
 * publishes itself in looptrackCs and mee during Awake. The small public methods switch rain or
 * snow on and off, or play the object's own AudioSource.
 */
using UnityEngine;

public class LoopTrackCs : MonoBehaviour
{
	public static LoopTrackCs looptrackCs;
	public static LoopTrackCs mee;
	public ParticleEmitter waterDrops;
	public GameObject TryAgainGUI;
	public GameObject saveMeGUI;
	public GUITexture pauseButton;
	public GUIText totalKeysAva;
	public GUIText distanceTravelled;
	public GUIText bestDistance;
	public GUIText coinsCollected;
	public Material skyDesert;
	public Material skyBox1;
	public Material skyIce;
	public GameObject rain;
	public GameObject snow;

	void Awake()
	{
		looptrackCs = this;
		mee = this;
	}

	public void tryAgainSoun()
	{
		// Plays whatever clip that AudioSource holds; Scenes.Game gives it tryAgainClip.
		audio.Play();
	}

	public void rainTrue()
	{
		rain.SetActive(true);
	}

	public void rainFalse()
	{
		rain.SetActive(false);
	}

	public void snowTrue()
	{
		snow.SetActive(true);
	}

	public void snowFalse()
	{
		snow.SetActive(false);
	}
}
