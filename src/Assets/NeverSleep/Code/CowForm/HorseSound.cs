/*
 * Plays OntoHorse at volume scale 5 when Player enters this trigger while haveHorses is 1 and
 * isOnce is set; the exit of any collider sets isOnce again.
 */
using UnityEngine;

public class HorseSound : MonoBehaviour
{
	public bool isOnce = false;
	public AudioClip OntoHorse;
	
	void OnTriggerEnter(Collider other) 
	{
		if(other.name.Equals("Player"))
		if(this.isOnce)
		if(PlayerPrefs.GetInt("haveHorses") == 1)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.OntoHorse,5f);
			this.isOnce = false;		
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		this.isOnce = true;
	}
}
