/*
 * Plays idle cow animations while the cow is not sleeping, not being milked and not touched on the
 * head. Every 50 frames it picks a random number from 0 to 9, and whenever no clip is playing it
 * starts the clip that number maps to.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DishaneAnim:MonoBehaviour{
	int mTimer;
	public int mRandomAnim;
	public bool isSleeping;
	public bool isMilking;
	public CowHeadFinger CowHeadFinger;
	
	void Update(){
		if(!isSleeping && !isMilking &&!CowHeadFinger.isHeadFingered){
		mTimer--;
		if(mTimer<1){
		mTimer=50;
		mRandomAnim=UnityEngine.Random.Range(0,10);
		}
		// Mapping: 0 plays cowDisha4, 1 plays cowHeadMove, 2 to 7 play cowDisha1 and 8 to 9 play
		// cowDisha2, so cowDisha1 comes up six times in ten.
		if(mRandomAnim>1 && mRandomAnim <8 && !GetComponent<Animation>().isPlaying){
		GetComponent<Animation>().Play("cowDisha1");
		}
		if(mRandomAnim>7 && mRandomAnim <10 && !GetComponent<Animation>().isPlaying){
		GetComponent<Animation>().Play("cowDisha2");
		}
		if(mRandomAnim ==0 && !GetComponent<Animation>().isPlaying){
		GetComponent<Animation>().Play("cowDisha4");
		}
		if(mRandomAnim ==1 && !GetComponent<Animation>().isPlaying){
		GetComponent<Animation>().Play("cowHeadMove");
		}
		// Clip speeds are set again every frame, but only while the idle guard above holds.
		GetComponent<Animation>()["cowHeadMove"].speed=0.6f;
		GetComponent<Animation>()["cowSleep"].speed=0.9f;
		GetComponent<Animation>()["cowSleepSetPose"].speed=1.3f;
		GetComponent<Animation>()["cowSleepDeSetPose"].speed=1.1f;
	}
		
		
	}
}
