/*
 * Builds one entry in the Grandpa's Old Journal NPC information section from the NPCStats of a
 * named NPC and adds it under a fixed child path of GrandpasOldJournal_TabsRef. A new
 * NPCInfoPrefab instance is filled slot by slot, each found by child index: 0 portrait, 1 favorite
 * gifts, 2 recipes, 3 sprite, 4 heart row, 5 birthday, 6 name, 7 age and profession, 8 home, 9
 * relationship and 10 a marker shown at full hearts. Most slots are shown white when unlocked and
 * tinted black when locked. Running it also writes recipe unlock flags and the home and
 * relationship unlock flags back onto the NPCStats.
 */
using UnityEngine;

using UnityEngine.UI;
using TMPro;

using System;
using System.Linq;


using System.Runtime.CompilerServices;


public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Walks the whole of npcReferencesArray and builds an entry for each non-null element whose
    /// GameObject name equals tNPCName_ exactly, so a missing name adds nothing and a repeated name
    /// adds one entry per match. Each element must carry an NPCStats component, and the prefab's
    /// child order must match the indices used below.
    /// </summary>
    public void GenerateGrandpasOldJournal_NPCInformationSection(string tNPCName_)
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                // Component.name is the GameObject's name, so this match and every later name
                // check test the GameObject name, not any field of NPCStats.
                NPCStats tNPCRef = npcReferencesArray[i].GetComponent<NPCStats>();

                if (tNPCRef.name.Equals(tNPCName_))
                {
                    GameObject tNPCObject = Instantiate(NPCInfoPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    // The entry is placed under child 2, then 0, then 0, then 1 of the tabs
                    // object, so that hierarchy must exist or GetChild throws.
                    tNPCObject.transform.SetParent(GrandpasOldJournal_TabsRef.transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform);
                    // SetParent keeps the world transform by default, which can change the local
                    // scale, so scale is reset to 1 and the local position is set right after
                    // parenting.
                    tNPCObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                    tNPCObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, 2500f, 0f);

                    tNPCObject.name = tNPCRef.name;


                    // The heart level is read once here and used by all the heart-row logic below.
                    float tTotalHeartLevel_ = tNPCRef.heartLevel;
                    // Only portrait selection sits inside this try. Any exception here, such as a
                    // slot index past an array's end, is logged and the portrait keeps whatever
                    // the prefab had; the rest of the entry is still built.
                    try
                    {
                        int tNPCSpriteIndex = 0;
                        Sprite[] tFeatureSprites = null;
                        // For a met NPC the portrait slot is npcDialogIndex plus an offset, picked
                        // by the first rule whose slot in DialogPortrait_Sprites is non-null:
                        // married +9, engaged +8, two or more dating cutscenes +8, one cutscene
                        // +7, a status of exactly "Dating You" +6, otherwise +3. Example: index
                        // 20, engaged but slot 28 empty, one cutscene done and slot 27 set gives
                        // 27.
                        if (tNPCRef.playerHasMet == true)
                        {
                            tNPCSpriteIndex = 0;
                            if (NameOfNPCPlayerIsMarriedTo.Equals(tNPCRef.name) && DialogPortrait_Sprites[tNPCRef.npcDialogIndex + 9] != null)
                            {
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 9;
                            }
                            else if (NameOfNPCPlayerIsEngagedTo.Equals(tNPCRef.name) && DialogPortrait_Sprites[tNPCRef.npcDialogIndex + 8] != null)
                            {
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 8;
                            }
                            else if (tNPCRef.numberOfDatingCutscenesComplete >= 2 && DialogPortrait_Sprites[tNPCRef.npcDialogIndex + 8] != null)
                            {
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 8;
                            }
                            else if (tNPCRef.numberOfDatingCutscenesComplete >= 1 && DialogPortrait_Sprites[tNPCRef.npcDialogIndex + 7] != null)
                            {
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 7;
                            }
                            else if (tNPCRef.relationshipStatus.Equals("Dating You") && DialogPortrait_Sprites[tNPCRef.npcDialogIndex + 6] != null)
                            {
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 6;
                            }
                            else
                            {
                                // The fallback offset of 3 is used without a null check, so that
                                // slot must hold a sprite in at least one array.
                                tNPCSpriteIndex = tNPCRef.npcDialogIndex + 3;
                            }

                            // The array is chosen per slot: the version asked for is used when its
                            // slot is non-null, otherwise the other array. With a version other
                            // than 1 or 2, tFeatureSprites stays null, the indexing below throws,
                            // and the catch logs it.
                            if (DialogPortraitVersion == 2)
                            {
                                if (DialogPortrait_Sprites_V2[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites_V2; } else { tFeatureSprites = DialogPortrait_Sprites; }
                            }
                            else if (DialogPortraitVersion == 1)
                            {
                                if (DialogPortrait_Sprites[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites; } else { tFeatureSprites = DialogPortrait_Sprites_V2; }
                            }

                            tNPCObject.transform.GetChild(0).GetComponent<Image>().sprite = tFeatureSprites[tNPCSpriteIndex];
                            // White shows the portrait in full colour; the unmet branch below
                            // tints the same kind of sprite black to make a silhouette.
                            tNPCObject.transform.GetChild(0).GetComponent<Image>().color = Color.white;
                        }
                        else
                        {
                            // An NPC not yet met uses the base npcDialogIndex slot with no offset.
                            tNPCSpriteIndex = tNPCRef.npcDialogIndex;
                            if (DialogPortraitVersion == 2)
                            {
                                if (DialogPortrait_Sprites_V2[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites_V2; } else { tFeatureSprites = DialogPortrait_Sprites; }
                            }
                            else if (DialogPortraitVersion == 1)
                            {
                                if (DialogPortrait_Sprites[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites; } else { tFeatureSprites = DialogPortrait_Sprites_V2; }
                            }

                            tNPCObject.transform.GetChild(0).GetComponent<Image>().sprite = tFeatureSprites[tNPCSpriteIndex];
                            tNPCObject.transform.GetChild(0).GetComponent<Image>().color = Color.black;
                        }

                        // Child NPCs, matched by exact name, use a fixed portrait slot each, which
                        // replaces the index picked above. For any other name the index is left as
                        // it was, so the lookup below picks the same sprite again and sets the
                        // same tint.
                        if (tNPCRef.name.Equals("Male Baby")) { tNPCSpriteIndex = 1500; }
                        else if (tNPCRef.name.Equals("Male Toddler")) { tNPCSpriteIndex = 1530; }
                        else if (tNPCRef.name.Equals("Female Baby")) { tNPCSpriteIndex = 1560; }
                        else if (tNPCRef.name.Equals("Male Kappa Baby")) { tNPCSpriteIndex = 1590; }
                        else if (tNPCRef.name.Equals("Female Kappa Baby")) { tNPCSpriteIndex = 1620; }
                        else if (tNPCRef.name.Equals("Female Toddler")) { tNPCSpriteIndex = 1650; }
                        else if (tNPCRef.name.Equals("Male Kappa Toddler")) { tNPCSpriteIndex = 1680; }
                        else if (tNPCRef.name.Equals("Female Kappa Toddler")) { tNPCSpriteIndex = 1710; }
                        else if (tNPCRef.name.Equals("Male Child")) { tNPCSpriteIndex = 1740; }
                        else if (tNPCRef.name.Equals("Female Child")) { tNPCSpriteIndex = 1770; }
                        else if (tNPCRef.name.Equals("Male Kappa Child")) { tNPCSpriteIndex = 1800; }
                        else if (tNPCRef.name.Equals("Female Kappa Child")) { tNPCSpriteIndex = 1830; }
                        else if (tNPCRef.name.Equals("Male Spirit Baby")) { tNPCSpriteIndex = 1860; }
                        else if (tNPCRef.name.Equals("Male Spirit Toddler")) { tNPCSpriteIndex = 1890; }
                        else if (tNPCRef.name.Equals("Male Spirit Child")) { tNPCSpriteIndex = 1920; }
                        else if (tNPCRef.name.Equals("Female Spirit Baby")) { tNPCSpriteIndex = 1950; }
                        else if (tNPCRef.name.Equals("Female Spirit Toddler")) { tNPCSpriteIndex = 1980; }
                        else if (tNPCRef.name.Equals("Female Spirit Child")) { tNPCSpriteIndex = 2010; }
                        else if (tNPCRef.name.Equals("Male Goddess Baby")) { tNPCSpriteIndex = 2040; }
                        else if (tNPCRef.name.Equals("Male Goddess Toddler")) { tNPCSpriteIndex = 2070; }
                        else if (tNPCRef.name.Equals("Male Goddess Child")) { tNPCSpriteIndex = 2100; }
                        else if (tNPCRef.name.Equals("Female Goddess Baby")) { tNPCSpriteIndex = 2130; }
                        else if (tNPCRef.name.Equals("Female Goddess Toddler")) { tNPCSpriteIndex = 2160; }
                        else if (tNPCRef.name.Equals("Female Goddess Child")) { tNPCSpriteIndex = 2190; }
                        else if (tNPCRef.name.Equals("Male Magic Baby")) { tNPCSpriteIndex = 2220; }
                        else if (tNPCRef.name.Equals("Male Magic Toddler")) { tNPCSpriteIndex = 2250; }
                        else if (tNPCRef.name.Equals("Male Magic Child")) { tNPCSpriteIndex = 2280; }
                        else if (tNPCRef.name.Equals("Female Magic Baby")) { tNPCSpriteIndex = 2310; }
                        else if (tNPCRef.name.Equals("Female Magic Toddler")) { tNPCSpriteIndex = 2340; }
                        else if (tNPCRef.name.Equals("Female Magic Child")) { tNPCSpriteIndex = 2370; }
                        // The same version fallback as above, applied to the final index.
                        if (DialogPortraitVersion == 2)
                        {
                            if (DialogPortrait_Sprites_V2[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites_V2; } else { tFeatureSprites = DialogPortrait_Sprites; }
                        }
                        else if (DialogPortraitVersion == 1)
                        {
                            if (DialogPortrait_Sprites[tNPCSpriteIndex] != null) { tFeatureSprites = DialogPortrait_Sprites; } else { tFeatureSprites = DialogPortrait_Sprites_V2; }
                        }
                        tNPCObject.transform.GetChild(0).GetComponent<Image>().sprite = tFeatureSprites[tNPCSpriteIndex];
                        // The tint follows playerHasMet here too, so this last assignment decides
                        // the portrait colour in every case that reaches it.
                        tNPCObject.transform.GetChild(0).GetComponent<Image>().color = tNPCRef.playerHasMet ? Color.white : Color.black;
                    }
                    catch (System.Exception ex)
                    {
                        Debug.Log("An error occurred: " + ex.Message);
                    }

                    // A gift icon's sprite and item name are filled only when that gift is
                    // unlocked; a locked slot keeps the prefab's sprite and is blacked out below.
                    // Enumerable.Single throws if no sprite, or more than one, in the atlas has
                    // that exact name, and this call is outside the try, so it ends the whole
                    // method.
                    if (tNPCRef.favoriteGift1Unlocked)
                    {
                        string tFavItem1 = tNPCRef.favoriteGift1Name;

                        Sprite tFavItemSprite1 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tFavItem1);
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = tFavItemSprite1;
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<ItemData>().itemName = tFavItem1;
                    }
                    if (tNPCRef.favoriteGift2Unlocked)
                    {
                        string tFavItem2 = tNPCRef.favoriteGift2Name;

                        Sprite tFavItemSprite2 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tFavItem2);
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<Image>().sprite = tFavItemSprite2;
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<ItemData>().itemName = tFavItem2;
                    }
                    // Colour and the RecipeBookHover unlocked flag are set in a separate pass so
                    // that both locked and unlocked slots are set every time, whatever the prefab
                    // held.
                    if (tNPCRef.favoriteGift1Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(1).transform.GetChild(0).GetComponent<RecipeBookHover>().unlocked = false;
                    }
                    if (tNPCRef.favoriteGift2Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(1).transform.GetChild(1).GetComponent<RecipeBookHover>().unlocked = false;
                    }

                    // Any recipe with a non-empty name gets its icon whether or not it is
                    // unlocked; the unlock state only decides the tint further down. Each name
                    // must match exactly one atlas sprite, as with the gifts.
                    if(tNPCRef.recipe1Name.Equals("") == false)
                    {
                        string tRecipeItem1 = tNPCRef.recipe1Name;

                        Sprite tRecipeItemSprite1 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tRecipeItem1);
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().sprite = tRecipeItemSprite1;
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<ItemData>().itemName = tRecipeItem1;
                    }
                    if (tNPCRef.recipe2Name.Equals("") == false)
                    {
                        string tRecipeItem2 = tNPCRef.recipe2Name;

                        Sprite tRecipeItemSprite2 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tRecipeItem2);
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<Image>().sprite = tRecipeItemSprite2;
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<ItemData>().itemName = tRecipeItem2;
                    }
                    if (tNPCRef.recipe3Name.Equals("") == false)
                    {
                        string tRecipeItem3 = tNPCRef.recipe3Name;

                        Sprite tRecipeItemSprite3 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tRecipeItem3);
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<Image>().sprite = tRecipeItemSprite3;
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<ItemData>().itemName = tRecipeItem3;
                    }
                    if (tNPCRef.recipe4Name.Equals("") == false)
                    {
                        string tRecipeItem4 = tNPCRef.recipe4Name;

                        Sprite tRecipeItemSprite4 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == tRecipeItem4);
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<Image>().sprite = tRecipeItemSprite4;
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<ItemData>().itemName = tRecipeItem4;
                    }

                    // Copies the unlocked state of every RecipeInfo under
                    // referenceToRecipeListInfo whose recipeName matches one of the four recipe
                    // names back onto the NPCStats. The checks are else-if, so one RecipeInfo
                    // updates only the first recipe field it matches. Recipes with no matching
                    // RecipeInfo keep their stored flag.
                    for (int i2 = 0; i2 < referenceToRecipeListInfo.transform.childCount; i2++)
                    {
                        RecipeInfo tRecipeInfoRef_ = referenceToRecipeListInfo.transform.GetChild(i2).GetComponent<RecipeInfo>();
                        if (tNPCRef.recipe1Name.Equals(tRecipeInfoRef_.recipeName))
                        {
                            tNPCRef.recipe1Unlocked = tRecipeInfoRef_.unlocked;
                        }
                        else if (tNPCRef.recipe2Name.Equals(tRecipeInfoRef_.recipeName))
                        {
                            tNPCRef.recipe2Unlocked = tRecipeInfoRef_.unlocked;
                        }
                        else if (tNPCRef.recipe3Name.Equals(tRecipeInfoRef_.recipeName))
                        {
                            tNPCRef.recipe3Unlocked = tRecipeInfoRef_.unlocked;
                        }
                        else if (tNPCRef.recipe4Name.Equals(tRecipeInfoRef_.recipeName))
                        {
                            tNPCRef.recipe4Unlocked = tRecipeInfoRef_.unlocked;
                        }
                    }
                    // Tints and hover flags are set from the flags just synced, so this must run
                    // after the loop above.
                    if (tNPCRef.recipe1Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).GetComponent<RecipeBookHover>().unlocked = false;
                    }
                    if (tNPCRef.recipe2Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).GetComponent<RecipeBookHover>().unlocked = false;
                    }
                    if (tNPCRef.recipe3Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).GetComponent<RecipeBookHover>().unlocked = false;
                    }
                    if (tNPCRef.recipe4Unlocked == true)
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).GetComponent<RecipeBookHover>().unlocked = false; ;
                    }

                    // if it's a toddler or a baby or a child, have the image for any recipe, hidden
                    if (tNPCRef.name.Contains("Baby") || tNPCRef.name.Contains("Toddler") || tNPCRef.name.Contains("Child") || tNPCRef.name.Contains("Pickle") || tNPCRef.name.Contains("Mr. Mochi"))
                    {
                        // The slots are deactivated after their tint and flag have been set, so
                        // those values stay on the hidden objects.
                        tNPCObject.transform.GetChild(2).transform.GetChild(0).transform.gameObject.SetActive(false);
                        tNPCObject.transform.GetChild(2).transform.GetChild(1).transform.gameObject.SetActive(false);
                        tNPCObject.transform.GetChild(2).transform.GetChild(2).transform.gameObject.SetActive(false);
                        tNPCObject.transform.GetChild(2).transform.GetChild(3).transform.gameObject.SetActive(false);
                    }

                    if (tNPCRef.playerHasMet == true)
                    {
                        // Both branches show element 20 of the sprites array on the first
                        // npcAnimation found in the NPC's children; only the tint differs between
                        // met and unmet.
                        tNPCObject.transform.GetChild(3).GetComponent<Image>().sprite = tNPCRef.GetComponentInChildren<npcAnimation>().sprites[20];
                        tNPCObject.transform.GetChild(3).GetComponent<Image>().color = Color.white;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(3).GetComponent<Image>().sprite = tNPCRef.GetComponentInChildren<npcAnimation>().sprites[20];
                        tNPCObject.transform.GetChild(3).GetComponent<Image>().color = Color.black;
                    }

                    // At 10 or more hearts, child 10 is shown and every icon in the heart row
                    // (child 4) is hidden. Below 10 the row is shown and filled in.
                    if (tTotalHeartLevel_ >= 10)
                    {
                        tNPCObject.transform.GetChild(10).transform.gameObject.SetActive(true);
                        for (int i2 = 0; i2 <= tNPCObject.transform.GetChild(4).childCount - 1; i2++)
                        {
                            tNPCObject.transform.GetChild(4).GetChild(i2).gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(10).transform.gameObject.SetActive(false);
                        for (int i2 = 0; i2 <= tNPCObject.transform.GetChild(4).childCount - 1; i2++)
                        {
                            tNPCObject.transform.GetChild(4).GetChild(i2).gameObject.SetActive(true);
                        }

                        // The first icon gets the sprite for the whole-number part of the level.
                        // For example, 4.5 falls through to the "< 5" test and uses
                        // heartLevelIconSprites[4]. Inside this branch the level is always below
                        // 10, so the final else is never reached.
                        if (tTotalHeartLevel_ < 1) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[0]; }
                        else if (tTotalHeartLevel_ < 2) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[1]; }
                        else if (tTotalHeartLevel_ < 3) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[2]; }
                        else if (tTotalHeartLevel_ < 4) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[3]; }
                        else if (tTotalHeartLevel_ < 5) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[4]; }
                        else if (tTotalHeartLevel_ < 6) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[5]; }
                        else if (tTotalHeartLevel_ < 7) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[6]; }
                        else if (tTotalHeartLevel_ < 8) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[7]; }
                        else if (tTotalHeartLevel_ < 9) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[8]; }
                        else if (tTotalHeartLevel_ < 10) { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[9]; }
                        else { tNPCObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = heartLevelIconSprites[7]; }

                        // For a met NPC the level is split into a whole part and one decimal
                        // digit. For example, 3.4 gives 3 and a difference of about 0.4, times 10
                        // is 4. Every icon is then reset to the peg sprite, and icons 0 through 4
                        // get heartLevelIconSprites[3].
                        if (tNPCRef.playerHasMet == true)
                        {
                            int tHeartLevelTens = (int)(Math.Truncate(tTotalHeartLevel_));
                            float tDecimalNumber = (tTotalHeartLevel_ - tHeartLevelTens);

                            int tHeartLevelSingles = (int)(tDecimalNumber * 10);
                            // When the difference equals 0.9f exactly, the digit is forced to 9
                            // rather than taken from the truncated product.
                            if (tDecimalNumber == 0.9f) { tHeartLevelSingles = 9; }

                            for (int i2 = 0; i2 <= tNPCObject.transform.GetChild(4).childCount - 1; i2++)
                            {
                                tNPCObject.transform.GetChild(4).GetChild(i2).GetComponent<Image>().sprite = heartLevelIconSpritePeg;
                            }
                            // The loop bound is inclusive, so a digit of d fills d + 1 icons, and
                            // the row needs at least d + 1 children. A digit of 9 needs all ten. A
                            // negative level would truncate to a negative sprite index.
                            for (int i2 = 0; i2 <= tHeartLevelSingles; i2++)
                            {
                                tNPCObject.transform.GetChild(4).GetChild(i2).GetComponent<Image>().sprite = heartLevelIconSprites[(int)(Math.Truncate(tTotalHeartLevel_))];
                            }
                        }
                        else
                        {
                            // For an unmet NPC, icons 0 to 9 are tinted black and keep the sprite
                            // set above. This assumes the row has at least ten children.
                            for (int i2 = 0; i2 <= 9; i2++)
                            {
                                tNPCObject.transform.GetChild(4).GetChild(i2).GetComponent<Image>().color = Color.black;
                            }
                        }
                    }
                    // Seasons 0 to 3 map to a name followed by the day. For example, season 2, day
                    // 14 gives "Autumn 14". Any other season value leaves the hover text empty
                    // while the slot is still shown unlocked.
                    if (tNPCRef.birthdayUnlockedOnCalendar == true)
                    {
                        tNPCObject.transform.GetChild(5).GetComponent<Image>().color = Color.white;
                        string tStringBirthdayText = "";
                        if (tNPCRef.birthdaySeason == 0) { tStringBirthdayText = "Spring " + tNPCRef.birthdayDay.ToString(); }
                        else if (tNPCRef.birthdaySeason == 1) { tStringBirthdayText = "Summer " + tNPCRef.birthdayDay.ToString(); }
                        else if (tNPCRef.birthdaySeason == 2) { tStringBirthdayText = "Autumn " + tNPCRef.birthdayDay.ToString(); }
                        else if (tNPCRef.birthdaySeason == 3) { tStringBirthdayText = "Winter " + tNPCRef.birthdayDay.ToString(); }


                        tNPCObject.transform.GetChild(5).GetComponent<ItemData>().itemName = tStringBirthdayText;
                        tNPCObject.transform.GetChild(5).GetComponent<RecipeBookHover>().unlocked = true;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(5).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(5).GetComponent<RecipeBookHover>().unlocked = false;
                    }

                    // The shown name is the GameObject name unless a custom name applies. The
                    // dog's custom name is used for the NPC named "Munger", and the baby custom
                    // name for any name with a child stage in it. An empty custom name keeps the
                    // GameObject name. Unmet NPCs show "Unknown" instead.
                    string tNPCname = tNPCRef.name;
                    if (tNPCRef.name.Equals("Munger"))
                    {
                        if (CustomName_ForYourDog.Equals("") == false)
                        {
                            tNPCname = CustomName_ForYourDog;
                        }
                    }
                    else if (tNPCRef.name.Contains("Baby") || tNPCRef.name.Contains("Toddler") || tNPCRef.name.Contains("Child"))
                    {
                        if (CustomName_ForYourBaby.Equals("") == false)
                        {
                            tNPCname = CustomName_ForYourBaby;
                        }
                    }

                    if (tNPCRef.playerHasMet == true)
                    {
                        tNPCObject.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = tNPCname;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = "Unknown";
                    }

                    // The first matching rule sets the age line. Pets get age plus a doggy or cat
                    // years label. Child stages get a running day count with no profession line.
                    // Two named NPCs get an unknown age. Everyone else gets age and profession.
                    // Because these are Contains tests, a name holding a pet keyword takes the pet
                    // rule before the child rules.
                    if (tNPCRef.playerHasMet == true)
                    {   
                        if (tNPCRef.name.Contains("Munger")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + tNPCRef.age.ToString() + " " + TRRef.T("doggy years") + "\n" + TRRef.T(tNPCRef.profession); }
                        else if (tNPCRef.name.Contains("Pickle") || tNPCRef.name.Contains("Mr. Mochi")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + tNPCRef.age.ToString() + " " + TRRef.T("cat years") + "\n" + TRRef.T(tNPCRef.profession); }

                        else if (tNPCRef.name.Contains("Baby")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + DaysYouHaveHadABaby.ToString() + " " + TRRef.T("days") + "\n"; }
                        else if (tNPCRef.name.Contains("Toddler")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + (DaysYouHaveHadABaby + DaysYouHaveHadAToddler).ToString() + " " + TRRef.T("days") + "\n"; }
                        else if (tNPCRef.name.Contains("Child")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + (DaysYouHaveHadABaby + DaysYouHaveHadAToddler + DaysYouHaveHadAChild).ToString() + " " + TRRef.T("days") + "\n"; }

                        else if (tNPCRef.name.Contains("Mia")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age: Unknown", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + "\n" + TRRef.T(tNPCRef.profession); }
                        else if (tNPCRef.name.Contains("Sayaka")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age: Unknown", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + "\n" + TRRef.T(tNPCRef.profession); }

                        else { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + tNPCRef.age.ToString() + "\n" + TRRef.T(tNPCRef.profession); }
                        // Meeting the NPC unlocks its home and relationship slots on the NPCStats
                        // itself. The checks further down read these flags, so they must be
                        // written before those checks run.
                        tNPCRef.homeLocationUnlocked = true;
                        tNPCRef.relationshipStatusUnlocked = true;
                    }
                    else
                    {
                        // An unmet NPC gets placeholder age and profession text, and both flags
                        // are cleared on every rebuild.
                        tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age: ?", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + "\n" + TRRef.T("Profession: ?");

                        tNPCRef.homeLocationUnlocked = false;
                        tNPCRef.relationshipStatusUnlocked = false;
                    }

                    // For the spouse, once YouHaveABaby is set, this replaces the age line written
                    // above with age plus a parent label chosen by gender. This happens even if
                    // the NPC is unmet, and any gender other than "Male" gets the second label.
                    if (tNPCRef.name.Equals(NameOfNPCPlayerIsMarriedTo) && YouHaveABaby == true)
                    {
                        if (tNPCRef.gender.Equals("Male")) { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + tNPCRef.age.ToString() + "\n" + TRRef.T("Dad"); }
                        else { tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = TRRef.T("Age:", tNPCObject.transform.GetChild(7).GetComponent<TextMeshProUGUI>()) + " " + tNPCRef.age.ToString() + "\n" + TRRef.T("Mom"); }
                    }

                    // The home hover text comes from homeLocation passed through TRRef.T, except
                    // for "Munger", whose text is built from the shown name (custom or default)
                    // with a dog-house suffix.
                    if (tNPCRef.homeLocationUnlocked == true)
                    {
                        tNPCObject.transform.GetChild(8).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(8).GetComponent<RecipeBookHover>().unlocked = true;

                        tNPCObject.transform.GetChild(8).GetComponent<RecipeBookHover>().info = TRRef.T(tNPCRef.homeLocation);
                        if (tNPCRef.name.Equals("Munger")) { tNPCObject.transform.GetChild(8).GetComponent<RecipeBookHover>().info = tNPCname + TRRef.T("'s Dog House"); }
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(8).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(8).GetComponent<RecipeBookHover>().unlocked = false;
                    }

                    // Child stages always get "Your Home" as hover text, set after the block
                    // above, whether or not the slot is unlocked.
                    if (tNPCRef.name.Contains("Baby") || tNPCRef.name.Contains("Toddler") || tNPCRef.name.Contains("Child"))
                    {
                        tNPCObject.transform.GetChild(8).GetComponent<RecipeBookHover>().info = "Your Home";
                    }

                    // Pets and child stages have the relationship slot hidden. The block below
                    // still sets its tint, flag and sprite.
                    if (tNPCRef.name.Equals("Munger") || tNPCRef.name.Equals("Boo") || tNPCRef.name.Equals("Guma") || tNPCRef.name.Equals("Pickle") || tNPCRef.name.Equals("Mr. Mochi") || tNPCRef.name.Contains("Baby") || tNPCRef.name.Contains("Toddler") || tNPCRef.name.Contains("Child"))
                    {
                        tNPCObject.transform.GetChild(9).gameObject.SetActive(false);
                    }
                    else { tNPCObject.transform.GetChild(9).gameObject.SetActive(true); }

                    // The hover shows the raw status text, and the icon name comes from keyword
                    // tests applied in order, so a later match overrides an earlier one. For
                    // example, a status containing both "Dating" and "Married" ends as "Married",
                    // and one containing "Widow" always ends as "Widowed". With no keyword,
                    // "Single" is used.
                    if (tNPCRef.relationshipStatusUnlocked == true)
                    {
                        tNPCObject.transform.GetChild(9).GetComponent<Image>().color = Color.white;
                        tNPCObject.transform.GetChild(9).GetComponent<RecipeBookHover>().unlocked = true; // cuz this is the relationship status
                        tNPCObject.transform.GetChild(9).GetComponent<RecipeBookHover>().info = tNPCRef.relationshipStatus;

                        string RelationshipIconName = "Single";
                        if (tNPCRef.relationshipStatus.Contains("Dating"))
                        {
                            RelationshipIconName = "Dating";
                        }
                        if (tNPCRef.relationshipStatus.Contains("Engaged"))
                        {
                            RelationshipIconName = "Engaged";
                        }
                        if (tNPCRef.relationshipStatus.Contains("Married"))
                        {
                            RelationshipIconName = "Married";
                        }
                        if (tNPCRef.relationshipStatus.Contains("Separated"))
                        {
                            RelationshipIconName = "Separated";
                        }
                        if (tNPCRef.relationshipStatus.Contains("Widow"))
                        {
                            RelationshipIconName = "Widowed";
                        }

                        // The chosen icon name must match exactly one atlas sprite, or Single
                        // throws.
                        Sprite tRelationshipStatusSprite = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == RelationshipIconName);
                        tNPCObject.transform.GetChild(9).GetComponent<Image>().sprite = tRelationshipStatusSprite;
                    }
                    else
                    {
                        tNPCObject.transform.GetChild(9).GetComponent<Image>().color = Color.black;
                        tNPCObject.transform.GetChild(9).GetComponent<RecipeBookHover>().unlocked = false;

                        // A locked slot shows the sprite named "Unknown Relationship" in black,
                        // which also must be unique in the atlas.
                        Sprite tRelationshipStatusSprite = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == "Unknown Relationship");
                        tNPCObject.transform.GetChild(9).GetComponent<Image>().sprite = tRelationshipStatusSprite;
                    }
                }
            }
        }
    }

}
