using UnityEngine;

/// <summary>
/// Positions the header and footer for the screen type reported by GUIFixer. MainPlay calls
/// Initialize after GUIFixer is ready. When the screen is big and has no bottom buttons, that
/// setting wins over the iPhone Xr check. Otherwise both transforms stay at the local origin.
/// </summary>
public class GUIPlay : MonoBehaviour
{
	public Transform transformHeader;

	public Transform transformFooter;

	private MainPlay main;

	private Vector3 localPositionHeader = new Vector3(0f, 0f, 0f);

	private Vector3 localPositionFooter = new Vector3(0f, 0f, 0f);

	public void Initialize(MainPlay main)
	{
		this.main = main;
		if (main.GetGUIFixer().IsBigScreenWithoutBottomButtons)
		{
			localPositionHeader.y = 0.17f;
			localPositionFooter.y = -0.086f;
		}
		else if (main.GetGUIFixer().IsiPhoneXr)
		{
			localPositionHeader.y = 0.202f;
			localPositionFooter.y = -0.13f;
		}
		transformHeader.localPosition = localPositionHeader;
		transformFooter.localPosition = localPositionFooter;
	}
}
