/*
 * Sets up the scene's GUI by finding GUIFixer and GUIPlay on the object named like itself. It
 * initializes GUIFixer first, because GUIPlay.Initialize reads GUIFixer's flags through
 * GetGUIFixer.
 */
using UnityEngine;

public class MainPlay : MonoBehaviour
{
	private GUIFixer guiFixer;

	private GUIPlay guiPlay;

	private void Start()
	{
		guiFixer = GameObject.Find(base.name).GetComponent<GUIFixer>();
		guiPlay = GameObject.Find(base.name).GetComponent<GUIPlay>();
		guiFixer.Initialize();
		guiPlay.Initialize(this);
	}

	public GUIFixer GetGUIFixer()
	{
		return guiFixer;
	}
}
