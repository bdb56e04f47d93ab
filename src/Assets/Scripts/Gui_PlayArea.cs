/*
 * Awake stores this instance in both static fields, mee and gui.
 */
using UnityEngine;

public class Gui_PlayArea : MonoBehaviour
{
	public static Gui_PlayArea mee;
	public static Gui_PlayArea gui;
	public int Coins;

	void Awake()
	{
		mee = this;
		gui = this;
	}
}
