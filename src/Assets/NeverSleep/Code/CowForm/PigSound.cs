/*
 * Plays OntoPig at volume scale 5 when Player enters this trigger while havePigs is 1 and isOnce
 * is set; the exit of any collider sets isOnce again.
 */
using UnityEngine;

public class PigSound : MonoBehaviour
{	
	public bool isOnce = false;
	public AudioClip OntoPig;
	
	void OnTriggerEnter(Collider other) 
	{
		if(other.name.Equals("Player"))
		if(this.isOnce)
		if(PlayerPrefs.GetInt("havePigs") == 1)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.OntoPig,5f);
			this.isOnce = false;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		this.isOnce = true;
	}
}
