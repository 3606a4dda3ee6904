/*
 * Breaks a pot, barrel or box into effects and loot when Destroy is called, choosing every outcome
 * from the string in type. Each instance sits in InputUtility.destructableFixtures while enabled,
 * and caches the shared Inventory in Start, which later calls use for audio, effect prefabs,
 * spawning and the ground grid. Destroy runs three separate type checks in turn: explosive spawn,
 * then break effect, then loot and grid clearing, which calls DropItem. It then destroys the
 * parent object, which is what leaves the scene.
 */
using System.Collections.Generic;
using UnityEngine;
public class DestructableFixture : MonoBehaviour
{
    /// <summary>
    /// Some checks use exact Equals and others substring Contains, so one value can match several
    /// branches: "Exploding Pot" spawns a bomb and also gets the generic Pot shatter effect and
    /// generic loot.
    /// </summary>
    public string type = "";
    Inventory inv;
    /// <summary>
    /// Passed as the last argument of every spawnItemOnTerrainOnly call in DropItem.
    /// </summary>
    private float dropRadius = 0.3f;
    /// <summary>
    /// Set true as the first step of Destroy and never reset in this class, so it is already true
    /// while the rest of Destroy runs.
    /// </summary>
    public bool beingDestroyed = false;
    /// <summary>
    /// Paired with OnDisable, so membership in the static collection follows the enabled state.
    /// </summary>
    void OnEnable()
    {
        InputUtility.destructableFixtures.Add(this);
    }

    /// <summary>
    /// Also runs when the parent is destroyed at the end of Destroy, so a broken fixture leaves the
    /// collection with no explicit removal there.
    /// </summary>
    void OnDisable()
    {
        InputUtility.destructableFixtures.Remove(this);
    }
    void Start()
    {
        //Shadow Caster
        this.gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;

        // Destroy and DropItem use inv on every path, so they must not be called before Start has
        // run for this component.
        inv = GameLoopHelper.inst.GetInventory();
    }

    /// <summary>
    /// The steps run in a set order: the flag and zone-399 reward check, then the explosive spawn,
    /// then the effect, then loot and grid clearing. The parent destroy is issued after every read
    /// of transform.parent above.
    /// </summary>
    public void Destroy()
    {
        beingDestroyed = true;
        if (inv.currentZoneNumber == 399 && !this.type.Equals("Pick A Pot"))
        {
            // When the fifth child of the current zone reference has exactly one child, a sound
            // plays and a chest spawns at a fixed world point, not at this fixture.
            if (inv.Current_ZoneReference.transform.GetChild(4).gameObject.transform.childCount == 1)
            {
                inv.referenceAudioScript.PlaySFX("Pet Level Up", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.SpawnTreasureChestOnTerrain(new Vector3(26.87f, 11, 21.62f), 100);
            }
        }

        // Exploding Pot also contains "Pot", so after this spawn it gets the pot shatter effect
        // and falls into the generic DropItem branch.
        if (this.type.Equals("Exploding Pot"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", transform.position, 0.5f, 1.0f);
            // Random.Range with int arguments excludes the upper bound, so timerType is 0 to 5
            // with equal odds, each picking one fixed live bomb below.
            int timerType = Random.Range(0, 6);

            // In zone 399 the roll is ignored and the bomb name comes from
            // ReturnRandomBonusRoomBomb instead.
            if (inv.currentZoneNumber == 399)
            {
                string tempBombName = inv.ReturnRandomBonusRoomBomb();

                Debug.Log("tempBombName: " + tempBombName);

                try
                {
                    // If Resources.Load finds no prefab it returns null and Instantiate throws, so
                    // a bad name reaches the catch just as the explicit checks below do.
                    GameObject tempObj = (GameObject)Instantiate(Resources.Load("Items/Live " + tempBombName), transform.position, Quaternion.identity);

                    // Check if instantiation was successful
                    if (tempObj == null)
                    {
                        throw new System.Exception("Instantiation failed.");
                    }

                    ItemData itemData = tempObj.transform.GetComponent<ItemData>();

                    // Check if ItemData component exists
                    if (itemData == null)
                    {
                        throw new System.Exception("ItemData component missing.");
                    }

                    itemData.itemName = tempBombName;
                    itemData.stackAmt = 1;

                    // Check if referenceToSceneData is not null before setting the parent
                    if (inv.referenceToSceneData == null)
                    {
                        throw new System.Exception("Reference to scene data is null.");
                    }

                    tempObj.transform.parent = inv.referenceToSceneData.transform;
                    tempObj.name = "Live " + tempBombName;
                }
                catch (System.Exception e)
                {
                    // Any failure in the try block is logged and replaced by a plain Live Bomb at
                    // the same position.
                    Debug.LogError("An error occurred: " + e.Message);
                    GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Bomb"), transform.position, Quaternion.identity);
                    tempObj.transform.GetComponent<ItemData>().itemName = "Live Bomb";
                    tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                    tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Bomb";
                }
            }
            else if (timerType == 0)
            {
                // Each fixed branch loads the live prefab, sets ItemData to a stack of one with
                // the matching name, parents it under the scene data object, and renames it to
                // drop the "(Clone)" suffix that Instantiate adds.
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Bomb";
            }
            else if (timerType == 1)
            {
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Magic Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Magic Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Magic Bomb";
            }
            else if (timerType == 2)
            {
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Magnetic Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Magnetic Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Magnetic Bomb";
            }
            else if (timerType == 3)
            {
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Star Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Star Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Star Bomb";
            }
            else if (timerType == 4)
            {
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Toxic Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Toxic Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Toxic Bomb";
            }
            else if (timerType == 5)
            {
                GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Ice Bomb"), transform.position, Quaternion.identity);
                tempObj.transform.GetComponent<ItemData>().itemName = "Live Ice Bomb";
                tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Ice Bomb";
            }
            else if (timerType == 6)
            {
                string tempBombName = inv.ReturnRandomBonusRoomBomb();

                Debug.Log("tempBombName: " + tempBombName);

                try
                {
                    GameObject tempObj = (GameObject)Instantiate(Resources.Load("Items/Live " + tempBombName), transform.position, Quaternion.identity);

                    // Check if instantiation was successful
                    if (tempObj == null)
                    {
                        throw new System.Exception("Instantiation failed.");
                    }

                    ItemData itemData = tempObj.transform.GetComponent<ItemData>();

                    // Check if ItemData component exists
                    if (itemData == null)
                    {
                        throw new System.Exception("ItemData component missing.");
                    }

                    itemData.itemName = tempBombName;
                    itemData.stackAmt = 1;

                    // Check if referenceToSceneData is not null before setting the parent
                    if (inv.referenceToSceneData == null)
                    {
                        throw new System.Exception("Reference to scene data is null.");
                    }

                    tempObj.transform.parent = inv.referenceToSceneData.transform;
                    tempObj.name = "Live " + tempBombName;
                }
                catch (System.Exception e)
                {
                    Debug.LogError("An error occurred: " + e.Message);
                    GameObject tempObj = (GameObject)Instantiate(Spawn.Load("Items/Live Bomb"), transform.position, Quaternion.identity);
                    tempObj.transform.GetComponent<ItemData>().itemName = "Live Bomb";
                    tempObj.transform.GetComponent<ItemData>().stackAmt = 1;
                    tempObj.transform.parent = inv.referenceToSceneData.transform; tempObj.name = "Live Bomb";
                }
            }
        }
        else if (this.type.Equals("Exploding Barrel"))
        {
            inv.referenceAudioScript.PlaySFX("Triggered Exploding Barrel", transform.position, 0.5f, 1.0f);
            // The variant is the first of the digits 1 to 4 found in the parent's name, tested in
            // that order. A name containing both 1 and 3 gets variant 1, and a name with none of
            // them also falls back to 1.
            if (this.transform.parent.name.Contains("1"))
            {
                inv.spawnBombOnTerrain("Live Exploding Barrel 1", transform.position + new Vector3(0, 2, 0));
            }
            else if (this.transform.parent.name.Contains("2"))
            {
                inv.spawnBombOnTerrain("Live Exploding Barrel 2", transform.position + new Vector3(0, 2, 0));
            }
            else if (this.transform.parent.name.Contains("3"))
            {
                inv.spawnBombOnTerrain("Live Exploding Barrel 3", transform.position + new Vector3(0, 2, 0));
            }
            else if (this.transform.parent.name.Contains("4"))
            {
                inv.spawnBombOnTerrain("Live Exploding Barrel 4", transform.position + new Vector3(0, 2, 0));
            }
            else
            {
                inv.spawnBombOnTerrain("Live Exploding Barrel 1", transform.position + new Vector3(0, 2, 0));
            }
        }

        // This chain runs for every type. Ancient Barrel is tested before Barrel, though both give
        // the same effect. The effect spawns half a unit up and 0.2 back from the parent.
        if (this.type.Equals("Ancient Pot"))
        {
            GameObject effect = (GameObject)Instantiate(inv.goblinPotShatterEffectPrefab, transform.parent.position + new Vector3(0, 0.5f, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Pot Break", transform.parent.position, 0.5f, 1.0f);
        }
        else if (this.type.Contains("Ancient Barrel"))
        {
            GameObject effect = (GameObject)Instantiate(inv.barrelBreakingEffectPrefab, transform.parent.position + new Vector3(0, 0.5f, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Barrel Break", transform.parent.position, 0.5f, 1.0f);
        }
        else if (this.type.Contains("Barrel"))
        {
            GameObject effect = (GameObject)Instantiate(inv.barrelBreakingEffectPrefab, transform.parent.position + new Vector3(0, 0.5f, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Barrel Break", transform.parent.position, 0.5f, 1.0f);
        }
        else if (this.type.Contains("Pot"))
        {
            GameObject effect = (GameObject)Instantiate(inv.potShatterEffectPrefab, transform.parent.position + new Vector3(0, 0.5f, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Pot Break", transform.parent.position, 0.5f, 1.0f);
        }

        // Pick A Pot pays out at most once, Exploding Barrel drops no loot, and every other type
        // goes through DropItem.
        if (this.type.Equals("Pick A Pot"))
        {
            // The flag lives on the shared inventory. Once any Pick A Pot has paid out, further
            // ones only show the effect and are destroyed, and their grid cell is not cleared.
            if (inv.DestroyedAPickAPot == false)
            {
                DropItem();
                inv.addPopUpToList("Player Face", 1, true, "You picked a pot!", true, 215, false);
                inv.referenceAudioScript.PlaySFX("Hidden Treasure", new Vector3(0, 0, 0), 0.5f, 1.0f);
                try
                {
                    // Clears the parent's cell using floored x and z, so a parent at (3.7, 0, 5.2)
                    // clears cell [3, 5]. Any exception, such as an index outside the grid, is
                    // only logged.
                    inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x), Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;
                }
                catch (System.Exception e)
                {
                    // Handle the exception
                    Debug.LogError("An error occurred: " + e.Message);
                }
                inv.DestroyedAPickAPot = true;
            }
        }
        else if (this.type.Equals("Exploding Barrel"))
        {

            try
            {
                inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x), Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;
            }
            catch (System.Exception e)
            {
                // Handle the exception
                Debug.LogError("An error occurred: " + e.Message);
            }
            // A call with an argument inside this parameterless method resolves to
            // UnityEngine.Object.Destroy, not to a recursive call.
            Destroy(this.transform.parent.gameObject);
        }
        else
        {
            // In zone 399, generic fixtures call DropItem one time in four, since Range(0, 4)
            // yields 0 to 3. Elsewhere they always call it, and it may still roll nothing.
            if (inv.currentZoneNumber == 399)
            {
                if (Random.Range(0, 4) == 0)
                {
                    DropItem();
                }
            }
            else
            {
                DropItem();
            }


            try
            {
                inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(this.transform.parent.transform.position.x), Mathf.FloorToInt(this.transform.parent.transform.position.z)] = false;
            }
            catch (System.Exception e)
            {
                // Handle the exception
                Debug.LogError("An error occurred: " + e.Message);
            }
        }

        try
        {
            // Destroying the parent removes this child with it at the end of the frame, which
            // triggers OnDisable. The try block only logs if the call throws.
            Destroy(this.transform.parent.gameObject);
        }
        catch (System.Exception e)
        {
            // Handle the exception
            Debug.LogError("An error occurred: " + e.Message);
        }
    }

    /// <summary>
    /// Spawns loot chosen by substring tests on type, each item 2 units above this fixture. Tests
    /// run in order, so any type containing Ancient stops there before the Mystery checks. Rare
    /// Mystery is tested before Mystery. A card-bonus section then adds extra rolls for ordinary
    /// fixtures.
    /// </summary>
    public void DropItem()
    {
        if (this.type.Contains("Pick A Pot"))
        {
            // Range(0, 11) gives 0 to 10, so the second Pick A Pot table is used one time in
            // eleven.
            if (UnityEngine.Random.Range(0, 11) == 0)
            {
                inv.spawnItemOnTerrainOnly(inv.ReturnPickAPotItemName2(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else
            {
                inv.spawnItemOnTerrainOnly(inv.ReturnPickAPotItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
        }
        else if (this.type.Contains("Starting Box"))
        {
            inv.spawnItemOnTerrainOnly("Card Pack", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            inv.spawnItemOnTerrainOnly("Card Pack", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
        }
        else if (this.type.Contains("Bomb Pack"))
        {
            // BombPack takes no position, so where its items appear is not set here.
            inv.BombPack();
        }
        else if (this.type.Contains("Ancient"))
        {
            // Six equal outcomes, 0 to 5: three Tiny Bombs, one of four single bombs, or Money1 to
            // Money5.
            int rand2 = Random.Range(0, 6);

            if (rand2 == 0)
            {
                inv.spawnItemOnTerrainOnly("Tiny Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Tiny Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Tiny Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else if (rand2 == 1)
            {
                inv.spawnItemOnTerrainOnly("Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else if (rand2 == 2)
            {
                inv.spawnItemOnTerrainOnly("Magic Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else if (rand2 == 3)
            {
                inv.spawnItemOnTerrainOnly("Magnetic Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else if (rand2 == 4)
            {
                inv.spawnItemOnTerrainOnly("Enchanted Bomb", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
            else if (rand2 == 5)
            {
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money2", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money3", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money4", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money5", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
        }
        else if (this.type.Contains("Rare Mystery"))
        {
            // Must come before the Mystery test, since Contains("Mystery") also matches "Rare
            // Mystery".
            inv.spawnItemOnTerrainOnly(inv.ReturnVeryUnCommonMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
        }
        else if (this.type.Contains("Mystery"))
        {
            inv.spawnItemOnTerrainOnly(inv.ReturnRareMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
        }
        else
        {
            // Half of generic fixtures stop here. The return leaves DropItem entirely, so they
            // also skip the card-bonus rolls at the end.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                return;
            }
            else if (UnityEngine.Random.Range(0, 2) == 0)
            {
                // This is a second coin flip, so the item appears in one case in four overall.
                inv.spawnItemOnTerrainOnly(inv.ReturnCommonMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }

            // These three rolls are independent, one in three each, so a fixture can drop a common
            // item, an herb and three Money1 at once.
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.spawnItemOnTerrainOnly(inv.ReturnCommonMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }

            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.spawnItemOnTerrainOnly(inv.ReturnHerbName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }

            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
        }

        // Bonuses apply only when type contains none of these three names. Each bonus needs its
        // counter at 1 or more and then rolls on its own.
        if (!this.type.Contains("Pick A Pot") && !this.type.Contains("Starting Box") && !this.type.Contains("Bomb Pack"))
        {
            if (inv.CardBonus_MoreItemsFromPots >= 1 && UnityEngine.Random.Range(0, 5) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "More Items From Pots.", true, 215, false);
                inv.spawnItemOnTerrainOnly(inv.ReturnVeryUnCommonMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }

            if (inv.CardBonus_MoreGoldFromPots >= 1 && UnityEngine.Random.Range(0, 5) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "More Gold From Pots.", true, 215, false);
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
                inv.spawnItemOnTerrainOnly("Money1", this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }

            // At one in ten, this is the rarest of the three bonus rolls.
            if (inv.CardBonus_MoreRareItemsFromPots >= 1 && UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "More Rare Items From Pots.", true, 215, false);
                inv.spawnItemOnTerrainOnly(inv.ReturnRareMiningItemName(), this.transform.position + new Vector3(0, 2, 0), true, dropRadius);
            }
        }
    }
}
