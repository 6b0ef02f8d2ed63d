/*
 * Handles the confirm button of the not-enough-coins prompt: only "Ok" with a capital O opens the
 * in-app menu, records it as current, and plays a click.
 */
using UnityEngine;

public class UnsufficentCoinsMenu : MonoBehaviour 
{
	public GameObject InAppMenuParent;

	void Start ()
	{
	}
	
	void Update ()
	{
	}

	public void OnButtonClick(string ButtonName)
	{
		switch (ButtonName) 
		{
		case "Ok":
			InAppMenuParent.SetActive (true);
			SoundController.Static.PlayClickSound();
			MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.InnAppmenu;
			break;
		}
	}
}
