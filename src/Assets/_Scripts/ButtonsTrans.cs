/*
 * Each frame copies the fade alpha from the linked PouseFade and applies it as this object's white
 * tint alpha.
 */
using UnityEngine;

public class ButtonsTrans : MonoBehaviour
{
    public PouseFade PouseFade;
    public float ButtonsTransperance;

    // Update is called once per frame
	void Update ()
    {
        ButtonsTransperance = PouseFade.fadeTransperance;
        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, ButtonsTransperance);
    }
}
