/*
 * Drifts this object upward each frame while swaying left and right on a counter cycle, and resets
 * it to (-0.5, -0.5, 0) once its local y passes 2. It is shown only when the Background pref is 1
 * and hidden when it is 0.
 */
using UnityEngine;

public class SleepZ : MonoBehaviour {

	public bool turnLeft = false;
	public bool turnRight = false;
	
	public int mCounter;
	public float upSpeed = 0.01f;
	public float leftRightSpeed = 0.01f;
	
	void Update()
	{
		if(this.transform.localPosition.y > 2f)
		this.transform.localPosition = new Vector3(-0.5f,-0.5f,0f);
		
		if(PlayerPrefs.GetInt("Background") == 0) 
			gameObject.GetComponent<MeshRenderer>().enabled = false;
		
		if(PlayerPrefs.GetInt("Background") == 1) 
			gameObject.GetComponent<MeshRenderer>().enabled = true;
		
		// After a reset to 50, the values 49 down to 0 move left (at 0 neither branch runs, so the
		// left flag stays), and -1 to -51 move right: 50 frames left, then 51 right.
		this.mCounter --;
		
		if(this.mCounter > 0)
		{
		this.turnLeft = true;
		this.turnRight = false;
		}
		if(this.mCounter < 0)
		{
		this.turnRight = true;
		this.turnLeft = false;
		}
		if(this.mCounter < -50)
			this.mCounter = 50;
		
		this.transform.Translate(Vector3.up * this.upSpeed); 	
			
		if(this.turnLeft)
			this.transform.Translate(Vector3.left * this.leftRightSpeed);
		
		if(this.turnRight)
			this.transform.Translate(Vector3.right * this.leftRightSpeed);

	}
}
