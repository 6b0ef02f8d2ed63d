/*
 * Runs the main menu. The Play and More buttons stay hidden until Gif.Instance.Animbool turns
 * true. The title pulse and the light blink are driven by flags that Update reads every frame, and
 * a weapon object is hidden briefly after start. Button presses arrive as strings through
 * OnButtunClick, where Play swaps the main menu for player selection and requests an ad two
 * seconds later. Escape quits only while the main menu parent is active.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class MainMenu : MonoBehaviour 
{
    /// <summary>
    /// Each flag picks which coroutine Update starts, and that coroutine flips the flag once its
    /// delay ends, which alternates the effect.
    /// </summary>
    public bool lightbool, titlebool, btnbool;
    public GameObject WaponRightnew;
    public GameObject LightOn,TitleImg, Playbtn, Morebtn, PlayImg, MoreImg;
    public GameObject MainMenuParent;
    public GameObject PlayerSelectionmenuParent;
    public GameObject PlayerGroup;
	public static MainMenu Instance;

    //----------------- Animation Variables ---------------------//
    private float ItweenTime = 0.75f;
    /// <summary>
    /// Used with ItweenTime for the return move in MoveXYPosFunc.
    /// </summary>
    private iTween.EaseType AllEaseType = iTween.EaseType.easeOutExpo;
    //-----------------------------------------------------------//

    void Start () 
    {
        Playbtn.SetActive(false);
        Morebtn.SetActive(false);
        PlayImg.SetActive(false);
        MoreImg.SetActive(false);

		// All three start true, so the first frames turn the light on and scale the title up to 1.
		lightbool = titlebool = btnbool = true;
		Instance = this;
        // Both coroutines start together, so the weapon disappears at 3 s and reappears at 4.5 s,
        // staying hidden for 1.5 s.
        StartCoroutine(HideWeapon());
        StartCoroutine(ShowWeapon());
    }
		
	void Update ()
    {
        // Once the flag is set, the buttons are enabled again every frame, and nothing here hides
        // them afterwards.
        if (Gif.Instance.Animbool)
        {
            Playbtn.SetActive(true);
            Morebtn.SetActive(true);
        }

		if(Input.GetKeyDown(KeyCode.Escape) && MainMenuParent.activeSelf)
		{
			Application.Quit ();
		}

		// A coroutine is started on every frame, including frames inside the 0.6 s wait; each one
		// sets the light and flips the flag when it finishes.
		if(lightbool)
			StartCoroutine(LightON());
		else
			StartCoroutine(LightOff());

		// The title alternates between scale 1 and scale 0.8 with a spring ease, following the
		// same flag pattern as the light.
		if(titlebool)
			StartCoroutine(Title_Hide_show1());
		else
			StartCoroutine(Title_Hide_show2());
	}

    IEnumerator BtnAnimShow()
    {
        yield return new WaitForSeconds(0.6f);
        iTween.ScaleTo(PlayImg.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "z", 0.8f, "time", 0.8f, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(MoreImg.gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 0.8f, "easetype", iTween.EaseType.spring));
        btnbool = false;
    }

    IEnumerator BtnAnimShow2()
    {
        yield return new WaitForSeconds(0.6f);
        iTween.ScaleTo(PlayImg.gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 0.8f, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(MoreImg.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "z", 0.8f, "time", 0.8f, "easetype", iTween.EaseType.spring));
        btnbool = true;
    }

    IEnumerator Title_Hide_show1()
    {
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(TitleImg.gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 0.8f, "easetype", iTween.EaseType.spring));
        titlebool = false;
    }

    IEnumerator Title_Hide_show2()
    {
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(TitleImg.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "z", 0.8f, "time", 0.8f,"easetype",iTween.EaseType.spring));
        titlebool = true;
    }

    IEnumerator LightOff()
    {
        yield return new WaitForSeconds(0.6f);
        LightOn.SetActive(false);
        lightbool = true;
    }

    IEnumerator LightON()
	{
		yield return new WaitForSeconds (0.6f);
        LightOn.SetActive(true);
        lightbool = false;
	}

    IEnumerator HideWeapon()
	{
		yield return new WaitForSeconds (3f);
		WaponRightnew.SetActive (false);
	}

    IEnumerator ShowWeapon()
	{
		yield return new WaitForSeconds (4.5f);
		WaponRightnew.SetActive (true);
	}
    //---------------------Fade Out ---------------------//
    IEnumerator FadeOut(UnityEngine.UI.Image ImgObj, float AlphaVal, float Speed)
    {
        // Each frame adds Time.deltaTime * Speed to alpha. At Speed 2 and 60 fps that is about
        // 0.033 per frame, so going from 0 to 1 takes about half a second. The last step can
        // overshoot AlphaVal, and with a Speed of zero or less the loop never ends while alpha
        // stays below it.
        while (ImgObj.color.a < AlphaVal)
        {
            ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a + (Time.deltaTime * Speed));
            yield return null;
        }
        yield return null;
    }

    //--------------------Move XY Pos-------------------//
    IEnumerator MoveXYPosFunc(GameObject MoveObj, float Xpos, float Ypos, float DistanceX, float DistanceY, float TimeVal)
    {
        // The start position is saved so the tween can return the object to it.
        float currposX = MoveObj.transform.position.x;
        float currposY = MoveObj.transform.position.y;
        MoveObj.transform.localScale = Vector3.one;
        // Xpos and Ypos act only as switches, and the offset comes from DistanceX and DistanceY.
        // For example, an object at x 0 with DistanceX 5 jumps to 5, then after TimeVal slides
        // back to 0 over 0.75 s.
        if (Xpos != 0)
            MoveObj.transform.position = new Vector3(MoveObj.transform.position.x + (DistanceX), MoveObj.transform.position.y, MoveObj.transform.position.z);
        if (Ypos != 0)
            MoveObj.transform.position = new Vector3(MoveObj.transform.position.x, MoveObj.transform.position.y + (DistanceY), MoveObj.transform.position.z);
        yield return new WaitForSeconds(TimeVal);
        iTween.MoveTo(MoveObj.gameObject, iTween.Hash("x", currposX, "y", currposY, "time", ItweenTime, "easetype", AllEaseType));
    }

    IEnumerator AdvtDelayAfter()
    {
        yield return new WaitForSeconds(2f);
        AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Bottom, false, false, true, false, false, false);
    }
 
	//--------------------------- On Button Click Functions-----------------------------//
    public void OnButtunClick(string ButtonName)
    {
        // Names must match exactly, including case, and any other string does nothing.
        switch (ButtonName)
        {
            case "Play":
				PlayerGroup.SetActive (true);
                SoundController.Static.PlayClickSound();
			    MainMenuParent.SetActive(false);
                PlayerSelectionmenuParent.SetActive(true);
                MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.playerSelectionMenu;

			    StartCoroutine(AdvtDelayAfter());
                break;

            case "More":
			    // Opens an external link and then plays the click sound; Review does the same with
			    // a different link.
			    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                 SoundController.Static.PlayClickSound();
                break;

            case "Review":
			    Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.halloweenzombiefight");
                 SoundController.Static.PlayClickSound();
                break;
        }	
    }
}
