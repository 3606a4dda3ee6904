/*
 * Holds per-cell ground data for a w by h grid as parallel 2D arrays: placement flags, till depth,
 * water, nutrient levels, sand/clay/silt percentages and a text label. createGridData must run
 * first, because it allocates every array at the current w and h, and the randomizers index those
 * arrays directly. RandomizeNPKLevels fills nitrogen, potassium, phosphorus and bioactivity.
 * RandomizeSandClaySiltLevels fills the soil mix and calls SetSoilTextureName, which reads the
 * nutrient arrays, so running the NPK pass first gives each label a meaningful quality word. The
 * inventory reference is fetched lazily wherever it is needed.
 */
using UnityEngine;

public class groundGrid : MonoBehaviour
{
    public bool[,] gridMap;
    public bool[,] gridMapSimplified;
    // if true, player CANNOT place this
    public bool[,] gridMapSimplifiedCantPlaceHere;
    // used for storing how hard the ground is, crops have difficulty to grow if hard.
    public int[,] gridMapSimplifiedTillDepth;
    public int[,] gridMapSimplifiedWaterAmt;
    public bool[,] gridMapSimplifiedValidSoil;

    /// <summary>
    /// Grid size in cells; a change takes effect only for arrays allocated by a later
    /// createGridData call, and every loop and index here assumes the arrays match these values.
    /// </summary>
    public int w = 128;
    public int h = 128;

    public Terrain terrain;
    public float[,,] tAlphaMaps;

    /// <summary>
    /// Returned by GetTerrainScale; nothing in this class assigns it, so it stays 4.
    /// </summary>
    int terrainWidthToControlTextureResScale = 4;

    public int[,] gridMapSimplifiedNitrogenLevels;
    public int[,] gridMapSimplifiedPotassiumLevels;
    public int[,] gridMapSimplifiedPhosphorusLevels;
    public int[,] gridMapSimplifiedBioactivityLevels;

    public int[,] gridMapSimplifiedSandLevels;
    public int[,] gridMapSimplifiedClayLevels;
    public int[,] gridMapSimplifiedSiltLevels;

    public string[,] gridMapSimplifiedSoilTexture;

    public Inventory inv;

    public int GetTerrainScale()
    {
        return terrainWidthToControlTextureResScale;
    }

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void createGridData()
    {
        // Awake may not have run yet when this is called, so the inventory is fetched here too; it
        // is read for the log line below.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~ CREATINGRIDDATA for " + inv.currentZoneNumber + " w: " + w + "   h: " + h);
        // Each call replaces all arrays with fresh zero, false or null filled ones, discarding any
        // previous cell data.
        gridMap = new bool[w, h];
        gridMapSimplified = new bool[w, h];
        gridMapSimplifiedCantPlaceHere = new bool[w, h];
        gridMapSimplifiedTillDepth = new int[w, h];
        gridMapSimplifiedWaterAmt = new int[w, h];
        gridMapSimplifiedValidSoil = new bool[w, h];
        gridMapSimplifiedNitrogenLevels = new int[w, h];
        gridMapSimplifiedPotassiumLevels = new int[w, h];
        gridMapSimplifiedPhosphorusLevels = new int[w, h];
        gridMapSimplifiedBioactivityLevels = new int[w, h];
        gridMapSimplifiedSandLevels = new int[w, h];
        gridMapSimplifiedClayLevels = new int[w, h];
        gridMapSimplifiedSiltLevels = new int[w, h];
        gridMapSimplifiedSoilTexture = new string[w, h];
    }

    public void RandomizeNPKLevels()
    {
        for (int i = 0; i < w; i++)
        {
            for (int j = 0; j < h; j++)
            {
                // Integer Random.Range excludes its upper bound. Each cell takes one of three
                // branches: about 1 in 3 get 0..7 for each value, about 2 in 9 get 2..3, and the
                // remaining 4 in 9 get 1..7. The two tests draw separately, so the second only
                // runs after the first fails.
                if (Random.Range(0, 3) == 0)
                {
                    //randomize all npk
                    gridMapSimplifiedNitrogenLevels[i, j] = Random.Range(0, 8);
                    gridMapSimplifiedPotassiumLevels[i, j] = Random.Range(0, 8);
                    gridMapSimplifiedPhosphorusLevels[i, j] = Random.Range(0, 8);
                    gridMapSimplifiedBioactivityLevels[i, j] = Random.Range(0, 8);
                }
                else if (Random.Range(0, 3) == 0)
                {
                    //randomize all npk equally
                    gridMapSimplifiedNitrogenLevels[i, j] = Random.Range(2, 4);
                    gridMapSimplifiedPotassiumLevels[i, j] = Random.Range(2, 4);
                    gridMapSimplifiedPhosphorusLevels[i, j] = Random.Range(2, 4);
                    gridMapSimplifiedBioactivityLevels[i, j] = Random.Range(2, 4);
                }
                else
                {
                    gridMapSimplifiedNitrogenLevels[i, j] = Random.Range(1, 8);
                    gridMapSimplifiedPotassiumLevels[i, j] = Random.Range(1, 8);
                    gridMapSimplifiedPhosphorusLevels[i, j] = Random.Range(1, 8);
                    gridMapSimplifiedBioactivityLevels[i, j] = Random.Range(1, 8);
                }
                // Clamps to 0..100, though the values drawn above already lie in that range. The
                // clamp acts on the arrays of inv.groundGridReference, so it touches these cells
                // only when that reference is this component.
                normalizeNPKRangedLevel(i, j);
            }
        }
        
    }


    /// <summary>
    /// Maps a 0..100 percentage to a name by half-open bands; for example, 65 falls in 60..69 and
    /// gives Loam. 100 and above, and any negative value, fall through to Clay.
    /// </summary>
    private string GetSoilTextureName(int soilTexturePercentage)
    {
        if (soilTexturePercentage >= 0 && soilTexturePercentage < 20)
        {
            return "Sand";
        }
        else if (soilTexturePercentage >= 20 && soilTexturePercentage < 40)
        {
            return "Loamy Sand";
        }
        else if (soilTexturePercentage >= 40 && soilTexturePercentage < 60)
        {
            return "Sandy Loam";
        }
        else if (soilTexturePercentage >= 60 && soilTexturePercentage < 70)
        {
            return "Loam";
        }
        else if (soilTexturePercentage >= 70 && soilTexturePercentage < 80)
        {
            return "Silt Loam";
        }
        else if (soilTexturePercentage >= 80 && soilTexturePercentage < 90)
        {
            return "Silty Clay Loam";
        }
        else if (soilTexturePercentage >= 90 && soilTexturePercentage < 95)
        {
            return "Clay Loam";
        }
        else if (soilTexturePercentage >= 95 && soilTexturePercentage < 100)
        {
            return "Sandy Clay Loam";
        }
        else
        {
            return "Clay";
        }
    }

    // Noise generation function (e.g., Perlin noise)
    public float GenerateNoise(float frequency, float lacunarity, float persistence, int octaves, int seed, int x, int y)
    {
        System.Random prng = new System.Random(seed);

        float amplitude = 1f;
        float noiseValue = 0f;

        // Generate noise with octaves, frequency, lacunarity, and persistence
        for (int i = 0; i < octaves; i++)
        {
            // Each octave adds a Perlin sample at a higher frequency with a smaller weight. With
            // octaves 1, as RandomizeSandClaySiltLevels uses, the result is a single sample at
            // (x*frequency, y*frequency).
            noiseValue += Mathf.PerlinNoise(x * frequency, y * frequency) * amplitude;
            frequency *= lacunarity;
            amplitude *= persistence;
        }

        // Perlin samples are roughly 0..1, so one octave gives roughly 0..100. More octaves can
        // sum past 1 before scaling; for example, two octaves at persistence 0.5 can reach about
        // 150.
        return noiseValue * 100;  // Scale the noise value to a percentage
    }

    public void RandomizeSandClaySiltLevels()
    {
        for (int i = 0; i < w; i++)
        {
            for (int j = 0; j < h; j++)
            {
                // Fixed parameters mean each (i, j) gets the same noise value on every call; only
                // the Random.Range draws below vary between runs.
                float noiseValue = GenerateNoise(0.5f, 2f, 0.5f, 1, 12345, i, j);


                // Use the noise value to assign soil texture categories
                if (noiseValue < 33f)
                {
                    // Assign sand, clay, and silt based on the noise value
                    gridMapSimplifiedSandLevels[i, j] = Random.Range(60, 99);  // More sand at lower noise values
                    gridMapSimplifiedClayLevels[i, j] = Random.Range(0, Mathf.Min(20, 101 - gridMapSimplifiedSandLevels[i, j]));  // Less clay
                    gridMapSimplifiedSiltLevels[i, j] = 100 - (gridMapSimplifiedSandLevels[i, j] + gridMapSimplifiedClayLevels[i, j]);  // Remainder is silt
                    SetSoilTextureName(i, j);
                }
                else if (noiseValue < 66f)
                {
                    gridMapSimplifiedClayLevels[i, j] = Random.Range(60, 99);  // More clay at higher noise values
                    gridMapSimplifiedSiltLevels[i, j] = Random.Range(0, Mathf.Min(20, 101 - gridMapSimplifiedClayLevels[i, j]));  // Less silt
                    gridMapSimplifiedSandLevels[i, j] = 100 - (gridMapSimplifiedClayLevels[i, j] + gridMapSimplifiedSiltLevels[i, j]);
                    SetSoilTextureName(i, j);
                }
                else
                {
                    gridMapSimplifiedSiltLevels[i, j] = Random.Range(60, 99); // silt at high noise values
                    gridMapSimplifiedClayLevels[i, j] = Random.Range(0, Mathf.Min(20, 101 - gridMapSimplifiedSiltLevels[i, j]));  // Less clay
                    gridMapSimplifiedSandLevels[i, j] = 100 - (gridMapSimplifiedClayLevels[i, j] + gridMapSimplifiedSiltLevels[i, j]);  // Remainder is sand
                    SetSoilTextureName(i, j);
                }
            }
        }
    }

    /// <summary>
    /// Builds a two-part label: a quality word, then a texture. Each quality test is an OR, so the
    /// lowest of nitrogen, potassium and phosphorus decides the word; n 50, k 50, p 3 gives Very
    /// Poor. Bioactivity is not read. Depleted remains only when all three exceed 100. Nutrient
    /// arrays that were never filled read 0 and yield Horrible.
    /// </summary>
    public void SetSoilTextureName(int x, int z)
    {
        gridMapSimplifiedSoilTexture[x,z] = "";

        //rate the NPK levels
        string first = "Depleted ";
        int n = (int)gridMapSimplifiedNitrogenLevels[x, z];
        int k = (int)gridMapSimplifiedPotassiumLevels[x, z];
        int p = (int)gridMapSimplifiedPhosphorusLevels[x, z];
        if (n < 2 || k < 2 || p < 2) { first = "Horrible "; }
        else if (n < 5 || k < 5 || p < 5) { first = "Very Poor "; }
        else if (n < 10 || k < 10 || p < 10) { first = "Poor "; }
        else if (n < 15 || k < 15 || p < 15) { first = "Fair "; }
        else if (n < 25 || k < 25 || p < 25) { first = "Good "; }
        else if (n < 40 || k < 40 || p < 40) { first = "Very Good "; }
        else if (n < 55 || k < 55 || p < 55) { first = "Great "; }
        else if (n < 80 || k < 80 || p < 80) { first = "Excellent "; }
        else if (n < 95 || k < 95 || p < 95) { first = "Perfect "; }
        else if (n < 101 || k < 101 || p < 101) { first = "Godly "; }
        int s = gridMapSimplifiedSandLevels[x,z];
        int c = gridMapSimplifiedClayLevels[x,z];
        int si = gridMapSimplifiedSiltLevels[x,z];
        // Texture tests run in order and the first match wins, so earlier rules shadow later ones.
        // Sand 60, clay 19, silt 21 fails the first six tests and matches Sandy Loam. Sand 70,
        // clay 10, silt 20 reaches the s >= 50 rule and gives Sand, making a full label such as
        // Poor Sand.
        string second = "";
        if (s < 40 && c < 40 && si < 40) { second = "Loam"; } // label it as Loam if all are under 40
        else if (s >= 95) { second = "Pure Sand"; }
        else if (c >= 95) { second = "Pure Clay"; }
        else if (si >= 95) { second = "Pure Silt"; }
        else if (s >= 35 && c >= 35 && si < 15) { second = "Sandy Clay"; } // if sand and clay and low silt, sandy clay
        else if (s >= 35 && c >= 35 && si >= 15) { second = "Sandy Clay Loam"; } // if sand and clay and some silt, sandy clay loam
        else if (s >= 40 && c >= 15 && si >= 15) { second = "Sandy Loam"; } // if sand clay clay silt, sandy loam
        else if (si >= 35 && c >= 35 && s < 15) { second = "Silty Clay"; } // if silt and clay and low sand, silty clay
        else if (si >= 35 && c >= 35 && s >= 15) { second = "Silty Clay Loam"; } // if silt and clay and some sand, silty clay loam
        else if (si >= 40 && c >= 15 && s >= 15) { second = "Silty Loam"; } // if silt clay clay sand, silty loam
        else if (s >= 35 && si >= 35 && c < 15) { second = "Sandy Silt"; } // if sand and silt and low clay, sandy silt
        else if (s >= 35 && si >= 35 && c >= 15) { second = "Sandy Silty Loam"; } // if sand and silt and some clay, sandy silty loam
        else if (c >= 40 && s >= 15 && si >= 15) { second = "Clay Loam"; } // if clay sand silty sand, clay loam
        else if (s >= 50) { second = "Sand"; }
        else if (c >= 50) { second = "Clay"; }
        else if (si >= 50) { second = "Silt"; }
        else { second = "Loam"; }
        gridMapSimplifiedSoilTexture[x,z] = first + second;
    }




    // normalize NPK range to 0,0,0 to 100,100,100 limits
    public void normalizeNPKRangedLevel(int xGridPosS, int zGridPosS)
    {
        // Falls back to finding the object tagged Inventory when the lookup in Awake has not run
        // or gave null.
        if (inv == null)
        {
            inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        }
        if (inv.groundGridReference.gridMapSimplifiedNitrogenLevels[xGridPosS, zGridPosS] < 0)
            inv.groundGridReference.gridMapSimplifiedNitrogenLevels[xGridPosS, zGridPosS] = 0;
        if (inv.groundGridReference.gridMapSimplifiedPotassiumLevels[xGridPosS, zGridPosS] < 0)
            inv.groundGridReference.gridMapSimplifiedPotassiumLevels[xGridPosS, zGridPosS] = 0;
        if (inv.groundGridReference.gridMapSimplifiedPhosphorusLevels[xGridPosS, zGridPosS] < 0)
            inv.groundGridReference.gridMapSimplifiedPhosphorusLevels[xGridPosS, zGridPosS] = 0;
        if (inv.groundGridReference.gridMapSimplifiedBioactivityLevels[xGridPosS, zGridPosS] < 0)
            inv.groundGridReference.gridMapSimplifiedBioactivityLevels[xGridPosS, zGridPosS] = 0;


        // Upper clamp at 100, applied after the lower clamp; each of the four arrays is clamped on
        // its own.
        if (inv.groundGridReference.gridMapSimplifiedNitrogenLevels[xGridPosS, zGridPosS] > 100)
            inv.groundGridReference.gridMapSimplifiedNitrogenLevels[xGridPosS, zGridPosS] = 100;
        if (inv.groundGridReference.gridMapSimplifiedPotassiumLevels[xGridPosS, zGridPosS] > 100)
            inv.groundGridReference.gridMapSimplifiedPotassiumLevels[xGridPosS, zGridPosS] = 100;
        if (inv.groundGridReference.gridMapSimplifiedPhosphorusLevels[xGridPosS, zGridPosS] > 100)
            inv.groundGridReference.gridMapSimplifiedPhosphorusLevels[xGridPosS, zGridPosS] = 100;
        if (inv.groundGridReference.gridMapSimplifiedBioactivityLevels[xGridPosS, zGridPosS] > 100)
            inv.groundGridReference.gridMapSimplifiedBioactivityLevels[xGridPosS, zGridPosS] = 100;
    }

}
