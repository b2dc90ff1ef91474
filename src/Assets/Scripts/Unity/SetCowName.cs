/*
 * Shows and edits the cow's name. The saved CowName is loaded at Start, and a tap on the
 * NameBaloon collider opens the touch keyboard prefilled with it. While the keyboard exists, its
 * text is cut to 8 characters and copied into mCowName, which the TextMesh shows every frame.
 */
using UnityEngine;

public class SetCowName : MonoBehaviour {

    private TouchScreenKeyboard mKeyboard;
    private TextMesh mText;

    public string mCowName = "Name";

    void Start () {
        // PlayerPrefs.GetString returns an empty string when no name is stored, so the inspector
        // default is replaced at Start.
        mCowName = "" + PlayerPrefs.GetString("CowName");
    }
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<TextMesh>().text = mCowName;

        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("NameBaloon"))
            {
                mKeyboard = TouchScreenKeyboard.Open(mCowName, TouchScreenKeyboardType.Default, false, false, false, false);
            }
        }

        if (mKeyboard != null)
        {
            if (mKeyboard.done)
            {
                // This saves mCowName before it is refreshed below, so the saved text is the one
                // copied on the previous frame.
                PlayerPrefs.SetString("CowName", mCowName);
                PlayerPrefs.Save();
            }
            if (mKeyboard.text.Length > 8)
            {
                mKeyboard.text = mKeyboard.text.Substring(0, 8);
            }

            mCowName = mKeyboard.text;
        }
    }
}
