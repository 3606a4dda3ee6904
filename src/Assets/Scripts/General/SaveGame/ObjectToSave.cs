/*
 * Serializable root of a save: a list of saved object records, the current zone number, per-tile
 * map and soil layers stored as flat int arrays (plus one string array for soil texture), the game
 * clock split into five ints, and the grid's width and height.
 */
using System.Collections.Generic;

[System.Serializable]
public class ObjectToSave
{
    public List<SavedObjectData> objects;
    public int currentZoneNumber;

    public int[] gridMapSimplified1D;
    public int[] gridMapSimplifiedTillDepth1D;
    public int[] gridMapSimplifiedWaterAmt1D;
    //NPK and soil Texture
    public int[] gridMapSimplifiedNitrogenLevels1D;
    public int[] gridMapSimplifiedPotassiumLevels1D;
    public int[] gridMapSimplifiedPhosphorusLevels1D;
    public int[] gridMapSimplifiedBioactivityLevels1D;
    public int[] gridMapSimplifiedSandLevels1D;
    public int[] gridMapSimplifiedClayLevels1D;
    public int[] gridMapSimplifiedSiltLevels1D;
    public string[] gridMapSimplifiedSoilTexture1D;

    //Day/Time stored in ints
    public int timeMinuteSavedCurrent;
    public int timeHourSavedCurrent;
    public int timeDaySavedCurrent;
    public int timeSeasonSavedCurrent;
    public int timeYearSavedCurrent;

    /// <summary>
    /// Grid dimensions, kept beside the flat layer arrays above.
    /// </summary>
    public int width;
    public int height;
}
