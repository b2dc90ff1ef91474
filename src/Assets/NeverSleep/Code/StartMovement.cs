/*
 * Slides DownMovement up by 0.01 and UpMovement down by 0.02 each frame until each reaches its
 * local y target. Initialize, called from Main, picks the targets from GUIFixer's screen flags.
 */
using UnityEngine;

public class StartMovement : MonoBehaviour {
	
	public GameObject DownMovement;
	public GameObject UpMovement;
	
	private Main main;
	
	private float upMovementValue = -2.84f;
	private float downMovementValue = -2.74f;
	
	public void Initialize(Main main){
		this.main = main;
		if(main.GetGUIFixer().IsBigScreenWithoutBottomButtons){
			upMovementValue = -2.75f;
			downMovementValue = -2.82f;
			
		}else if(main.GetGUIFixer().IsiPhoneXr){
			upMovementValue = -2.73f;
			downMovementValue = -2.85f;
		}
	}
	
	void Update () 
	{
		// Movement stops only after a step passes the target, so the final y can overshoot by up
		// to one step.
		if(this.DownMovement.transform.localPosition.y < this.downMovementValue)
			this.DownMovement.transform.Translate(Vector3.up * 0.01f);
		
		if(this.UpMovement.transform.localPosition.y > this.upMovementValue)
			this.UpMovement.transform.Translate(Vector3.down * 0.02f);
	}
}
