/*
 * Handles the confirm button of the not-enough-coins prompt on player selection: the exact string
 * "ok" plays a click and opens the in-app menu.
 */
using UnityEngine;

public class UnsufficentCoinsForPlayerselection : MonoBehaviour 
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
		case "ok":
				SoundController.Static.PlayClickSound ();
			InAppMenuParent.SetActive (true);
			MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.InnAppmenu;
			break;
		}
	}
}
