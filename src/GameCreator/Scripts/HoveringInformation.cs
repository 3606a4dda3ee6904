/*
 * Drives one shared floating tooltip for whichever UI element carries this component, and runs
 * click actions for some of those elements. Pointer enter sets hovering2 and calls UpdateInfo.
 * UpdateInfo blanks the five Inventory-owned text objects, picks a message by TextType from pet,
 * player, weather, quest or skill state, and writes it into text0 along with a cursor offset.
 * While hovering2 stays true, Update moves the Inventory's tooltip RectTransform to the cursor
 * plus that offset every frame. OnPointerDown is also gated by hovering2 and resets Inventory
 * click counters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using TMPro;
using UnityEngine.EventSystems;

using Newtonsoft.Json;

/// <summary>
/// Unity only calls the three pointer interfaces when an EventSystem and a raycaster can reach this
/// object's graphic. Without them the tooltip never appears and clicks never reach OnPointerDown.
/// </summary>
public class HoveringInformation : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Cached once in Awake and read by every other method without a null check, so it must be set
    /// before any pointer event or Update runs.
    /// </summary>
    private Inventory inv;
    /// <summary>
    /// Gates both the per-frame repositioning in Update and the click handling in OnPointerDown. It
    /// is true only between a pointer enter and the matching exit or disable.
    /// </summary>
    public bool hovering2;
    /// <summary>
    /// World-unit offset that Update adds to the cursor position. UpdateInfo resets it to (1.2,
    /// -1.7) on every enter, and individual branches may then override x, y or both; z is never
    /// changed.
    /// </summary>
    private Vector3 mouseOffset = new Vector3(0f,0f,0f);

    /// <summary>
    /// When true, UpdateInfo's default x offset becomes -3 instead of 1.2, which puts the tooltip
    /// on the cursor's other side. Any branch that sets its own x still wins over it.
    /// </summary>
    public bool hoveringSide;
    
    public int StatusEffectType;

    /// <summary>
    /// Only consulted in the CustomText fallback. When set, the tooltip shows the translated
    /// current text of controllerInfo_TextMeshProRef instead of CustomText itself.
    /// </summary>
    public bool controllerInfoHover;
    
    /// <summary>
    /// Its text is read at hover time, not cached, so the tooltip reflects whatever it displays at
    /// the moment the pointer enters.
    /// </summary>
    public TextMeshProUGUI controllerInfo_TextMeshProRef;
    
    /// <summary>
    /// TextType is a public serialized field, and Unity stores enum fields as their integer value.
    /// Inserting a new member anywhere but the end would shift which type existing components in
    /// scenes and prefabs select.
    /// </summary>
    public enum TextTypes {Nothing, DisplayPetEnergy, DisplayPetHp, DisplayPetExp, SetNameInfo, ToggleAssistPlayer, CancelPetTarget, OpenPetStats, HoverPetPortrait, CloseNamePetGUI, StatusEffect, ClosePetStatsButton, OpenShippingBin, OpenFridge, PlayerStatusEffect, DisplayPlayerEnergy, DisplayPlayerHp, DisplayPlayerExp, Weather, PetPortraitInfo, PetRacingRankInfo, PetPowerInfo, PetSpeedInfo, PetSkillInfo, PetBondInfo, PetGenderInfo, PetHungerInfo, PetHappinessInfo, PetBirthdayInfo, PetFavoriteFood1Info, PetFavoriteFood2Info, PetDislikedFood1Info, PetDislikedFood2Info, ToggleQuestDisplay, StatusEffect2, OpenStorageBin, CustomText, CustomText2, ToggleMountHover, PetAbilityInfo_Default, PetAbilityInfo_Buff, PetAbilityInfo_Debuff, PetAbilityInfo_PetSpecialAttackAbility_Name};
    /// <summary>
    /// Selects both the message UpdateInfo builds and the action OnPointerDown takes. Nothing,
    /// CloseNamePetGUI, ClosePetStatsButton and OpenStorageBin have no UpdateInfo branch and end
    /// with empty text. Update also parks the tooltip at (-100,-100) for the first three.
    /// </summary>
    public TextTypes TextType;
    
    /// <summary>
    /// For CustomText it is a sentinel ending in %%%, a house name, an NPC name or a translation
    /// key. For CustomText2 it names which skill-level counter to read. Every comparison against it
    /// is exact and case-sensitive.
    /// </summary>
    public string CustomText = "";
    
    /// <summary>
    /// Alias of text0; both are assigned from petInformationTextReference0 in Awake. Every message
    /// is written through this reference, so text1 to text4 are only ever cleared and recoloured.
    /// </summary>
    private TextMeshPro textRef;
    
    /// <summary>
    /// These five are shared Inventory objects, so every HoveringInformation in the scene writes
    /// into the same text. The last element entered decides what is shown.
    /// </summary>
    private TextMeshPro text0;
    private TextMeshPro text1;
    private TextMeshPro text2;
    private TextMeshPro text3;
    private TextMeshPro text4;
    
    
    /// <summary>
    /// Fetched lazily from inv.petInformationTextReference on the first hovered frame in Update,
    /// then reused for the component's lifetime.
    /// </summary>
    private RectTransform petInformationTextReferenceRectTransform;

    void Awake()
    {
        // Runs once per component. The text references below are copied here, so a later
        // reassignment of those Inventory fields is not seen by this component.
        inv = GameLoopHelper.inst.GetInventory();
        
        textRef = inv.petInformationTextReference0;
        text0 = inv.petInformationTextReference0;
        text1 = inv.petInformationTextReference1;
        text2 = inv.petInformationTextReference2;
        text3 = inv.petInformationTextReference3;
        text4 = inv.petInformationTextReference4;
    }

     void OnDisable()
     {
        // Clearing here means re-enabling the object does not resume cursor tracking or accept
        // clicks until a fresh pointer enter arrives.
        hovering2 = false;
     }
     
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Must be set before UpdateInfo, which does nothing unless hovering2 is true.
        hovering2 = true;
        // Within this class this is the only caller. The text therefore reflects state at the
        // moment of entry, and a stat that changes while hovering is not shown until the pointer
        // leaves and re-enters.
        UpdateInfo();
    }
    
    public void OnPointerExit(PointerEventData eventData)
    {
        // Only stops Update from moving the tooltip and OnPointerDown from acting. The text and
        // the tooltip's last position are left as they were.
        hovering2 = false;
     }
    
    
    /// <summary>
    /// Clamps negatives to zero: -5 gives 0, 0 gives 0 and 12 gives 12. It is applied to current
    /// energy and health only; max values, exp, hunger and happiness are printed unclamped.
    /// </summary>
    public int EnsurePositiveNumber(int number)
    {
        if(number < 0)
        {
            return 0;
        }
        return number;
    }
    
    /// <summary>
    /// Builds the tooltip for the current TextType. When hovering, it resets colours, clears all
    /// five texts and sets the default offset, then runs exactly one branch of the else-if chain.
    /// The first matching TextType wins, and a branch that assigns no text leaves textRef empty.
    /// </summary>
    public void UpdateInfo()
    {
        if(hovering2)
        {
            text0.color = Color.white;
            // text1 gets a colour with zero red and full blue and alpha. It is the only one of the
            // five not reset to white.
            text1.color = new Vector4(0f,.78431374f,1f,1f);
            text2.color = Color.white;
            text3.color = Color.white;
            text4.color = Color.white;
            
            // Clearing first means that a branch which assigns nothing, or which throws before
            // assigning, leaves an empty tooltip rather than the previous element's message.
            text0.text = "";
            text1.text = "";
            text2.text = "";
            text3.text = "";
            text4.text = "";

            // Default placement is right of and below the cursor, measured in world units.
            mouseOffset.x = 1.2f;
            mouseOffset.y = -1.7f;
            
            if(hoveringSide)
            {
                mouseOffset.x = -3f;
            }
         
            
            // Equals on an enum behaves like == here. Each branch below is reached only if every
            // earlier comparison failed.
            if(TextType.Equals(TextTypes.StatusEffect))
            {
                // Requires a StatusIcon on the same GameObject. Its statusEffectType string is
                // translated separately and appended to the translated 'Status:' label with a
                // space.
                StatusIcon sIcon = GetComponent<StatusIcon>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Status:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(sIcon.statusEffectType,textRef);
            }
            
            else if(TextType.Equals(TextTypes.ToggleQuestDisplay))
            {
                // Quest display has three handled states: 0 and 1 shift the tooltip 4.5 units
                // left, and 2 shifts it 1.5 left. Any other value leaves the text empty and keeps
                // the default x offset.
                float paddingX = -4.5f;
                
                if(inv.questDisplayState == 0)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Displaying Story Quests",textRef);
                    mouseOffset.x = paddingX;
                }
                else if(inv.questDisplayState == 1)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Displaying Active Cards",textRef);
                    mouseOffset.x = paddingX;
                }
                else if(inv.questDisplayState == 2)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Off",textRef);
                    mouseOffset.x = -1.5f;
                }
            }
            
            else if(TextType.Equals(TextTypes.DisplayPetEnergy))
            {
                // The pet whose stats are shown is always the first child of petsReference. With
                // no children GetChild(0) throws, and the tooltip stays blank because it was
                // cleared above. Example: energy -3 with max 50 shows 'Energy 0/50'.
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Energy",textRef) + " " + EnsurePositiveNumber(stats.energy).ToString() + "/" + stats.energy_max.ToString();
            }
            
            else if(TextType.Equals(TextTypes.DisplayPetHp))
            {
                // Same first-child lookup as energy. Current health is clamped and max health is
                // printed as stored, e.g. hp 12 with hp_max 40 gives 'Health 12/40'.
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Health",textRef) + " " + EnsurePositiveNumber(stats.hp).ToString() + "/" + stats.hp_max.ToString();
            }
            
            else if(TextType.Equals(TextTypes.ToggleMountHover))
            {
                // Mount state is read once, at hover time. The message does not flip while the
                // pointer stays over the element, even if a click mounts or unmounts the pet.
                if(inv.mountedPet)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Un-Mount Pet",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Mount Pet",textRef);
                }
            }
            
            else if(TextType.Equals(TextTypes.DisplayPetExp))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // Exp and expToLevel are printed raw, unlike energy and health.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Exp",textRef) + " " + stats.exp.ToString() + "/" + stats.expToLevel.ToString();
            }
            
            else if(TextType.Equals(TextTypes.SetNameInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Set Pet Name",textRef);
            }
            
            else if(TextType.Equals(TextTypes.ToggleAssistPlayer))
            {
                // The 'Stop' message appears only when auto-assist is on and the pet is not
                // mounted. While mounted, the 'Allow' message shows even if auto-assist is on.
                if(inv.petHelpPlayerInteractAutomatically && !inv.mountedPet)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Stop Pet from Assisting Player",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Allow Pet To Assist Player",textRef);
                }
            }
            
            else if(TextType.Equals(TextTypes.CancelPetTarget))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Cancel Pet Target",textRef);
            }
            
            else if(TextType.Equals(TextTypes.OpenPetStats))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Open/Close Pet Stats",textRef);
            }
            
            else if(TextType.Equals(TextTypes.HoverPetPortrait))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Stop Pet from Following",textRef);
            }
            
            else if(TextType.Equals(TextTypes.OpenShippingBin))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Open Shipping Bin.",textRef);
                // An x offset of 997 is added to the cursor's world x in Update. The y offset is
                // restated as the default -1.7, so hoveringSide has no effect on this branch.
                mouseOffset.x = 997f;
                mouseOffset.y = -1.7f;
            }
            
            else if(TextType.Equals(TextTypes.OpenFridge))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("'Click' to Open Fridge.",textRef);
                mouseOffset.x = 997f;
                mouseOffset.y = -1.7f;
            }
            
            else if(TextType.Equals(TextTypes.PlayerStatusEffect))
            {
                StatusIcon sIcon = GetComponent<StatusIcon>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Status:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(sIcon.statusEffectType,textRef);
                
                // Exact match on the raw, untranslated effect name. The hunger check reads the
                // CreatureStats of petsReference's first child, so this branch also needs that
                // child to exist.
                if(sIcon.statusEffectType.Equals("Hungry"))
                {
                    CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                    if(stats.hunger <= 0)
                    {
                        // Replaces the line built just above. For example, 'Hungry' with hunger 0
                        // or -2 becomes the translated 'Status:' followed by the translated
                        // 'Starving'.
                        textRef.text = inv.TRRef.GetTranslationAndSetFont("Status:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont("Starving",textRef);
                    }
                }
            }
            else if(TextType.Equals(TextTypes.DisplayPlayerEnergy))
            {
                // Player values come from playerStatsReference, whose max fields are named
                // maxenergy and maxhp. Only the current value is clamped.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Energy",textRef) + " " + EnsurePositiveNumber(inv.playerStatsReference.energy).ToString() + "/" + inv.playerStatsReference.maxenergy.ToString();
            }
            
            else if(TextType.Equals(TextTypes.DisplayPlayerHp))
            {
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Health",textRef) + " " + EnsurePositiveNumber(inv.playerStatsReference.hp).ToString() + "/" + inv.playerStatsReference.maxhp.ToString();
            }
            
            else if(TextType.Equals(TextTypes.DisplayPlayerExp))
            {
                // Player exp comes straight from Inventory rather than playerStatsReference, and
                // neither number is clamped.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Exp",textRef) + " " + inv.playerExp.ToString() + "/" + inv.playerExpToLevelUp.ToString();
            }
            
            else if(TextType.Equals(TextTypes.Weather))
            {
                // Maps inv.weather codes to translation keys. Codes 0 to 13, 20 and 23 to 25 are
                // listed, and several share a key: 0 and 10 both give 'Sunny', 1 and 12 'Cloudy',
                // 3 and 11 'Windy', 9 and 23 'Heatwave'. Any other code leaves weatherString
                // empty.
                string weatherString = "";
                switch(inv.weather)
                {
                    case 0:
                        weatherString = "Sunny";
                    break;
                    case 1:
                        weatherString = "Cloudy";
                    break;
                    case 2:
                        weatherString = "Rainy";
                    break;
                    case 3:
                        weatherString = "Windy";
                    break;
                    case 4:
                        weatherString = "Winter Sunny";
                    break;
                    case 5:
                        weatherString = "Winter Windy";
                    break;
                    case 6:
                        weatherString = "Winter Cloudy";
                    break;
                    case 7:
                        weatherString = "Winter Snowy";
                    break;
                    case 8:
                        weatherString = "Thunderstorm";
                    break;
                    case 9:
                        weatherString = "Heatwave";
                    break;
                    
                    case 10:
                        weatherString = "Sunny";
                    break;
                    case 11:
                        weatherString = "Windy";
                    break;
                    case 12:
                        weatherString = "Cloudy";
                    break;
                    case 13:
                        weatherString = "Snowy";
                    break;
                    
                    case 20:
                        weatherString = "Thunder";
                    break;
                    case 23:
                        weatherString = "Heatwave";
                    break;
                    
                    case 24:
                        weatherString = "Tornado";
                    break;
                    case 25:
                        weatherString = "Blizzard";
                    break;
                }
                
                // The label and the weather key are translated separately and joined with a space.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Weather:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(weatherString,textRef);
            }
            
            else if(TextType.Equals(TextTypes.CustomText))
            {
                // The two sentinel keys are checked first. Their results, the player's name and
                // the first pet's creatureName, are shown raw without translation.
                if(CustomText.Equals("PlayersName%%%"))
                {
                    textRef.text = inv.PlayerName;
                }
                else if(CustomText.Equals("FollowingPetName%%%"))
                {
                    textRef.text = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().creatureName;
                }
                else if(CustomText.Equals("Beach Villa"))
                {
                    // Each house name picks an owned or for-sale message from its own Inventory
                    // flag. The pairing is fixed here: flag 1 with the villa, 2 with the tree
                    // house and 3 with the lodge.
                    if(inv.HouseForSale1_Owned) textRef.text = inv.TRRef.GetTranslationAndSetFont("Your Beach Villa",textRef);
                    else                        textRef.text = inv.TRRef.GetTranslationAndSetFont("Beach Villa (For Sale)",textRef);
                }
                else if(CustomText.Equals("Tree House"))
                {
                    if(inv.HouseForSale2_Owned) textRef.text = inv.TRRef.GetTranslationAndSetFont("Your Tree House",textRef);
                    else                        textRef.text = inv.TRRef.GetTranslationAndSetFont("Tree House (For Sale)",textRef);
                }
                else if(CustomText.Equals("Mountain Lodge"))
                {
                    if(inv.HouseForSale3_Owned) textRef.text = inv.TRRef.GetTranslationAndSetFont("Your Mountain Lodge",textRef);
                    else                        textRef.text = inv.TRRef.GetTranslationAndSetFont("Mountain Lodge (For Sale)",textRef);
                }
                else
                {
                    // Controller hover takes priority over NPC and generic handling. Any
                    // exception, such as an unassigned controllerInfo_TextMeshProRef, is logged
                    // and the tooltip stays empty because textRef was cleared above.
                    if(controllerInfoHover)
                    {
                        try
                        {
                            textRef.text = inv.TRRef.GetTranslationAndSetFont(controllerInfo_TextMeshProRef.text,textRef);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.LogError("An error occurred when setting the text: " + ex.Message);
                        }
                    }
                    else if(inv.ReturnList_ListOf_NPCNames().Contains(CustomText))
                    {
                        textRef.text = CustomText;
                    }
                    else
                    {
                        textRef.text = inv.TRRef.GetTranslationAndSetFont(CustomText,textRef);
                    }
                }

               
                // Every CustomText case shares this offset, which overrides both the default
                // offset and hoveringSide.
                mouseOffset.x = -2f;
                mouseOffset.y = 0.5f;
            }
            
            
            else if(TextType.Equals(TextTypes.CustomText2))
            {
                // CustomText names one of ten skill counters, and each block maps that counter's
                // level to the next reward text. The ifs are independent, but only one can match a
                // given level. Level 10 or higher gives '3 Card Packs'; a negative level or an
                // unrecognised CustomText leaves the message empty. Example: miningSkillLevel 4
                // yields 'Iron Pickaxe Upgrade!'.
                string skillLevelThresholdMessage = "";
                if(CustomText.Equals("miningSkillLevel"))
                {
                    if(inv.miningSkillLevel == 0) skillLevelThresholdMessage = "Furnace Blueprint";
                    if(inv.miningSkillLevel == 1) skillLevelThresholdMessage = "Tumbler Blueprint";
                    if(inv.miningSkillLevel == 2) skillLevelThresholdMessage = "Miner's Treat & Burger Recipes";
                    if(inv.miningSkillLevel == 3) skillLevelThresholdMessage = "Storm Spike Blueprint";
                    if(inv.miningSkillLevel == 4) skillLevelThresholdMessage = "Iron Pickaxe Upgrade!";
                    if(inv.miningSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.miningSkillLevel == 6) skillLevelThresholdMessage = "Forge Blueprint";
                    if(inv.miningSkillLevel == 7) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.miningSkillLevel == 8) skillLevelThresholdMessage = "Crystallizer Blueprint";
                    if(inv.miningSkillLevel == 9) skillLevelThresholdMessage = "Orichalcum Pickaxe Upgrade!";
                    if(inv.miningSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                // These blocks are also independent ifs rather than else-ifs. Because CustomText
                // can equal only one key, at most one block changes the message.
                if(CustomText.Equals("loggingSkillLevel"))
                {
                    if(inv.loggingSkillLevel == 0) skillLevelThresholdMessage = "Saw Blueprint & Tree Sapling Recipes";
                    if(inv.loggingSkillLevel == 1) skillLevelThresholdMessage = "Tree Sapling Recipes";
                    if(inv.loggingSkillLevel == 2) skillLevelThresholdMessage = "Tree Sapling Recipes";
                    if(inv.loggingSkillLevel == 3) skillLevelThresholdMessage = "Tree Sapling Recipes";
                    if(inv.loggingSkillLevel == 4) skillLevelThresholdMessage = "Tree Sapling Recipes";
                    if(inv.loggingSkillLevel == 5) skillLevelThresholdMessage = "Iron Axe Upgrade!";
                    if(inv.loggingSkillLevel == 6) skillLevelThresholdMessage = "Aging Barrel Blueprint & Tapping Bucket";
                    if(inv.loggingSkillLevel == 7) skillLevelThresholdMessage = "Mushroom Bag Blueprint";
                    if(inv.loggingSkillLevel == 8) skillLevelThresholdMessage = "Honey Centrifuge Blueprint";
                    if(inv.loggingSkillLevel == 9) skillLevelThresholdMessage = "Orichalcum Axe Upgrade!";
                    if(inv.loggingSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("tillingSkillLevel"))
                {
                    if(inv.tillingSkillLevel == 0) skillLevelThresholdMessage = "Wild Root Seed Recipe";
                    if(inv.tillingSkillLevel == 1) skillLevelThresholdMessage = "Rooted Seed and Leafy Seed Recipes";
                    if(inv.tillingSkillLevel == 2) skillLevelThresholdMessage = "Plump Seed and Fibrous Seed Recipes";
                    if(inv.tillingSkillLevel == 3) skillLevelThresholdMessage = "Worm Composter Blueprint";
                    if(inv.tillingSkillLevel == 4) skillLevelThresholdMessage = "Iron Hoe Upgrade";
                    if(inv.tillingSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.tillingSkillLevel == 6) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.tillingSkillLevel == 7) skillLevelThresholdMessage = "Bag of Sand, Clay, and Silt Recipes";
                    if(inv.tillingSkillLevel == 8) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.tillingSkillLevel == 9) skillLevelThresholdMessage = "Orichalcum Hoe Upgrade";
                    if(inv.tillingSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("wateringCanSkillLevel"))
                {
                    if(inv.wateringCanSkillLevel == 0) skillLevelThresholdMessage = "Sprinkler Blueprint";
                    if(inv.wateringCanSkillLevel == 1) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.wateringCanSkillLevel == 2) skillLevelThresholdMessage = "Mythril Sprinkler Blueprint";
                    if(inv.wateringCanSkillLevel == 3) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.wateringCanSkillLevel == 4) skillLevelThresholdMessage = "Iron Watering Can Upgrade!";
                    if(inv.wateringCanSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.wateringCanSkillLevel == 6) skillLevelThresholdMessage = "Rainbow Sprinkler Blueprint";
                    if(inv.wateringCanSkillLevel == 7) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.wateringCanSkillLevel == 8) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.wateringCanSkillLevel == 9) skillLevelThresholdMessage = "Orichalcum Watering Can Upgrade!";
                    if(inv.wateringCanSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("scytheSkillLevel"))
                {
                    if(inv.scytheSkillLevel == 0) skillLevelThresholdMessage = "Compost Bin Blueprint";
                    if(inv.scytheSkillLevel == 1) skillLevelThresholdMessage = "Sewing Wheel Blueprint";
                    if(inv.scytheSkillLevel == 2) skillLevelThresholdMessage = "Seed Extractor Blueprint";
                    if(inv.scytheSkillLevel == 3) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.scytheSkillLevel == 4) skillLevelThresholdMessage = "Iron Scythe Upgrade!";
                    if(inv.scytheSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.scytheSkillLevel == 6) skillLevelThresholdMessage = "Carrot and Lettuce Seeds Recipes";
                    if(inv.scytheSkillLevel == 7) skillLevelThresholdMessage = "Tomato and Bean Seeds Recipes";
                    if(inv.scytheSkillLevel == 8) skillLevelThresholdMessage = "Various Grain Seed Recipes";
                    if(inv.scytheSkillLevel == 9) skillLevelThresholdMessage = "Orichalcum Scythe Upgrade!";
                    if(inv.scytheSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("fishingSkillLevel"))
                {
                    if(inv.fishingSkillLevel == 0) skillLevelThresholdMessage = "Compactor Blueprint";
                    if(inv.fishingSkillLevel == 1) skillLevelThresholdMessage = "Basic Fishing Bait Recipes";
                    if(inv.fishingSkillLevel == 2) skillLevelThresholdMessage = "Good Fishing Bait Recipes";
                    if(inv.fishingSkillLevel == 3) skillLevelThresholdMessage = "Fish Trap Blueprint";
                    if(inv.fishingSkillLevel == 4) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.fishingSkillLevel == 5) skillLevelThresholdMessage = "Superior Fishing Bait Recipes";
                    if(inv.fishingSkillLevel == 6) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.fishingSkillLevel == 7) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.fishingSkillLevel == 8) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.fishingSkillLevel == 9) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.fishingSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("brushSkillLevel"))
                {
                    if(inv.brushSkillLevel == 0) skillLevelThresholdMessage = "Mayonizer Blueprint";
                    if(inv.brushSkillLevel == 1) skillLevelThresholdMessage = "Pet Treat Recipes";
                    if(inv.brushSkillLevel == 2) skillLevelThresholdMessage = "Incubator Blueprint";
                    if(inv.brushSkillLevel == 3) skillLevelThresholdMessage = "Butter Churn Blueprint";
                    if(inv.brushSkillLevel == 4) skillLevelThresholdMessage = "Dairy Densifier Blueprint";
                    if(inv.brushSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.brushSkillLevel == 6) skillLevelThresholdMessage = "Delicious Pet Treat Recipes";
                    if(inv.brushSkillLevel == 7) skillLevelThresholdMessage = "Yogurt Maker Blueprint";
                    if(inv.brushSkillLevel == 8) skillLevelThresholdMessage = "Gourmet Pet Treat Recipes";
                    if(inv.brushSkillLevel == 9) skillLevelThresholdMessage = "Icecream Maker Blueprint";
                    if(inv.brushSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("combatSkillLevel"))
                {
                    if(inv.combatSkillLevel == 0) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 1) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 2) skillLevelThresholdMessage = "Underground Ladder Blueprint";
                    if(inv.combatSkillLevel == 3) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 4) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 5) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 6) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 7) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 8) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel == 9) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.combatSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("bombSkillLevel"))
                {
                    if(inv.bombSkillLevel == 0) skillLevelThresholdMessage = "Tiny Bomb Recipes";
                    if(inv.bombSkillLevel == 1) skillLevelThresholdMessage = "Bomb, Fast Bomb & Fireworks Recipes";
                    if(inv.bombSkillLevel == 2) skillLevelThresholdMessage = "Magnetic Bomb & Dynamite Recipes";
                    if(inv.bombSkillLevel == 3) skillLevelThresholdMessage = "Magic, Ice & Star Bomb Recipes";
                    if(inv.bombSkillLevel == 4) skillLevelThresholdMessage = "Soil & Cake Bomb Recipes";
                    if(inv.bombSkillLevel == 5) skillLevelThresholdMessage = "Egg & Enchanted Bom Recipes";
                    if(inv.bombSkillLevel == 6) skillLevelThresholdMessage = "Sticky & Cherry Bomb Recipes";
                    if(inv.bombSkillLevel == 7) skillLevelThresholdMessage = "Toxic Bomb & Plastic Explosive Recipes";
                    if(inv.bombSkillLevel == 8) skillLevelThresholdMessage = "Magnetic Dynamite, Offtune & Spooky Bomb Recipes";
                    if(inv.bombSkillLevel == 9) skillLevelThresholdMessage = "Time, Menacing, Bomb & Nuclear Bomb Recipes";
                    if(inv.bombSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
                if(CustomText.Equals("gardeningSkillLevel"))
                {
                    if(inv.gardeningSkillLevel == 0) skillLevelThresholdMessage = "Male & Female Scarecrow Blueprint";
                    if(inv.gardeningSkillLevel == 1) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.gardeningSkillLevel == 2) skillLevelThresholdMessage = "Male Scarecrow Blueprint";
                    if(inv.gardeningSkillLevel == 3) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.gardeningSkillLevel == 4) skillLevelThresholdMessage = "3 Card Packs";
                    if(inv.gardeningSkillLevel == 5) skillLevelThresholdMessage = "Melon Scarecrow Blueprint";
                    if(inv.gardeningSkillLevel == 6) skillLevelThresholdMessage = "Gourmet Processor Blueprint";
                    if(inv.gardeningSkillLevel == 7) skillLevelThresholdMessage = "Vintage Male Scarecrow Blueprint";
                    if(inv.gardeningSkillLevel == 8) skillLevelThresholdMessage = "Vintage Female Scarecrow Blueprint";
                    if(inv.gardeningSkillLevel == 9) skillLevelThresholdMessage = "10 Card Packs";
                    if(inv.gardeningSkillLevel >= 10) skillLevelThresholdMessage = "3 Card Packs";
                    skillLevelThresholdMessage = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                }
              
                // The shown text is the result of another GetTranslationAndSetFont call on the
                // message built above, with the same third argument of true.
                textRef.text = inv.TRRef.GetTranslationAndSetFont(skillLevelThresholdMessage,textRef,true);
                      
                // Same placement as the CustomText tooltips.
                mouseOffset.x = -2f;
                mouseOffset.y = 0.5f;
            }
            
            else if(TextType.Equals(TextTypes.StatusEffect2))
            {
                StatusIcon sIcon = GetComponent<StatusIcon>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Status:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(sIcon.statusEffectType,textRef);
                
                // Icons whose parent's name contains 'Player' switch to the side offset.
                // hoveringSide is read near the top of UpdateInfo, so the change applies from the
                // next pointer enter. Nothing in this class sets it back to false.
                if(transform.parent.name.Contains("Player"))
                {
                    hoveringSide = true;
                }
                
            }
            
            else if(TextType.Equals(TextTypes.PetPortraitInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // CreatureType is converted with ToString and that name is passed on as a
                // translation key.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Animal Type:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.CreatureType.ToString(),textRef);
            }
            else if(TextType.Equals(TextTypes.PetRacingRankInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // The rank and the levels below are appended as numbers after translated labels;
                // the numbers themselves are not translated.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Racing Rank:",textRef) + " " + stats.racingRankSkillLevel.ToString();
            }
            else if(TextType.Equals(TextTypes.PetPowerInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Power Level:",textRef) + " " + stats.powerSkillLevel.ToString();
            }
            else if(TextType.Equals(TextTypes.PetSpeedInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Speed Level:",textRef) + " " + stats.speedSkillLevel.ToString();
            }
            else if(TextType.Equals(TextTypes.PetSkillInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Skill Level:",textRef) + " " + stats.skillSkillLevel.ToString();
            }
            else if(TextType.Equals(TextTypes.PetBondInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Bond Level:",textRef) + " " + stats.bondSkillLevel.ToString();
            }
            else if(TextType.Equals(TextTypes.PetGenderInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // Gender is stored as a string and used directly as a translation key.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Gender:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.gender,textRef);
            }
            else if(TextType.Equals(TextTypes.PetHungerInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // Hunger and happiness are printed without clamping, so a negative value shows
                // as-is, e.g. '-2/100'.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Hunger:",textRef) + " " + stats.hunger.ToString() + "/" + stats.hunger_max.ToString();
            }
            else if(TextType.Equals(TextTypes.PetHappinessInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Happiness:",textRef) + " " + stats.happiness.ToString() + "/" + stats.happiness_max.ToString();
            }
            else if(TextType.Equals(TextTypes.PetBirthdayInfo))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

                
                // Years use integer division: daysAged 800 gives 'Years Old: 2', and 364 gives 0.
                textRef.text = inv.TRRef.GetTranslationAndSetFont("Days Old:",textRef) + " " + stats.daysAged.ToString()  + " " + inv.TRRef.GetTranslationAndSetFont("Years Old:",textRef) + " " + (stats.daysAged/365).ToString();
            }
            else if(TextType.Equals(TextTypes.PetFavoriteFood1Info))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // Each of the four food slots has its own discovered flag. Until that flag is set,
                // the translated 'Undiscovered' shows instead of the food name.
                if(!stats.favoriteFood1Discovered)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Favorite Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont("Undiscovered",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Favorite Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.favoriteFood1,textRef);
                }
            }
            else if(TextType.Equals(TextTypes.PetFavoriteFood2Info))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if(!stats.favoriteFood2Discovered)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Favorite Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont("Undiscovered",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Favorite Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.favoriteFood2,textRef);
                }
            }
            else if(TextType.Equals(TextTypes.PetDislikedFood1Info))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if(!stats.dislikedFood1Discovered)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Disliked Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont("Undiscovered",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Disliked Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.dislikedFood1,textRef);
                }
            }
            else if(TextType.Equals(TextTypes.PetDislikedFood2Info))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if(!stats.dislikedFood2Discovered)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Disliked Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont("Undiscovered",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Disliked Food:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.dislikedFood2,textRef);
                }
            }
            
            else if(TextType.Equals(TextTypes.PetAbilityInfo_Default))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // Slash is checked before Heal, so a pet with both flags at 1 shows Slash. Any
                // value other than 1 counts as not having that skill.
                if(stats.skill_SlashSkill == 1)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Ability: Slash",textRef);
                }
                else if(stats.skill_HealSkill == 1)
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Ability: Heal",textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Ability: Unknown",textRef);
                }
                
                // All four ability tooltips use this offset, overriding the default and
                // hoveringSide.
                mouseOffset.x = -1.5f;
                mouseOffset.y = 0.7f;
            }
            else if(TextType.Equals(TextTypes.PetAbilityInfo_Buff))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // An empty ability name shows the single translated key 'Buff Ability: Unknown'
                // instead of the label plus a name. The debuff and special-ability branches below
                // follow the same pattern.
                if(!stats.BuffAbility_Name.Equals(""))
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Buff Ability:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.BuffAbility_Name,textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Buff Ability: Unknown",textRef);
                }
                mouseOffset.x = -1.5f;
                mouseOffset.y = 0.7f;
            }
            else if(TextType.Equals(TextTypes.PetAbilityInfo_Debuff))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if(!stats.DebuffAbility_Name_Enemy.Equals(""))
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Debuff Ability:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.DebuffAbility_Name_Enemy,textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Debuff Ability: Unknown",textRef);
                }
                mouseOffset.x = -1.5f;
                mouseOffset.y = 0.7f;
            }
            else if(TextType.Equals(TextTypes.PetAbilityInfo_PetSpecialAttackAbility_Name))
            {
                CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if(!stats.PetSpecialAttackAbility_Name.Equals(""))
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Special Ability:",textRef) + " " + inv.TRRef.GetTranslationAndSetFont(stats.PetSpecialAttackAbility_Name,textRef);
                }
                else
                {
                    textRef.text = inv.TRRef.GetTranslationAndSetFont("Special Ability: Unknown",textRef);
                }
                mouseOffset.x = -1.5f;
                mouseOffset.y = 0.7f;
            }
            
            
            
            
            else
            {
                // Reached by Nothing, CloseNamePetGUI, ClosePetStatsButton and OpenStorageBin.
                textRef.text = "";
            }
        }
    }
    
    
    
    
    

    /// <summary>
    /// Runs every frame but only acts while hovering2 is true. It converts the cursor's screen
    /// position to world space through the Inventory's orthographic camera, adds mouseOffset and
    /// moves the tooltip there.
    /// </summary>
    void Update()
    {
        if(hovering2)
        {
            // Reads the pointer through the Input System's Mouse.current. The z of the converted
            // point comes from the camera conversion and is dropped when assigned to the 2D
            // anchoredPosition.
            Vector3 mousePos = inv.referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            mousePos.x = mousePos.x+mouseOffset.x;
            mousePos.y = mousePos.y+mouseOffset.y;
            
            // Looked up once on the first hovered frame, then reused.
            if(petInformationTextReferenceRectTransform == null) petInformationTextReferenceRectTransform = inv.petInformationTextReference.GetComponent<RectTransform>();
            
            if(TextType == TextTypes.Nothing || TextType == TextTypes.CloseNamePetGUI || TextType == TextTypes.ClosePetStatsButton)
            {
                // These types never show a tooltip, so it is placed at the fixed point (-100,-100)
                // instead of following the cursor.
                petInformationTextReferenceRectTransform.anchoredPosition = new Vector3(-100f,-100f,0f);
            }
            else
            {
                // The world point plus the offset is assigned directly. Example: cursor at world
                // (4, 2) with the default offset gives (5.2, 0.3), or (1, 0.3) when hoveringSide
                // is set.
                petInformationTextReferenceRectTransform.anchoredPosition = mousePos;
            }
        }
    }
    
    /// <summary>
    /// Clicks are ignored unless the pointer entered first. Each handled type calls an Inventory or
    /// pet action, and most reset clickDelayCounter, often also miningClickDelayCounter.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if(hovering2)
        {
            if(TextType.Equals(TextTypes.HoverPetPortrait))
            {
                // Stops the first child of petsReference from following, then resets the click
                // counter.
                inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().stopFollowingPlayer();
                inv.clickDelayCounter = 0;
            }
            else if(TextType.Equals(TextTypes.SetNameInfo))
            {
                // Name editing is gated by the Inventory click counter; a click while the counter
                // is at or below clickDelayCounterDelay does nothing. When it passes, an open
                // inventory is closed before the naming GUI is handled.
                if(inv.clickDelayCounter > inv.clickDelayCounterDelay)
                {
                    if(inv.inventoryOpen)
                    {
                        inv.closeInventory(true, true);
                    }

                    CreatureStats stats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                     // An existing large pet GUI is destroyed first and both counters are reset.
                     // The naming GUI is handled whether or not one existed.
                     if(stats.referencePetGUILarge != null)
                     {
                         inv.clickDelayCounter = 0;
                         inv.miningClickDelayCounter = 0;
                         Destroy(stats.referencePetGUILarge.gameObject);
                     }
                     
                     {
                         // The sound is chosen from the naming GUI's state before
                         // OpenOnScreenKeyboardWithNameYourPetActive runs: an inactive GUI plays
                         // the open sound and an active one plays the close sound.
                         if(!inv.NameYourPetGUIRef.activeSelf)
                         {
                             inv.referenceAudioScript.PlaySFX("Open Name Pet GUI",new Vector3(),0.5f,1f);
                         }
                         else
                         {
                             inv.referenceAudioScript.PlaySFX("Close Name Pet GUI",new Vector3(),0.5f,1f);
                         }
                         
                         inv.OpenOnScreenKeyboardWithNameYourPetActive();
                     }
                     
                     
                    // Set to -10 rather than 0, so the counter has 10 further to climb than after
                    // the other resets before the gate above passes again.
                    inv.clickDelayCounter = -10;
                }
            }
            else if(TextType.Equals(TextTypes.CloseNamePetGUI))
            {
                // Plays the close sound before asking Inventory to close the naming GUI, then
                // resets the click counter.
                inv.referenceAudioScript.PlaySFX("Close Name Pet GUI",new Vector3(),0.5f,1f);
                inv.CloseNameYourPetGUI();
                inv.clickDelayCounter = 0;
            }
            else if(TextType.Equals(TextTypes.OpenPetStats))
            {
                // Both counters are reset before the stats panel is toggled.
                inv.clickDelayCounter = 0;
                inv.miningClickDelayCounter = 0;
                inv.OpenClosePetStats();
            }
             else if(TextType.Equals(TextTypes.ClosePetStatsButton))
            {
                // Calls the same toggle as OpenPetStats but resets neither counter.
                inv.OpenClosePetStats();
            }
            else if(TextType.Equals(TextTypes.OpenShippingBin))
            {
                // The shipping bin, storage bin and fridge all follow one pattern: open through
                // Inventory, play the same sound key, then reset both click counters.
                inv.OpenShippingBin();
                inv.referenceAudioScript.PlaySFX("Close Pet Stats Menu",new Vector3(),0.5f,1f);
                inv.clickDelayCounter = 0;
                inv.miningClickDelayCounter = 0;
            }
            
            else if(TextType.Equals(TextTypes.OpenStorageBin))
            {
                // OpenStorageBin acts on click here even though UpdateInfo gives it no tooltip
                // text.
                inv.OpenStorageBin();
                inv.referenceAudioScript.PlaySFX("Close Pet Stats Menu",new Vector3(),0.5f,1f);
                inv.clickDelayCounter = 0;
                inv.miningClickDelayCounter = 0;
            }
            
            else if(TextType.Equals(TextTypes.OpenFridge))
            {
                inv.OpenFridge();
                inv.referenceAudioScript.PlaySFX("Close Pet Stats Menu",new Vector3(),0.5f,1f);
                inv.clickDelayCounter = 0;
                inv.miningClickDelayCounter = 0;
            }
            
            
            
            
            
        }
    }
}
