/*
 * Slides a two-page shop strip sideways. Clicking the 1PAGE or 2PAGE collider picks a direction
 * and swaps the two tab textures. Each frame the object then moves 0.01 along its own x axis,
 * until its local x passes maxX or minX.
 */
using UnityEngine;

public class ScrollFX : MonoBehaviour
{
    public Shop Shop;
    /// <summary>
    /// A click sets one direction flag and clears the other. Each flag clears itself when its bound
    /// is reached.
    /// </summary>
    public bool goLeft = false;
    const float SCROLL_SPEED = 0.01f;
    public float maxX = -0.042f, minX = -0.814f;
    public bool goRight = false;
    public GameObject Page1;
    public GameObject Page2;
    public Texture2D Page1Clicked;
    public Texture2D Page1UnClicked;
    public Texture2D Page2Clicked;
    public Texture2D Page2UnClicked;

    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("1PAGE"))
                {
                    goLeft = true;
                    goRight = false;
                    Page1.GetComponent<Renderer>().material.mainTexture = Page1Clicked;
                    Page2.GetComponent<Renderer>().material.mainTexture = Page2UnClicked;
                }

                if (hit.collider.name.Equals("2PAGE"))
                {
                    goRight = true;
                    goLeft = false;
                    Page1.GetComponent<Renderer>().material.mainTexture = Page1UnClicked;
                    Page2.GetComponent<Renderer>().material.mainTexture = Page2Clicked;
                }
            }

        }

        // The clamp runs before the move, so x can pass a bound by up to one step until the next
        // frame pulls it back and stops the scroll. goLeft moves toward +x and ends at maxX
        // (default -0.042); goRight moves toward -x and ends at minX (default -0.814).
        if (transform.localPosition.x > maxX)
        {
            transform.localPosition = new Vector3(maxX, transform.localPosition.y, transform.localPosition.z);
            goLeft = false;
        }
        if (transform.localPosition.x < minX)
        {
            transform.localPosition = new Vector3(minX, transform.localPosition.y, transform.localPosition.z);
            goRight = false;
        }

        if (goLeft)
        {
            transform.Translate(Vector3.right*SCROLL_SPEED);
        }
        if (goRight)
        {
            transform.Translate(Vector3.left*SCROLL_SPEED);
        }
    }
}
