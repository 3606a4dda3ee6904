using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Torvatra.WelroRex;

/// <summary>
/// Sprite lives on a child of a "... Plant" parent; it grows one stage per watered day, and
/// clearing it destroys the parent.
/// </summary>
public class PlantLogic : MonoBehaviour {
    [Header("Plant Information")]
    public string vegetableName = "";
    public int ageOfMaturityInDays = 8;
    public int hp = 5;
    public int hpMax = 5;
    private string parentName = "";

    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// -1 forces the season check to re-run; 0 to 2 are non-snowy seasons, 3 is snowy.
    /// </summary>
    public int spriteSetToSeason = 0;

    public bool growing = false;
    public bool cantProduceVegetablesAnymore = false;
    public bool harvestingDestroysPlant;
    private float interactionRange = 6;

    public int BonusAmtOfVegetablesFromStartingSoilConditions;
    /// <summary>
    /// Set to exactly 1 when the plant reaches maturity in AgeUpPlantByOneDay.
    /// </summary>
    public int numberOfVegetablesAttached;

    // This is a reference to inventory where to find the plants/vegetables to give the player when completing this.
    public Inventory inv;

    public Sprite sprite_0;
    public Sprite sprite_1;
    public Sprite sprite_2;
    public Sprite sprite_3;
    public Sprite sprite_4;
    public Sprite sprite_5;
    public Sprite sprite_6;
    public Sprite sprite_7;
    public Sprite sprite_8;
    public Sprite sprite_9;
    public Sprite sprite_10;
    public Sprite sprite_Expired; // Expired one day after stage 10
    public Sprite sprite_Expired2; // Expired from false watering

    public int minutesToUpdate; // Update Frequence In Minutes
    public int totalAgeInHours = 0; // Base 24 hours, Influenced/Modified By NPK Values and weeds - Start value of NPK can be considered low for plants age and wither calculations.
    public int totalAgeInDays = 0; // How it grows, new sprites every day. Watering Simply determines if they grow the next day or not.
    public int totalAgeInHoursNotWatered = 0; // When a plant attains this value set it to sprite_Expired. Reset timer when a plant is watered.
    public int totalAgeInDaysNotWatered = 0; // When a plant attains this value set it to sprite_Expired. Reset timer when a plant is watered.

    ParticleSystem particleSystem;
    SpriteWind sWRef;

    /// <summary>
    /// Only PlantsInTheScene is added to here, while OnDisable removes this plant from both lists.
    /// </summary>
    private void OnEnable()
    {
        InputUtility.PlantsInTheScene.Add(this);
    }

    private void OnDisable()
    {
        InputUtility.plants.Remove(this);
        InputUtility.PlantsInTheScene.Remove(this);
    }

    /// <summary>
    /// True only when a parent exists and its name contains "Plant"; a root object returns false.
    /// </summary>
    public bool IsPlantByPlayer()
    {
        if ((transform.parent == null))
        {
            return false;
        }

        if (!transform.parent.gameObject.name.Contains("Plant"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// World x and z are truncated to grid indices, so 3.9 reads cell 3 and a position outside the
    /// grid throws.
    /// </summary>
    public bool IsPlantWateredToday()
    {
        int x = (int)transform.position.x;
        int z = (int)transform.position.z;
        // Fetched lazily because this can be called before Start has run.
        if ((inv == null))
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        if (inv.groundGridReference.gridMapSimplifiedWaterAmt[x, z] >= 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Swaps the current sprite for the one with the same name in the seasonal set, so the plain
    /// and snowy sets must share sprite names.
    /// </summary>
    public void CheckToSetSeasonOfSprite()
    {
        if (inv != null)
        {
            if (parentName.Contains("Plant"))
            {
                // Non-Snowy
                if (inv.currentSeason <= 2)
                {
                    // Last time sprite season was this sprite or is never been set (Indoors - Dont Play - Spawns With A Snowy Sprite Everytime It Would Equal Snow And Not Return Its Default Sprite On Awake() - Pretty Bad Fix)
                    if (spriteSetToSeason >= 3 || spriteSetToSeason <= -1)
                    {
                        // Check to see if it is the same vegetable
                        string checkVegetable_Name = spriteRenderer.sprite.name;
                        Sprite found_VegetableSpriteSeasonEquivalent_Held = null;

                        foreach (Sprite s in inv.VegetablePlantGrowthStagesSprites)
                        {
                            if (s.name == checkVegetable_Name)
                            {
                                // Get reference of that sprite
                                found_VegetableSpriteSeasonEquivalent_Held = s;
                                break;
                            }
                        }

                        // Set found equivalvent sprite to the plants sprite
                        if (found_VegetableSpriteSeasonEquivalent_Held != null)
                        {
                            spriteRenderer.sprite = found_VegetableSpriteSeasonEquivalent_Held;
                            spriteSetToSeason = inv.currentSeason;
                        }
                    }
                }
                // Snowy - Adding logic of indoors vs outdoors so we know if something is snowing - indoors equals no snow, prevent all Awakes of sprites being spawned in for snow. Would also have to adjust qty components that spawn more sprites if in snow and forget to turn off, therefore having a buff you shouldnt have.
                if ((inv.currentSeason == 3 && spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors()))
                {
                    string checkVegetable_Name = spriteRenderer.sprite.name;
                    Sprite found_VegetableSpriteSeasonEquivalent_Held = null;

                    foreach (Sprite s in inv.Snowy_VegetablePlantGrowthStagesSprites)
                    {
                        if (s.name == checkVegetable_Name)
                        {
                            // Get reference of that sprite
                            found_VegetableSpriteSeasonEquivalent_Held = s;
                            break;
                        }
                    }

                    // Set found equivalvent sprite to the plants sprite
                    if (found_VegetableSpriteSeasonEquivalent_Held != null)
                    {
                        spriteRenderer.sprite = found_VegetableSpriteSeasonEquivalent_Held;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Needs a parent, since transform.parent.name throws otherwise; the cached name drives the
    /// season check.
    /// </summary>
    void Awake()
    {
        sWRef = GetComponent<SpriteWind>();
        // Wind stays off until the plant is past day 0.
        sWRef.enabled = false;
        spriteRenderer = GetComponent<SpriteRenderer>();
        parentName = transform.parent.name;
    }
    [System.Obsolete]
    void Start ()
    {
        inv = GameLoopHelper.inst.GetInventory();
        
        GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        
        // The parent's particles are stopped and set not to loop, so they stay off until the ripe
        // check plays them.
        particleSystem = GetComponentInParent<ParticleSystem>();
        if (particleSystem != null)
        {
            particleSystem.loop = false;
            particleSystem.Stop();
        }
    }

    /// <summary>
    /// Obsolete
    /// </summary>
    [System.Obsolete]
    public void CheckToTurnOffOnParticleSystemForRipeVegetables()
    {
        if (numberOfVegetablesAttached > 0 && !cantProduceVegetablesAnymore)
        {
            if (particleSystem == null)
            {
                // Fetched here too in case Start has not run yet.
                particleSystem = GetComponentInParent<ParticleSystem>();
            }
            if (particleSystem != null)
            {
                particleSystem.loop = true;
                particleSystem.Play();
            }    
        }
        else
        {
            if (particleSystem != null)
            {
                particleSystem.loop = false;
                particleSystem.Stop();
            }  
        }
    }
    public int GetAgeOfMaturity()
    {
        return ageOfMaturityInDays;
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the old and new colliders coexist briefly.
    /// The new collider takes its shape from the current sprite, so the sprite must be set before
    /// this call.
    /// </summary>
    private void restructurePolygonCollider()
    {
        Destroy(GetComponent<PolygonCollider2D>()); // Destory Previous Collider
        gameObject.AddComponent<PolygonCollider2D>(); // Recreate Collider To New Polygon Shape

        // -1 makes the season check re-map the freshly set stage sprite to its seasonal variant.
        spriteSetToSeason = -1;
        CheckToSetSeasonOfSprite();
    }

    /* Update just for this */
    public void AgeUpPlantByOneDay(bool isFromScytheSpecial = false)
    {
        int x = (int)transform.position.x;
        int z = (int)transform.position.z;
        if((inv == null))
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        if(inv.groundGridReference.gridMapSimplifiedWaterAmt[x,z] >= 1 || isFromScytheSpecial)
        {
            totalAgeInDays++;
            if (totalAgeInDays >= ageOfMaturityInDays)
            {
                totalAgeInDays = ageOfMaturityInDays;
                numberOfVegetablesAttached = 1; // Always give 1 instead of Random. Block other attempts at increasing qty...
            }

            LoadingSetSpriteBasedOnAge();

            /* Soil Grows lower nutrient value each night when watering. Sprinklers increases value each night. When watering, the value is in negatives to lower the NPK of the soil. Add weed sprites based on ranges of this value. */
            inv.groundGridReference.gridMapSimplifiedBioactivityLevels[x, z] += Random.Range(1, 4);
            inv.groundGridReference.normalizeNPKRangedLevel(x, z);
        }
        else
        {
            // The unwatered counter only increments; a watered day does not reset it.
            totalAgeInDaysNotWatered++;
            // Integer Random.Range excludes the max, so this always adds -1.
            inv.groundGridReference.gridMapSimplifiedBioactivityLevels[x, z] += Random.Range(-1, 0);
            inv.groundGridReference.normalizeNPKRangedLevel(x, z);
        }
        CheckToTurnOffOnParticleSystemForRipeVegetables();
    }

    /// <summary>
    /// Only ages 0 to 10 have sprites; any other age keeps the current sprite and collider.
    /// </summary>
    public void LoadingSetSpriteBasedOnAge()
    {
        if(totalAgeInDays == 0)
        {
            spriteRenderer.sprite = sprite_0;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 1)
        {
            spriteRenderer.sprite = sprite_1;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 2)
        {
            spriteRenderer.sprite = sprite_2;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 3)
        {
            spriteRenderer.sprite = sprite_3;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 4)
        {
            spriteRenderer.sprite = sprite_4;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 5)
        {
            spriteRenderer.sprite = sprite_5;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 6)
        {
            spriteRenderer.sprite = sprite_6;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 7)
        {
            spriteRenderer.sprite = sprite_7;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 8)
        {
            spriteRenderer.sprite = sprite_8;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 9)
        {
            spriteRenderer.sprite = sprite_9;
            restructurePolygonCollider();
        }
        else if (totalAgeInDays == 10)
        {
            spriteRenderer.sprite = sprite_10;
            restructurePolygonCollider();

        }
        if (sWRef == null)
        {
            sWRef = GetComponent<SpriteWind>();
        }
        if (totalAgeInDays == 0)
        {
            sWRef.enabled = false;
        }
        else
        {
            sWRef.enabled = true;
        }
    }
    /// <summary>
    /// Same wind rule as in LoadingSetSpriteBasedOnAge, without touching the sprite or collider.
    /// </summary>
    public void EnteredScene_CheckIfPlantShouldSpriteWind()
    {
        if (sWRef == null)
        {
            sWRef = GetComponent<SpriteWind>();
        }
        if (totalAgeInDays == 0)
        {
            sWRef.enabled = false;
        }
        else
        {
            sWRef.enabled = true;
        }
    }

    IEnumerator clickOnIEEnumerator(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        clickedOnWeed();
    }

    /// <summary>
    /// Before maturity this only clears the plant and gives no yield.
    /// </summary>
    public void HarvestVegetables()
    {
        if(totalAgeInDays >= ageOfMaturityInDays)
        {
            int amt = 1;
            amt += BonusAmtOfVegetablesFromStartingSoilConditions;
            //Measure greater yield
            if (Random.Range(0, 100) < (inv.playerSkill_GreaterYield * 2)) // 20% Chance if max for double fruit delivery
            {
                // Overwrites rather than adds, so a soil bonus of 3 (amt 4) drops to 2.
                amt = 2;
            }

            // Track Quests
            inv.AddToCardQuestValue("Gardening Quest", amt);



            /* Get talisman vegetable name */
            try
            {
                // "Blobfish" is replaced by the parent name without " Plant", so "Carrot Plant"
                // gives "Carrot"; a parent without the suffix is used whole.
                if (vegetableName.Equals("Blobfish"))
                {
                    if(transform?.parent != null)
                    {
                        string fullParentName = transform.parent.name;

                        if (!string.IsNullOrEmpty(fullParentName) && fullParentName.EndsWith(" Plant"))
                        {
                            fullParentName = fullParentName.Substring(0, fullParentName.Length - " Plant".Length); // 6 characters in " Plant"
                        }
                        Debug.LogError(vegetableName);
                        vegetableName = fullParentName;
                        Debug.LogError(fullParentName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogError("An error occurred: " + ex.Message);
            }

            /* Card Increases Yields */
            if(inv.CardBonus_ChanceAtLargerVegetableHarvesting >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance At Larger Vegetable Harvesting.", true, 215);

                // "Small X" becomes "X" and a plain "X" becomes "Large X"; a name already "Large"
                // is unchanged.
                if (vegetableName.Contains("Small"))
                {
                    vegetableName = vegetableName.Replace("Small ", "");
                }else if(!vegetableName.Contains("Small") && !vegetableName.Contains("Large"))
                {
                    vegetableName = "Large " + vegetableName;
                }
            }

            // At most one multiplier card applies: 5x first, then double, then triple. Example:
            // amt 2 with 5x gives 10.
            if(inv.CardBonus_HarvestNextVegetableAt5xYield >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Harvest Next Vegetable At 5x Yield.", true, 215);
                amt = amt * 5;
                inv.AddToCardQuestValue("Harvest Next Vegetable At 5x Yield", 1); // Track Quest
            }
            else if(inv.CardBonus_ChanceAtDoubleVegetableHarvesting >= 1)
            {
                // Values 0 to 9, so a 10% chance.
                if(Random.Range(0, 10) == 0)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Chance At Double Vegetable Harvesting.", true, 215);
                    amt = amt * 2;
                }
            }
            else if (inv.CardBonus_ChanceAtTripleVegetableHarvesting >= 1)
            {
                if (Random.Range(0, 10) == 0)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Chance At Triple Vegetable Harvesting.", true, 215);
                    amt = amt * 3;
                }
            }

            /* Birthday Buff */
            if(inv.BirthdayBuff_ChanceOfMoreVegetableYield)
            {
                // Values 0 to 100 with <= 10, so 11 in 101, about 10.9%.
                if(Random.Range(0, 100 + 1) <= 10)
                {
                    inv.addPopUpToList("Birthday", 1, true, "Chance Of More Vegetable Yield.", true, 215);
                    amt = amt + 1;
                }
            }

            /* Money Earning */
            if (inv.CardBonus_ChanceToEarnMoneyWhenHarvestingCrops >= 1)
            {
                // A one in three chance; the money is 25 to 49, because the integer max is
                // excluded.
                if (Random.Range(0, 3) == 0)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Chance To Earn Money When Harvesting Crops.", true, 215);
                    inv.playerStatsReference.addMoney(Random.Range(25, 50));
                }
            }

            /* Planting and Growing (Tutorial) */
            inv.AddToCardQuestValue("Growing Tutorial H", inv.plantReferenceCheck.GetComponent<PlantLogic>().numberOfVegetablesAttached);

            /* Instead Of Pop Up, Spawn Item Above Head (Apply Any Card Logic Prior To This As Well)... */

            for (int x = 0; x < amt; x++)
            {
                inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal((0f + (x * 0.25f)), vegetableName, 0.2f + (x * 0.2f)));
            }

            // Each part is translated only when TRRef exists; otherwise the message reads like
            // "Harvested Carrot".
            var str1 = "Harvested";
            if(inv.TRRef != null)
            {
                str1 = inv.TRRef.T(str1, true);
            }
            var str2 = vegetableName;
            if (inv.TRRef != null)
            {
                str2 = inv.TRRef.T(str2, true);
            }

            // The item key stays the untranslated vegetableName; only the message text is
            // translated.
            inv.AddItemToInventory(vegetableName, amt, str1 + " " + str2);

            /* Steam Achievement */
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[46]);
            }

            /* Method to clear habitat/particle system */
            DestroyedPlantClearData();
        }
        else
        {
            DestroyedPlantClearData();
        }
    }

    /// <summary>
    /// Only a hotbar item whose name contains "Scythe" does damage; with the default hp of 5, one
    /// hit is enough.
    /// </summary>
    private void clickedOnWeed()
    {
        if(inv.hotbarItemName.Contains("Scythe")){
            takeDamage(5);
        }
    }

    /// <summary>
    /// Full 3D distance, strictly under 6 units, so height counts too.
    /// </summary>
    public bool checkIfInRange()
    {
        if ( Vector3.Distance(transform.position, inv.playerReference.transform.position) < interactionRange)
        {
            return true;
        }else
        {
            return false;
        }
    }

    public string vegetableName_Backup = "Blobfish";
    public void takeDamage(int dmg)
    {
        // GetComponentInParent checks this GameObject first, so this resolves to this component.
        PlantLogic tempWeedPatchReference = GetComponentInParent<PlantLogic>();
        tempWeedPatchReference.hp -= dmg;
        if (tempWeedPatchReference.hp <= 0)
        {
            // Plants past day 0 drop one Plant Material, plus a second with a one in three chance,
            // 3 units up.
            if (totalAgeInDays >= 1)
            {
                inv.spawnItemOnTerrainOnly("Plant Material", transform.position + new Vector3(0, 3, 0), true);
                if (Random.Range(0, 3) == 0)
                {
                    inv.spawnItemOnTerrainOnly("Plant Material", transform.position + new Vector3(0, 3, 0), true);
                }
                // Do Not Spawn Plant Materials From ExpireMature - As It Increases Qty To Player.
            }
            // Yields produce only if mature; otherwise it just clears the plant.
            tempWeedPatchReference.HarvestVegetables();

        }
    }
    /* Method For Clearing Plant Remains - Resets the ground tile data and deletes the game object. */
    public void DestroyedPlantClearData() // HarvestVegetables Calls It
    {
        // Clean Up Required After Cutting Down Plants
        inv.SetGroundTileData(gameObject.transform.parent.transform.position.x, gameObject.transform.parent.transform.position.z, 0, 0, false, false, true, false); // Reset Terrain and Data
        Destroy(transform.parent.gameObject);
    }
}
