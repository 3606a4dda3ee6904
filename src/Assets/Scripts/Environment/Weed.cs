/*
 * A weed that takes damage until its 9 hp run out. It is then harvested through the inventory,
 * frees its one or two ground-grid cells and destroys its parent object. Awake caches the
 * inventory, applies wind sway and counts weeds under a "Large" parent as two tiles wide.
 * CheckToSetSeasonOfSprite swaps the sprite for the one with the same name in the current season's
 * list, and OnDestroy drives the intro roadblock in zone 100.
 */
using Torvatra.WelroRex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class Weed : MonoBehaviour
{
    public string weedType = "";

    private int hp = 9;
    private int maxhp = 9;

    private float interactionRange = 6f;

    public bool isInteractable = true;

    private int widthOfTilesOccupied = 1;

    private SpriteRenderer spriteRenderer;
    public int spriteSetToSeason = 0;

    Inventory inv;

    private SpriteWind SpriteWindRef;

    void OnEnable()
    {
    }

    private void OnDisable()
    {
        // Removes this weed from the shared InputUtility.weeds list when it is disabled, which
        // also happens on destruction.
        InputUtility.weeds.Remove(this);
    }

    public void CheckToSetSeasonOfSprite()
    {
        if (inv != null)
        {
            // Seasons 0 and 1 both look up EnvironmentalSprites, and only seasons 2 and 3 use
            // their own lists. Matching is by sprite name, so a season's list needs a sprite with
            // the same name as the one shown.
            if (inv.currentSeason == 0)
            {
                if (spriteSetToSeason != 0)
                {
                    string name = spriteRenderer.sprite.name;
                    Sprite spriteToSet = null;
                    foreach (var sprite in inv.EnvironmentalSprites)
                    {
                        if (sprite.name == name)
                        {
                            spriteToSet = sprite;
                            break;
                        }
                    }
                    // If no match is found, spriteSetToSeason stays unchanged, so the lookup
                    // repeats on each later call.
                    if (spriteToSet != null)
                    {
                        spriteRenderer.sprite = spriteToSet;
                        spriteSetToSeason = 0;
                    }
                }
            }
            else if (inv.currentSeason == 1)
            {
                if (spriteSetToSeason != 1)
                {
                    string name = spriteRenderer.sprite.name;
                    Sprite spriteToSet = null;
                    foreach (var sprite in inv.EnvironmentalSprites)
                    {
                        if (sprite.name == name)
                        {
                            spriteToSet = sprite;
                            break;
                        }
                    }
                    if (spriteToSet != null)
                    {
                        spriteRenderer.sprite = spriteToSet;
                        spriteSetToSeason = 1;
                    }
                }
            }
            else if (inv.currentSeason == 2)
            {
                if (spriteSetToSeason != 2)
                {
                    string name = spriteRenderer.sprite.name;
                    Sprite spriteToSet = null;
                    foreach (var sprite in inv.Autumn_EnvironmentalSprites)
                    {
                        if (sprite.name == name)
                        {
                            spriteToSet = sprite;
                            break;
                        }
                    }
                    if (spriteToSet != null)
                    {
                        spriteRenderer.sprite = spriteToSet;
                        spriteSetToSeason = 2;
                    }
                }
            }
            else if (inv.currentSeason == 3)
            {
                // Snowy sprites are not applied indoors, and because spriteSetToSeason is left
                // unset, a later call outdoors makes the swap.
                if (spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors())
                {
                    string name = spriteRenderer.sprite.name;
                    Sprite spriteToSet = null;
                    foreach (var sprite in inv.Snowy_EnvironmentalSprites)
                    {
                        if (sprite.name == name)
                        {
                            spriteToSet = sprite;
                            break;
                        }
                    }
                    if (spriteToSet != null)
                    {
                        spriteRenderer.sprite = spriteToSet;
                        spriteSetToSeason = 3;
                    }
                }
            }
        }
    }

    void Awake()
    {
        this.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        // The inventory must be fetched before UpdateSpriteWind, which reads inv.
        inv = GameLoopHelper.inst.GetInventory();
        UpdateSpriteWind();
        spriteRenderer = GetComponent<SpriteRenderer>();
        // This reads the parent's name, so the weed must sit under a parent object.
        if (this.transform.parent.name.Contains("Large"))
        {
            widthOfTilesOccupied = 2;
        }
    }

    void UpdateSpriteWind()
    {
        SpriteWindRef = GetComponent<SpriteWind>();
        if (SpriteWindRef != null)
        {
            // Wind is applied outside the intro, or in zone 0 even during the intro.
            if (!inv.currentlyDoingIntro || inv.currentZoneNumber == 0)
            {
                SpriteWindRef.windAmplitude = inv.windPower;
                SpriteWindRef.UpdateMaterialPropertyBlock();
            }
        }
    }

    /// <summary>
    /// Deals 5 damage after waitTime seconds, so from full hp of 9, two runs harvest the weed.
    /// </summary>
    IEnumerator clickOnIEEnumerator(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        clickedOn(5);
    }

    public bool checkIfInRange()
    {
        // The distance is measured in 3D, including height, and must be strictly under 6 units.
        if (Vector3.Distance(this.transform.position, inv.playerReference.transform.position) < interactionRange)
        {
            return true;
        }
        return false;
    }


    public void clickedOn(int dmg, bool wasBomb = false)
    {
        hp -= dmg;

        if (hp <= 0)
        {
            inv.HarvestWeed(weedType, this.transform.position);

            try
            {
                // Grid cells are indexed by the floor of the parent's x and z, so a parent at
                // (4.7, 2.2) clears cell [4,2].
                if (widthOfTilesOccupied == 1)
                {
                    inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x),
                        Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;
                }
                else if (widthOfTilesOccupied >= 2)
                {
                    // A two-wide weed straddles its parent's x. With the parent at x=10.0, this
                    // clears columns 9 and 10 on row floor(z).
                    inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x - 0.5f),
                        Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;

                    inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x + 0.5f),
                        Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;
                }
            }
            catch (System.Exception ex)
            {
                // Logs the grid size beside the left-cell index and carries on, so the parent
                // below is still destroyed.
                Debug.LogError("An error occurred: " + ex.Message + "    GroundGrid Parent: " +
                    inv.groundGridReference.transform.parent.name + "  X: " + Mathf.FloorToInt(this.transform.parent.transform.position.x - 0.5f).ToString()
                    + "  Z: " + Mathf.FloorToInt(this.transform.parent.transform.position.z).ToString()
                    + "    Grid Size Width: " + inv.groundGridReference.gridMapSimplified.GetLength(0) + "  Height: " + inv.groundGridReference.gridMapSimplified.GetLength(1));
            }

            // Destroying the parent takes this weed with it, which runs OnDisable and OnDestroy.
            Destroy(this.transform.parent.gameObject);
        }
    }


    private void OnDestroy()
    {
        // In zone 100, each weed destroyed while the blockade is active adds 1 to the roadblock
        // quest.
        if (inv != null && inv.currentZoneNumber == 100)
        {
            if (inv.introCutsceneRoadBlockadeRef.activeSelf)
            {
                inv.AddToCardQuestValue("Roadblock Tutorial Quest",1,0);
            }

            // Once the blockade has at most one child left and the intro cutscene is on, the next
            // intro cutscene starts.
            if (inv.introCutsceneRoadBlockadeRef.transform.childCount <= 1 && inv.doingIntroCutscene)
            {
                inv.StartCutscene_Intro_1();
            }
        }
    }


}
