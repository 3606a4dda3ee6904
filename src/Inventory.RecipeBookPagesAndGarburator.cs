/*
 * Part of the Inventory MonoBehaviour that covers four areas: character-creation appearance, the
 * recipe book window, the food garburator and the fishing-minigame bearings. Appearance methods
 * turn colour-type indices on the playerStats component into normalized RGB fields, or step hair
 * and body indices with wraparound, and then restart the player sprite rebuild coroutine so the
 * change shows. The recipe book toggle swaps gameState between 900 and 50 and hides or shows the
 * other GUI panels. Garburator and bearing actions share clickDelayCounter as a click throttle:
 * each acts only once the counter is past its threshold and sets it back to 0.
 */
using System;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using IngameDebugConsole;
using UnityEngine.EventSystems;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Writes every colour channel on playerStatsReference from its matching *ColorType index, then
    /// rebuilds the sprite once. Each channel is stored as a 0–1 float, so each byte value is
    /// divided by 255. If an index has no matching branch, that part keeps the RGB it already had.
    /// Unlike the arrow handlers, this method does not fetch playerStatsReference when it is null,
    /// so callers must make sure it is set first.
    /// </summary>
    public void CharacterSelectionScreen_SetColorsBasedOnType()
    {
        // Skin has seven entries, indices 0–6. Index 0 is pure white (1,1,1), which leaves the
        // sprite untinted if it is used as a multiply colour. For example, type 1 gives R =
        // 245/255 ≈ 0.961, G = 205/255 ≈ 0.804 and B = 175/255 ≈ 0.686.
        if (playerStatsReference.skinColorType == 0) { playerStatsReference.skinColorR = 1; playerStatsReference.skinColorG = 1; playerStatsReference.skinColorB = 1; } else if (playerStatsReference.skinColorType == 1) { playerStatsReference.skinColorR = 245f / 255f; playerStatsReference.skinColorG = 205f / 255f; playerStatsReference.skinColorB = 175f / 255f; } else if (playerStatsReference.skinColorType == 2) { playerStatsReference.skinColorR = 232f / 255f; playerStatsReference.skinColorG = 180f / 255f; playerStatsReference.skinColorB = 151f / 255f; } else if (playerStatsReference.skinColorType == 3) { playerStatsReference.skinColorR = 198f / 255f; playerStatsReference.skinColorG = 136f / 255f; playerStatsReference.skinColorB = 111f / 255f; } else if (playerStatsReference.skinColorType == 4) { playerStatsReference.skinColorR = 173f / 255f; playerStatsReference.skinColorG = 116f / 255f; playerStatsReference.skinColorB = 95f / 255f; } else if (playerStatsReference.skinColorType == 5) { playerStatsReference.skinColorR = 149f / 255f; playerStatsReference.skinColorG = 99f / 255f; playerStatsReference.skinColorB = 81f / 255f; } else if (playerStatsReference.skinColorType == 6) { playerStatsReference.skinColorR = 124f / 255f; playerStatsReference.skinColorG = 82f / 255f; playerStatsReference.skinColorB = 67f / 255f; }



        // Eye colour has thirteen entries, indices 0–12. Entries 1–12 are the same palette that
        // hair, shirt and pants use. Only index 0 is different for each part.
        if (playerStatsReference.eyeColorType == 0) { playerStatsReference.eyeColorR = 24f / 255f; playerStatsReference.eyeColorG = 102f / 255f; playerStatsReference.eyeColorB = 128f / 255f; } else if (playerStatsReference.eyeColorType == 1) { playerStatsReference.eyeColorR = 255f / 255f; playerStatsReference.eyeColorG = 167f / 255f; playerStatsReference.eyeColorB = 0f / 255f; } else if (playerStatsReference.eyeColorType == 2) { playerStatsReference.eyeColorR = 255f / 255f; playerStatsReference.eyeColorG = 249f / 255f; playerStatsReference.eyeColorB = 0f / 255f; } else if (playerStatsReference.eyeColorType == 3) { playerStatsReference.eyeColorR = 122f / 255f; playerStatsReference.eyeColorG = 226f / 255f; playerStatsReference.eyeColorB = 17f / 255f; } else if (playerStatsReference.eyeColorType == 4) { playerStatsReference.eyeColorR = 0f / 255f; playerStatsReference.eyeColorG = 234f / 255f; playerStatsReference.eyeColorB = 213f / 255f; } else if (playerStatsReference.eyeColorType == 5) { playerStatsReference.eyeColorR = 0f / 255f; playerStatsReference.eyeColorG = 147f / 255f; playerStatsReference.eyeColorB = 222f / 255f; } else if (playerStatsReference.eyeColorType == 6) { playerStatsReference.eyeColorR = 0f / 255f; playerStatsReference.eyeColorG = 14f / 255f; playerStatsReference.eyeColorB = 148f / 255f; } else if (playerStatsReference.eyeColorType == 7) { playerStatsReference.eyeColorR = 162f / 255f; playerStatsReference.eyeColorG = 0f / 255f; playerStatsReference.eyeColorB = 173f / 255f; } else if (playerStatsReference.eyeColorType == 8) { playerStatsReference.eyeColorR = 255f / 255f; playerStatsReference.eyeColorG = 98f / 255f; playerStatsReference.eyeColorB = 161f / 255f; } else if (playerStatsReference.eyeColorType == 9) { playerStatsReference.eyeColorR = 156f / 255f; playerStatsReference.eyeColorG = 98f / 255f; playerStatsReference.eyeColorB = 60f / 255f; } else if (playerStatsReference.eyeColorType == 10) { playerStatsReference.eyeColorR = 249f / 255f; playerStatsReference.eyeColorG = 249f / 255f; playerStatsReference.eyeColorB = 249f / 255f; } else if (playerStatsReference.eyeColorType == 11) { playerStatsReference.eyeColorR = 159f / 255f; playerStatsReference.eyeColorG = 159f / 255f; playerStatsReference.eyeColorB = 159f / 255f; } else if (playerStatsReference.eyeColorType == 12) { playerStatsReference.eyeColorR = 41f / 255f; playerStatsReference.eyeColorG = 41f / 255f; playerStatsReference.eyeColorB = 41f / 255f; }


        #region Interior Hair Colors

        // Hair uses the shared 1–12 palette with its own index 0. A hairColorType of 13 or higher,
        // or a negative one, matches no branch and keeps the old hair RGB.
        if (playerStatsReference.hairColorType == 0) { playerStatsReference.hairColorR = 223f / 255f; playerStatsReference.hairColorG = 116f / 255f; playerStatsReference.hairColorB = 85f / 255f; } else if (playerStatsReference.hairColorType == 1) { playerStatsReference.hairColorR = 255f / 255f; playerStatsReference.hairColorG = 167f / 255f; playerStatsReference.hairColorB = 0f / 255f; } else if (playerStatsReference.hairColorType == 2) { playerStatsReference.hairColorR = 255f / 255f; playerStatsReference.hairColorG = 249f / 255f; playerStatsReference.hairColorB = 0f / 255f; } else if (playerStatsReference.hairColorType == 3) { playerStatsReference.hairColorR = 122f / 255f; playerStatsReference.hairColorG = 226f / 255f; playerStatsReference.hairColorB = 17f / 255f; } else if (playerStatsReference.hairColorType == 4) { playerStatsReference.hairColorR = 0f / 255f; playerStatsReference.hairColorG = 234f / 255f; playerStatsReference.hairColorB = 213f / 255f; } else if (playerStatsReference.hairColorType == 5) { playerStatsReference.hairColorR = 0f / 255f; playerStatsReference.hairColorG = 147f / 255f; playerStatsReference.hairColorB = 222f / 255f; } else if (playerStatsReference.hairColorType == 6) { playerStatsReference.hairColorR = 0f / 255f; playerStatsReference.hairColorG = 14f / 255f; playerStatsReference.hairColorB = 148f / 255f; } else if (playerStatsReference.hairColorType == 7) { playerStatsReference.hairColorR = 162f / 255f; playerStatsReference.hairColorG = 0f / 255f; playerStatsReference.hairColorB = 173f / 255f; } else if (playerStatsReference.hairColorType == 8) { playerStatsReference.hairColorR = 255f / 255f; playerStatsReference.hairColorG = 98f / 255f; playerStatsReference.hairColorB = 161f / 255f; } else if (playerStatsReference.hairColorType == 9) { playerStatsReference.hairColorR = 156f / 255f; playerStatsReference.hairColorG = 98f / 255f; playerStatsReference.hairColorB = 60f / 255f; } else if (playerStatsReference.hairColorType == 10) { playerStatsReference.hairColorR = 249f / 255f; playerStatsReference.hairColorG = 249f / 255f; playerStatsReference.hairColorB = 249f / 255f; } else if (playerStatsReference.hairColorType == 11) { playerStatsReference.hairColorR = 159f / 255f; playerStatsReference.hairColorG = 159f / 255f; playerStatsReference.hairColorB = 159f / 255f; } else if (playerStatsReference.hairColorType == 12) { playerStatsReference.hairColorR = 41f / 255f; playerStatsReference.hairColorG = 41f / 255f; playerStatsReference.hairColorB = 41f / 255f; }

        #endregion


        // Shirt colour uses the same thirteen-entry layout as hair: its own entry at 0, then the
        // shared palette.
        if (playerStatsReference.bodyShirtColorType == 0) { playerStatsReference.bodyShirtColorR = 223f / 255f; playerStatsReference.bodyShirtColorG = 85f / 255f; playerStatsReference.bodyShirtColorB = 91f / 255f; } else if (playerStatsReference.bodyShirtColorType == 1) { playerStatsReference.bodyShirtColorR = 255f / 255f; playerStatsReference.bodyShirtColorG = 167f / 255f; playerStatsReference.bodyShirtColorB = 0f / 255f; } else if (playerStatsReference.bodyShirtColorType == 2) { playerStatsReference.bodyShirtColorR = 255f / 255f; playerStatsReference.bodyShirtColorG = 249f / 255f; playerStatsReference.bodyShirtColorB = 0f / 255f; } else if (playerStatsReference.bodyShirtColorType == 3) { playerStatsReference.bodyShirtColorR = 122f / 255f; playerStatsReference.bodyShirtColorG = 226f / 255f; playerStatsReference.bodyShirtColorB = 17f / 255f; } else if (playerStatsReference.bodyShirtColorType == 4) { playerStatsReference.bodyShirtColorR = 0f / 255f; playerStatsReference.bodyShirtColorG = 234f / 255f; playerStatsReference.bodyShirtColorB = 213f / 255f; } else if (playerStatsReference.bodyShirtColorType == 5) { playerStatsReference.bodyShirtColorR = 0f / 255f; playerStatsReference.bodyShirtColorG = 147f / 255f; playerStatsReference.bodyShirtColorB = 222f / 255f; } else if (playerStatsReference.bodyShirtColorType == 6) { playerStatsReference.bodyShirtColorR = 0f / 255f; playerStatsReference.bodyShirtColorG = 14f / 255f; playerStatsReference.bodyShirtColorB = 148f / 255f; } else if (playerStatsReference.bodyShirtColorType == 7) { playerStatsReference.bodyShirtColorR = 162f / 255f; playerStatsReference.bodyShirtColorG = 0f / 255f; playerStatsReference.bodyShirtColorB = 173f / 255f; } else if (playerStatsReference.bodyShirtColorType == 8) { playerStatsReference.bodyShirtColorR = 255f / 255f; playerStatsReference.bodyShirtColorG = 98f / 255f; playerStatsReference.bodyShirtColorB = 161f / 255f; } else if (playerStatsReference.bodyShirtColorType == 9) { playerStatsReference.bodyShirtColorR = 156f / 255f; playerStatsReference.bodyShirtColorG = 98f / 255f; playerStatsReference.bodyShirtColorB = 60f / 255f; } else if (playerStatsReference.bodyShirtColorType == 10) { playerStatsReference.bodyShirtColorR = 249f / 255f; playerStatsReference.bodyShirtColorG = 249f / 255f; playerStatsReference.bodyShirtColorB = 249f / 255f; } else if (playerStatsReference.bodyShirtColorType == 11) { playerStatsReference.bodyShirtColorR = 159f / 255f; playerStatsReference.bodyShirtColorG = 159f / 255f; playerStatsReference.bodyShirtColorB = 159f / 255f; } else if (playerStatsReference.bodyShirtColorType == 12) { playerStatsReference.bodyShirtColorR = 41f / 255f; playerStatsReference.bodyShirtColorG = 41f / 255f; playerStatsReference.bodyShirtColorB = 41f / 255f; }


        // Pants colour follows the same layout, with its own blue-toned entry at index 0.
        if (playerStatsReference.pantsColorType == 0) { playerStatsReference.pantsColorR = 33f / 255f; playerStatsReference.pantsColorG = 140f / 255f; playerStatsReference.pantsColorB = 171f / 255f; } else if (playerStatsReference.pantsColorType == 1) { playerStatsReference.pantsColorR = 255f / 255f; playerStatsReference.pantsColorG = 167f / 255f; playerStatsReference.pantsColorB = 0f / 255f; } else if (playerStatsReference.pantsColorType == 2) { playerStatsReference.pantsColorR = 255f / 255f; playerStatsReference.pantsColorG = 249f / 255f; playerStatsReference.pantsColorB = 0f / 255f; } else if (playerStatsReference.pantsColorType == 3) { playerStatsReference.pantsColorR = 122f / 255f; playerStatsReference.pantsColorG = 226f / 255f; playerStatsReference.pantsColorB = 17f / 255f; } else if (playerStatsReference.pantsColorType == 4) { playerStatsReference.pantsColorR = 0f / 255f; playerStatsReference.pantsColorG = 234f / 255f; playerStatsReference.pantsColorB = 213f / 255f; } else if (playerStatsReference.pantsColorType == 5) { playerStatsReference.pantsColorR = 0f / 255f; playerStatsReference.pantsColorG = 147f / 255f; playerStatsReference.pantsColorB = 222f / 255f; } else if (playerStatsReference.pantsColorType == 6) { playerStatsReference.pantsColorR = 0f / 255f; playerStatsReference.pantsColorG = 14f / 255f; playerStatsReference.pantsColorB = 148f / 255f; } else if (playerStatsReference.pantsColorType == 7) { playerStatsReference.pantsColorR = 162f / 255f; playerStatsReference.pantsColorG = 0f / 255f; playerStatsReference.pantsColorB = 173f / 255f; } else if (playerStatsReference.pantsColorType == 8) { playerStatsReference.pantsColorR = 255f / 255f; playerStatsReference.pantsColorG = 98f / 255f; playerStatsReference.pantsColorB = 161f / 255f; } else if (playerStatsReference.pantsColorType == 9) { playerStatsReference.pantsColorR = 156f / 255f; playerStatsReference.pantsColorG = 98f / 255f; playerStatsReference.pantsColorB = 60f / 255f; } else if (playerStatsReference.pantsColorType == 10) { playerStatsReference.pantsColorR = 249f / 255f; playerStatsReference.pantsColorG = 249f / 255f; playerStatsReference.pantsColorB = 249f / 255f; } else if (playerStatsReference.pantsColorType == 11) { playerStatsReference.pantsColorR = 159f / 255f; playerStatsReference.pantsColorG = 159f / 255f; playerStatsReference.pantsColorB = 159f / 255f; } else if (playerStatsReference.pantsColorType == 12) { playerStatsReference.pantsColorR = 41f / 255f; playerStatsReference.pantsColorG = 41f / 255f; playerStatsReference.pantsColorB = 41f / 255f; }


        // Clothing details have only one defined entry. Any clothingDetailsColorType other than 0
        // leaves the details RGB unchanged.
        if (playerStatsReference.clothingDetailsColorType == 0) { playerStatsReference.clothingDetailsColorR = 249f / 255f; playerStatsReference.clothingDetailsColorG = 226f / 255f; playerStatsReference.clothingDetailsColorB = 102f / 255f; }


        // Shoes use a separate nine-entry palette, indices 0–8, that is not shared with the other
        // parts.
        if (playerStatsReference.shoesColorType == 0) { playerStatsReference.shoesColorR = 174f / 255f; playerStatsReference.shoesColorG = 86f / 255f; playerStatsReference.shoesColorB = 69f / 255f; } else if (playerStatsReference.shoesColorType == 1) { playerStatsReference.shoesColorR = 113f / 255f; playerStatsReference.shoesColorG = 99f / 255f; playerStatsReference.shoesColorB = 90f / 255f; } else if (playerStatsReference.shoesColorType == 2) { playerStatsReference.shoesColorR = 151f / 255f; playerStatsReference.shoesColorG = 121f / 255f; playerStatsReference.shoesColorB = 97f / 255f; } else if (playerStatsReference.shoesColorType == 3) { playerStatsReference.shoesColorR = 255f / 255f; playerStatsReference.shoesColorG = 245f / 255f; playerStatsReference.shoesColorB = 225f / 255f; } else if (playerStatsReference.shoesColorType == 4) { playerStatsReference.shoesColorR = 9f / 255f; playerStatsReference.shoesColorG = 8f / 255f; playerStatsReference.shoesColorB = 6f / 255f; } else if (playerStatsReference.shoesColorType == 5) { playerStatsReference.shoesColorR = 106f / 255f; playerStatsReference.shoesColorG = 78f / 255f; playerStatsReference.shoesColorB = 66f / 255f; } else if (playerStatsReference.shoesColorType == 6) { playerStatsReference.shoesColorR = 141f / 255f; playerStatsReference.shoesColorG = 74f / 255f; playerStatsReference.shoesColorB = 67f / 255f; } else if (playerStatsReference.shoesColorType == 7) { playerStatsReference.shoesColorR = 227f / 255f; playerStatsReference.shoesColorG = 65f / 255f; playerStatsReference.shoesColorB = 50f / 255f; } else if (playerStatsReference.shoesColorType == 8) { playerStatsReference.shoesColorR = 0f / 255f; playerStatsReference.shoesColorG = 166f / 255f; playerStatsReference.shoesColorB = 140f / 255f; }


        // The rebuild starts only after all channels are written, so a single coroutine run sees
        // the full new colour set. The PlayerSpriteConstruction component is looked up in the
        // player's children on every call.
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));

    }

    /// <summary>
    /// Steps hairType forward by one and wraps it back to 0 after the gender-specific maximum. For
    /// example, with a maximum of 5, the values go 4 → 5 → 0. The rebuild is started before the
    /// sound plays.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowHair(int sfxType = 0)
    {
        // Fetches and caches playerStats from the player object on first use, so this handler
        // works even when nothing has assigned the reference yet.
        if (playerStatsReference == null) { playerStatsReference = playerReference.GetComponent<playerStats>(); }

        playerStatsReference.hairType++;
        // Only the exact string "Male" selects the male range. Any other gender value, including a
        // different letter case, uses the female maximum.
        if (playerStatsReference.gender.Equals("Male"))
        {
            // Because the check is done after the increment, a hairType already above the maximum
            // is also reset to 0, not just one that reaches maximum + 1.
            if (playerStatsReference.hairType > CharacterSelection_Hair_MaxRange) { playerStatsReference.hairType = 0; }
        }
        else
        {
            if (playerStatsReference.hairType > CharacterSelection_HairFemale_MaxRange) { playerStatsReference.hairType = 0; }
        }

        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));

        PlayCharacterSelectionSFX(sfxType);
    }
    /// <summary>
    /// Mirror of the right-arrow handler: it steps hairType back by one and wraps it from -1 to the
    /// gender-specific maximum.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowHair(int sfxType = 0)
    {
        if (playerStatsReference == null) { playerStatsReference = playerReference.GetComponent<playerStats>(); }

        // The decrement comes before the range check, so 0 becomes -1 and is then replaced by the
        // maximum.
        playerStatsReference.hairType--;
        if (playerStatsReference.gender.Equals("Male"))
        {
            // Only values below zero are caught here. A hairType above the male maximum, which can
            // happen after a gender switch from the female range, stays out of range when moving
            // left until it counts down.
            if (playerStatsReference.hairType < 0) { playerStatsReference.hairType = CharacterSelection_Hair_MaxRange; }
        }
        else
        {
            if (playerStatsReference.hairType < 0) { playerStatsReference.hairType = CharacterSelection_HairFemale_MaxRange; }
        }

        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));

        PlayCharacterSelectionSFX(sfxType);
    }
    /// <summary>
    /// Steps bodyType forward and wraps it to 0 after CharacterSelection_Body_MaxRange. One maximum
    /// covers both genders.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowBody(int sfxType = 0)
    {
        if (playerStatsReference == null) { playerStatsReference = playerReference.GetComponent<playerStats>(); }

        playerStatsReference.bodyType++;
        // For example, with a maximum of 3 the values run 2 → 3 → 0.
        if (playerStatsReference.bodyType > CharacterSelection_Body_MaxRange) { playerStatsReference.bodyType = 0; }

        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));

        PlayCharacterSelectionSFX(sfxType);
    }
    /// <summary>
    /// Steps bodyType back and wraps -1 to the maximum. Here the sound is played before the sprite
    /// rebuild starts, the reverse of the other arrow handlers.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowBody(int sfxType = 0)
    {
        if (playerStatsReference == null) { playerStatsReference = playerReference.GetComponent<playerStats>(); }

        playerStatsReference.bodyType--;
        // The wrap happens before the rebuild, so the coroutine never sees a negative bodyType.
        if (playerStatsReference.bodyType < 0) { playerStatsReference.bodyType = CharacterSelection_Body_MaxRange; }

        PlayCharacterSelectionSFX(sfxType);

        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
    }

    #region Recipe Book

    /// <summary>
    /// Deactivates every child of the pages container, so afterwards no recipe page is visible.
    /// </summary>
    void P_CloseAllRecipeBookPages()
    {
        // The loop uses childCount, so pages added to or removed from the container in the scene
        // are handled without changing this code.
        for (int i = 0; i < referenceToRecipeBook_Pages.transform.childCount; i++)
        {
            referenceToRecipeBook_Pages.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Activates the page at this child index without touching the others. An index outside the
    /// container's child range fails inside GetChild.
    /// </summary>
    void P_OpenRecipeBookPage(int pageNumber)
    {
        referenceToRecipeBook_Pages.transform.GetChild(pageNumber).gameObject.SetActive(true);
    }
    /// <summary>
    /// Closing all pages before opening the requested one leaves that page as the only active one,
    /// whichever page was shown before.
    /// </summary>
    public void OpenRecipeBookPage(int pageNumber)
    {
        P_CloseAllRecipeBookPages();
        P_OpenRecipeBookPage(pageNumber);
    }
    /// <summary>
    /// Toggles the recipe book on recipeBookOpen. Opening it closes the other menus, hides the HUD
    /// panels and rebuilds the table of contents. Closing it only hides the book GUI and sets
    /// gameState back to 50; it does not re-show the panels that opening hid.
    /// </summary>
    public void OpenCloseRecipeBookOnOff()
    {
        if (recipeBookOpen)
        {
            referenceAudioScript.PlaySFX("Pickup Item");
            recipeBookOpen = false;
            referenceToRecipeBookGUI.SetActive(false);
            // The return exits straight after the close branch. Nothing after the if/else runs
            // when closing.
            gameState = 50;

            return;
        }
        else
        {
            // Other menus are closed first, so their own closing logic cannot run after the book
            // is shown and override its state. The false argument is passed through to
            // closeAllMenus as it stands.
            closeAllMenus(false);
            referenceAudioScript.PlaySFX("Pickup Item");
            recipeBookOpen = true;
            referenceToRecipeBookGUI.SetActive(true);
            // gameState is set to 900 while the book is open. The close branch restores 50
            // unconditionally, not whatever value was there before.
            gameState = 900;

            // These four panels are hidden so they do not draw over the book.
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);

            // The table of contents is cleared and then regenerated on every opening, so it
            // reflects the recipe state at the time the book opens.
            ClearRecipeBook_TableOfContents();
            GenerateRecipeBook_TableOfContents();
            // The tab under child 0 is shown and the one under child 1 is hidden, so the book
            // always opens on its first tab.
            RecipeBook_TabsRef.transform.GetChild(0).gameObject.SetActive(true);
            RecipeBook_TabsRef.transform.GetChild(1).gameObject.SetActive(false);

            // Furniture edit mode is turned off and its UI hidden, so that mode cannot stay active
            // while the book has taken over input.
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
        }
    }

    #endregion

    #region Garburator (Food Trashcan)

    /// <summary>
    /// Garburates one unit of the item on the cursor and adds one "Garburated Food" to the
    /// inventory. Nothing happens unless the throttle counter is above 3 and an item is held.
    /// </summary>
    public void AddPickedUpItemToTrash() //Puts held item into trash, to get trash back
    {
        if (clickDelayCounter > 3)
        {
            if (itemIsPickedUp == true)
            {
                // Non-food items, and any item whose name contains "Garburated" (a case-sensitive
                // substring check), are refused with a denial sound. The counter is still reset,
                // so the refusal also starts the throttle.
                if (selectedInventoryItemReference.isFood == false || selectedInventoryItemReference.itemName.Contains("Garburated") == true)
                {
                    referenceAudioScript.PlaySFX("Pickaxe Denied");
                    clickDelayCounter = 0;
                    return;
                }
                else
                {
                    // The held stack is reduced by one and its count label refreshed. The label
                    // update happens before the empty check, so it runs even for the last unit.
                    selectedInventoryItemReference.stackAmt -= 1;
                    selectedInventoryItemReference.gameObject.GetComponentInChildren<TextMeshPro>().text = selectedInventoryItemReference.stackAmt.ToString();



                    // At one or fewer units the count text is cleared, so a single item shows no
                    // number. For example, a stack of 3 shows "2" after one use, shows nothing
                    // after a second, and is destroyed after a third.
                    if (selectedInventoryItemReference.stackAmt <= 1)
                    {
                        selectedInventoryItemReference.gameObject.GetComponentInChildren<TextMeshPro>().text = "";
                    }

                    // The popup shows the translated word "Garburated" followed by the translated
                    // item name. The item name is read before the object can be destroyed a few
                    // lines below.
                    addPopUpToList(selectedInventoryItemReference.itemName, 1, true, TRRef.T("Garburated") + " " + TRRef.T(selectedInventoryItemReference.itemName), false, 215);
                    // Each garburated unit adds 1 to the "Cooking Quest" card quest value. This
                    // happens only on the held-item path, not in AddToGarburator.
                    AddToCardQuestValue("Cooking Quest", 1, 2);
                    if (selectedInventoryItemReference.stackAmt <= 0)
                    {
                        // When the stack reaches 0, the object is destroyed and the held-item
                        // state is cleared with null, so later clicks see no picked-up item.
                        Destroy(selectedInventoryItemReference.gameObject);
                        SetAsNotItemIsPickedUp(null);
                    }
                    referenceAudioScript.PlaySFX("Garburator");
                    // Exactly one "Garburated Food" is added per accepted call, whatever the size
                    // of the stack that was fed in.
                    AddItemToInventory("Garburated Food", 1);

                    clickDelayCounter = 0;
                }
            }
        }
    }
    /// <summary>
    /// Garburates one unit of the item on the given object, with the same popup, sound and reward
    /// as AddPickedUpItemToTrash. This path does not check isFood or the "Garburated" name, does
    /// not update the count label, does not add quest progress, and does not clear the held-item
    /// state. GO must carry an ItemData component.
    /// </summary>
    public void AddToGarburator(GameObject GO)
    {
        if (clickDelayCounter > 3)
        {

            var IData = GO.GetComponent<ItemData>();

            IData.stackAmt -= 1;
            addPopUpToList(IData.itemName, 1, true, TRRef.T("Garburated") + " " + TRRef.T(IData.itemName), false, 215);

            if (IData.stackAmt <= 0)
            {
                // Only the item's GameObject is destroyed, at zero or fewer units. A stack that is
                // still positive keeps its object with the decremented stackAmt.
                Destroy(IData.gameObject);
            }
            referenceAudioScript.PlaySFX("Garburator");
            AddItemToInventory("Garburated Food", 1);

            clickDelayCounter = 0;
        }
    }

    #endregion

    #region Fishing Minigame - Bearings and Other Fish-Related

    /// <summary>
    /// Refreshes the five bearing icons in two steps. First it sets their scale from the
    /// bigger-bearings card bonus, then it shows the first bearingsRemaining icons and hides the
    /// rest. fishingBearingIndicators must hold at least five entries.
    /// </summary>
    public void UpdateBearingsRemainingGUI()
    {
        // While the bonus is active, every call adds a "Bigger Fishing Bearings." popup. This
        // method also runs after each dropped bearing, so the popup repeats on each drop.
        if (CardBonus_BiggerFishingBearings >= 1)
        {
            addPopUpToList("Card Pack", 1, true, "Bigger Fishing Bearings.", true, 215);
            // 0.0625 is 1.25 × 0.05, the normal icon scale. This matches the 1.25 scale that
            // DropBearing gives spawned bearings under the same bonus.
            float scaleSize = 0.0625f;
            fishingBearingIndicators[0].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[1].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[2].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[3].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[4].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
        }
        else
        {
            float scaleSize = 0.05f;
            fishingBearingIndicators[0].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[1].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[2].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[3].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
            fishingBearingIndicators[4].GetComponent<RectTransform>().localScale = new Vector3(scaleSize, scaleSize, scaleSize);
        }
        // The count maps straight to visible icons: icons 0 to bearingsRemaining - 1 are active
        // and the rest are inactive. A value above 5 or below 0 matches none of these branches and
        // leaves visibility as it was.
        if (bearingsRemaining == 5)
        {
            fishingBearingIndicators[0].SetActive(true);
            fishingBearingIndicators[1].SetActive(true);
            fishingBearingIndicators[2].SetActive(true);
            fishingBearingIndicators[3].SetActive(true);
            fishingBearingIndicators[4].SetActive(true);
        }
        if (bearingsRemaining == 4)
        {
            fishingBearingIndicators[0].SetActive(true);
            fishingBearingIndicators[1].SetActive(true);
            fishingBearingIndicators[2].SetActive(true);
            fishingBearingIndicators[3].SetActive(true);
            fishingBearingIndicators[4].SetActive(false);
        }
        if (bearingsRemaining == 3)
        {
            fishingBearingIndicators[0].SetActive(true);
            fishingBearingIndicators[1].SetActive(true);
            fishingBearingIndicators[2].SetActive(true);
            fishingBearingIndicators[3].SetActive(false);
            fishingBearingIndicators[4].SetActive(false);
        }
        if (bearingsRemaining == 2)
        {
            fishingBearingIndicators[0].SetActive(true);
            fishingBearingIndicators[1].SetActive(true);
            fishingBearingIndicators[2].SetActive(false);
            fishingBearingIndicators[3].SetActive(false);
            fishingBearingIndicators[4].SetActive(false);
        }
        if (bearingsRemaining == 1)
        {
            fishingBearingIndicators[0].SetActive(true);
            fishingBearingIndicators[1].SetActive(false);
            fishingBearingIndicators[2].SetActive(false);
            fishingBearingIndicators[3].SetActive(false);
            fishingBearingIndicators[4].SetActive(false);
        }
        if (bearingsRemaining == 0)
        {
            fishingBearingIndicators[0].SetActive(false);
            fishingBearingIndicators[1].SetActive(false);
            fishingBearingIndicators[2].SetActive(false);
            fishingBearingIndicators[3].SetActive(false);
            fishingBearingIndicators[4].SetActive(false);
        }
    }

    /// <summary>
    /// Spawns one bearing at the mouse position and spends one from the count. It acts only when
    /// bearings remain and clickDelayCounter is above clickDelayCounterDelay.
    /// </summary>
    public void DropBearing()
    {
        if (bearingsRemaining > 0 && clickDelayCounter > clickDelayCounterDelay)
        {
            bearingsRemaining -= 1;
            // The text label is updated with the decremented count, and the icon display is
            // refreshed further down.
            referenceToRemainingBearingsText.text = bearingsRemaining + " Bearings Remaining";

            // The mouse pixel position is read from the Input System and converted to world space
            // through the orthographic camera.
            Vector3 spawnPos = referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            // z is forced to 0 so the bearing lies on the 2D plane and not at the camera's depth.
            spawnPos = new Vector3(spawnPos.x, spawnPos.y, 0);

            // Spawns are clamped to at least y = 2.5 in world units. A click lower down drops the
            // bearing at that height, directly above the click point.
            if (spawnPos.y < 2.5f)
            {
                spawnPos = new Vector3(spawnPos.x, 2.5f, spawnPos.z);
            }

            var GO = Instantiate(bearingPrefab, spawnPos, Quaternion.identity);
            // Setting Transform.parent after Instantiate keeps the world position. The local scale
            // is then reset to 1, because reparenting keeps world scale and would otherwise change
            // it.
            GO.transform.parent = referenceToFishingMinigameGUIBearings.transform;
            GO.transform.localScale = new Vector3(1, 1, 1);

            // With the card bonus, spawned bearings are 1.25 times larger, matching the larger
            // indicator icons.
            if (CardBonus_BiggerFishingBearings >= 1)
            {
                GO.transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
            }

            UpdateBearingsRemainingGUI();
            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Fills tempFishWeight and tempFishLength for the named fish from the fishSize field. Both are
    /// reset to 0 first, so a name found in none of the three lists gives 0 and 0.
    /// </summary>
    public void GenerateFishWeightAndLength(string tempItemName)
    {
        float sizeMultiplyer = 20f;
        // The multiplier is 20 by default, 30 when the name contains "Large " and 10 when it
        // contains "Small " (each with a trailing space). "Large " is checked first, so a name
        // containing both uses 30.
        if (tempItemName.Contains("Large "))
        {
            sizeMultiplyer = 30;
        }
        else if (tempItemName.Contains("Small "))
        {
            sizeMultiplyer = 10;
        }


        tempFishWeight = 0;
        tempFishLength = 0;

        // The loops do not break, and the lists are checked in order: normal, rare, then
        // weight-only. If a name appears in more than one list, the last matching list decides the
        // result.
        for (int i = 0; i < Collectionist_ListOf_NormalFish.Count; i++)
        {
            if (Collectionist_ListOf_NormalFish[i].Equals(tempItemName))
            {
                int x = (int)(fishSize * sizeMultiplyer);
                // Random.Range with int arguments excludes the upper bound, so 0–9 is added. For
                // example, fishSize 1.5 with multiplier 20 gives x = 30 and a length from 30 to
                // 39.
                tempFishLength = x + UnityEngine.Random.Range(0, 10);
                // A length of zero or less, possible when fishSize is zero or negative, is
                // replaced with 1 or 2.
                if (tempFishLength <= 0)
                {
                    tempFishLength = UnityEngine.Random.Range(1, 3);
                }
                float weightedLength = tempFishLength * UnityEngine.Random.Range(0.4f, 0.6f);
                // The weight grows with the cube of length, with a random 0.4–0.6 factor applied
                // twice. For example, length 35 with factor 0.5: 17.5 × 17.5 × 35 / 600 ≈ 17.86,
                // which truncates to 17.
                tempFishWeight = (int)((weightedLength * weightedLength * tempFishLength) / 600);
                // A computed weight of 0 or 1 is replaced with 2 or 3, so fish on these lists
                // always report a weight of at least 2.
                if (tempFishWeight <= 1)
                {
                    tempFishWeight = UnityEngine.Random.Range(2, 4);
                }
            }
        }
        for (int i = 0; i < Collectionist_ListOf_RareFish.Count; i++)
        {
            // Rare fish use exactly the same length and weight formula as normal fish.
            if (Collectionist_ListOf_RareFish[i].Equals(tempItemName))
            {
                int x = (int)(fishSize * sizeMultiplyer);
                tempFishLength = x + UnityEngine.Random.Range(0, 10);
                if (tempFishLength <= 0)
                {
                    tempFishLength = UnityEngine.Random.Range(1, 3);
                }
                float weightedLength = tempFishLength * UnityEngine.Random.Range(0.4f, 0.6f);
                tempFishWeight = (int)((weightedLength * weightedLength * tempFishLength) / 600);
                if (tempFishWeight <= 1)
                {
                    tempFishWeight = UnityEngine.Random.Range(2, 4);
                }
            }
        }
        for (int i = 0; i < Collectionist_ListOf_FishWithWeight.Count; i++)
        {
            if (Collectionist_ListOf_FishWithWeight[i].Equals(tempItemName))
            {
                // Fish on the weight-only list take their weight straight from fishSize ×
                // multiplier, truncated. For example, 1.5 × 20 gives 30. Length is set to 0, and
                // no random factor or minimum is applied.
                tempFishWeight = (int)(fishSize * sizeMultiplyer);
                tempFishLength = 0;
            }
        }
    }

    #endregion

}
