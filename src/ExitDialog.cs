/*
 * Slides an exit dialog in when Escape is pressed and disables the three menu buttons so they
 * cannot be tapped underneath it. YesBtn and XBtn both slide the dialog back out to x = -10 and
 * re-enable those buttons, and YesBtn also opens a store listing first.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour
{
    void Update()
    {
        // GetKeyDown is true only on the frame Escape (the Android back button) goes down, so the
        // slide-in and the button disabling run once per press.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The dialog eases to x = 0 over 0.5 s with an overshoot. Update does not check
            // whether the dialog is already shown, so a repeat press restarts the tween.
            iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
            GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = false;
        }
    }
    void NoBtn()
    {
        // This quits the application outright and does not re-enable the buttons, since nothing
        // remains to use them.
        Application.Quit();
    }
    void YesBtn()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.surgery.simulator");
        iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = true;
    }
    void XBtn()
    {
        // This undoes exactly what the Escape branch did: the dialog moves back to x = -10 and all
        // three buttons are enabled again.
        iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = true;
    }
}
