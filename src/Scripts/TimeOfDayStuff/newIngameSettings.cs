/*
 * Editor-created asset holding five tuning multipliers and offsets, each editable from 0 to 2 in
 * the Inspector and exposed through read-only properties.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "In Game Settings", menuName = "Contoso/Create In Game Settings", order = 1)]
public class newIngameSettings : ScriptableObject
{
    #region Settings
    [SerializeField, Range(0,2)] private float firePlaceWorldPopupMultiplayer;
    [SerializeField,Range(0,2)] private float editModePickup;
    [SerializeField, Range(0,2)] private float moungerBowlOffset;
    [SerializeField, Range(0,2)] private float floorLaderOffset;
    [SerializeField, Range(0,2)] private float wallLadderOffset;


    /// <summary>
    /// Range limits only Inspector editing; these properties return the stored values unchanged.
    /// </summary>
    public float FirePlaceMultilayer=> firePlaceWorldPopupMultiplayer;
    public float EditModePickup => editModePickup;
    public float MoungerBowlOffset => moungerBowlOffset;
    public float FloorLaderOffset => floorLaderOffset;
    public float WallLadderOffset => wallLadderOffset;
    #endregion
}
