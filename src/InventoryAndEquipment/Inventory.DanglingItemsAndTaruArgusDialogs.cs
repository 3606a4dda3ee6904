/*
 * Gathers several unrelated game helpers on the Inventory class: a random pick from a fixed list
 * of item names, sphere-based healing and area damage built on physics overlap queries, a
 * key-binding gate for optional cutscenes, a settings checkbox that shows or hides extra slider
 * labels, a counter-driven button for spending skill level-up buffs, and scripted dialog for two
 * NPC scenes. The slider-label pair shares one flag: the checkbox handler copies the Toggle into
 * it and saves, while the loading method pushes the flag back onto the Toggle and the label
 * objects. The buff counter is shared by the increase and spend methods, and both of them refresh
 * the button afterwards. The dialog methods only queue actions on NPCDialogRef in call order. Each
 * choice method there has a matching NPCResponse method that supplies three replies.
 */
using System.Collections.Generic;
using UnityEngine;

using TMPro;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour

{


	
    /// <summary>
    /// Shown only while at least one skill level-up buff is waiting to be spent;
    /// BG_SkillLevelUpBuffButtonRef is always switched on and off together with it.
    /// </summary>
    public GameObject SkillLevelUpBuffButtonRef;
    public GameObject BG_SkillLevelUpBuffButtonRef;
    /// <summary>
    /// Raised by IncreaseSkillLevelUpBuffsReadyToSpend and lowered by
    /// OpenChooseSkillLevelUpBuffButton, which only spends a buff when the count is 1 or more.
    /// </summary>
    public int amountOfSkillLevelUpBuffsReadyToSpend;


    /// <summary>
    /// Read by the checkbox handler and written by the loading method, so the UI and the flag below
    /// stay in step in both directions.
    /// </summary>
    public Toggle SettingsOption_CharacterCustomizationAdditionalSliderText_SettingsMenu;
    /// <summary>
    /// Loading_Set_Settings_CharacterCustomizationAdditionalSliderText reads this flag, so it has
    /// to hold the loaded value before that method is called.
    /// </summary>
    public bool SettingsOption_CharacterCustomizationAdditionalSliderText;

    /// <summary>
    /// Every element needs a TextMeshProUGUI component on the same object; otherwise GetComponent
    /// returns null and setting enabled throws a NullReferenceException.
    /// </summary>
    public GameObject[] CharacterCustomizationAdditionalSliderText_AllRefsArray;


    /// <summary>
    /// Builds the list again on every call and returns one entry by uniform index. "Apple" and
    /// "Crab Apple" each appear twice among the 225 entries, so each has a 2 in 225 chance while
    /// every other name has 1 in 225.
    /// </summary>
    public string ReturnRandomDanglingItem()
    {
        List<string> l = new List<string>();
        
        l.Add("Ikura Nigiri");
        l.Add("Maguro Nigiri");
        l.Add("Ebi Nigiri");
        l.Add("Sake Nigiri");
        l.Add("Tamago Nigiri");
        l.Add("Unagi Nigiri");
        l.Add("Tako Nigiri");
        l.Add("Toro Nigiri");
        l.Add("Ika Nigiri");
        l.Add("Fried Chicken Nigiri");
        l.Add("Hotate Nigiri");
        l.Add("Inari Nigiri");
        l.Add("Slime Pudding");
        l.Add("Slimecream");
        l.Add("Slimepop");
        l.Add("Grumpy Slimepop");
        l.Add("Happy Slimepop");
        l.Add("Angry Slimepop");
        l.Add("Evil Slimepop");
        l.Add("Slime Pizza");
        l.Add("Happy Slime Pizza");
        l.Add("Shocked Slime Pizza");
        l.Add("Sad Slime Pizza");
        l.Add("Disturbed Slime Pizza");
        l.Add("Mortified Slime Pizza");
        l.Add("Slime Cake");
        l.Add("Slime Jelly");
        l.Add("Happy Slime Jelly");
        l.Add("Shocked Slime Jelly");
        l.Add("Sad Slime Jelly");
        l.Add("Disturbed Slime Jelly");
        l.Add("Mortified Slime Jelly");
        l.Add("Apple");
        l.Add("Apple Tree Sapling");
        l.Add("Candy Apple");
        l.Add("Crab Apple");
        l.Add("Mimic Cake");
        l.Add("Rock Candy");
        l.Add("Retro Rock Candy");
        l.Add("Apple");
        l.Add("Lemon");
        l.Add("Pineapple");
        l.Add("Kiwi");
        l.Add("Dragon Fruit");
        l.Add("Cherries");
        l.Add("Plum");
        l.Add("Pear");
        l.Add("Avocado");
        l.Add("Lime");
        l.Add("Apricot");
        l.Add("Cocoa Beans");
        l.Add("Orange");
        l.Add("Blood Orange");
        l.Add("Mandarin Orange");
        l.Add("Bananas");
        l.Add("Acai Berries");
        l.Add("Crab Apple");
        l.Add("Coconut");
        l.Add("Date");
        l.Add("Durian");
        l.Add("Fig");
        l.Add("Goji Berries");
        l.Add("Grapefruit");
        l.Add("Guava");
        l.Add("Lychee");
        l.Add("Mango");
        l.Add("Papaya");
        l.Add("Peach");
        l.Add("Starfruit");
        l.Add("Tamarind");
        l.Add("Chokecherries");
        l.Add("Mulberry");
        l.Add("Saskatoon Berries");
        l.Add("Pomegranite");
        l.Add("Starapple");
        l.Add("Jackfruit");
        l.Add("Cherimoya");
        l.Add("Buddhas Hand");
        l.Add("Rambutan");
        l.Add("Nectarine");
        l.Add("Green Olives");
        l.Add("Black Olives");
        l.Add("Red Grapes");
        l.Add("Green Grapes");
        l.Add("Purple Grapes");
        l.Add("Granny Smith Apple");
        l.Add("Golden Delicious Apple");
        l.Add("Fuji Apple");
        l.Add("Sugarapple");
        l.Add("Persimmon");
        l.Add("Small Wild Root");
        l.Add("Small Carrot");
        l.Add("Small Potato");
        l.Add("Small Onion");
        l.Add("Small Turnip");
        l.Add("Small Sweet Potato");
        l.Add("Small Garlic");
        l.Add("Small Radish");
        l.Add("Small Beet");
        l.Add("Small Ginger");
        l.Add("Small Icy Root");
        l.Add("Wild Root");
        l.Add("Carrot");
        l.Add("Potato");
        l.Add("Onion");
        l.Add("Turnip");
        l.Add("Sweet Potato");
        l.Add("Garlic");
        l.Add("Radish");
        l.Add("Beet");
        l.Add("Ginger");
        l.Add("Icy Root");
        l.Add("Large Wild Root");
        l.Add("Large Carrot");
        l.Add("Large Potato");
        l.Add("Large Onion");
        l.Add("Large Turnip");
        l.Add("Large Sweet Potato");
        l.Add("Large Garlic");
        l.Add("Large Radish");
        l.Add("Large Beet");
        l.Add("Large Ginger");
        l.Add("Large Icy Root");
        l.Add("Small Lettuce");
        l.Add("Small Celery");
        l.Add("Small Broccoli");
        l.Add("Small Spinach");
        l.Add("Small Bok Choy");
        l.Add("Small Cauliflower");
        l.Add("Small Kale");
        l.Add("Small Cabbage");
        l.Add("Small Kohlrabi");
        l.Add("Small Dinosaur Kale");
        l.Add("Lettuce");
        l.Add("Celery");
        l.Add("Broccoli");
        l.Add("Spinach");
        l.Add("Bok Choy");
        l.Add("Cauliflower");
        l.Add("Kale");
        l.Add("Cabbage");
        l.Add("Kohlrabi");
        l.Add("Dinosaur Kale");
        l.Add("Large Lettuce");
        l.Add("Large Celery");
        l.Add("Large Broccoli");
        l.Add("Large Spinach");
        l.Add("Large Bok Choy");
        l.Add("Large Cauliflower");
        l.Add("Large Kale");
        l.Add("Large Cabbage");
        l.Add("Large Kohlrabi");
        l.Add("Large Dinosaur Kale");
        l.Add("Small Tomato");
        l.Add("Small Zucchini");
        l.Add("Small Bell Pepper");
        l.Add("Small Cantaloupe");
        l.Add("Small Squash");
        l.Add("Small Chili Pepper");
        l.Add("Small Watermelon");
        l.Add("Small Eggplant");
        l.Add("Small Artichoke");
        l.Add("Small Cherry Tomato");
        l.Add("Small Strawberry");
        l.Add("Small Honeydew Melon");
        l.Add("Small Jalapeno Pepper");
        l.Add("Tomato");
        l.Add("Zucchini");
        l.Add("Bell Pepper");
        l.Add("Cantaloupe");
        l.Add("Squash");
        l.Add("Chili Pepper");
        l.Add("Watermelon");
        l.Add("Eggplant");
        l.Add("Artichoke");
        l.Add("Cherry Tomato");
        l.Add("Strawberry");
        l.Add("Honeydew Melon");
        l.Add("Jalapeno Pepper");
        l.Add("Large Tomato");
        l.Add("Large Zucchini");
        l.Add("Large Bell Pepper");
        l.Add("Large Cantaloupe");
        l.Add("Large Squash");
        l.Add("Large Chili Pepper");
        l.Add("Large Watermelon");
        l.Add("Large Eggplant");
        l.Add("Large Artichoke");
        l.Add("Large Cherry Tomato");
        l.Add("Large Strawberry");
        l.Add("Large Honeydew Melon");
        l.Add("Large Jalapeno Pepper");
        l.Add("Small Bean");
        l.Add("Small Cucumber");
        l.Add("Small Herb");
        l.Add("Small Pea");
        l.Add("Small Gourd");
        l.Add("Small Asparagus");
        l.Add("Small Corn");
        l.Add("Small Pumpkin");
        l.Add("Small Rhubarb");
        l.Add("Small Hops");
        l.Add("Small Sunflower");
        l.Add("Bean");
        l.Add("Cucumber");
        l.Add("Herb");
        l.Add("Pea");
        l.Add("Gourd");
        l.Add("Asparagus");
        l.Add("Corn");
        l.Add("Pumpkin");
        l.Add("Rhubarb");
        l.Add("Hops");
        l.Add("Sunflower");
        l.Add("Large Bean");
        l.Add("Large Cucumber");
        l.Add("Large Herb");
        l.Add("Large Pea");
        l.Add("Large Gourd");
        l.Add("Large Asparagus");
        l.Add("Large Corn");
        l.Add("Large Pumpkin");
        l.Add("Large Rhubarb");
        l.Add("Large Hops");
        l.Add("Large Sunflower");

        // The integer overload of Random.Range excludes its upper bound, so with 225 entries the
        // index runs from 0 to 224 and never goes past the end.
        int _randomIndex = Random.Range(0, l.Count);
        return l[_randomIndex];
    }

    /// <summary>
    /// Every collider touching the sphere is checked. An object with several colliders is healed
    /// once per collider, and a collider carrying both components gets both kinds of restore.
    /// </summary>
    public void Healing_Aura_SphereAtPos(Vector3 tPos, float tExplosionRadius, int Amt) 
    {
        Collider[] objects = Physics.OverlapSphere(tPos, tExplosionRadius);
        for (int i = 0; i < objects.Length; i++)
        {
            // The component is looked up on the collider's own object only, so a collider on a
            // child of a creature does not match unless that child carries the component itself.
            if (objects[i].transform.GetComponent<CreatureStats>() != null)
            {
                // CreatureStats receives the same amount for its first two arguments; playerStats
                // below instead gets separate HP and energy gains of Amt each.
                objects[i].transform.GetComponent<CreatureStats>().restore(Amt, Amt, 1);
            }
            if (objects[i].transform.GetComponent<playerStats>() != null)
            {
                objects[i].transform.GetComponent<playerStats>().gainHP(Amt, true);
                objects[i].transform.GetComponent<playerStats>().gainEnergy(Amt, true);
            }
        }
    }

    /// <summary>
    /// Damage falls off linearly from full at the centre to zero at the rim. For example, with
    /// radius 4, damage 20 and an enemy at distance 1, the factor is 1 - 1/4 = 0.75, giving 15
    /// damage.
    /// </summary>
    public void AOE_Damage_ToEnemies(Vector3 tempV3_AOE, int bombDamage = 1, float explosionRadius = 1, string causeStatusEffect = "")
    {
        Collider[] objects = Physics.OverlapSphere(tempV3_AOE, explosionRadius); //bomb radius

        for (int i = 0; i < objects.Length; i++) 
        {
            // Distance is measured to the object's pivot, not to its collider surface, so a
            // collider that touches the sphere while its pivot lies outside it is skipped by the
            // check below.
            float dist = Mathf.Abs(Vector3.Distance(tempV3_AOE, objects[i].transform.position));
            if (dist < explosionRadius)
            {
                // Because dist is never negative and is below the radius here, this factor lies
                // above 0 and at most 1.
                float relativeDist = (Mathf.Abs(1 - (dist / explosionRadius)));

                if (relativeDist > 1)
                {
                    relativeDist = 1;
                }
                // The cast drops the fraction, so a weak hit near the rim can round down to 0. For
                // example, damage 3 at factor 0.5 gives 1.5, which becomes 1.
                int tempDamage = (int)(relativeDist * bombDamage);

                if (objects[i].transform.GetComponent<enemyStats>() != null)
                {
                    //criticals:
                    bool isCriticalDamage = false;
                    // A critical hit is only possible within 0.5 units of the centre.
                    // Random.Range(0, 3) yields 0, 1 or 2, so the chance is one in three, and it
                    // doubles the falloff-scaled value.
                    if (dist < 0.5f)
                    {
                        if (Random.Range(0, 3) == 0)
                        {
                            isCriticalDamage = true;
                            tempDamage *= 2;
                        }
                    }

                    // The limit is applied after the critical doubling, so the doubled value is
                    // the one that gets limited.
                    tempDamage = LimitNumberTo99(tempDamage);

                    enemyStats eSt = objects[i].transform.GetComponent<enemyStats>();

                    // An empty string means no status effect. When one is given, it is applied
                    // before the damage lands.
                    if (!causeStatusEffect.Equals(""))
                    {
                        eSt.CauseStatusEffect(causeStatusEffect);
                    }
                    // The damage is passed as a negative HP change. The enemy is then aggroed onto
                    // the player and its path is rebuilt, so anything caught in the blast turns
                    // toward the player.
                    eSt.hpChange(-tempDamage, false, true);
                    eSt.aggroed = true;
                    eSt.aggroTarget = playerReference;
                    eSt.setAStarPathTarget();
                    // The last argument picks the damage-number style: 2 for a critical hit and 0
                    // for a normal hit.
                    if (isCriticalDamage)
                    {
                        AddDamageEffect(objects[i].transform.gameObject, tempDamage, 2); //critical damage
                    }
                    else
                    {
                        AddDamageEffect(objects[i].transform.gameObject, tempDamage, 0); //red damage
                    }
                }
            }
        }
    }


    /// <summary>
    /// All five conditions must hold. Because &amp;&amp; short-circuits, the two menu-availability
    /// checks only run once the range, trigger and intro conditions have passed, and the trigger is
    /// never used while null.
    /// </summary>
    public void CallKeyBinding_StartOptionalCutscene()
    {
        //If a player is close to a cutscene and inputs the key to start an optional cutscene (if in range)...
        if (CurrentlyWithinOptionalCutsceneRange && Last_CutsceneTrigger_Ref != null && currentlyDoingIntro == false
            && ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu()
            )
        {
            // Starts the cutscene on whichever trigger was stored last, so the stored trigger
            // decides which scene plays.
            Last_CutsceneTrigger_Ref.StartTheOptionalCutscene();
        }
    }


    /// <summary>
    /// Handler for the settings checkbox. It copies the Toggle state into the flag, applies it to
    /// every label, and then saves. Both the GameObject and its text component are switched each
    /// time, because flipping only one would leave the label hidden after an earlier hide.
    /// </summary>
    public void Toggle_SettingsOption_CharacterCustomizationAdditionalSliderText()
    {
        SettingsOption_CharacterCustomizationAdditionalSliderText = SettingsOption_CharacterCustomizationAdditionalSliderText_SettingsMenu.isOn;

        if (SettingsOption_CharacterCustomizationAdditionalSliderText == true) //if checkbox has a value
        {
            for (int i = 0; i < CharacterCustomizationAdditionalSliderText_AllRefsArray.Length; i++)
            {
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].SetActive(true);
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].GetComponent<TextMeshProUGUI>().enabled = true; //show it
            }
        }

        else
        {
            for (int i = 0; i < CharacterCustomizationAdditionalSliderText_AllRefsArray.Length; i++)
            {
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].SetActive(false);
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].GetComponent<TextMeshProUGUI>().enabled = false; //set it to be invisible
            }
        }

        // Looks up an object named "System" by name on every call. If none exists, Find returns
        // null and this line throws, so the preference is not saved.
        GameObject.Find("System").GetComponentInChildren<SavedGameData>().DoSaveGlobalGameInformationAcrossEntireGameOnTitleScreen("0");
    }

    /// <summary>
    /// Applies the stored flag to the Toggle and to the labels, in the opposite direction from the
    /// handler above. Setting isOn fires the Toggle's onValueChanged event when the value actually
    /// changes, so any listener attached to it runs here too.
    /// </summary>
    public void Loading_Set_Settings_CharacterCustomizationAdditionalSliderText()
    {
        if (SettingsOption_CharacterCustomizationAdditionalSliderText == true)
        {
            SettingsOption_CharacterCustomizationAdditionalSliderText_SettingsMenu.isOn = true;
            for (int i = 0; i < CharacterCustomizationAdditionalSliderText_AllRefsArray.Length; i++)
            {
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].SetActive(true);
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].GetComponent<TextMeshProUGUI>().enabled = true; //show it
            }
        }

        else
        {
            SettingsOption_CharacterCustomizationAdditionalSliderText_SettingsMenu.isOn = false;
            for (int i = 0; i < CharacterCustomizationAdditionalSliderText_AllRefsArray.Length; i++)
            {
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].SetActive(false);
                CharacterCustomizationAdditionalSliderText_AllRefsArray[i].GetComponent<TextMeshProUGUI>().enabled = false; //set it to be invisible
            }
        }
    }



    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }



    /// <summary>
    /// Visibility depends only on the counter: 1 or more shows both objects, and 0 hides them.
    /// </summary>
    public void UpdateButtonFor_ChooseSkillLevelUpBuff() //spawns a button which allows a player to use the skill level up buff on an individual spell or passive ability
    {
        if (amountOfSkillLevelUpBuffsReadyToSpend >= 1)
        {
            SkillLevelUpBuffButtonRef.SetActive(true);
            BG_SkillLevelUpBuffButtonRef.SetActive(true);
        }

        else
        {
            SkillLevelUpBuffButtonRef.SetActive(false);
            BG_SkillLevelUpBuffButtonRef.SetActive(false);
        }
    }

    /// <summary>
    /// The refresh right after the increment is what makes the button appear when the count goes
    /// from 0 to 1.
    /// </summary>
    public void IncreaseSkillLevelUpBuffsReadyToSpend()
    {
        amountOfSkillLevelUpBuffsReadyToSpend++;
        UpdateButtonFor_ChooseSkillLevelUpBuff();
    }

    /// <summary>
    /// One buff is spent before the menu opens, and the button is refreshed first. For example,
    /// with a count of 1, it drops to 0 and the button hides before the buff menu appears.
    /// </summary>
    public void OpenChooseSkillLevelUpBuffButton()
    {
        if (amountOfSkillLevelUpBuffsReadyToSpend >= 1)
        {
            amountOfSkillLevelUpBuffsReadyToSpend--;
            UpdateButtonFor_ChooseSkillLevelUpBuff();
            OpenAndGenerate_BuffMenu();
        }

        else
        {
            // When nothing is left to spend, this only re-syncs the button, which hides it if it
            // was somehow still showing.
            UpdateButtonFor_ChooseSkillLevelUpBuff();
        }
    }



    // ==============================================
    // CUTSCENES
    // ==============================================



    #region Cutscene_TaruLookingForPenelope0
    public bool completed_Cutscene_TaruLookingForPenelope0 = false;
    /// <summary>
    /// Runs at most once, because the completion flag is set during the first run. It puts the game
    /// into dialog state, freezes NPCs, fades, and teleports the player. Taru is then unfrozen,
    /// placed in the shop zone two units along negative x from the player, and walked to that spot,
    /// where dialog 50004 triggers with the player.
    /// </summary>
    public void StartCutscene_TaruLookingForPenelope0()
    {
        if (completed_Cutscene_TaruLookingForPenelope0 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            // Moves the player through the kinematic character motor rather than the transform, so
            // the motor's own position stays in step with the teleport.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(211.94f, 10f, 6.76f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            MakeItSoNPCCanWalk("Taru");
            // Taru is switched into the zone at the same point the walk below targets, so the
            // wander can finish right away and start the dialog.
            MakeNPCSwitchToZone("Taru", "Shop Zone", new Vector3(209.94f, 10f, 6.76f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Taru", new Vector3(209.94f, 10f, 6.76f), 50004);

            referenceAudioScript.PlaySong(52);
            ManuallyRotateNPCOnNextDialog("Taru", 1); //right
            
            // Once this is set, any later call finds it true and skips the whole block.
            completed_Cutscene_TaruLookingForPenelope0 = true; //do it only once

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // This is the second fade call in the method; the first is the normal-cutscene variant
            // near the start.
            FadeScreenOffThenOnForCutscene();
            // This is the second increment of the same counter in this method, so one run raises
            // RegularCutscenesWatchedToday by two.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

        }
    }

    /// <summary>
    /// Queues Taru's whole conversation in order. The three choice methods are called between lines
    /// so that each choice node sits at that point in the sequence. When TRRef reports English, the
    /// player's name is inserted into the greeting and the thanks; otherwise a nameless line is
    /// used.
    /// </summary>
    public void Dialog_TaruAsksForAdviceForPenelope()
    {
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Taru");

        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Taru", "Oh, hey " + PlayerName + "! You startled me!");
        }
        else //Keep this line for when localizations are added in the future and English is not the selected language
        {
            NPCDialogRef.AddLineOfDialog("Taru", "Oh, hey! You startled me!");
        }

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Taru");
        NPCDialogRef.AddLineOfDialog("Taru", "Um, so... what does it mean if my heart turns into a drumbeat whenever I see someone?");

        DialogChoice_TaruAsksForAdviceForPenelope1();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Taru");
        NPCDialogRef.AddLineOfDialog("Taru", "It's Penelope. I can't stop thinking about her! But, what if she doesn't feel the same?");
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Taru");
        NPCDialogRef.AddLineOfDialog("Taru", "How can I figure out if she likes me back without making a fool of myself?");

        DialogChoice_TaruAsksForAdviceForPenelope2();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Taru");
        NPCDialogRef.AddLineOfDialog("Taru", "And... any ideas on how I should tell her? I'm all ears!");

        DialogChoice_TaruAsksForAdviceForPenelope3();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Taru");

        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Taru", "Thanks a bunch, " + PlayerName + "! You're a true friend.");
        }
        else //Keep this line for when localizations are added in the future and English is not the selected language
        {
            NPCDialogRef.AddLineOfDialog("Taru", "Thanks a bunch! You're a true friend.");
        }


    }


    /// <summary>
    /// Queues a three-option choice, where each option is a sprite type followed by its text. The
    /// scene value tags the choice as the first one in this conversation.
    /// </summary>
    public void DialogChoice_TaruAsksForAdviceForPenelope1()
    {
        NPCDialogRef.AddNPCDialogAction(
        "Dialog Choice",
        "Taru",
        true,
        NPCDialog.dialogChoice_SpriteType.InLove, "Sounds like someone's got a crush!",
        NPCDialog.dialogChoice_SpriteType.Angry, "Maybe it's just indigestion. Have you tried antacids?",
        NPCDialog.dialogChoice_SpriteType.Surprised, "Hmm, sounds like the butterflies of love to me!",
        Inventory.DialogChoice_Scene.TaruAsksForAdviceForPenelope1);

        NPCDialogRef.WaitForChoiceNode(false);
    }
    /// <summary>
    /// The three replies are listed in the same order as the options in
    /// DialogChoice_TaruAsksForAdviceForPenelope1, and dialogChoiceNumber picks among them, so
    /// reordering one side means reordering the other.
    /// </summary>
    public void DialogChoice_NPCResponse_TaruAsksForAdviceForPenelope1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string _1 = "A crush? Oh dear, what do I do now?";
        string _2 = "Haha, very funny. It's definitely more than indigestion!";
        string _3 = "Love butterflies? That's a new one, but it makes sense!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, _1, _2, _3);
    }


    /// <summary>
    /// This is the second choice in Taru's conversation; it is queued after the question about
    /// telling whether she likes him back.
    /// </summary>
    public void DialogChoice_TaruAsksForAdviceForPenelope2()
    {
        NPCDialogRef.AddNPCDialogAction(
        "Dialog Choice",
        "Taru",
        true,
        NPCDialog.dialogChoice_SpriteType.InLove, "Just look for the signs, Taru. Sparkly eyes, big smiles, you know!",
        NPCDialog.dialogChoice_SpriteType.Scared, "Take the leap and ask her out!",
        NPCDialog.dialogChoice_SpriteType.Surprised, "Why, are you planning to make me jealous?",
        Inventory.DialogChoice_Scene.TaruAsksForAdviceForPenelope2);

        NPCDialogRef.WaitForChoiceNode(false);
    }
    /// <summary>
    /// Replies line up with the options of the second choice in the same order: reading the signs,
    /// asking her out, then the jealousy joke.
    /// </summary>
    public void DialogChoice_NPCResponse_TaruAsksForAdviceForPenelope2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string _1 = "*blushes* I'll keep an eye out for those signs...";
        string _2 = "Ask her out? Just like that? My knees are already shaking!";
        string _3 = "Jealous? No, no, it's really about Penelope!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, _1, _2, _3);
    }

    /// <summary>
    /// This is the last choice in Taru's conversation; after it, only the thank-you line is queued.
    /// </summary>
    public void DialogChoice_TaruAsksForAdviceForPenelope3()
    {
        NPCDialogRef.AddNPCDialogAction(
        "Dialog Choice",
        "Taru",
        true,
        NPCDialog.dialogChoice_SpriteType.Surprised, "Show up to her house and suprise her!",
        NPCDialog.dialogChoice_SpriteType.Infatuated, "Write her a heartfelt note. Sometimes words are easier on paper.",
        NPCDialog.dialogChoice_SpriteType.Scared, "Be brave and just tell her. Honesty is charming!",
        Inventory.DialogChoice_Scene.TaruAsksForAdviceForPenelope3);

        NPCDialogRef.WaitForChoiceNode(false);
    }
    /// <summary>
    /// Replies line up with the options of the third choice: the surprise visit, the note, then
    /// telling her directly.
    /// </summary>
    public void DialogChoice_NPCResponse_TaruAsksForAdviceForPenelope3(int dialogChoiceNumber, int CustomChildPosition)
    {
        string _1 = "Do you really think that is a good idea?";
        string _2 = "I might just do that. I hope my handwriting doesn't scare her off!";
        string _3 = "Direct and honest, huh? I guess it's worth a shot...";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, _1, _2, _3);
    }
    #endregion
    #region Cutscene_Argus_AfterMagnusPerformance

    /// <summary>
    /// Queues a facing action for each onlooker first (five turn to 1 and four turn to 0), plus
    /// Magnus's guitar pose, so the scene is arranged before Argus speaks. The gemstone action and
    /// the action that ends the concert are queued after the final line, so they run only once the
    /// conversation reaches them.
    /// </summary>
    public void Dialog_Argus_AfterMagnusPerformance()
    {
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Argus");
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Byron");
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Rufus");
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Gertrude");
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Mr. Fuji");
        
        NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Versailles");
        NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Harold");
        NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Simon");
        NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Thomas");

        NPCDialogRef.AddNPCDialogAction("Magnus Idle Holding with New Guitar", "Magnus");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Argus");
        NPCDialogRef.AddLineOfDialog("Argus", "<shake>*Applauding*</shake> Wow, what a performance!");

        // The exclamation reaction sits between Argus's applause and his startled line, so his
        // surprise at being seen plays at that point.
        NPCDialogRef.AddNPCDialogAction("Reaction Exclamation Mark Specific NPC", "Argus");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Argus");
        NPCDialogRef.AddLineOfDialog("Argus", "<bounce>*Startled*</bounce> Oh! I... um... didn't expect anyone to see me here.");
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Argus");
        NPCDialogRef.AddLineOfDialog("Argus", "You... you won't tell anyone, right? It's just... complicated.");

        DialogChoice_Argus_AfterMagnusPerformance1();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Argus");
        NPCDialogRef.AddLineOfDialog("Argus", "Just... <shake>please, keep this between us.</shake> Here, take this... and remember, keep yer mouth shut lad!");

        NPCDialogRef.AddNPCDialogAction("Peach Gemstone", "Argus");
        NPCDialogRef.AddNPCDialogAction("Turn Off Magnus Concert", "");
    }




    /// <summary>
    /// The only choice in the Argus scene. The scene value tags it, and its replies come from the
    /// matching NPCResponse method below.
    /// </summary>
    public void DialogChoice_Argus_AfterMagnusPerformance1()
    {
        NPCDialogRef.AddNPCDialogAction(
        "Dialog Choice",
        "Argus",
        true,
        NPCDialog.dialogChoice_SpriteType.Scared, "Argus, you should be there for your son. He'd be so happy to see you.",
        NPCDialog.dialogChoice_SpriteType.Sad, "I don't think I can keep this a secret. People should know.",
        NPCDialog.dialogChoice_SpriteType.Happy, "Your secret's safe with me, Argus!",
        Inventory.DialogChoice_Scene.Argus_AfterMagnusPerformance1
        );

        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// Replies follow the option order of the choice above: encouraging him to see his son,
    /// refusing to keep the secret, then promising to keep it.
    /// </summary>
    public void DialogChoice_NPCResponse_Argus_AfterMagnusPerformance1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string _1 = "I... I know you're right. I just don't know how to face him yet.";
        string _2 = "Oh no, please reconsider! I need some time to figure things out.";
        string _3 = "Thank you, it means a lot to me. I just need a little more time.";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, _1, _2, _3);
    }
    #endregion
}
