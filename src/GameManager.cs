using UnityEngine;

/// <summary>
/// Plain C# singleton, not a component, holding values that last for the whole process and outlive
/// scene loads: character start positions, the ad count needed to unlock a level, the chosen player
/// name, a magnifying flag and the positions tools are put back to. Nothing here resets itself, so
/// any field changed by other code keeps its value until it is set again.
/// </summary>
public class GameManager
{
    public Vector3 JhonyPosOnLoadLeve = new Vector3(0.0f, 0.8f, 0.0f);
    public Vector3 taniaPosOnLoadLeve = new Vector3(-0.6969178f, 0.3533439f, 0.0f);

    public int AdsToWatchCountToUnlockLevel = 3;
    public string choosenPlayerName;

    /// <summary>
    /// Stays true across scenes until GameOverCanvasManager.OnClickResetVariables clears it.
    /// </summary>
    public bool isMagnifyingWorkStarts = false;

    //Hard Rest Value from scene
    public Vector3 oldPosWaterShower = new Vector3(-4.0f, -3.0f, -9.0f);
    public Vector3 oldPosWaterSucker = new Vector3(3.0f, -3.0f, -9.0f);
    public Vector3 oldPosMouthOpener = new Vector3(-2f, -7.5f, -9f);
    public Vector3 oldPosFlashLight = new Vector3(1.8f, -8.0f, -9f);

    public Vector3 oldPosBrush = new Vector3(-3.5f, -7.5f, -9f);
    public Vector3 oldPosClip = new Vector3(0.25f, -7.5f, -9f);
    public Vector3 oldPosCotton = new Vector3(4.0f, -7.5f, -9.0f);

    public Vector3 oldPosInjection = new Vector3(-3.7f, -10.0f, -9.0f);
    public Vector3 oldPosMedicine = new Vector3(-0.6213289f, -8.499015f, -9f);
    public Vector3 oldPosFish = new Vector3(4.456587f, -10.06829f, -9f);

    /// <summary>
    /// The other reset positions all use z -9, but this one uses z -7.
    /// </summary>
    public Vector3 oldPosClipFish = new Vector3(5.685616f, -1.697608f, -7f);
    public Vector3 oldPosTablet = new Vector3(-3.441741f, -11.0026f, -9f);
    public Vector3 oldPosSpray = new Vector3(0f, -9.762835f, -9f);

    public Vector3 oldPosGermSucker = new Vector3(3.959592f, -10.04569f, -9f);
    public Vector3 oldPosCream = new Vector3(-4.026112f, -9.657057f, -9f);
    public Vector3 oldPosIce = new Vector3(-0.123363f, -10.00565f, -9f);
    public Vector3 oldPosTissue = new Vector3(4.438492f, -9.692457f, -9f);
    public Vector3 oldPosMedicineLevelSix = new Vector3(-3.3f, -10.15f, -9f);
    public Vector3 oldPosMagnifyingGlass = new Vector3(0f, -8f, -9f);
    public Vector3 oldPosPerfume = new Vector3(4f, -8f, -9f);

    private static GameManager instance;
    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            // The instance is created on first access, and the private constructor stops any other
            // code from making a second one.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
