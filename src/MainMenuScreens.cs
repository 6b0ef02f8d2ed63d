/*
 * Keeps which menu screen is showing in one static field that Program both sets and reads.
 */
using UnityEngine;

public class MainMenuScreens : MonoBehaviour
{
    public enum MenuScreens { mainMenu, playerSelectionMenu, InnAppmenu }
    public static MenuScreens currentScreen;
}
