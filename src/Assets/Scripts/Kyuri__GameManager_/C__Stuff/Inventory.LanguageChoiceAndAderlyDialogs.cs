/*
 * Gathers scene-level game actions on the shared Inventory component: the language-choice screen,
 * Aderly's branching dialog and farm cutscene, building tier visuals, plant growth, the train, and
 * crafting. All methods work on one set of Inventory fields, such as scene object references, tier
 * levels, cutscene flags and card bonus counters, so a flag or tier set by one method changes what
 * another does later. Dialog follows a fixed pair pattern: a choice method queues three options
 * and a wait node, and the matching NPCResponse method supplies three replies in the same order.
 * The language screen uses a second pair: OpenChooseLanguageGUI records where it was opened from
 * and CloseChooseLanguageGUI reads that to restore the right menu.
 */
using System;
using System.Collections;

using UnityEngine;

public partial class Inventory : MonoBehaviour {
  /// <summary>
  /// Turns every listed NPC toward targetPosition, then gives each a random idle counter so their
  /// idle animations don't play in lockstep.
  /// </summary>
  public void RotateNPCsWithRandomIdleCounter(Vector3 targetPosition) {
    foreach (string st in ListOf_NPCS_ForRotating) {
      // Empty or null names in ListOf_NPCS_ForRotating are skipped, so the list can have blank
      // slots.
      if (!string.IsNullOrEmpty(st)) {
        var npc = ReturnNPCStatsOfSpecificNPC(st);

        // NPCs that can't be found, or whose GameObject is inactive, are left as they are.
        if (npc != null && npc.gameObject.activeSelf) {
          int facingInt;
          // Only the x axis decides facing: 1 when the NPC is left of the target, otherwise 0. An
          // NPC exactly level with the target (equal x) also gets 0.
          if (npc.transform.position.x < targetPosition.x) facingInt = 1;
          else facingInt = 0;

          npc.animationRef.rotateTo = facingInt;
          npc.animationRef.AlignRotation();
          // The integer overload of Random.Range excludes the maximum, so the counter is 0 to 9.
          npc.animationRef.animationCounter = UnityEngine.Random.Range(0, 10);
        }
      }
    }
  }

  public void WaterPlant(Vector3 position) {
    // The casts truncate toward zero rather than rounding, so x = 3.7 gives tile 3 and x = -0.5
    // gives 0. Plants at negative fractional coordinates therefore map to the tile nearer the
    // origin.
    placeWaterDecalForLoading((int)position.x, (int)position.z, 1);
  }

  public void MakePickleDropeBomb(Vector3 pos) {
    // Spawns the bomb 0.3 units above pos, so it doesn't start inside the ground.
    var obj = (GameObject)Instantiate(Spawn.Load("Items/Live Bomb"), pos + new Vector3(0, 0.3f, 0), Quaternion.identity);

    // The item data is set to a stack of one "Live Bomb".
    obj.transform.GetComponent<ItemData>().itemName = "Live Bomb";
    obj.transform.GetComponent<ItemData>().stackAmt = 1;
    // These two flags limit the blast to rocks and keep it from hurting the player or pet.
    obj.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
    obj.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;
    // The fuse starts at 3 seconds.
    obj.transform.GetComponent<bomb>().SetFuseTimerSeconds(3);

    // The bomb is parented under the scene data object, the same container that other methods here
    // scan for plants and stumps.
    obj.transform.parent = referenceToSceneData.transform;
    // Instantiate names the copy "Live Bomb(Clone)". Renaming it keeps the object name equal to
    // the item name.
    obj.name = "Live Bomb";
  }

  /// <summary>
  /// Returns true as soon as any festival root object is active; the checks run in this order and
  /// stop at the first hit. It returns false only if all thirteen are inactive.
  /// </summary>
  public bool ReturnTrueIfitsAFestivalDay() {
    if (SpringPlantingFestivalRef.gameObject.activeSelf) return true;
    if (CherryBlossomFestivalRef.gameObject.activeSelf) return true;
    if (ChickenFestivalRef.gameObject.activeSelf) return true;
    if (FireworksCelebrationRef.gameObject.activeSelf) return true;
    if (FishingFestivalRef.gameObject.activeSelf) return true;
    if (BeachDanceRef.gameObject.activeSelf) return true;
    if (CowFestivalRef.gameObject.activeSelf) return true;
    if (CookingFestivalRef.gameObject.activeSelf) return true;
    if (PumpkinFestivalRef.gameObject.activeSelf) return true;
    if (RareLivestockAuctionRef.gameObject.activeSelf) return true;
    // This reference is used directly as a GameObject, and activeInHierarchy also requires its
    // parents to be active. The other checks use activeSelf, which ignores parent state.
    if (RamenEatingCompetitionRef.activeInHierarchy) return true;
    if (WinterFestivalRef.gameObject.activeSelf) return true;
    if (NewYearsCelebrationRef.gameObject.activeSelf) return true;

    return false;
  }

  /// <summary>
  /// Always destroys the existing buttons and builds a fresh button for each supported language,
  /// whatever already exists. Run before the menu is shown.
  /// </summary>
  void PopulateTranslationButtonsIfTheyDontExist() {
    // CLEAR any buttons that existed previously
    foreach (Transform bt in TranslationButtonHolderRef.transform) {
      // Destroy takes effect at the end of the frame. The old buttons therefore still sit under
      // the holder while the new ones are added in this same call.
      Destroy(bt.gameObject);
    }

    // Create Buttons if they don't exist yet
    for (int i = 0; i < TRRef.Return_LanguageSymbols().Length; i++) {
      // SKIP any of these languages which arent supported
      switch (i) {
        // Inside a switch, continue skips to the next loop iteration, so these languages get no
        // button.
        case (int)TranslationManager.Language.UNDEFINED: continue;
        case (int)TranslationManager.Language.Croatian: continue;
        case (int)TranslationManager.Language.Indonesian: continue;
        case (int)TranslationManager.Language.Polish: continue;
      }
      // A second switch skips two more languages the same way. Any value listed in either switch
      // gets no button.
      switch (i) {
        case (int)TranslationManager.Language.Thai: continue;
        case (int)TranslationManager.Language.Vietnamese: continue;
      }

      // Each button is parented under the holder at creation.
      var bt1 = Instantiate(TranslationButtonPrefab, Vector3.zero, Quaternion.identity, TranslationButtonHolderRef.transform);
      // The button object is named after the enum member for i.
      bt1.name = Enum.GetName(typeof(TranslationManager.Language), i);
      // The button prefab is expected to have the SetLanguageButton on child 0, and the label text
      // on child 0 of that. The language index stored here is what the click later passes back.
      bt1.transform.GetChild(0).GetComponent<SetLanguageButton>().LanguageInt = i;
      // The label shows the language's name as written in that language, taken from
      // Language_Native at the same index.
      bt1.transform.GetChild(0).transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = Inventory.Language_Native[i];

      // A font is chosen per language index, so scripts that the default font lacks still render
      // on their own button.
      TRRef.SetFontForThisTextMeshPro_Custom(bt1.transform.GetChild(0).transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>(), i);
    }
    
  }

  // Method to set the language based on the clicked option
  public void SetLanguageBasedOnChildPos(int setLanguageToInt) {
    // The argument is used as a language index, not a child position. It must be a valid index
    // into Language_Native_InEnglish, and the English name at that index is passed along with it.
    TRRef.Button_SetTranslationLanguage(setLanguageToInt, Inventory.Language_Native_InEnglish[setLanguageToInt]);
  }

  public string[] Return_Language_Native_InEnglish() {
    // Returns the static array itself, not a copy, so writes by a caller change the names every
    // other caller sees.
    return Inventory.Language_Native_InEnglish;
  }

  public void OpenChooseLanguageGUI() {
    #region OpenChooseLanguageGUI
    {
      // Does nothing if the menu is already open. This keeps a second call from overwriting
      // TypeOfInt_OpenChooseLanguageGUI and losing the origin screen.
      if (ChooseLanguageGUIRef.activeSelf == false) {
        ChooseLanguageGUIRef.SetActive(true);
        // Resetting clickDelayCounter here and on close gives both transitions the same starting
        // click-delay state.
        clickDelayCounter = 0;

        PopulateTranslationButtonsIfTheyDontExist();

        // The origin is inferred from whether the escape settings menu is visible at this moment.
        // Any other state is treated as the title screen.
        if (EscapeSettingsMenuReference.activeSelf) {
          addPopUpToList("Kyuri", 1, true, "From In-Game Settings Menu", true, 300);
          // click on the buttons from the escape settings menu
          TypeOfInt_OpenChooseLanguageGUI = 0;
          EscapeSettingsMenuReference.SetActive(false);
        }
        else {
          addPopUpToList("Kyuri", 1, true, "From Title Screen", true, 300);
          // Called from the title menu
          TypeOfInt_OpenChooseLanguageGUI = 100;
          refTo_TitleScreen.SetActive(false);
          titleScreenObjects.SetActive(false);
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Acts only while the menu is open. It re-enables whichever screen was hidden on open, based on
  /// the stored origin code.
  /// </summary>
  public void CloseChooseLanguageGUI() {
    #region CloseChooseLanguageGUI
    {
      if (ChooseLanguageGUIRef.activeSelf) {
        // Any origin value other than 0 or 100 restores neither screen; only the language menu is
        // hidden.
        if (TypeOfInt_OpenChooseLanguageGUI == 0) {
          EscapeSettingsMenuReference.SetActive(true);
        }
        else if (TypeOfInt_OpenChooseLanguageGUI == 100) {
          refTo_TitleScreen.SetActive(true);
          titleScreenObjects.SetActive(true);
        }
        ChooseLanguageGUIRef.SetActive(false);

        clickDelayCounter = 0;
      }
    }
    #endregion
  }

  /// <summary>
  /// Clears the player's cutscene torch, idle state and animations, then hands off to the
  /// coroutine. StartCoroutine runs the coroutine up to its first yield before this method returns.
  /// </summary>
  public void NaomiBoxHitYourHead_NoBox() {
    #region NaomiBoxHitYourHead_NoBox
    {
      playerTorchHolderForWeirdCutscenes.SetActive(false);
      playerStatsReference.playerState = playerStats.playerStates.Nothing;
      playerAnimationReference.ResetAllAnimations();

      StartCoroutine(BoxHitHeadSwitchScenes_NoBox());
    }
    #endregion
  }

  /// <summary>
  /// Restores player control, then picks the return zone and line by whether the Naomi story
  /// cutscene 4 is completed. After 1.1 seconds it brings the torch back and allows the inventory
  /// again.
  /// </summary>
  public IEnumerator BoxHitHeadSwitchScenes_NoBox() {
    #region BoxHitHeadSwitchScenes_NoBox
    {
      playerCanMove = true;
      playerAnimationReference.enabled = true;

      // Before that cutscene is completed, the player goes to zone (210, 256) with a "head hurts"
      // line and is flagged as still in the intro. Afterward the player goes to zone (0, 0) and
      // the intro flag is cleared.
      if (completed_Cutscene_NaomiStory4 == false) {
        StartCoroutine(SetActiveZoneDelay(210, 256, 0.01f, false, "", true, true));

        StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", 1, true, "My head hurts..", true, 215));
        currentlyDoingIntro = true;
      }
      else {
        StartCoroutine(SetActiveZoneDelay(0, 0, 0.01f, false, "", true, true));

        // Dialog option 3 of HelpNaomi_7 gets a complaint line; any other value gets the relieved
        // line.
        if (HelpNaomi_7_DialogOptionSelected == 3) {
          // Random.Range(0, 2) returns 0 or 1, so each complaint wording has an even chance.
          if (UnityEngine.Random.Range(0, 2) == 0) {
            StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", 1, true, "Ouch, was that really necessary?", true, 215));
          }
          else {
            StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", 1, true, "Owie, was that really necessary?", true, 215));
          }
        }
        else {
          StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", 1, true, "Phew! Back safe and sound.", true, 215));
        }

        currentlyDoingIntro = false;
      }

      // This wait is slightly longer than the 1-second popup delay above, so the torch and
      // inventory lock change only after the popup is queued.
      yield return new WaitForSeconds(1.1f);

      playerTorchHolderForWeirdCutscenes.SetActive(true);
      forced_IfTrueCantOpenInventoryToFixBugs = false;
    }
    #endregion
  }

  public void DialogChoice_AderlyStuckAsASnail1() {
    #region DialogChoice_AderlyStuckAsASnail1
    {
      // Queues one choice node of three options. Each option's sprite and text sit side by side,
      // and the order is option 1 to 3. The scene value ties the player's pick to
      // DialogChoice_NPCResponse_AderlyStuckAsASnail1.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "Of course, I recognize you! You're the one from the 'Snail of the Year' calendar, right?",
      NPCDialog.dialogChoice_SpriteType.Surprised, "I can't say I do. But then again, my experience with giant talking snails is rather limited.",
      NPCDialog.dialogChoice_SpriteType.Scared, "Stay back! I have salt and I'm not afraid to use it!",
      DialogChoice_Scene.AderlyStuckAsASnail1, false, 0);

      // Unlike the later choice methods, this passes false explicitly rather than relying on the
      // default argument.
      NPCDialogRef.WaitForChoiceNode(false);
    }
    #endregion
  }

  // CALLED FROM DIALOG SYSTEM
  public void DialogChoice_NPCResponse_AderlyStuckAsASnail1(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyStuckAsASnail1
    {
      // Replies are indexed in the same order as the three options queued by
      // DialogChoice_AderlyStuckAsASnail1. Reordering either list mismatches replies and choices.
      string[] responses = {
        "Calendar? Oh, definitely not that! But I'm thrilled you recognize me anyway!",
        "I'm not a snail! I'm a wizard in a snail's body!",
        "Salt?! Please don't hurt me!"
      };

      // DialogNPCResponseLogic receives the player's pick and the insertion position, along with
      // all three replies and the scene. The reply chosen depends on dialogChoiceNumber.
      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyStuckAsASnail1);
    }
    #endregion
  }

  public void DialogChoice_AderlyStuckAsASnail2() {
    #region DialogChoice_AderlyStuckAsASnail2
    {
      // Second snail choice. The same three-slot pattern is used, with scene AderlyStuckAsASnail2.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "I believe you!",
      NPCDialog.dialogChoice_SpriteType.Sad, "Now that I think of it... I do remember rumours of a perverted wizard.",
      NPCDialog.dialogChoice_SpriteType.Scared, "You pervert! What did you do?",
      DialogChoice_Scene.AderlyStuckAsASnail2, false, 0);

      // Waits for the player's pick using the default arguments.
      NPCDialogRef.WaitForChoiceNode();
    }
    #endregion
  }

  public void DialogChoice_NPCResponse_AderlyStuckAsASnail2(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyStuckAsASnail2
    {
      // Reply order must match the options in DialogChoice_AderlyStuckAsASnail2.
      string[] responses = {
        "Thank you, thank you!",
        "Please don't believe everything you hear!",
        "Nothing, I swear! I was just taking a few photographs at the beach!"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyStuckAsASnail2);
    }
    #endregion
  }

  public void DialogChoice_AderlyStuckAsASnail3() {
    #region DialogChoice_AderlyStuckAsASnail3
    {
      // Third snail choice. The first option is the one whose reply points the player to the
      // potion.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "A snail in need is a friend indeed! Let's turn you back into a wizard!",
      NPCDialog.dialogChoice_SpriteType.Sad, "I'll think about it...",
      NPCDialog.dialogChoice_SpriteType.Angry, "Enjoy your new slimy life! It's probably a step up from wizardry!",
      DialogChoice_Scene.AderlyStuckAsASnail3, false, 0);

      NPCDialogRef.WaitForChoiceNode();
    }
    #endregion
  }

  public void DialogChoice_NPCResponse_AderlyStuckAsASnail3(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyStuckAsASnail3
    {
      // Reply order must match DialogChoice_AderlyStuckAsASnail3. The first reply carries the
      // potion's location, so it must stay paired with the accepting option.
      string[] responses = {
        "Oh, you're a lifesaver! The potion? It's on the top shelf, second floor of my Windmill House, tucked away in the forest by the lake...",
        "Please... Think fast! I can't stand being like this anymore...",
        "Harsh! But, please reconsider! My wizard's dignity is at stake!"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyStuckAsASnail3);
    }
    #endregion
  }

  public void AderlyGrowsYourCropsWithMagicDialog() {
    #region AderlyGrowsYourCropsWithMagicDialog
    {
      // Order matters: the first choice node and its wait are queued before this marker action, so
      // the marker runs after that exchange. The later stages (_2 to _4) are not queued here.
      DialogChoice_AderlyGrowsYourCropsWithMagic_1();
      // The marker action uses an empty speaker, empty options and scene Nothing, so only its
      // label string has any effect.
      NPCDialogRef.AddNPCDialogAction(
        "AderlyIsInSnailForm True", "", true,
        NPCDialog.dialogChoice_SpriteType.Normal, "",
        NPCDialog.dialogChoice_SpriteType.Normal, "",
        NPCDialog.dialogChoice_SpriteType.Normal, "",
        DialogChoice_Scene.Nothing, false, 0);
    }
    #endregion
  }

  public void DialogChoice_AderlyGrowsYourCropsWithMagic_1() {
    #region DialogChoice_AderlyGrowsYourCropsWithMagic_1
    {
      // The first crop-magic choice is always added at the default position, since no custom
      // position is passed.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "Who are you?",
      NPCDialog.dialogChoice_SpriteType.Surprised, "Hello!",
      NPCDialog.dialogChoice_SpriteType.Scared, "Get off of my farm!",
      DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_1, false, 0);

      NPCDialogRef.WaitForChoiceNode();
    }
    #endregion
  }

  // CALLED FROM DIALOG SYSTEM
  public void DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_1(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_1
    {
      // Replies in the same order as the options of DialogChoice_AderlyGrowsYourCropsWithMagic_1.
      string[] responses = {
        "Some call me Aderly... Some call me other things...",
        "Hello, nice farm you've started up here!",
        "Yikes!"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_1);
    }
    #endregion
  }

  /// <summary>
  /// This stage can be inserted at a custom position in the dialog queue. The wait node is then
  /// requested at the following position, so a choice at 4 has its wait at 5.
  /// </summary>
  public void DialogChoice_AderlyGrowsYourCropsWithMagic_2(bool setAtCustomChildPosition = false, int CustomChildPosition = 0) {
    #region DialogChoice_AderlyGrowsYourCropsWithMagic_2
    {
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "That would really help me out! Thank you very much!",
      NPCDialog.dialogChoice_SpriteType.Surprised, "Can you make them bigger?",
      NPCDialog.dialogChoice_SpriteType.Sad, "Sorry! I'm not interested in magic... I prefer to keep my produce mage-free!",
      DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_2, setAtCustomChildPosition, CustomChildPosition);

      // With setAtCustomChildPosition false, the +1 offset is still passed along with false.
      NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }
    #endregion
  }

  // CALLED FROM DIALOG SYSTEM
  public void DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_2(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_2
    {
      // Replies in the same order as the _2 options: accept, ask for bigger crops, decline.
      string[] responses = {
        "Then watch, and be amazed!",
        "I'm afraid I'm a bit iffy on increasing size... But I can certainly speed up the process!",
        "Not a fan of magic, eh?"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_2);
    }
    #endregion
  }

  public void DialogChoice_AderlyGrowsYourCropsWithMagic_3(bool setAtCustomChildPosition = false, int CustomChildPosition = 0) {
    #region DialogChoice_AderlyGrowsYourCropsWithMagic_3
    {
      // Same insertion scheme as stage 2. The choice goes at CustomChildPosition and its wait at
      // the next slot.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Happy, "Wow you really are a wizard!",
      NPCDialog.dialogChoice_SpriteType.Surprised, "Thanks a bundle!",
      NPCDialog.dialogChoice_SpriteType.Angry, "I thought you were just a creepy old guy playing dress-up! Tricks on me...",
      DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_3, setAtCustomChildPosition, CustomChildPosition);

      NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }
    #endregion
  }

  // CALLED FROM DIALOG SYSTEM
  public void DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_3(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_3
    {
      // Replies in the same order as the options of DialogChoice_AderlyGrowsYourCropsWithMagic_3.
      string[] responses = {
        "Did you ever doubt it?",
        "You're very welcome!",
        "Well... Hmmf!"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_3);
    }
    #endregion
  }

  public void DialogChoice_AderlyGrowsYourCropsWithMagic_4(bool setAtCustomChildPosition = false, int CustomChildPosition = 0) {
    #region DialogChoice_AderlyGrowsYourCropsWithMagic_4
    {
      // Here the angry and sad options come first and the joke option is third. The replies below
      // are ordered to match.
      NPCDialogRef.AddNPCDialogAction(
      "Dialog Choice", "Aderly", true,
      NPCDialog.dialogChoice_SpriteType.Angry, "I don't care! Get out of here!",
      NPCDialog.dialogChoice_SpriteType.Sad, "No stinky old wannabe wizards on my farm!",
      NPCDialog.dialogChoice_SpriteType.Happy, "I'm only joking!",
      DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_4, setAtCustomChildPosition, CustomChildPosition);

      NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }
    #endregion
  }

  // CALLED FROM DIALOG SYSTEM
  public void DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_4(int dialogChoiceNumber, int customChildPosition) {
    #region DialogChoice_NPCResponse_AderlyGrowsYourCropsWithMagic_4
    {
      // The first reply is only an ellipsis, for the angry option.
      string[] responses = {
        "...",
        "That hurts! You're quite cruel...",
        "Huh!? That's a relief! You really had me going!"
      };

      DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, responses[0], responses[1], responses[2], DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_4);
    }
    #endregion
  }

  /// <summary>
  /// Sets only the shed models for a tier during loading. It does not change
  /// PlayerStorageShedTierLevel, so the caller must set that separately. Values other than 1 or 2
  /// leave all three models as they were.
  /// </summary>
  public void SetStorageShedTierLevel_Loading(int setTierAt) {
    #region SetStorageShedTierLevel_Loading
    {
      if (setTierAt == 1) {
        StorageShed_Tier1_3DModelInFarm_Ref.SetActive(true);
        StorageShed_Tier2_3DModelInFarm_Ref.SetActive(false);
        // At tier 1 the tier-2 mini model stays visible, as a preview of the available upgrade; at
        // tier 2 it is hidden.
        StorageShed_Tier2_3DMiniModel_Ref.SetActive(true);
      }
      if (setTierAt == 2) {
        StorageShed_Tier1_3DModelInFarm_Ref.SetActive(false);
        StorageShed_Tier2_3DModelInFarm_Ref.SetActive(true);
        StorageShed_Tier2_3DMiniModel_Ref.SetActive(false);
      }
    }
    #endregion
  }




  public void UpgradeYourStorageShed() {
    #region UpgradeYourStorageShed
    {
      // Setting the level to 2 also makes CraftInventoryItem draw materials from storage tabs 2 to
      // 6.
      PlayerStorageShedTierLevel = 2;
      StorageShed_Tier1_3DModelInFarm_Ref.SetActive(false);
      StorageShed_Tier2_3DModelInFarm_Ref.SetActive(true);
      StorageShed_Tier2_3DMiniModel_Ref.SetActive(false);
    }
    #endregion
  }

  /// <summary>
  /// Runs the crop-magic cutscene at most once. Everything is skipped when
  /// completed_Cutscene_AderlyGrowsYourCropsWithMagic is already true.
  /// </summary>
  public void StartCutscene_AderlyGrowsYourCropsWithMagic() {
    #region StartCutscene_AderlyGrowsYourCropsWithMagic

    if (completed_Cutscene_AderlyGrowsYourCropsWithMagic == false) {
      this.SetGameStateToDialog(true);
      canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

      // All NPCs are stopped first, and only Aderly is re-enabled further down, so nobody else
      // wanders into the scene.
      MakeItSoNPCCantWalk();

      InACutscene = true;

      // The skip button is hidden, so this cutscene can't be skipped.
      SkipCutsceneButtonRef.SetActive(false);
      
      // Aderly is switched out of snail form before appearing.
      ReturnNPCGameObject("Aderly").transform.GetComponentInChildren<npcAnimation>().SetSnailForm(false);

      // This is the fallback spot, used when no plant is found in the scene.
      Vector3 plantsPositionVec3 = new Vector3(8.53f, 1f, 27.94f);

      // Scans all scene-data children and keeps the last planted object it finds, not the first,
      // offset by (1.3, 0, 1.75). Example: a plant at (10, 0, 20) gives (11.3, 0, 21.75).
      for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
        if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null && referenceToSceneData.transform.GetChild(i).name.Contains("Plant")) {

          plantsPositionVec3 = referenceToSceneData.transform.GetChild(i).transform.position + new Vector3(1.3f, 0f, 1.75f);
        }
      }

      // The player is placed 2 units to the -x side of that spot and 0.4 along z, so (9.3, 0,
      // 22.15) in the example. The player is then turned to face direction 1.
      playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(plantsPositionVec3 + new Vector3(-2f, 0, 0.4f), true);
      playerStatsReference.CharAnimationRef.CustomRotateTo(1);

      MakeItSoNPCCanWalk("Aderly");
      
      // Move to a spot
      MakeNPCSwitchToZone("Aderly", "Farm Zone",
        plantsPositionVec3 + new Vector3(6f, 0f, 1f), true, true);

      // Aderly then walks to the spot and starts dialog with the player. 50506 is the trigger
      // value passed for that dialog.
      MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", plantsPositionVec3, 50506);

      referenceAudioScript.PlaySong(51);

      // So that this can only play one time
      completed_Cutscene_AderlyGrowsYourCropsWithMagic = true;
      CanTrigger_GrowAndHarvestVegetables = false;

      // So that the next cutscene doesnt mess up any pathfinding stuff
      dontTryToSwitchNPCLocation_AfterNextCutscene = false;

      // Fades the screen out and back in to cover the teleports above, and asks for a temporary
      // black fade after the cutscene.
      FadeScreenOffThenOnForCutscene();
      ManuallyFadeToBlackTemporarilyAfterCutscene = true;

      // Marks the cutscene as in progress for code that runs after the dialog.
      insideCutscene_AderlyGrowsYourCropsWithMagic = true;
    }
    #endregion
  }

  /// <summary>
  /// Ages every planted object by one day. An object qualifies when it has a PlantLogic in its
  /// hierarchy and its name contains "Plant"; the name check is case-sensitive.
  /// </summary>
  public void GrowAllYourVegetables() {
    #region GrowAllYourVegetables

    for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
      // Only direct children of the scene-data object are scanned. A plant nested deeper is found
      // only through its top-level ancestor.
      if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null && referenceToSceneData.transform.GetChild(i).name.Contains("Plant")) {

        var plantLogic = referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>();

        if (plantLogic != null) {
          plantLogic.AgeUpPlantByOneDay(true);
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Puts barn, coop, greenhouse and storage shed back to tier 1. Each building shows its tier-1
  /// exterior and interior and keeps its tier-2 mini model visible.
  /// </summary>
  public void ResetBarnAndChickenCoopToDefault() {
    #region ResetBarnAndChickenCoopToDefault
    {
      // This ensures that you start each day with your main barn, and main chickencoop with default saved
      PlayerBarnTierLevel = 1;
      PlayerChickenCoopTierLevel = 1;
      PlayerGreenhouseTierLevel = 1;

      PlayerBarnMiniModelTier2.SetActive(true);
      PlayerBarnTier1Ref.SetActive(true);
      PlayerBarnTier2Ref.SetActive(false);
      PlayerBarnTier1InteriorRef.SetActive(true);
      PlayerBarnTier2InteriorRef.SetActive(false);

      PlayerChickenCoopMiniModelTier2.SetActive(true);
      PlayerChickenCoopTier1Ref.SetActive(true);
      PlayerChickenCoopTier2Ref.SetActive(false);
      PlayerChickenCoopTier1InteriorRef.SetActive(true);
      PlayerChickenCoopTier2InteriorRef.SetActive(false);

      PlayerGreenhouseMiniModelTier2.SetActive(true);
      PlayerGreenhouseTier1Ref.SetActive(true);
      PlayerGreenhouseTier2Ref.SetActive(false);
      PlayerGreenhouseTier1InteriorRef.SetActive(true);
      PlayerGreenhouseTier2InteriorRef.SetActive(false);

      // This is just so that you cant remove the tier 2 storage shed
      {
        // The shed returns to tier 1 here as well, so a tier-2 shed is not kept through this
        // reset.
        PlayerStorageShedTierLevel = 1;

        StorageShed_Tier1_3DModelInFarm_Ref.SetActive(true);
        StorageShed_Tier2_3DModelInFarm_Ref.SetActive(false);
        StorageShed_Tier2_3DMiniModel_Ref.SetActive(true);
      }
    }
    #endregion
  }

  /// <summary>
  /// Same reset as ResetBarnAndChickenCoopToDefault, except the barn starts at tier 2. Its tier-2
  /// exterior and interior are shown and its mini model is hidden.
  /// </summary>
  public void ResetBarnAndChickenCoopToDefault_Demo() {
    #region ResetBarnAndChickenCoopToDefault_Demo
    {
      // This ensures that you start each day with your main barn, and main chickencoop with default saved
      PlayerBarnTierLevel = 2;
      PlayerChickenCoopTierLevel = 1;
      PlayerGreenhouseTierLevel = 1;

      PlayerBarnMiniModelTier2.SetActive(false);
      PlayerBarnTier1Ref.SetActive(false);
      PlayerBarnTier2Ref.SetActive(true);
      PlayerBarnTier1InteriorRef.SetActive(false);
      PlayerBarnTier2InteriorRef.SetActive(true);

      PlayerChickenCoopMiniModelTier2.SetActive(true);
      PlayerChickenCoopTier1Ref.SetActive(true);
      PlayerChickenCoopTier2Ref.SetActive(false);
      PlayerChickenCoopTier1InteriorRef.SetActive(true);
      PlayerChickenCoopTier2InteriorRef.SetActive(false);

      PlayerGreenhouseMiniModelTier2.SetActive(true);
      PlayerGreenhouseTier1Ref.SetActive(true);
      PlayerGreenhouseTier2Ref.SetActive(false);
      PlayerGreenhouseTier1InteriorRef.SetActive(true);
      PlayerGreenhouseTier2InteriorRef.SetActive(false);

      // This is just so that you cant remove the tier 2 storage shed
      {
        PlayerStorageShedTierLevel = 1;

        StorageShed_Tier1_3DModelInFarm_Ref.SetActive(true);
        StorageShed_Tier2_3DModelInFarm_Ref.SetActive(false);
        StorageShed_Tier2_3DMiniModel_Ref.SetActive(true);
      }
    }
    #endregion
  }

  /// <summary>
  /// Like the default reset, but the barn shows neither the tier-1 nor the tier-2 exterior, though
  /// the tier-1 interior stays active. The shed's tier-2 mini model is also hidden.
  /// </summary>
  public void ResetBarnAndChickenCoopToDefault_Disable() {
    #region ResetBarnAndChickenCoopToDefault_Disable
    {
      // This ensures that you start each day with your main barn, and main chickencoop with default saved
      PlayerBarnTierLevel = 1;
      PlayerChickenCoopTierLevel = 1;
      PlayerGreenhouseTierLevel = 1;

      PlayerBarnMiniModelTier2.SetActive(true);
      PlayerBarnTier1Ref.SetActive(false);
      PlayerBarnTier2Ref.SetActive(false);
      PlayerBarnTier1InteriorRef.SetActive(true);
      PlayerBarnTier2InteriorRef.SetActive(false);

      PlayerChickenCoopMiniModelTier2.SetActive(true);
      PlayerChickenCoopTier1Ref.SetActive(true);
      PlayerChickenCoopTier2Ref.SetActive(false);
      PlayerChickenCoopTier1InteriorRef.SetActive(true);
      PlayerChickenCoopTier2InteriorRef.SetActive(false);

      PlayerGreenhouseMiniModelTier2.SetActive(true);
      PlayerGreenhouseTier1Ref.SetActive(true);
      PlayerGreenhouseTier2Ref.SetActive(false);
      PlayerGreenhouseTier1InteriorRef.SetActive(true);
      PlayerGreenhouseTier2InteriorRef.SetActive(false);

      // This is just so that you cant remove the tier 2 storage shed
      {
        PlayerStorageShedTierLevel = 1;

        StorageShed_Tier1_3DModelInFarm_Ref.SetActive(true);
        StorageShed_Tier2_3DModelInFarm_Ref.SetActive(false);
        StorageShed_Tier2_3DMiniModel_Ref.SetActive(false);
      }
    }
    #endregion
  }

  /// <summary>
  /// Gives each plant and each stump its own independent 1-in-4 chance to age one day.
  /// Random.Range(0, 4) returns 0 to 3, so on average a quarter of them grow.
  /// </summary>
  public void GrowSomeOfYourVegetables() {
    #region GrowSomeOfYourVegetables

    for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
      // An object with a PlantLogic is never treated as a stump, even if its name lacks "Plant"
      // and it also has an InteractableStump.
      if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
      {
        // Grow Plants
        if (referenceToSceneData.transform.GetChild(i).name.Contains("Plant"))
        {
          if (UnityEngine.Random.Range(0, 4) == 0) // 1 in 4
          {
            referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay(true);
          }
        }
      }
      else if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>() != null)
      {   
        if (UnityEngine.Random.Range(0, 4) == 0) // 1 in 4
        {
          referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>().AgeUpPlantByOneDay();
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Copies the three required material counts onto the RepairThis as given, with no range check.
  /// Loaded negative or zero values are kept as they are.
  /// </summary>
  public void Load_SetRepairThisInfo(RepairThis passedInRepairThis, int mat1Amt, int mat2Amt, int mat3Amt) {
    #region Load_SetRepairThisInfo

    passedInRepairThis.requiredRepairMaterial1Amt = mat1Amt;
    passedInRepairThis.requiredRepairMaterial2Amt = mat2Amt;
    passedInRepairThis.requiredRepairMaterial3Amt = mat3Amt;

    #endregion
  }

  public void StartTrainMoving(bool isTitleScreenTrain = false)
  {
    #region StartTrainMoving

    // Logs each call with the flag value.
    Debug.Log("=> StartTrainMoving(bool isTitleScreenTrain = " + isTitleScreenTrain + ")");


    // If the train has no AutoMoveAndRotate component, the speed step is skipped, but the
    // title-screen setup below still runs.
    LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate trainAutoMoveRef = RoadZone_EntireSteamTrainRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>();

    if (trainAutoMoveRef != null)
    {
      if (isTitleScreenTrain == true)
      {
        // The float overload of Random.Range includes both ends, so the title train moves at 3 to
        // 5.5 units per second along +x, different on each call.
        trainAutoMoveRef.moveUnitsPerSecond.value = new Vector3(UnityEngine.Random.Range(3f, 5.5f), 0, 0);
      }
      else
      {
        trainAutoMoveRef.moveUnitsPerSecond.value = new Vector3(7f, 0, 0);
        // Only the gameplay train records its speed in savedTrainContinueXSpeed, 7 here. The
        // title-screen speed is never saved.
        savedTrainContinueXSpeed = 7f;
      }
    }

    if (isTitleScreenTrain == true)
    {
      // Title-screen setup: refreshes rotation components, scatters the NPCs riding the train and
      // shows the 3D logo.
      UpdateRotationComponents(true);

      RandomizePositionsOfNPCsOnTrain();

      TitleScreen3DLogoRef.SetActive(true);
    }

    #endregion
  }

  /// <summary>
  /// Checks materials first, because the result is read from youHaveMaterialToCraft right after the
  /// check call. On success it applies card perks, consumes materials, queues the crafted item and
  /// plays the crafting sound; otherwise it plays the failure sound only.
  /// </summary>
  public void CraftInventoryItem(string name) {
    #region CraftInventoryItem
    // CHECK THE INVENTORY TO SEE IF YOU HAVE ALL THE MATERIALS
    CheckIfYouHaveMaterialsToCraftItem(name);
    if (youHaveMaterialToCraft == true) {
      // Every successful craft counts toward the crafting quest, including crafts where perks save
      // the materials.
      AddToCardQuestValue("Crafting Quest", 1);

      // Card Perk - If you use a next consumable you wont consume the material
      if (CardBonus_ConserveNextCraftingIngredients >= 1) {
        addPopUpToList("Card Pack", 1, true, "Conserve Next Crafting Ingredients.", true, 215);
        AddToCardQuestValue("Conserve Next Crafting Ingredients", 1);
      }
      else if (CardBonus_ChanceToConserveAllCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0) {
        addPopUpToList("Card Pack", 1, true, "Chance To Conserve All Crafting Ingredients.", true, 215);
      }
      else {
        // REMOVE MATERIALS BEFORE ADDING THE ITEM TO YOUR INVENTORY (CASE THE LEFT BEHIND ITEMS THING IN ALREADYHASITEM IS TRIGGERED)
        timesLooped_ConsumeMaterialInCrafting = 0;
        ConsumeMaterialInCrafting(referenceTo_InventorySlots);

        timesLooped_ConsumeMaterialInCrafting = 0;
        ConsumeMaterialInCrafting(Fridge_InventorySlotsRef);

        timesLooped_ConsumeMaterialInCrafting = 0;
        ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef);

        // Storage tabs 2 to 6 are only searched for materials with a tier-2 shed. At tier 1 they
        // are left untouched.
        if (PlayerStorageShedTierLevel == 2) {
          timesLooped_ConsumeMaterialInCrafting = 0;
          ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef_Tab2);

          timesLooped_ConsumeMaterialInCrafting = 0;
          ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef_Tab3);

          timesLooped_ConsumeMaterialInCrafting = 0;
          ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef_Tab4);

          timesLooped_ConsumeMaterialInCrafting = 0;
          ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef_Tab5);

          timesLooped_ConsumeMaterialInCrafting = 0;
          ConsumeMaterialInCrafting(StorageBin_InventorySlotsRef_Tab6);
        }
      }

      // Card Perk - Triple all Crafting Yields
      if (CardBonus_TripleCraftingYield >= 1) {
        addPopUpToList("Uncommon Card Pack", 1, true, "Triple Crafting Yield.", true, 215);
        // The popup text is built from the translated word "Crafted" and the translated item name,
        // joined by a space.
        StartCoroutine(DelayedAddItemToInventory2(name, 3, TRRef.TRCS("Crafted", true) + " " + TRRef.TRCS(name, true), 0, 0, 1.5f));

        AddToCardQuestValue("Triple Crafting Yield", 1);
      }
      else {
        StartCoroutine(DelayedAddItemToInventory2(name, 1, TRRef.TRCS("Crafted", true) + " " + TRRef.TRCS(name, true), 0, 0, 1.5f));
      }

      referenceAudioScript.PlaySFX("CraftingAnItem");

      ForAchievement_CraftedAnItem();
    }
    else {
      referenceAudioScript.PlaySFX("Cant Craft Item");
    }
    #endregion
  }
}
