using UnityEngine;

/// <summary>
/// Icons of the HUD for the power-up each player holds; MainGame swaps them through
/// _createUI_PWRIcon.
/// </summary>
public class UI_PowerupIcons : MonoBehaviour
{
	// PUBLIC VARIABLES
	public Material uiMAT_None;
	public Material uiMAT_DoubleFood;
	public Material uiMAT_LandMine;
	public Material uiMAT_Rocket;
	public Material uiMAT_Ghost;

	public static UI_PowerupIcons Instance_UIPWRIcons;

	public void Awake()
	{
		Instance_UIPWRIcons = this;
	}

	/// <summary>
	/// "NONE" and any type that cannot be held give the empty icon.
	/// </summary>
	public Material _createUI_PWRIcon(string uiPWR_Type)
	{
		switch (uiPWR_Type) 
		{
		case "Double Food":
			return uiMAT_DoubleFood;

		case "Land Mine":
			return uiMAT_LandMine;

		case "Rocket":
			return uiMAT_Rocket;

		case "Ghost":
			return uiMAT_Ghost;
		}
		return uiMAT_None;
	}
}
