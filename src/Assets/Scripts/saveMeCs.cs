/*
 * On a left-button release inside its GUITexture, spends one key, saved to PlayerPrefs and read
 * back into PlyerMStright.totalKeysNSR, then hides itself, shows the pause button and play area
 * and resumes the run.
 */
using UnityEngine;

public class saveMeCs : MonoBehaviour
{
	void Update()
	{
		if (Input.GetMouseButtonUp(0) && gameObject.guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			PlayerPrefs.SetInt(GameEnums.keysNumber, PlyerMStright.totalKeysNSR - 1);
			PlyerMStright.totalKeysNSR = PlayerPrefs.GetInt(GameEnums.keysNumber);
			gameObject.SetActive(false);
			LoopTrackCs.mee.pauseButton.gameObject.SetActive(true);
			Gui_PlayArea.mee.gameObject.SetActive(true);
			runAndJumpSound.mee.runningSoundNew();
			PlyerMStright.mee.restoreCartPos();
		}
	}
}
