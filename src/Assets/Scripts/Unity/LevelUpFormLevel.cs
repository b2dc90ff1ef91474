/*
 * Writes the saved CowLevel from PlayerPrefs into a TextMesh every frame and nudges its x so that
 * one-, two- and three-digit numbers sit in place.
 */
using UnityEngine;

public class LevelUpFormLevel : MonoBehaviour
{
    void Update()
    {
        {
            gameObject.GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("CowLevel");

            if (PlayerPrefs.GetInt("CowLevel") < 10)
            {
                transform.localPosition = new Vector3(0.3f, -0.207f, -0.03045f);
            }
            if (PlayerPrefs.GetInt("CowLevel") > 9 && PlayerPrefs.GetInt("CowLevel") < 100)
            {
                transform.localPosition = new Vector3(0.32f, -0.2045f, -0.03045f);
            }
            // Only exactly 100 gets the three-digit position. A level above 100 matches no branch
            // and keeps the last position set.
            if (PlayerPrefs.GetInt("CowLevel") == 100)
            {
                transform.localPosition = new Vector3(0.3374f, -0.2045f, -0.03045f);
            }
        }
    }
}
