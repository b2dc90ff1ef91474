/*
 * Moves the three bonus star objects onto marker positions when the scene starts. A random index
 * selects one of ten fixed layouts, and each layout uses three different markers out of the eight,
 * so the stars never share a spot.
 */
using UnityEngine;

public class BonusStars : MonoBehaviour
{
	public int starPossition;

	public GameObject m1;

	public GameObject m2;

	public GameObject m3;

	public GameObject m4;

	public GameObject m5;

	public GameObject m6;

	public GameObject m7;

	public GameObject m8;

	public GameObject Bonus1;

	public GameObject Bonus2;

	public GameObject Bonus3;

	private void Start()
	{
		// The integer overload of Random.Range excludes its upper bound, so the index is 0 to 9.
		// Each value matches exactly one of the ten branches below. Example: 2 places the stars at
		// m8, m6 and m3.
		starPossition = Random.Range(0, 10);
		if (starPossition == 0)
		{
			Bonus1.transform.position = m1.transform.position;
			Bonus2.transform.position = m3.transform.position;
			Bonus3.transform.position = m5.transform.position;
		}
		if (starPossition == 1)
		{
			Bonus1.transform.position = m7.transform.position;
			Bonus2.transform.position = m2.transform.position;
			Bonus3.transform.position = m4.transform.position;
		}
		if (starPossition == 2)
		{
			Bonus1.transform.position = m8.transform.position;
			Bonus2.transform.position = m6.transform.position;
			Bonus3.transform.position = m3.transform.position;
		}
		if (starPossition == 3)
		{
			Bonus1.transform.position = m4.transform.position;
			Bonus2.transform.position = m1.transform.position;
			Bonus3.transform.position = m7.transform.position;
		}
		if (starPossition == 4)
		{
			Bonus1.transform.position = m6.transform.position;
			Bonus2.transform.position = m5.transform.position;
			Bonus3.transform.position = m2.transform.position;
		}
		if (starPossition == 5)
		{
			Bonus1.transform.position = m3.transform.position;
			Bonus2.transform.position = m7.transform.position;
			Bonus3.transform.position = m1.transform.position;
		}
		if (starPossition == 6)
		{
			Bonus1.transform.position = m5.transform.position;
			Bonus2.transform.position = m8.transform.position;
			Bonus3.transform.position = m1.transform.position;
		}
		if (starPossition == 7)
		{
			Bonus1.transform.position = m4.transform.position;
			Bonus2.transform.position = m6.transform.position;
			Bonus3.transform.position = m8.transform.position;
		}
		if (starPossition == 8)
		{
			Bonus1.transform.position = m5.transform.position;
			Bonus2.transform.position = m3.transform.position;
			Bonus3.transform.position = m7.transform.position;
		}
		if (starPossition == 9)
		{
			Bonus1.transform.position = m8.transform.position;
			Bonus2.transform.position = m2.transform.position;
			Bonus3.transform.position = m6.transform.position;
		}
	}
}
