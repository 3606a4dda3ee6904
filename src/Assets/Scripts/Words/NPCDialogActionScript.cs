/*
 * Runs one scripted side effect per call for dialog prompts and cutscene steps: gifts, dialog
 * choice buttons, sound and music cues, NPC poses, festival teardown, item spawns and birthday
 * rewards. Awake binds inv to the shared inventory from GameLoopHelper. DoAction then walks a
 * single if/else-if chain on actionType, matching by exact Equals or by substring Contains, so the
 * first matching branch wins and an early Contains test can shadow later keys. Nearly every branch
 * acts through inv, which holds the GUI, audio, NPC lookups and progress flags. Any key that no
 * branch matches is given to the player as an item name.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

//when 'Press E' is pressed an npc does a prompt.  This script is on the prompt and does the prompt.



public class NPCDialogActionScript : MonoBehaviour //referenced in EventTrigger component
{
    /// <summary>
    /// Awake reassigns this from GameLoopHelper, so any value set in the Inspector is replaced.
    /// Every branch of DoAction dereferences it, so DoAction has to run after this component's
    /// Awake.
    /// </summary>
    public Inventory inv;

    /// <summary>
    /// Dispatch key for DoAction. Equals and Contains compare case-sensitively and ordinally. Most
    /// branches need the exact text, some only a substring. In the gemstone, straw and fallback
    /// branches the whole string is also the item name given to the player, so "Peach Gemstone" is
    /// both the key and the gift.
    /// </summary>
    public string actionType = "";
    /// <summary>
    /// Used to find the NPC object, its stats and its portrait sprites, and to fill popup text.
    /// Some branches hard-code an NPC name and ignore this field.
    /// </summary>
    public string npcName = "";
    /// <summary>
    /// Read only by the "Reaction Exclamation Mark Specific NPC" branch; its two sibling branches
    /// pass false regardless of this flag.
    /// </summary>
    public bool hasSFX = true;
    /// <summary>
    /// The three choice texts, their sprite types and CurrentDialogChoiceScene are read only by the
    /// "Dialog Choice" branch, which copies them onto inv and builds one button per text.
    /// </summary>
    public string dialogChoice1 = "";
    public string dialogChoice2 = "";
    public string dialogChoice3 = "";
    public NPCDialog.dialogChoice_SpriteType dialogChoice1_SpriteType;
    public NPCDialog.dialogChoice_SpriteType dialogChoice2_SpriteType;
    public NPCDialog.dialogChoice_SpriteType dialogChoice3_SpriteType;
    public Inventory.DialogChoice_Scene CurrentDialogChoiceScene;

    /// <summary>
    /// Cached NPC stats for the gift branches. Once a lookup fills it, it is kept for later calls,
    /// so gifts keep coming from the first NPC resolved even if npcName changes. When the lookup by
    /// npcName returns null, those branches fall back to Rufus.
    /// </summary>
    public NPCStats referenceTo_NPCStats;
    public npcAnimation referenceTo_npcAnimation;

    /// <summary>
    /// Awake runs when this object is first activated, before an EventTrigger on it can call
    /// DoAction. It needs GameLoopHelper.inst to exist by then.
    /// </summary>
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    //this is the main method. it is called by NPC's in the prompt scripts.
    public void DoAction()
    {
        // Each call runs at most one branch, so the order of the tests decides the result. For
        // example, "Item Above Head Cherry Gemstone" is caught by the "Item Above Head" Contains
        // test, which comes before both gemstone tests, so the item is only shown and nothing is
        // given.
        if (actionType.Equals("Starting Tools Gift")) //gives the player a starting tool set
        {
            // Lookup order: the cached stats first, then npcName, then Rufus as a last resort. The
            // same three steps repeat in every gift branch below.
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
                // Six tools, one of each, are given as separate gifts in this fixed order.
                referenceTo_NPCStats.GiveGiftToPlayer("Pickaxe", 1);
                referenceTo_NPCStats.GiveGiftToPlayer("Scythe", 1);
                referenceTo_NPCStats.GiveGiftToPlayer("Hoe", 1);
                referenceTo_NPCStats.GiveGiftToPlayer("Axe", 1);
                referenceTo_NPCStats.GiveGiftToPlayer("Watering Can", 1);
                referenceTo_NPCStats.GiveGiftToPlayer("Fishing Rod", 1);



        }
        else if (actionType.Contains("Dialog Choice"))
        {
            // Swaps the normal dialog panel for the choice panel before any buttons are built.
            // This branch catches any key that merely contains "Dialog Choice", and because it
            // sits second in the chain it takes precedence over every later test.
            inv.HideDialogPortaitAndDialogGUI(); inv.DialogChoicesRef.SetActive(true);
            // The shared click delay counter is put at -50 each time the choice panel opens, so
            // every opening starts from the same value.
            inv.clickDelayCounter = -50;

            //Destroy all previous choices
            for (int i = inv.DialogChoices_ChoiceHolderRef.transform.childCount - 1; i >= 0; i--)
            {
                // Unity defers Destroy to the end of the frame, so the old buttons stay under the
                // holder while the three new ones are added in this frame. Walking from the last
                // index keeps each GetChild index valid either way.
                Destroy(inv.DialogChoices_ChoiceHolderRef.transform.GetChild(i).gameObject);
            }

            // inv keeps the text, speaker name and expression int for each of the three options,
            // paired with the dialogChoiceNumber 1, 2 or 3 stamped on each button below. All three
            // options get the same npcName.
            inv.dialogChoice1 = dialogChoice1;
            inv.dialogChoice2 = dialogChoice2;
            inv.dialogChoice3 = dialogChoice3;
            inv.dialogChoice1_npcName = npcName;
            inv.dialogChoice2_npcName = npcName;
            inv.dialogChoice3_npcName = npcName;
            // The sprite-type enum is stored as its int value. The same int is passed to
            // ReturnSpriteFromNPCName to pick the portrait shown on the matching button.
            inv.dialogChoice1_PortraitExpressionInt = (int)dialogChoice1_SpriteType;
            inv.dialogChoice2_PortraitExpressionInt = (int)dialogChoice2_SpriteType;
            inv.dialogChoice3_PortraitExpressionInt = (int)dialogChoice3_SpriteType;

            // Choice1 Temporary
            GameObject tempObj = Instantiate(inv.DialogChoicePrefab, Vector3.zero, Quaternion.identity, inv.DialogChoices_ChoiceHolderRef.transform);
            // The prefab must have its label TextMeshProUGUI on child 1 and its portrait Image on
            // child 2; with any other layout these GetChild and GetComponent calls fail. The text
            // passes through TRRef.T, which also receives the label component.
            tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = inv.TRRef.T(dialogChoice1, tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>());
            // GetComponentInChildren also searches the root object, so SelectChoiceForDialog may
            // sit on the prefab root or on any child.
            tempObj.GetComponentInChildren<SelectChoiceForDialog>().dialogChoiceNumber = 1;
            tempObj.transform.GetChild(2).GetComponent<Image>().sprite = inv.ReturnSpriteFromNPCName(npcName,(int)dialogChoice1_SpriteType);
            // Choice2 Temporary
            tempObj = Instantiate(inv.DialogChoicePrefab, Vector3.zero, Quaternion.identity, inv.DialogChoices_ChoiceHolderRef.transform);
            // Built the same way as choice 1. All three buttons are always created, whatever the
            // choice texts contain.
            tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = inv.TRRef.T(dialogChoice2, tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>());
            tempObj.GetComponentInChildren<SelectChoiceForDialog>().dialogChoiceNumber = 2;
            tempObj.transform.GetChild(2).GetComponent<Image>().sprite = inv.ReturnSpriteFromNPCName(npcName, (int)dialogChoice2_SpriteType);

            // Choice3 Temporary
            tempObj = Instantiate(inv.DialogChoicePrefab, Vector3.zero, Quaternion.identity, inv.DialogChoices_ChoiceHolderRef.transform);
            tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = inv.TRRef.T(dialogChoice3, tempObj.transform.GetChild(1).GetComponent<TextMeshProUGUI>());
            tempObj.GetComponentInChildren<SelectChoiceForDialog>().dialogChoiceNumber = 3;
            tempObj.transform.GetChild(2).GetComponent<Image>().sprite = inv.ReturnSpriteFromNPCName(npcName, (int)dialogChoice3_SpriteType);

            //Set the current Dialog Choice Scene
            inv.CurrentDialogChoiceScene = CurrentDialogChoiceScene;


        }
        else if (actionType.Equals("Cheering1"))
        {
            // Cue with no place in the world: a zero vector is passed as the position, as in most
            // PlaySFX calls here.
            inv.referenceAudioScript.PlaySFX("Cheering1", new Vector3(), 0.5f, 1f);

        }

        else if (actionType.Equals("Rare Dialogue Spotted!"))
        {
            // Queues a popup keyed "RareDialog" and plays the matching cue. The two steps do not
            // depend on each other.
            inv.addPopUpToList("RareDialog", 1, true, "Rare Dialogue Spotted!", true, 310, false);
            inv.referenceAudioScript.PlaySFX("Rare Dialogue Spotted", new Vector3(), 0.5f, 1f);
        }
        else if (actionType.Equals("HideDialogPortaitAndDialogGUI"))
        {
            inv.HideDialogPortaitAndDialogGUI();
        }
        else if (actionType.Equals("UnHideDialogPortaitAndDialogGUI"))
        {
            inv.UnHideDialogPortaitAndDialogGUI();
        }

        else if (actionType.Equals("Cooking Festival Awards"))
        {

            // Adds one cooking container reward, then calls ReturnFirstPlaceRacingPrizes five
            // times and adds one item per call. The long fixed argument list is the same one used
            // for every plain item grant in this method.
            inv.AddItemToInventory(inv.ReturnCookingFestival_CookingContainerReward(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);

            inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
        }
        else if (actionType.Equals("Laughter1"))
        {
            // Passes 0.15f and 1.25f as the last two PlaySFX arguments, where the other cues pass
            // 0.5f and 1f.
            inv.referenceAudioScript.PlaySFX("Laughter1", Vector3.zero, 0.15f, 1.25f);
            
        }

        else if (actionType.Equals("Cheated Cooking Festival Song Change"))
        {

            // This branch and "Play Tense Music" both play song index 53.
            inv.referenceAudioScript.PlaySong(53);
        }

        else if (actionType.Equals("Stop The Music"))
        {
            inv.referenceAudioScript.StopAllSongs();
        }
        else if (actionType.Equals("Play Tense Music"))
        {
            inv.referenceAudioScript.PlaySong(53);
        }
        else if (actionType.Equals("Stop The Music Play Seasonal"))
        {
           // Stops the current songs and picks a seasonal one at random, while "Stop The Music"
           // only stops them.
           inv.referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
        }
        else if (actionType.Equals("Turn On Versailles Milk Bottles"))
        {
            inv.VersaillesMilkBottlesRef.SetActive(true);
        }
        else if (actionType.Equals("Turn Off Versailles Milk Bottles"))
        {
            inv.VersaillesMilkBottlesRef.SetActive(false);
        }
        else if (actionType.Equals("Wedding Kiss"))
        {
            // Variation is written before ChangeAIState, so it is already set when the state
            // changes. A Drinking state plus a variation number is how this method plays special
            // NPC poses; here the variation is 10.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 10;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            // The player's kissing counter is zeroed before the flag is raised, so the animation
            // counts from zero rather than from a leftover value.
            inv.playerAnimationReference.doActionKissingAnimationCounter = 0;
            inv.playerAnimationReference.doActionKissingAnimation = true;
        }
        else if (actionType.Equals("Normal Kiss"))
        {
            // Same sequence as "Wedding Kiss", but with NPC variation 11.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 11;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            inv.playerAnimationReference.doActionKissingAnimationCounter = 0;
            inv.playerAnimationReference.doActionKissingAnimation = true;
        }
        else if (actionType.Equals("Shake In Ice"))
        {
            inv.ShakeInIce();
        }
        else if (actionType.Equals("Popup Tutorial After Pet Chick"))
        {
            // Unity stops a coroutine when the object running it is disabled or destroyed. Because
            // inv runs this one, it keeps going after this prompt object is turned off.
            inv.StartCoroutine(inv.OpenPopupTutorial_IEnumerator(0.5f, 140));
        }
        else if (actionType.Equals("Put NPC in Wedding Outfit"))
        {
            // Reaches the NPC's animation component through its stats. The reverse branch also
            // resets the pose variation to 0.
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.PutInWeddingOutfit(true);
            //Render NPC in wedding outfit
        }
        else if (actionType.Equals("Put NPC in Non-Wedding Outfit")) //Reset NPC to normal outfit
        {
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.PutInWeddingOutfit(false);
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
        }

        else if (actionType.Equals("Spring Planting Festival Rufus Ignites the Fuse"))
        {
            inv.StartCoroutine(inv.SpringPlantingFestival_RufusIgnitesSeedBomb());
        }
        else if (actionType.Equals("Spring Planting Festival Exit Festival"))
        {
            //Make everyone return to their spot
            for (int i = 0; i < inv.npcsInSceneReference.transform.childCount; i++)
            {
                // Every child of the NPC container is reset: its state is set to Nothing and its
                // sprite is forced back to sprites[0], so no NPC keeps a festival pose.
                npcAnimation anim = inv.npcsInSceneReference.transform.GetChild(i).GetComponentInChildren<npcAnimation>();
                anim.ChangeAIState(npcAnimation.aiStates.Nothing);
                anim.spriteRendererReference.sprite = anim.sprites[0];
            }
            // AutoMoveAndRotate is turned off before the crate is activated, so the crate appears
            // without that motion running.
            inv.SpringPlantingFestivalCrateRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>().enabled = false;

            inv.SpringPlantingFestivalCrateRef.SetActive(true);
            inv.SpringPlantingFestivalRef.SetActive(false);
            inv.SpringPlantingFestival_FestivalOnMapRef.SetActive(false);

            //Complete The Festival

            inv.SpringPlantingFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "Well... I'm glad nobody got hurt... That was fun!", true, 500, false);
            // Both festival flags are set before AreAllFestivalsAttended runs, so that check
            // already counts this festival. Every festival exit below keeps this order.
            inv.SpringPlantingFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            // NPC location events are cleared only after the flags are set and checked. Every exit
            // branch follows the same sequence.
            inv.DestroyNPCLocationEventsAndReset();

            //turn off the big flower
            inv.Start_SpringPlantingFestival_CutsceneSignRef.SetActive(false);

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);

            // Every exit ends by starting this coroutine on inv with the same fixed arguments.
            // Because inv runs it, it continues even if this prompt's object is turned off.
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }
        else if (actionType.Equals("Cherry Blossom Festival Exit Festival"))
        {
            // The Cherry Blossom exit follows the Spring Planting pattern without the NPC reset
            // and crate steps.
            inv.CherryBlossomFestivalRef.SetActive(false);
            inv.CherryBlossomFestival_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.CherryBlossomFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.CherryBlossomFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //turn off the big flower
            inv.Start_CherryBlossomFestival_CutsceneSignRef.SetActive(false);

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);

            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }

        else if (actionType.Equals("Cooking Festival Exit Festival"))
        {
            // The Cooking exit also swaps the restaurant back to its non-festival object and hides
            // the submission object before the shared bookkeeping.
            inv.CookingFestivalRef.SetActive(false);
            inv.CookingFestival_FestivalOnMapRef.SetActive(false);

            inv.SimonsRestaurant_NotFestivalRef.SetActive(true);
            inv.SimonsRestaurant_FestivalRef.SetActive(false);

            inv.SubmitToCookingFestivalRef.SetActive(false);

            inv.CookingFestival_FestivalOnMapRef.SetActive(false);


            //Complete The Festival
            inv.CookingFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "Quite the competition, yet so enjoyable!", true, 500, false);
            inv.CookingFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //turn off the big flower
            inv.Start_CookingFestival_CutsceneSignRef.SetActive(false);

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);

            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }

        else if (actionType.Equals("Chicken Festival Exit Festival"))
        {
            // The Chicken exit also restores scene data that overlaps the festival. After the
            // shared bookkeeping it clears the hidden festival items and the dancing chickens.
            inv.ChickenFestivalRef.SetActive(false);
            inv.ChickenFestival_FestivalOnMapRef.SetActive(false);
            inv.ChickenFestivalCutsceneThingyRef.SetActive(false);
            inv.SetBackToNormal_SceneDataThatCollidesWith_ChickenFestival();

            //Complete The Festival
            inv.ChickenFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was fun!", true, 500, false);
            inv.ChickenFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            inv.DestroyAndClear_ChickenFestivalHiddenItems();

            inv.DeleteDancingChickens();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }
        else if (actionType.Equals("Fireworks Celebration Exit Festival"))
        {
            // Depth of field is restored first; the "Begin Fireworks Performance" branch turns it
            // off with SetDepthOfField(false).
            GameSettingsExtention.inst.SetDepthOfFieldToNormal();
            inv.ResetFireWorkStuff();
            inv.FireworksCelebrationRef.SetActive(false);
            inv.FireworksFestival_FestivalOnMapRef.SetActive(false);
            inv.SetBackToNormal_SceneDataThatCollidesWith_FireworksCelebration();

            //Complete The Festival
            inv.FireworksCelebration_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was beautiful!", true, 500, false);
            inv.FireworksCelebration_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }

        else if (actionType.Equals("Fishing Festival Exit Festival"))
        {
            // The Fishing exit restores the overlapping scene data before the shared bookkeeping.
            inv.FishingFestivalRef.SetActive(false);
            inv.FishingFestival_FestivalOnMapRef.SetActive(false);
            inv.SetBackToNormal_SceneDataThatCollidesWith_FishingFestival();

            //Complete The Festival
            inv.FishingFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);

            inv.FishingFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }

        else if (actionType.Equals("Beach Dance Exit Festival"))
        {
            // The Beach Dance exit hides the on-map marker held in BarnDance_FestivalOnMapRef.
            // After the bookkeeping it shows the non-festival beach object.
            inv.BeachDanceRef.SetActive(false);
            inv.BarnDance_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.BeachDance_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.BeachDance_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //turn off the beach dance actual festival
            inv.BeachDanceRef.SetActive(false);
            inv.BarnDance_FestivalOnMapRef.SetActive(false);
            inv.BeachDanceRef2.SetActive(false);
            inv.BeachDance_NonFestivalRef.SetActive(true);

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

            // Only this exit reactivates the quest display parent and calls
            // UpdateGUICardQuestDisplay.
            inv.referenceToQuestDisplayParent.SetActive(true);
            inv.UpdateGUICardQuestDisplay();
        }
        else if (actionType.Equals("Cow Festival Exit Festival"))
        {
            // The Cow exit runs only the shared sequence, with no extra scene cleanup.
            inv.CowFestivalRef.SetActive(false);
            inv.CowFestival_FestivalOnMapRef.SetActive(false);

            inv.CowFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.CowFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));

        }

        else if (actionType.Equals("Pumpkin Festival Exit Festival"))
        {
            // The Pumpkin, Rare Livestock Auction, Ramen Eating Competition, Winter and New Years
            // exits below run the same minimal sequence, each with its own objects and flags.
            inv.PumpkinFestivalRef.SetActive(false);
            inv.PumpkinFestival_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.PumpkinFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.PumpkinFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }

        else if (actionType.Equals("Rare Livestock Auction Exit Festival"))
        {
            inv.RareLivestockAuctionRef.SetActive(false);
            inv.RareLivestockAuction_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.RareLivestockAuction_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.RareLivestockAuction_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }
        else if (actionType.Equals("Ramen Eating Competition Exit Festival"))
        {
            inv.RamenEatingCompetitionRef.SetActive(false);
            inv.RamenEatingCompetition_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.RamenEatingCompetition_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.RamenEatingCompetition_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }
        else if (actionType.Equals("Winter Festival Exit Festival"))
        {
            inv.WinterFestivalRef.SetActive(false);
            inv.WinterFestival_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.WinterFestival_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.WinterFestival_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }
        else if (actionType.Equals("New Years Celebration Exit Festival"))
        {
            inv.NewYearsCelebrationRef.SetActive(false);
            inv.NewYearsCelebration_FestivalOnMapRef.SetActive(false);

            //Complete The Festival
            inv.NewYearsCelebration_Complete = true;
            inv.addPopUpToList("Player Face", 1, true, "That was great!", true, 500, false);
            inv.NewYearsCelebration_Attended = true;
            inv.AreAllFestivalsAttended();
            inv.DestroyNPCLocationEventsAndReset();

            //Add the Boss Item
            inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
        }
        else if (actionType.Equals("Marriage Popup 1"))
        {
            // The popup text is passed as plain English here, while "Marriage Popup 2" builds its
            // text from translated pieces.
            inv.addPopUpToList("Player Face", 1, true, "With this ring, I pledge my love and devotion to you.", true, 400, false);
        }
        else if (actionType.Equals("Finished Marriage Card Quest"))
        {
            // Adds 1 to the "Get Married" card quest value, with 0 as the third argument.
            inv.AddToCardQuestValue("Get Married", 1, 0);

        }
        else if (actionType.Equals("Marriage Popup 2"))
        {
            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("I love you,", true) + " " + inv.NameOfNPCPlayerIsMarriedTo + inv.TRRef.TRCS(".", true), true, 400, false);
        }
        else if (actionType.Equals("Intro Set Player At Position Bomb Scene"))
        {
            inv.CantJumpOnTruckCubeRef.SetActive(false);
        }
        else if (actionType.Equals("Hit NPC with Tool"))
        {

        }
        else if (actionType.Equals("SeedRef On"))
        {
            Debug.Log("SeedRef On");
            inv.PenelopeQuestSeedOnCountertopRef.SetActive(true);
        }
        else if (actionType.Equals("SeedRef Off"))
        {
            inv.PenelopeQuestSeedOnCountertopRef.SetActive(false);
        }


        else if (actionType.Equals("Winter Bribe Money"))
        {
            // Money goes through the player object's playerStats component. The popup states the
            // same 10,000 amount as a fixed string.
            inv.playerReference.GetComponent<playerStats>().addMoney(10000);
            inv.addPopUpToList("Winter", 1, true, "Received $10,000 in Bribe Money.", true, 300, false);
        }
        else if (actionType.Equals("Start Moving Tractor"))
        {
            inv.StartMovingTractor();
        }
        else if (actionType.Equals("Stop Moving Tractor"))
        {
            inv.StopMovingTractor();
        }
        else if (actionType.Equals("Naomi Presses Remote Control SFX"))
        {
            inv.referenceAudioScript.PlaySFX("Naomi Remote Control For Box", new Vector3(), 0.5f, 1f);
        }
        else if (actionType.Equals("NPC Special Animation Variation 1"))
        {
            // Same Drinking-state pose pattern. "Variation 1" maps to variation 0 and "Variation
            // 2" maps to variation 1.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("NPC Special Animation Variation 2"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 1;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Turn Off Magnus Concert"))
        {
            // Turns the concert object off and the not-in-town festivals container on in the same
            // step.
            inv.MagnusConcertRef.SetActive(false);
            inv.NotInTownFestivalsRef.SetActive(true);
        }
        else if (actionType.Equals("Drop Cherry Gemstone On Ground"))
        {
            // Each gemstone drop uses a fixed world position. These Equals branches come before
            // the Contains("Gemstone") gift branch, so the gem is dropped rather than given.
            inv.DropItemOnGroundAtPosition("Cherry Gemstone", new Vector3(45.64f, 0, 22));

        }
        else if (actionType.Equals("Drop Peach Gemstone On Ground"))
        {
            inv.DropItemOnGroundAtPosition("Peach Gemstone", new Vector3(288.98f, 18f, 13.92f));

        }
        else if (actionType.Equals("Drop Blueberry Gemstone On Ground"))
        {
            inv.DropItemOnGroundAtPosition("Blueberry Gemstone", new Vector3(115.00f, 2f, 35.34f));

        }
        else if (actionType.Equals("AderlyIsInSnailForm False"))// aderly in snail form
        { inv.ReturnNPCGameObject("Aderly").transform.GetComponentInChildren<npcAnimation>().SetSnailForm(false);
        }
        else if (actionType.Equals("AderlyIsInSnailForm True"))// aderly in snail form
        { inv.ReturnNPCGameObject("Aderly").transform.GetComponentInChildren<npcAnimation>().SetSnailForm(true);
        }
        else if (actionType.Equals("GeishaSpiritSprite1Ref Off"))
        { inv.GeishaSpiritSprite1Ref.SetActive(false);
        }
        else if (actionType.Equals("Roadblockade Bombs"))
        { if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");
            }
            // The three Magnetic Bombs are given as three separate single gifts, not as one gift
            // of three.
            referenceTo_NPCStats.GiveGiftToPlayer("Magnetic Bomb", 1);
            referenceTo_NPCStats.GiveGiftToPlayer("Magnetic Bomb", 1);
            referenceTo_NPCStats.GiveGiftToPlayer("Magnetic Bomb", 1);
        }
        else if (actionType.Equals("Rufus Seed Present"))
        {
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");
            }
            // Three Wild Root Seeds are always given, plus three seasonal seeds chosen by
            // birthdaySeason: 0 Rooted, 1 Fibrious, 2 Leafy, 3 Plump. A birthdaySeason of 2 gives
            // Wild Root and Leafy; a value outside 0 to 3 gives only the Wild Root seeds.
            referenceTo_NPCStats.GiveGiftToPlayer("Wild Root Seeds", 3);
            if(inv.playerStatsReference.birthdaySeason == 0)
            {
                referenceTo_NPCStats.GiveGiftToPlayer("Rooted Seeds", 3);
            }
            else if (inv.playerStatsReference.birthdaySeason == 1)
            {
                referenceTo_NPCStats.GiveGiftToPlayer("Fibrious Seeds", 3);
            }
            else if (inv.playerStatsReference.birthdaySeason == 2)
            {
                referenceTo_NPCStats.GiveGiftToPlayer("Leafy Seeds", 3);
            }
            else if (inv.playerStatsReference.birthdaySeason == 3)
            {
                referenceTo_NPCStats.GiveGiftToPlayer("Plump Seeds", 3);
            }
        }
        else if (actionType.Equals("Rufus Drinks Soda"))
        {

            // Acts on inv.tempNPCRef instead of looking up npcName.
            inv.tempNPCRef.GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            
        }
        else if (actionType.Equals("Finished Rufus Tutorial"))
        {
            // Clears the cutscene flag that pauses NPC updates before starting the tutorial quests
            // and sending Rufus to "NPC Homes2 Zone" at (1059, 10, -0.26).
            inv.doingCutsceneStopUpdatingNPCs = false;
            inv.BeginTutorialQuests();

            inv.MakeNPCSwitchToZone("Rufus", "NPC Homes2 Zone", new Vector3(1059, 10.0f, -0.26f), true, false, 0, false, false);
            inv.StartCoroutine(inv.OpenPopupTutorial_IEnumerator(0.2f, 130));
        }
        else if (actionType.Equals("Cooking Recipe Sloppy Joe"))
        {
            inv.UnlockCookingRecipe("Sloppy Joe", 0, "");

            inv.addPopUpToList("Sloppy Joe", 1, true, "Unlocked Cooking Recipe: Sloppy Joe", true, 215, false);
        }
        else if (actionType.Equals("Eat The Sloppy Joe"))
        {
            Debug.Log("Calling Eating The Sloppy Joe");
            // Plays the NPC's variation 0 Drinking pose, then consumes the burger item through
            // ConsumeItemInInventoryBurger.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            inv.ConsumeItemInInventoryBurger();

        }

        else if (actionType.Equals("NPC Talking Animation State"))
        {

            // Like "Rufus Drinks Soda", this acts on tempNPCRef rather than on npcName.
            inv.tempNPCRef.GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Talking);

        }
        else if (actionType.Equals("Intro - Roger Shows up with Dynamite"))
        {
            inv.StartCoroutine(inv.RogerIntroExplosion_IEnumerator());
     

        }
        else if (actionType.Equals("Drop The Dynamite"))
        {
            // Three copies of the same cutscene explosive are spawned at fixed nearby points. Each
            // is renamed "Dynamite", gets ItemData name "Live Dynamite" with stack 1, plays a fuse
            // cue at its own position, and is stored in its own inventory field.
            Vector3 dynamitePos = new Vector3(46.65f, 51.19f, 11.05f);
            // The result of Instantiate is cast to GameObject. The loaded prefab must carry an
            // ItemData component, or the next two lines fail.
            GameObject dynamite = (GameObject)Instantiate(Spawn.Load("Items/Live Plastic Explosive Cutscene"), dynamitePos, Quaternion.identity);
            dynamite.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
            dynamite.transform.GetComponent<ItemData>().stackAmt = 1;
            dynamite.name = "Dynamite";
            
            inv.referenceAudioScript.PlaySFX("Dynamite Fuse", dynamitePos, 0.5f, 1f);
            inv.referenceToCutsceneLiveDynamiteInScene = dynamite;
            

            Debug.Log("Called Drop The Dynamite");

            Vector3 dynamitePos2 = new Vector3(46.94f, 51.96f, 13.55f);
            GameObject dynamite2 = (GameObject)Instantiate(Spawn.Load("Items/Live Plastic Explosive Cutscene"), dynamitePos2, Quaternion.identity);
            dynamite2.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
            dynamite2.transform.GetComponent<ItemData>().stackAmt = 1;
            dynamite2.name = "Dynamite";
            
            inv.referenceAudioScript.PlaySFX("Dynamite Fuse", dynamitePos2, 0.5f, 1f);
            inv.referenceToCutsceneLiveDynamiteInScene2 = dynamite2;


            Debug.Log("Called Drop The Dynamite");

            Vector3 dynamitePos3 = new Vector3(46.8f, 50.56f, 12.54f);
            GameObject dynamite3 = (GameObject)Instantiate(Spawn.Load("Items/Live Plastic Explosive Cutscene"), dynamitePos3, Quaternion.identity);
            dynamite3.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
            dynamite3.transform.GetComponent<ItemData>().stackAmt = 1;
            dynamite3.name = "Dynamite";
            inv.referenceAudioScript.PlaySFX("Dynamite Fuse", dynamitePos3, 0.5f, 1f);
            inv.referenceToCutsceneLiveDynamiteInScene3 = dynamite3;

            
            Debug.Log("Called Drop The Dynamite");
        }
        else if (actionType.Equals("Explode Cutscene Dynamite"))
        {
            inv.UnblockToSlimeArea();

        }

        else if (actionType.Equals("Aderly Wizard Casting Spell to Grow Crops"))//used in cutscenes
        {
            // Sets aiState and animationCounter directly instead of calling ChangeAIState, so the
            // spell pose (variation 9) starts with the counter at 0.
            npcAnimation anim = inv.ReturnNPCGameObject("Aderly").transform.GetComponentInChildren<npcAnimation>();
            anim.aiState = npcAnimation.aiStates.Drinking;
            anim.animationCounter = 0;
            anim.variation = 9;
        }

        else if (actionType.Equals("Aderly Wizard Casting Spell to Grow Crops - Finished"))//used in cutscenes
        {
            npcAnimation anim = inv.ReturnNPCGameObject("Aderly").transform.GetComponentInChildren<npcAnimation>();

            // Ends the spell pose: the state goes back to Nothing, then the variation to 0, so
            // later Drinking poses do not reuse 9.
            anim.ChangeAIStateToNothing();
            anim.variation = 0;
        }

        else if (actionType.Equals("GrowAllYourVegetables"))//used in cutscenes
        {
            // The four vegetable branches mix sound and growth. This one does both, "No SFX" only
            // grows everything, "GrowSomeOfYourVegetables No SFX" grows part, and "Only SFX" only
            // plays the cue.
            inv.referenceAudioScript.PlaySFX("Rare Dialogue Spotted", new Vector3(), 0.5f, 1f);
            inv.GrowAllYourVegetables();
        }

        else if (actionType.Equals("GrowAllYourVegetables No SFX"))//used in cutscenes
        {
           inv.GrowAllYourVegetables();            
        }

        else if (actionType.Equals("GrowSomeOfYourVegetables No SFX"))//used in cutscenes
        {
            inv.GrowSomeOfYourVegetables();
        }
        else if (actionType.Equals("GrowAllYourVegetables Only SFX"))//used in cutscenes
        {
            inv.referenceAudioScript.PlaySFX("Rare Dialogue Spotted", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Fishing Rod Gift"))
        {

            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            referenceTo_NPCStats.GiveGiftToPlayer("Fishing Rod", 1);            
        }
        else if (actionType.Equals("Torch"))
        {

            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            referenceTo_NPCStats.GiveGiftToPlayer("Torch", 1);
        }
        else if (actionType.Equals("Reaction Exclamation Mark Specific NPC No Sound No Popout"))
        {
            // Uses the alternate ExclamationMarkFromNPC2 and passes false.
            inv.ExclamationMarkFromNPC2(npcName, false);
        }

        else if (actionType.Equals("Reaction Exclamation Mark Specific NPC"))
        {
            inv.ExclamationMarkFromNPC(npcName,hasSFX);
        }
        else if (actionType.Equals("Reaction Exclamation Mark Specific NPC - No SFX"))
        {
            inv.ExclamationMarkFromNPC(npcName, false);
        }
        else if (actionType.Equals("Mia Unblock Ice Caves Entrance"))
        {
            inv.IceBlockingFrozenCavesRef.SetActive(false);
        }

        else if (actionType.Equals("Cornucopia Is Restored"))
        {
           
            // Spawns the effect at (3, 0, -5) + (39.03, 2, 36.38) = (42.03, 2, 31.38).
            Instantiate(inv.RestoredCornucopiaEffectRef, new Vector3(3f,0,-5) + new Vector3(39.03f, 2, 36.38f), Quaternion.identity);
            
        }
        else if (actionType.Equals("Cornucopia Achievement"))
        {
            // Unlocks the achievement at index 71 of the list only while the Steam stats object's
            // own active flag is set. If that flag is off, nothing happens.
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
               inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[71]);
            }
        }
        else if (actionType.Equals("Reaction Question Mark Specific NPC"))
        {
            inv.QuestionMarkFromNPC(npcName);
        }
        else if (actionType.Equals("Reaction Question Mark For Player"))
        {
            inv.QuestionMarkForPlayer();
        }
        else if (actionType.Equals("Baby Chick"))
        {
            // Zone 0 spawns the chick at (78.15, 10, 32.82); every other zone uses (72.3, 10,
            // 6.41).
            if (inv.currentZoneNumber == 0)
            {
                inv.SpawnPetDebugAtPos_ChickenCoopCutscene("Chick", 78.15f, 10, 32.82f);
            }

            else
            {
                inv.SpawnPetDebugAtPos_ChickenCoopCutscene("Chick", 72.3f, 10, 6.41f);
            }
        }
        else if (actionType.Equals("Naomi First 3 Gemstone Quests"))
        {
            // Each of the three gemstone cards is added only if its cutscene quest is not yet
            // completed, each with the same 1f first argument. These coroutines run on this
            // component, not on inv, so disabling this prompt stops any that are still pending.
            if (inv.completed_Cutscene_AppleGemstoneFruitQuest0 == false)
            {
                StartCoroutine(inv.AddSpecificCard_IEnumerator(1f, "Apple Gemstone", true));
            }

            if (inv.completed_Cutscene_OrangeGemstoneFruitQuest1 == false)
            {
                StartCoroutine(inv.AddSpecificCard_IEnumerator(1f, "Orange Gemstone", true));
            }
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest == false)
            {
                StartCoroutine(inv.AddSpecificCard_IEnumerator(1f, "Bananas Gemstone", true));
            }
        }


        else if (actionType.Equals("Rotate To 0"))
        {
            // Sets the target rotation and applies it at once. "Rot 0" is an identical alias, and
            // so are "Rotate To 1" and "Rot 1".
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.rotateTo = 0;
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.AlignRotation();
        }


        else if (actionType.Equals("Rotate To 1"))
        {
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.rotateTo = 1;
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.AlignRotation();
        }
 
        else if (actionType.Equals("Rot 1"))
        {
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.rotateTo = 1;
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.AlignRotation();
        }

        else if (actionType.Equals("Rot 0"))
        {
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.rotateTo = 0;
            inv.ReturnNPCStatsOfSpecificNPC(npcName).animationRef.AlignRotation();
        }
        else if (actionType.Equals("Munger Barks"))
        {
            inv.referenceAudioScript.PlaySFX("Dog", new Vector3(), 0.5f, 1f);
        }
        else if (actionType.Equals("Babies Crying"))
        {
           inv.referenceAudioScript.PlaySFX("Babies Crying", new Vector3(), 0.5f, 1f);
        }
        else if (actionType.Equals("Magic Healing Spell SFX"))
        {
           inv.referenceAudioScript.PlaySFX("Magic Healing Spell", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Play Geisha Solo"))
        {
            // Geisha Solo plays song 49 with a variation 0 pose. The Full version plays song 47,
            // hides the portrait and also poses Tsuyoshi. The Tsuyoshi Drum step shows the
            // portrait again and switches Tsuyoshi to variation 1.
            inv.referenceAudioScript.PlaySong(49);
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Play Geisha Solo Full"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(false);

            inv.referenceAudioScript.PlaySong(47);
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            inv.ReturnNPCGameObject("Tsuyoshi").GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject("Tsuyoshi").GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Play Geisha Solo Full - Tsuyoshi Drum"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.ReturnNPCGameObject("Tsuyoshi").GetComponentInChildren<npcAnimation>().variation = 1;
            inv.ReturnNPCGameObject("Tsuyoshi").GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Prepare to Play Metal Performance"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(false);
        }

        else if (actionType.Equals("Play Chicken Dance"))
        {
            // Start of the chicken dance: hides the portrait, the dialog GUI, the player GUI, the
            // quest display and the pet GUI, sets the chickens dancing and plays song 70. "Almost
            // End Chicken Dance" restores the portrait and dialog GUI and boosts the dance
            // partner's affection.
            inv.DialogPortrait_GameObjectReference.SetActive(false);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(false);
            inv.referenceToPlayerGUI.SetActive(false);
            inv.referenceToQuestDisplay.SetActive(false);
            inv.petGUIReference.SetActive(false);
            inv.MakeAllDancingChickens_Dance();
            inv.referenceAudioScript.PlaySong(70);
        }

        else if (actionType.Equals("Almost End Chicken Dance"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(true);
            inv.BoostDancePartnerAffectionLevel();
        }
        else if (actionType.Equals("Pre Play Beach Dance"))
        {
            // The beach dance runs in three steps. This one hides the player GUI, the quest
            // display and the pet GUI and lines the NPCs up at the back. "Play Beach Dance" hides
            // the portrait and dialog GUI and starts the dancing, and "Almost End Beach Dance"
            // shows those two again.
            inv.referenceToPlayerGUI.SetActive(false);
            inv.referenceToQuestDisplay.SetActive(false);
            inv.petGUIReference.SetActive(false);
            inv.SetPositionOfLineupInBack_BeachDanceFestival();
        }
        else if (actionType.Equals("Turn Mailbox Visual Off"))
        {
            // This branch, the two balloon branches and the Munger branch all hide both letter
            // images before doing their own step.
            inv.DialogMailLetterImage.SetActive(false);
            inv.DialogMailLetterImageWood.SetActive(false);
        }
        else if (actionType.Equals("Accepted Air Balloon Ride"))
        {
            inv.DialogMailLetterImage.SetActive(false);
            inv.DialogMailLetterImageWood.SetActive(false);

            // The NPC starts walking to the balloon, and the waiting flag is cleared in the same
            // branch.
            inv.MakeNPCWalkToAirBalloon(npcName);
            inv.IsNPCWatingForBalloonRide = false;
        }
        else if (actionType.Equals("NPC Finished Air Balloon Ride"))
        {
            inv.DialogMailLetterImage.SetActive(false);
            inv.DialogMailLetterImageWood.SetActive(false);
            inv.NPCFinishedAirBalloonRide(npcName);
        }
        else if (actionType.Equals("Munger Finished Catching"))
        {
            inv.DialogMailLetterImage.SetActive(false);
            inv.DialogMailLetterImageWood.SetActive(false);

            // Goes through the MungerCatchController singleton instead of inv.
            MungerCatchController.inst.MakeMungerGoBack();
        }
        else if (actionType.Equals("Fist Naming A Baby"))
        {
            inv.StartCoroutine(inv.NameYourBaby_Coroutine(0.1f));
        }

        else if (actionType.Equals("Play Beach Dance"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(false);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(false);
            inv.MakeAllNPCs_DanceForBeachDanceFestival();
        }
        else if (actionType.Equals("Almost End Beach Dance"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(true);

        }

        else if (actionType.Equals("Begin Fireworks Performance for Fireworks Festival"))
        {
            // Turns off depth of field and starts four firework coroutines on inv in the same
            // frame, so they run side by side. The Fireworks exit branch restores depth of field.
            inv.SetDepthOfField(false);
            inv.StartCoroutine(inv.FireworksFestivalPerformance_IEnumerator());
            inv.StartCoroutine(inv.FireworksFestivalPerformance_Big_IEnumerator());
            inv.StartCoroutine(inv.FireworksFestivalPerformance_VeryBig_IEnumerator());
            inv.StartCoroutine(inv.FireworksFestivalPerformance_VeryBig2_IEnumerator());
        }

        else if (actionType.Equals("End Chicken Dance"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(true);
            inv.MakeAllDancingChickens_Idle();
            // Both the player dancing flag and its counter are reset, so a later dance starts from
            // zero.
            inv.playerStatsReference.CharAnimationRef.doActionDancingAnimation = false;
            inv.playerStatsReference.CharAnimationRef.doActionDancingAnimationCounter = 0;
            // Scene data is reactivated and song 57 is played as the dance ends.
            inv.referenceToSceneData.SetActive(true);
            inv.referenceAudioScript.PlaySong(57);
        }
        else if (actionType.Equals("Hide Portrait"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(false);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(false);
            inv.referenceToPlayerGUI.SetActive(false);
            inv.referenceToQuestDisplay.SetActive(false);
            inv.petGUIReference.SetActive(false);
        }
        else if (actionType.Equals("Un-Hide Portrait"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.DialogGUIForHidingDuringChickenDanceRef.SetActive(true);
        }
        else if (actionType.Equals("Play Metal Performance"))
        {
            inv.referenceAudioScript.PlaySong(50);
            // Song 50 starts, and the fireworks coroutine runs on this component rather than on
            // inv.
            StartCoroutine(inv.MagnusFireworksDisplay_IEnumerator());
        }

        else if (actionType.Equals("Cheering1"))
        {
            inv.DialogPortrait_GameObjectReference.SetActive(true);
            inv.referenceAudioScript.PlaySFX("Cheering1", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Magnus Jaming with Old Guitar"))
        {
            // Magnus poses map to Drinking variations: old guitar jam 1, idle 2, idle out 3, new
            // guitar pulled out 4, jam 5, idle 6, idle out 7. The After Concert step uses 7 and
            // also shows the portrait.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 1;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Magnus Idle Holding with Old Guitar"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 2;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Magnus Idle Holding with Old Guitar Out"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 3;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Magnus Pulls out New Guitar and Idles holding it"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 4;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Magnus Jaming with New Guitar"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 5;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Magnus Idle Holding with New Guitar"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 6;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Magnus Idle Holding with New Guitar Out"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 7;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Magnus Idle Holding with New Guitar Out After Concert"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 7;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
            inv.DialogPortrait_GameObjectReference.SetActive(true);
        }
        

        
        else if (actionType.Equals("Mr. Fuji Pulls out Guitar Strums then Idles holding it"))
        {
            // Mr. Fuji uses variations 0 (pull out and strum), 1 (jam) and 2 (idle holding). The
            // three riff branches below only play sound.
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Mr. Fuji Jaming with Guitar"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 1;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Equals("Mr. Fuji Idle Holding with Guitar"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 2;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }
        else if (actionType.Equals("Play Guitar Riff"))
        {
            inv.referenceAudioScript.PlaySFX("Mr. Fuji Guitar Riff", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Play Guitar Riff 2"))
        {
            inv.referenceAudioScript.PlaySFX("Mr. Fuji Guitar Riff 2", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Play Guitar Riff 3"))
        {
            inv.referenceAudioScript.PlaySFX("Mr. Fuji Guitar Riff 3", new Vector3(), 0.5f, 1f);
        }

        else if (actionType.Equals("Magnus Performance Fireworks"))
        {
            // Two fixed bursts at x 189.15 and x 183.41, both at y 4.91 and z 47.94, each with its
            // own positional cue.
            Vector3 tinyExplosionPos = new Vector3(189.15f, 4.91f, 47.94f);

            Instantiate(inv.TinyBombExplosionAndFireworks, tinyExplosionPos, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Firework", tinyExplosionPos, 0.5f, 1f);

            Vector3 tinyExplosionPos2 = new Vector3(183.41f, 4.91f, 47.94f);

            Instantiate(inv.TinyBombExplosionAndFireworks, tinyExplosionPos2, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Firework", tinyExplosionPos2, 0.5f, 1f);
        }

        else if (actionType.Equals("Magnus Performance Fireworks Random"))
        {
            // Random.Range on floats includes both ends, so x falls between 183.41 and 189.41,
            // close to the span of the two fixed bursts.
            Vector3 tinyExplosionPos = new Vector3(186.41f + UnityEngine.Random.Range(-3f, 3f), 4.91f,47.94f);

            Instantiate(inv.TinyBombExplosionAndFireworks, tinyExplosionPos, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Firework", tinyExplosionPos, 0.5f, 1f);
        }

        else if (actionType.Equals("Richard Puffing Smoke"))
        {
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().variation = 0;
            inv.ReturnNPCGameObject(npcName).GetComponentInChildren<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Drinking);
        }

        else if (actionType.Contains("Item Above Head"))
        {
            // The item name is whatever follows the prefix, so "Item Above Head Apple" becomes
            // "Apple". The space after the prefix is part of the removed text, so the name has no
            // leading space.
            string toRemove = "Item Above Head ";
            string replaceWith = "";
            string itemName = actionType.Replace(toRemove, replaceWith);
            inv.AddItemAboveHeadAtPosition(itemName,npcName);

        }
        else if (actionType.Contains("NPC Switch Scene"))
        {
            // Same prefix stripping: "NPC Switch Scene Rufus" yields "Rufus", who is sent to "Farm
            // Zone" at (116.22, 10, 27.94). npcName is not used.
            string toRemove = "NPC Switch Scene ";
            string replaceWith = "";
            string npc_Name = actionType.Replace(toRemove, replaceWith);
            inv.MakeNPCSwitchToZone(npc_Name, "Farm Zone", new Vector3(116.22f, 10, 27.94f), true, false, 0, true, false);
            //Make NPC Switch Zones
        }
        else if (actionType.Contains("Naomi Drops Box On Your Head"))
        {
            // "Naomi Drops Boxes On Your Head" does not contain "Naomi Drops Box On Your Head",
            // because "Boxes" breaks the substring, so the two Contains branches stay distinct.
            inv.NaomiDropsBoxOnYourHead();
        }
        else if (actionType.Contains("Naomi Drops Boxes On Your Head"))
        {
            inv.NaomiDropsBoxesOnYourHead();
        }

        else if (actionType.Contains("Rotate Toward Player"))
        {
            // Only npcName is tried here, with no Rufus fallback. The cached stats supply the
            // NPC's position.
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }

            // Only x is compared. An NPC at x 10 with the player at x 12 is turned to 1; equal x
            // values fall to the else branch and give 0.
            if (referenceTo_NPCStats.transform.position.x < inv.playerReference.transform.position.x)
            {
                inv.ManuallyRotateNPC_Now(npcName, 1); // rotate right
                return;
            }

            else
            {
                inv.ManuallyRotateNPC_Now(npcName, 0);
                return;

            }
        }
        else if (actionType.Contains("PenelopeAddsSlimeToTheSpecialFlowerSoil"))
        {
            inv.PenelopeAddsSlimeToTheSpecialFlowerSoil();     
        }
        else if (actionType.Contains("Naomi Foot Released Animation"))
        {
            inv.NaomiFootStuckRef.SetActive(false);
            inv.NaomiFootReleasedRef.SetActive(true);
        }
        else if (actionType.Equals("Stanley Drops Bomb"))
        {
            // Five bombs are placed around the base point (88.38, 10, 27.98); the first offset
            // (2.5, 0.1, 0) puts one at (90.88, 10.1, 27.98). "Drops More Bombs" reuses the first
            // three offsets.
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.5f, 0.1f, 0f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.8f, 0.1f, 0.2f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.2f, 0.1f, 0.1f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.9f, 0.1f, 0.15f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.1f, 0.1f, 0.15f), true);
            inv.addPopUpToList("Stanley", 1, true, "You should drop a bomb in there!", true, 400, false);
        }
        else if (actionType.Equals("Drops More Bombs"))
        {
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.5f, 0.1f, 0f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.8f, 0.1f, 0.2f), true);
            inv.spawnItemOnTerrainOnly("Bomb", new Vector3(88.38f, 10.0f, 27.98f) + new Vector3(2.2f, 0.1f, 0.1f), true);
            inv.addPopUpToList("Bomb", 1, true, "I have to get him out of there!", true, 400, false);
        }

        else if (actionType.Equals("Cooking Recipe Scratch Card"))
        {
            // Five scratch cards plus a Frying Pan. The "Single" branch gives three cards and the
            // "2" branch gives one.
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false,true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);


            inv.AddItemToInventory("Frying Pan", 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
        }

        else if (actionType.Equals("Won Cooking Festival"))
        {
            inv.CallWhenWonCookingFestival();
        }
        else if (actionType.Equals("Finished Cooking Festival"))
        {
            // Clears the submitted recipe name. Winning is handled separately by the "Won Cooking
            // Festival" branch.
            inv.CookingFestivalRecipeSubmitted = "";
        }
        else if (actionType.Equals("Cooking Recipe Scratch Card Single"))
        {
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
        }
        else if (actionType.Equals("Show Munger With Throwing Ball"))
        {
        }
        else if (actionType.Equals("Giving Throwing Ball"))
        {
            // Same grant call as the other items, except that the fifth argument is 100 instead of
            // 0.
            inv.AddItemToInventory("Throwing Ball", 1, "", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
        }

        else if (actionType.Equals("Cooking Recipe Scratch Card 2"))
        {
            inv.AddSpecificCard("Cooking Recipe Scratch Card", false, true);
        }

        else if (actionType.Equals("Cherry Gemstone"))

        {
            // This Equals test must stay ahead of the Contains("Gemstone") branch, which would
            // otherwise catch it. On top of the normal gemstone steps, it marks the bath house
            // mini model unlocked and calls SetBathHouse_Loading.
            inv.referenceAudioScript.PlaySFX("ReceivedGemstone", new Vector3(), 0.5f, 1f);

            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            // actionType serves as both the gift name and the card destroyed, so the key must
            // match the item name exactly.
            referenceTo_NPCStats.GiveGiftToPlayer(actionType, 1);
            inv.AddItemAboveHead(actionType);
            inv.DestroyCard(actionType);
            inv.BathHouseMiniModelUnlocked = true;
            inv.SetBathHouse_Loading();
        }
        else if (actionType.Contains("Gemstone"))

        {
            // Any other key containing "Gemstone" that reaches here plays the cue, gives one of
            // the item, shows it above the head and destroys the card with the same name.
            inv.referenceAudioScript.PlaySFX("ReceivedGemstone", new Vector3(), 0.5f, 1f);

            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            referenceTo_NPCStats.GiveGiftToPlayer(actionType, 1);
            inv.AddItemAboveHead(actionType);
            inv.DestroyCard(actionType);
        }
        else if (actionType.Contains("Golden Straw"))

        {
            // Same steps as the gemstone branch, but no card is destroyed.
            inv.referenceAudioScript.PlaySFX("ReceivedGemstone", new Vector3(), 0.5f, 1f);

            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            referenceTo_NPCStats.GiveGiftToPlayer(actionType, 1);
            inv.AddItemAboveHead(actionType);
        }
        else if (actionType.Contains("Gained Access To Stanley's Private Den"))

        {
            inv.addPopUpToList("Stanley", 1, true, "You can now enter Stanley's Private Den.", true, 215, false);
        }
        else if (actionType.Contains("Player Rotate to 0"))
        {
            // A Contains test, so any key holding this text turns the player. "Player Rotate to 1"
            // is a separate key because the digits differ.
            inv.playerStatsReference.CharAnimationRef.CustomRotateTo(0);
        }

        else if (actionType.Contains("Player Rotate to 1"))
        {
            inv.playerStatsReference.CharAnimationRef.CustomRotateTo(1);
        }

        //Birthday Related Stuff

        //End player birthday


        else if (actionType.Equals("End Player Birthday"))
        {
            // Clearing InPlayerBirthdayScene switches the final fallback from birthday gifts back
            // to ordinary gifts.
            inv.PlayerFarmBirthdayObjectsRef.SetActive(false);
            inv.BirthdaySledRef.SetActive(false);
            inv.InPlayerBirthdayScene = false;
        }
        else if (actionType.Contains("Open Choose Birthday Buff Menu"))
        {
            inv.StartCoroutine(inv.OpenAndGenerate_ChooseBirthdayBuffMenu_IEnumerator(0.05f));
        }

        else if (actionType.Contains("Birthday Money") && !actionType.Contains("Birthday Money 2"))
        {
            // "Birthday Money 2" also contains "Birthday Money", so the first test excludes it
            // explicitly. Unity's integer Random.Range leaves out its maximum, giving 300 to 500
            // here and 500 to 1000 in the "2" branch. A roll of 350 shows "350 ", translated
            // "Birthday Money Received from", a space, npcName and translated "!".
            int moneyAmt = Random.Range(300, 501);
            inv.playerStatsReference.addMoney(moneyAmt);
            inv.referenceAudioScript.PlaySFX("Spend Money", new Vector3(), 0.5f, 1f);
            inv.addPopUpToList("Money4", 1, true, moneyAmt.ToString() + " " + inv.TRRef.TRCS("Birthday Money Received from",true) + " " + npcName + inv.TRRef.TRCS("!",true), true, 215, false);
        }
        else if (actionType.Contains("Birthday Money 2"))
        {
            int moneyAmt = Random.Range(500,1001);
            inv.playerStatsReference.addMoney(moneyAmt);
            inv.referenceAudioScript.PlaySFX("Spend Money", new Vector3(), 0.5f, 1f);
            inv.addPopUpToList("Money5", 1, true, moneyAmt.ToString() + " " + inv.TRRef.TRCS("Birthday Money Received from", true) + " " + npcName + inv.TRRef.TRCS("!", true), true, 215, false);
        }
        else if (actionType.Equals("Birthday Cake"))
        {
            // The only item grant here that passes 0.3f as the last argument instead of 1f.
            inv.AddItemToInventory(actionType, 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 0.3f);
        }

        else//item gifts
        {
            // Every key that matched nothing above is treated as an item name and given by the
            // resolved NPC; "Apple" gives one Apple.
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
            }
            if (referenceTo_NPCStats == null)
            {
                referenceTo_NPCStats = inv.ReturnNPCStatsOfSpecificNPC("Rufus");

            }
            // During the birthday scene the gift gets a popup and the birthday variant of the gift
            // call. Otherwise the plain call is used and no popup is queued here.
            if (inv.InPlayerBirthdayScene) //gifts
            {
                // The popup reads the item name, a space, translated "Birthday Gift Received
                // from", a space, the NPC name and translated "!".
                inv.addPopUpToList(actionType, 1, true, actionType + " " + inv.TRRef.TRCS("Birthday Gift Received from",true) + " " + npcName + inv.TRRef.TRCS("!",true), true, 215, false);

                referenceTo_NPCStats.GiveGiftToPlayer_Birthday(actionType, 1);

            }
            else
            {
                referenceTo_NPCStats.GiveGiftToPlayer(actionType, 1);
            }
        }
    }
}
