/*
 * Each frame, shows mMilkPrgoress from the linked MilkProgress as a percentage, using its
 * mTransperance as the text's alpha.
 */
using UnityEngine;

// 우유 생성율
public class MilkP : MonoBehaviour
{
    public MilkProgress MilkPrgoress; // 우유 지속도

    void Update()
    {

        gameObject.GetComponent<TextMesh>().text = MilkPrgoress.mMilkPrgoress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, this.MilkPrgoress.mTransperance);

    }
}
