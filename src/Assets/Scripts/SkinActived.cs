/*
 * Enables this object's SphereCollider only while the shop's ShopIsActive flag is true, checked
 * every frame.
 */
using UnityEngine;

public class SkinActived : MonoBehaviour
{
    public Shop Shop;

    void Update()
    {
        if (Shop.ShopIsActive)
        {
            gameObject.GetComponent<SphereCollider>().enabled = true;
        }
        if (!Shop.ShopIsActive)
        {
            gameObject.GetComponent<SphereCollider>().enabled = false;
        }
    }
}
