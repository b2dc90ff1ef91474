/*
 * Picks the main camera's field of view from the screen's pixel size and records the matched case
 * in flags that StartMovement reads. Initialize must therefore run before anything reads those
 * flags.
 */
using UnityEngine;

public class GUIFixer : MonoBehaviour {

    public Camera mainCamera;

    private bool isBigScreenWithoutBottomButtons;
    private bool isiPhoneXr;

    public bool IsBigScreenWithoutBottomButtons
    {
        get { return isBigScreenWithoutBottomButtons; }
    }

    public bool IsiPhoneXr
    {
        get { return isiPhoneXr; }
    }

    public void Initialize()
    {
        // Three exact 720-wide heights, or any height over 1920 or width over 1080, give 68. A
        // screen of 828 by 1792 gives 70. Anything else keeps the scene's field of view.
        if ((Screen.height == 1440 && Screen.width == 720) || (Screen.height == 1480 && Screen.width == 720)
            || (Screen.height == 1520 && Screen.width == 720)
            || (Screen.height > 1920 || Screen.width > 1080))
        {
            mainCamera.fieldOfView = 68;
            isBigScreenWithoutBottomButtons = true;

        }else if(Screen.height == 1792 && Screen.width == 828){
            mainCamera.fieldOfView = 70;
            isiPhoneXr = true;
        }
        else
        {
            //Do nothing default size will be in the scene
        }
    }
}
