/*
 * Keeps the player's health, energy, money and timed status effects, and mirrors them onto the HUD
 * bars, gold labels and status icon row that the inventory object holds. FixedUpdate drives the
 * clock: every 61 physics steps it calls UpdateStatusEffect, which advances each active effect,
 * applies periodic damage or healing through gainHP and gainEnergy, and ends expired effects;
 * AddRemoveAllStatusEffectsVisuals then rebuilds the icons to match the flags. CauseStatusEffect
 * and CauseStatusEffect_ChooseABuff switch effects on by name and set their lengths, and the
 * speed-changing effects go through UpdateSlowHasteAdjustment. gainHP is the main route for HP
 * change, running damage modifiers, low-HP warnings, last-chance saves, revive bonuses and finally
 * the death coroutine, while loseEnergyTick lets energy sink to -15 before starting the pass-out
 * coroutine. Start must run first, since almost every method reads inv.
 */
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

/// <summary>
/// Start looks up inv plus the CharAnimation, PlayerSpriteConstruction and hit-effect components
/// among this object's children, so those are expected under the same GameObject unless
/// isForLoadingSpritesOnly is set.
/// </summary>
public class playerStats : MonoBehaviour
{
    /// <summary>
    /// Fraction of maxenergy below which updateEnergyDisplayGUI shows the low-energy popup; with
    /// 0.25 and maxenergy 100 the popup fires once energy reaches 24 or less.
    /// </summary>
    public float LowEnergyPopupThershold = 0.25f;
    /// <summary>
    /// Latch so the low-energy popup shows once per drop below the threshold; it is cleared when
    /// the energy ratio is back at or above the threshold.
    /// </summary>
    private bool isPopupLowEnegyPopupShown;

    //Options
    public bool invincibilityMode;

    public string gender = "Male";

    public bool otherGender;
    /// <summary>
    /// Appearance choices kept as type indices plus per-part red, green and blue values, each
    /// starting at 1.
    /// </summary>
    [Header("Visual")]
    public bool wearingShirt;
    public bool wearingPantsShoes;
    public int faceType = 0;
    public int hatType = 0;
    public int hairType = 0;
    public int eyeType = 0;
    public int eyebrowsType = 0;
    public int mouthType = 0;
    public int headType = 1;
    public int bodyType = 1;  
    public int bodySkinType = 0;
    public int bodyShirtType = 0;
    public int pantsType = 0;
    public int shoesType = 0;
    public bool wearingHat;
    public int skinColorType = 0;
    public float skinColorR = 1f, skinColorG = 1f, skinColorB = 1f;
    public float hatColorR = 1f, hatColorG = 1f, hatColorB = 1f;
    public int hairColorType = 0;
    public float hairColorR = 1f, hairColorG = 1f, hairColorB = 1f;
    public int eyeColorType = 0;
    public float eyeColorR = 1f, eyeColorG = 1f, eyeColorB = 1f;
    public float eyebrowsColorR = 1f, eyebrowsColorG = 1f, eyebrowsColorB = 1f;
    public float mouthColorR = 1f, mouthColorG = 1f, mouthColorB = 1f;
    public int bodyColorType = 0;
    public float bodyColorR = 1f, bodyColorG = 1f, bodyColorB = 1f;
    public int bodyShirtColorType = 0;
    public float bodyShirtColorR = 1f, bodyShirtColorG = 1f, bodyShirtColorB = 1f;
    public int pantsColorType = 0;
    public float pantsColorR = 1f, pantsColorG = 1f, pantsColorB = 1f;
    public int clothingDetailsColorType = 0;
    public float clothingDetailsColorR = 1f, clothingDetailsColorG = 1f, clothingDetailsColorB = 1f;
    public int shoesColorType = 0;
    public float shoesColorR = 1f, shoesColorG = 1f, shoesColorB = 1f;

    public GameObject playerStatsDisplayReference;
    public GameObject playerMoneyDisplayReference;

    /// <summary>
    /// Inventory object that owns the HUD, audio, popups, card bonuses and game flags; Start
    /// overwrites any assigned value with GameLoopHelper.inst.GetInventory().
    /// </summary>
    public Inventory inv;
    /// <summary>
    /// Starting values of 10; NewGame_ResetStats raises both to 100, and gainHP keeps hp at or
    /// below maxhp.
    /// </summary>
    public int hp = 10;
    public int maxhp = 10;
    public int energyTick;  
    private int energyTickAmt = 1;
    /// <summary>
    /// Energy can fall below zero: loseEnergyTick subtracts without a floor and only reacts at -15,
    /// while gainEnergy clamps to the 0..maxenergy range on every call.
    /// </summary>
    public int energy = 100;
    public int maxenergy = 100;
    private bool regen = true;
    public GameObject movingText;
    /// <summary>
    /// Can go negative through spendMoney, which does no check; boolSpendMoney is the checked
    /// variant.
    /// </summary>
    public int money;
    /// <summary>
    /// Running total that includes Find More Gold bonuses; addMoney compares it with the
    /// achievement thresholds after each gain.
    /// </summary>
    public int totalMoneyEarned;
    public int tp;
    public int maxtp = 300;
    public int attack = 1;
    public int categoryOfFoodEaten = 1;
    public int playerMiningLevel = 1;
    public int playerLoggingLevel = 1;
    public int birthdaySeason;

    /// <summary>
    /// Most effects below have a flag, a counter of status ticks since the effect started and a
    /// length; the effect ends on the first tick where the counter exceeds the length, so a length
    /// of 30 lasts 31 ticks. The default of 30 is overwritten by the Cause methods for every effect
    /// they give a length to.
    /// </summary>
    [Header("Status Effects")]
    public GameObject referenceToPlayerStatusEffects;
    /// <summary>
    /// Counts FixedUpdate steps between status ticks; reset to 0 after each tick.
    /// </summary>
    public int updateStatusEffectsCounter;

    public bool status_poisoned;
    public int status_poisonedCounter;
    public int status_poisonedCounterLength = 30;

    public bool status_slowed;
    public int status_slowedCounter;
    public int status_slowedCounterLength = 30;

    public bool status_weakness;
    public int status_weaknessCounter;
    public int status_weaknessCounterLength = 30;

    public bool status_regen;
    public int status_regenCounter;
    public int status_regenCounterLength = 30;

    public bool status_blinded;
    public int status_blindedCounter;
    public int status_blindedCounterLength = 30;

    public bool status_haste;
    public int status_hasteCounter;
    public int status_hasteCounterLength = 30;

    public bool status_zzz;
    public int status_zzzCounter;
    public int status_zzzCounterLength = 30;

    public bool status_silenced;
    public int status_silencedCounter;
    public int status_silencedCounterLength = 30;

    public bool status_stoneskin;
    public int status_stoneskinCounter;
    public int status_stoneskinCounterLength = 30;

    public bool status_expbonus;
    public int status_expbonusCounter;
    public int status_expbonusCounterLength = 30;

    public bool status_magicShield;
    public int status_magicShieldCounter;
    public int status_magicShieldCounterLength = 30;

    public bool status_burning;
    public int status_burningCounter;
    public int status_burningCounterLength = 30;

    public bool status_attackbonus;
    public int status_attackbonusCounter;
    public int status_attackbonusCounterLength = 30;

    public bool status_prickly;
    public int status_pricklyCounter;
    public int status_pricklyCounterLength = 30;

    /// <summary>
    /// UpdateStatusEffect has no step for Hungry, so this flag stays on until
    /// RemoveAllStatusEffects clears it.
    /// </summary>
    public bool status_hungry;
    public int status_hungryCounter;
    public int status_hungryCounterLength = 30; 

    public bool status_tiny;
    public int status_tinyCounter;
    public int status_tinyCounterLength = 30;

    public bool status_enlarge;
    public int status_enlargeCounter;
    public int status_enlargeCounterLength = 30;

    public bool status_glitched;
    public int status_glitchedCounter;
    public int status_glitchedCounterLength = 30;

    public bool status_confused;
    public int status_confusedCounter;
    public int status_confusedCounterLength = 30;

    public bool status_petrified;
    public int status_petrifiedCounter;
    public int status_petrifiedCounterLength = 30;

    public bool status_Shield;
    public int status_ShieldCounter;
    public int status_ShieldCounterLength = 30;

    public bool status_pregnant;
    public int status_pregnantCounter;
    public int status_pregnantCounterLength = 30;

    public bool status_chilled;
    public int status_chilledCounter;
    public int status_chilledCounterLength = 30;

    public bool status_sick;
    public int status_sickCounter;
    public int status_sickCounterLength = 30;

    /// <summary>
    /// Passive regeneration that starts on: every 10th status tick it adds 1 HP and 1 energy, with
    /// no length and no end.
    /// </summary>
    bool status_dregen = true;
    int status_dregenCounter;
    int status_dregenCounterLength = 30;

    /// <summary>
    /// Tick counters for the birthday buffs; they only set the every-second-tick rhythm and are
    /// never reset.
    /// </summary>
    int BirthdayBuff_status_HPRegenCounter;
    int BirthdayBuff_status_EnergyRegenCounter;



    /// <summary>
    /// Compared with Fishing in both the death and the pass-out coroutines to decide whether
    /// fishing must be stopped first.
    /// </summary>
    public playerStates playerState;
    /// <summary>
    /// Members carry explicit values, so adding or reordering members does not change the numbers
    /// of the existing ones.
    /// </summary>
    public enum playerStates
    {
        Nothing,
        Fishing = 500,
        Auction = 600,
        IntroDialog = 1000,
    }
    public fishingStates fishingState;
    public int fishingStateCounter;
    public bool fishIsBiting;
    public int fishIsBitingCounter;
    /// <summary>
    /// Nothing is the only member this class reads, as the idle value of inv.fishingMinigameState.
    /// </summary>
    public enum fishingStates
    {
        Nothing = 0,
        CastingLine = 5,
        WaitingForFishToBite = 10,
        FishIsBiting = 20,
        FishIsOnTheLine = 30,
        InFishingMinigame = 40,
        End_ReelingInAFishAnimation = 50,
    }

    /// <summary>
    /// Found among children in Start; gainHP checks it for null before showing the hit flash.
    /// </summary>
    Torvatra.WelroRex.EnemyHitEffect enemyHitEffectReference;
    /// <summary>
    /// Assigned in Start from a child; status effects drive its animation flags and
    /// slowhasteAdjustment, and many methods here use it without a null check.
    /// </summary>
    public CharAnimation CharAnimationRef;
    /// <summary>
    /// Used by Start and CreateAllSprites to build the player's sprites; assigned only in Start.
    /// </summary>
    PlayerSpriteConstruction PlayerSpriteConstructionRef;
    /// <summary>
    /// When true, Start only fetches inv and skips the HUD refresh, the child lookups and sprite
    /// construction.
    /// </summary>
    public bool isForLoadingSpritesOnly;
    /// <summary>
    /// Set for the death sequence; gainHP starts RanOutOfHP only while this is false, so repeated
    /// killing blows start one coroutine.
    /// </summary>
    public bool playerIsInProcessOfDying;
    /// <summary>
    /// True from the start of RanOutOfEnergy until 1.3 seconds after its collapse steps, which
    /// stops loseEnergyTick from starting a second pass-out.
    /// </summary>
    public bool playerIsInProcessOfPassingOut;

    /// <summary>
    /// Static, so subscribers hear health changes from any instance; it receives hp/maxhp floored
    /// at 0, raised before the HUD bar is set.
    /// </summary>
    public static System.Action<float> OnHealthChanged;


    /// <summary>
    /// Puts a fresh character at 100 of 100 HP and energy with no money; positive effects, tp and
    /// levels are left as they are. Harmful effects are cleared first so the speed multiplier is
    /// rebuilt from the cleared flags.
    /// </summary>
    public void NewGame_ResetStats()
    {
        RemoveAllNegativeStatusEffects();

        hp = 100;
        maxhp = 100;
        energy = 100;
        maxenergy = 100;
        money = 0;
        // The gold label is refreshed right after zeroing so the HUD does not keep showing the old
        // balance.
        UpdateMoneyTextDisplay();
        totalMoneyEarned = 0;
    }

    /// <summary>
    /// Writes money to the gold labels, capped at 99,999,999 for display only; the money field
    /// itself is untouched, and a negative balance is shown as it is.
    /// </summary>
    public void UpdateMoneyTextDisplay()
    {
        int tempGold = money;

        if (tempGold > 99999999)
        {
            tempGold = 99999999;
        }

        // Shrinks the font for long numbers: above 9,999,999 the label uses 10.35, otherwise 12;
        // for example 12,345,678 gets 10.35 and 1,234,567 gets 12.
        if (tempGold > 99999999)
        {
            inv.referenceToPlayerGUI_GoldText.fontSize = 9.15f;
        }
        else if (tempGold > 9999999)
        {
            inv.referenceToPlayerGUI_GoldText.fontSize = 10.35f;
        }
        else
        {
            inv.referenceToPlayerGUI_GoldText.fontSize = 12;
        }
        // The same capped value goes to both the main and the arcade gold label.
        inv.referenceToPlayerGUI_GoldText.text = tempGold.ToString();
        inv.referenceToPlayerGUI_GoldTextArcade.text = tempGold.ToString();
    }

    /// <summary>
    /// Clears the harmful flags; Tiny counts as harmful here but Enlarge does not, and Hungry,
    /// Pregnant and Sick are left on. Counters are not reset, which does no harm because each Cause
    /// branch zeroes its counter when it starts an effect. Icons are not refreshed here, so callers
    /// either call AddRemoveAllStatusEffectsVisuals themselves or wait for the next status tick.
    /// </summary>
    public void RemoveAllNegativeStatusEffects()
    {
        status_poisoned = false;
        status_slowed = false;
        status_weakness = false;
        status_blinded = false;
        status_zzz = false;
        status_silenced = false;
        status_stoneskin = false;
        status_burning = false;
        // Tiny goes through TurnOffTinyEffect so the scale transition back to normal plays;
        // clearing only the flag would start no transition.
        if (status_tiny)
        {
            TurnOffTinyEffect();
            status_tiny = false;
        }
        status_glitched = false;
        status_confused = false;
        status_petrified = false;
        status_chilled = false;
        // Slowed and Chilled may have been on, so the movement multiplier is rebuilt from the
        // now-cleared flags.
        UpdateSlowHasteAdjustment();
    }

    /// <summary>
    /// Clears every flag except Pregnant and Sick, playing the scale-back transition when Tiny or
    /// Enlarge was on; like the negative-only variant it leaves counters and icons to be refreshed
    /// later.
    /// </summary>
    public void RemoveAllStatusEffects()
    {
        status_poisoned = false;
        status_slowed = false;
        status_weakness = false;
        status_regen = false;
        status_blinded = false;
        status_haste = false;
        status_zzz = false;
        status_silenced = false;
        status_stoneskin = false;
        status_expbonus = false;
        status_magicShield = false;
        status_burning = false;
        status_attackbonus = false;
        status_prickly = false;
        status_hungry = false;
        if (status_tiny)
        {
            TurnOffTinyEffect();
            status_tiny = false;
        }
        if (status_enlarge)
        {
            TurnOffEnlargeEffect();
            status_enlarge = false;
        }
        status_glitched = false;
        status_confused = false;
        status_petrified = false;
        status_Shield = false;
        status_chilled = false;
        // With Slowed, Chilled and Haste all off this rebuild gives multiplier 1 and animation
        // adjustment 0.
        UpdateSlowHasteAdjustment();
    }

    /// <summary>
    /// One status tick, called from FixedUpdate and once from gainHP when a sleeper wakes. Nothing
    /// happens unless inv.gameState is 50 and the game is not paused, so effects do not advance in
    /// any other state. Each active effect bumps its counter, may act on certain multiples of it,
    /// and ends once the counter exceeds its length.
    /// </summary>
    public void UpdateStatusEffect()
    {
        if (inv.gameState == 50 && !inv.paused)
        {
            // Poison: every third tick spawns the poison effect and deals 2 to 5 damage, since int
            // Random.Range excludes 6. With length 30 it hits on ticks 3, 6 up to 30, ten hits,
            // and ends on tick 31 without a hit.
            if (status_poisoned)
            {
                status_poisonedCounter++;
                if (status_poisonedCounter % 3 == 0)
                {
                    GameObject fireball = (GameObject)Instantiate(Spawn.Load("Effects/Status/Poisoned Effect"),
                                                                       transform.position,
                                                                      Quaternion.identity);
                    // Damage goes through gainHP, so Stoneskin, Shield, Weakness and the size
                    // modifiers all apply and the hit number is shown.
                    takeDamageFromStatusEffect(Random.Range(2, 6));
                    inv.referenceAudioScript.PlaySFX("Poison Damage", default(Vector3), 0.5f, 1f);
                }

                if (status_poisonedCounter > status_poisonedCounterLength)
                {
                    status_poisoned = false;
                    status_poisonedCounter = 0;
                }
            }
            // Slowed ends after its length and rebuilds the speed multiplier so the penalty lifts
            // on the same tick.
            if (status_slowed)
            {
                status_slowedCounter++;
                if (status_slowedCounter > status_slowedCounterLength)
                {
                    status_slowed = false;
                    status_slowedCounter = 0;
                    UpdateSlowHasteAdjustment();
                }
            }
            if (status_weakness)
            {
                status_weaknessCounter++;
                if (status_weaknessCounter > status_weaknessCounterLength)
                {
                    status_weakness = false;
                    status_weaknessCounter = 0;
                }
            }
            // Regen: +3 HP on even ticks through gainHP with a floating number; length 30 gives 15
            // heals, up to 45 HP before the maxhp cap, and the 150 set by ChooseABuff gives 75
            // heals. While Petrified each heal is capped at 1.
            if (status_regen)
            {
                status_regenCounter++;
                if (status_regenCounter % 2 == 0)
                {
                    gainHP(3, true);
                }

                if (status_regenCounter > status_regenCounterLength)
                {
                    status_regen = false;
                    status_regenCounter = 0;
                }
            }

            //Birthday Buffs
            if (inv.BirthdayBuff_HPRegen == true)
            {
                // Birthday HP buff: +1 HP every second tick for as long as
                // inv.BirthdayBuff_HPRegen stays true, with no length and no floating number.
                BirthdayBuff_status_HPRegenCounter++;
                if (BirthdayBuff_status_HPRegenCounter % 2 == 0)
                {
                    gainHP(1);
                }
            }
            // Same rhythm for energy; passing false skips the floating number, and because
            // gainEnergy clamps at 0 this also lifts any negative energy straight back to 0.
            if (inv.BirthdayBuff_EnergyRegen == true)
            {
                BirthdayBuff_status_EnergyRegenCounter++;
                if (BirthdayBuff_status_EnergyRegenCounter % 2 == 0)
                {
                    gainEnergy(1, false);
                }
            }


            // Passive regeneration on every 10th tick: 1 HP and 1 energy. gainHP wakes a sleeping
            // player on any call that gets past its guards, so this +1 also ends Zzz early.
            if (status_dregen)
            {
                status_dregenCounter++;
                if (status_dregenCounter % 10 == 0)
                {
                    gainHP(1);
                    gainEnergy(1, false);
                }
            }

            // Blinded and the similar blocks below only count down and clear their flag; what the
            // flag does is decided where it is read, such as gainHP for Stoneskin and Shield or
            // CauseStatusEffect for Magic Shield.
            if (status_blinded)
            {
                status_blindedCounter++;
                if (status_blindedCounter > status_blindedCounterLength)
                {
                    status_blinded = false;
                    status_blindedCounter = 0;
                }
            }
            if (status_haste)
            {
                status_hasteCounter++;
                if (status_hasteCounter > status_hasteCounterLength)
                {
                    status_haste = false;
                    status_hasteCounter = 0;
                    // Haste expiry rebuilds the speed multiplier the same way Slowed does,
                    // removing the bonus on this tick.
                    UpdateSlowHasteAdjustment();
                }
            }
            // Zzz wakes on its own after its length, 7 from CauseStatusEffect and so on tick 8,
            // with a popup and an animation reset; damage or healing through gainHP wakes earlier.
            if (status_zzz)
            {
                status_zzzCounter++;
                if (status_zzzCounter > status_zzzCounterLength)
                {
                    status_zzz = false;
                    status_zzzCounter = 0;
                    inv.addPopUpToList("Zzz", 0, true, "You woke up.");
                    CharAnimationRef.ResetAllAnimations();
                }
            }
            if (status_silenced)
            {
                status_silencedCounter++;
                if (status_silencedCounter > status_silencedCounterLength)
                {
                    status_silenced = false;
                    status_silencedCounter = 0;
                }
            }
            if (status_stoneskin)
            {
                status_stoneskinCounter++;
                if (status_stoneskinCounter > status_stoneskinCounterLength)
                {
                    status_stoneskin = false;
                    status_stoneskinCounter = 0;
                }
            }
            if (status_expbonus)
            {
                status_expbonusCounter++;
                if (status_expbonusCounter > status_expbonusCounterLength)
                {
                    status_expbonus = false;
                    status_expbonusCounter = 0;
                }
            }
            if (status_magicShield)
            {
                status_magicShieldCounter++;
                if (status_magicShieldCounter > status_magicShieldCounterLength)
                {
                    status_magicShield = false;
                    status_magicShieldCounter = 0;
                }
            }
            // Burning: every second tick spawns the effect and deals 1 to 3; length 20 gives hits
            // on ticks 2 to 20, ten in all. The sound plays before the damage here.
            if (status_burning)
            {
                status_burningCounter++;
                if (status_burningCounter % 2 == 0)
                {
                    GameObject fireball = (GameObject)Instantiate(Spawn.Load("Effects/Status/Burning Effect"),
                                                                       transform.position,
                                                                      Quaternion.identity);
                    inv.referenceAudioScript.PlaySFX("Lava Damage", default(Vector3), 0.5f, 1f);
                    takeDamageFromStatusEffect(Random.Range(1, 4));
                }

                if (status_burningCounter > status_burningCounterLength)
                {
                    status_burning = false;
                    status_burningCounter = 0;
                }
            }
            if (status_attackbonus)
            {
                status_attackbonusCounter++;
                if (status_attackbonusCounter > status_attackbonusCounterLength)
                {
                    status_attackbonus = false;
                    status_attackbonusCounter = 0;
                }
            }
            if (status_prickly)
            {
                status_pricklyCounter++;
                if (status_pricklyCounter > status_pricklyCounterLength)
                {
                    status_prickly = false;
                    status_pricklyCounter = 0;
                }
            }
            // Tiny and Enlarge end through their TurnOff methods, which play the scale-back
            // transition and clear the flag and counter themselves.
            if (status_tiny)
            {
                status_tinyCounter++;
                if (status_tinyCounter > status_tinyCounterLength)
                {
                    TurnOffTinyEffect();
                }
            }
            if (status_enlarge)
            {
                status_enlargeCounter++;
                if (status_enlargeCounter > status_enlargeCounterLength)
                {
                    TurnOffEnlargeEffect();
                }
            }
            // Ending Glitched posts a popup and calls ResetAllAnimations, the counterpart of the
            // doActionGlitchedAnimation flag raised when it started; Petrified and Zzz end the
            // same way.
            if (status_glitched)
            {
                status_glitchedCounter++;
                if (status_glitchedCounter > status_glitchedCounterLength)
                {
                    status_glitched = false;
                    status_glitchedCounter = 0;
                    inv.addPopUpToList("Glitched", 0, true, "You are no longer Glitched.");
                    CharAnimationRef.ResetAllAnimations();
                }
            }
            // Confused only posts a popup on expiry; no animation flag is involved.
            if (status_confused)
            {
                status_confusedCounter++;
                if (status_confusedCounter > status_confusedCounterLength)
                {
                    inv.addPopUpToList("Confused", 0, true, "You are no longer Confused.");
                    status_confused = false;
                    status_confusedCounter = 0;
                }
            }
            if (status_petrified)
            {
                status_petrifiedCounter++;
                if (status_petrifiedCounter > status_petrifiedCounterLength)
                {
                    status_petrified = false;
                    status_petrifiedCounter = 0;
                    inv.addPopUpToList("Petrified", 0, true, "You are no longer Petrified.");
                    CharAnimationRef.ResetAllAnimations();
                }
            }
            if (status_Shield)
            {
                status_ShieldCounter++;
                if (status_ShieldCounter > status_ShieldCounterLength)
                {
                    status_Shield = false;
                    status_ShieldCounter = 0;
                }
            }
            // Chilled: every fifth tick deals 4 to 6; with length 60 that is 12 hits on ticks 5 to
            // 60. On expiry the speed multiplier is rebuilt because Chilled also slows movement.
            if (status_chilled)
            {
                status_chilledCounter++;
                if (status_chilledCounter % 5 == 0)
                {
                    GameObject fireball = (GameObject)Instantiate(Spawn.Load("Effects/Status/Chilled Effect"),
                                                                       transform.position,
                                                                      Quaternion.identity);
                    takeDamageFromStatusEffect(Random.Range(4, 7));
                    inv.referenceAudioScript.PlaySFX("Chilled Damage", default(Vector3), 0.5f, 1f);
                }

                if (status_chilledCounter > status_chilledCounterLength)
                {
                    status_chilled = false;
                    status_chilledCounter = 0;
                    UpdateSlowHasteAdjustment();
                }
            }
        }
    }

    /// <summary>
    /// Returns a Tiny player to normal size: starts inv.FadeDepthOfFieldOn, posts a popup, then
    /// replays the two TransitionScale components with the grow-from-small curve over 1.5 seconds.
    /// The animation reset is skipped while Glitched, Zzz or Petrified so their special animation
    /// stays.
    /// </summary>
    void TurnOffTinyEffect()
    {
        StartCoroutine(inv.FadeDepthOfFieldOn());
        inv.addPopUpToList("Tiny", 0, true, "You are returning back to Normal Size.");
        if (status_glitched == false && status_zzz == false && status_petrified == false) //Dont reset the sprites if other animations are on
        {
            CharAnimationRef.ResetAllAnimations();
        }
        // Needs at least two TransitionScale components on this object; with fewer the index
        // throws. The first is aimed at this object and the second at its first child.
        var sprites = GetComponents<TransitionScale>();
        var transition = sprites[0];
        transition.TransitionInConfig.Delay = 0f;
        transition.Target = base.transform.gameObject;
        transition.InConfig.StartScale = new Vector3(1f, 0, 0);
        transition.TransitionInConfig.Duration = 1.5f;
        // The curve comes from inv, so the shape of the grow-back is tuned there rather than here.
        transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;
        transition.TransitionIn();
        var transition2 = sprites[1];
        transition2.TransitionInConfig.Delay = 0f;
        // GetChild(0) must exist, since the second transition targets the first child.
        transition2.Target = base.transform.GetChild(0).gameObject;
        transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
        transition2.TransitionInConfig.Duration = 1.5f;
        transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;
        transition2.TransitionIn();
        // Flag and counter are cleared inside, so both UpdateStatusEffect and the RemoveAll
        // methods end in the same state after calling this.
        status_tiny = false;
        status_tinyCounter = 0;
    }
    /// <summary>
    /// Mirror of TurnOffTinyEffect for Enlarge, differing only in the popup text and the
    /// return-from-big curve taken from inv.
    /// </summary>
    void TurnOffEnlargeEffect()
    {
        StartCoroutine(inv.FadeDepthOfFieldOn());
        inv.addPopUpToList("Enlarge", 0, true, "You are returning back to Normal Size.");
        if (status_glitched == false && status_zzz == false && status_petrified == false) //Dont reset the sprites if other animations are on
        {
            CharAnimationRef.ResetAllAnimations();
        }
        var sprites = GetComponents<TransitionScale>();
        var transition = sprites[0];
        transition.TransitionInConfig.Delay = 0f;
        transition.Target = base.transform.gameObject;
        transition.InConfig.StartScale = new Vector3(1f, 0, 0);
        transition.TransitionInConfig.Duration = 1.5f;
        transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig;
        transition.TransitionIn();
        var transition2 = sprites[1];
        transition2.TransitionInConfig.Delay = 0f;
        transition2.Target = base.transform.GetChild(0).gameObject;
        transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
        transition2.TransitionInConfig.Duration = 1.5f;
        transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig;
        transition2.TransitionIn();
        status_enlarge = false;
        status_enlargeCounter = 0;
    }

    /// <summary>
    /// Turns a positive damage amount into a negative gainHP call with the hit number shown; a
    /// negative amount would therefore heal.
    /// </summary>
    public void takeDamageFromStatusEffect(int specialAttackAmt = 0, bool isCrit = false)
    {
        gainHP(-specialAttackAmt, true);
    }
    /// <summary>
    /// Starts the named effect, matched by exact, case-sensitive string. Re-applying an active
    /// effect restarts its counter, so durations refresh rather than stack. An unknown name changes
    /// no flag but still refreshes icons and the hotbar. Hungry, Pregnant and Sick are set without
    /// a length.
    /// </summary>
    public void CauseStatusEffect(string effectType)
    {
        // Magic Shield blocks any effect that inv.CheckIfNegativeStatusEffect classes as negative,
        // with a translated popup; the early return also skips the icon and hotbar refresh.
        if (status_magicShield == true && inv.CheckIfNegativeStatusEffect(effectType))
        {
            inv.addPopUpToList("Magic Shield", 0, true, inv.TRRef.T("You resisted", true) + " " + inv.TRRef.T(effectType, true) + inv.TRRef.T(".", true));
            return;
        }

        // Lengths in status ticks: Poisoned 30, Slowed 20, Weakness 15, Regen 30, Blinded 10,
        // Haste 15, Zzz 7, Silenced 10, Stoneskin 10, Magic Shield 60, Burning 20, Attack Bonus
        // 15, Prickly 15, Tiny 15, Enlarge 15, Glitched 10, Confused 20, Petrified 7, Shield 15,
        // Chilled 60; each lasts one tick longer than its length.
        if (effectType.Equals("Poisoned"))
        {
            status_poisoned = true;
            status_poisonedCounter = 0;
            // The length is set again on every start, so any longer value left by ChooseABuff or
            // set from outside is replaced.
            status_poisonedCounterLength = 30;
        }
        else if (effectType.Equals("Slowed"))
        {
            status_slowed = true;
            status_slowedCounter = 0;
            status_slowedCounterLength = 20;
            // Slowed, Haste and Chilled change movement speed, so each rebuilds the multiplier at
            // once instead of waiting for the next tick.
            UpdateSlowHasteAdjustment();
        }
        else if (effectType.Equals("Weakness"))
        {
            status_weakness = true;
            status_weaknessCounter = 0;
            status_weaknessCounterLength = 15;
        }
        else if (effectType.Equals("Regen"))
        {
            status_regen = true;
            status_regenCounter = 0;
            status_regenCounterLength = 30;
        }
        else if (effectType.Equals("Blinded"))
        {
            status_blinded = true;
            status_blindedCounter = 0;
            status_blindedCounterLength = 10;
        }
        else if (effectType.Equals("Haste"))
        {
            status_haste = true;
            status_hasteCounter = 0;
            status_hasteCounterLength = 15;
            UpdateSlowHasteAdjustment();
        }
        else if (effectType.Equals("Zzz"))
        {
            // Zzz, Glitched and Petrified exclude each other: each start clears the other two
            // flags so only one special animation runs. Zzz aligns the rotation before raising its
            // flag, while Glitched and Petrified reset animations first.
            status_zzz = true;
            status_zzzCounter = 0;
            inv.addPopUpToList("Zzz", 0, true, "You fell asleep.");
            CharAnimationRef.AlignRotation();
            CharAnimationRef.doActionZzzAnimation = true;
            status_zzzCounterLength = 7;
            //Nullify other animations
            status_petrified = false;
            status_glitched = false;
        }
        else if (effectType.Equals("Silenced"))
        {
            status_silenced = true;
            status_silencedCounter = 0;
            status_silencedCounterLength = 10;
        }
        else if (effectType.Equals("Stoneskin"))
        {
            status_stoneskin = true;
            status_stoneskinCounter = 0;
            status_stoneskinCounterLength = 10;
        }
        else if (effectType.Equals("Magic Shield"))
        {
            status_magicShield = true;
            status_magicShieldCounter = 0;
            status_magicShieldCounterLength = 60;
        }
        else if (effectType.Equals("Burning"))
        {
            status_burning = true;
            status_burningCounter = 0;
            status_burningCounterLength = 20;
        }
        else if (effectType.Equals("Attack Bonus"))
        {
            status_attackbonus = true;
            status_attackbonusCounter = 0;
            status_attackbonusCounterLength = 15;
        }
        else if (effectType.Equals("Prickly"))
        {
            status_prickly = true;
            status_pricklyCounter = 0;
            status_pricklyCounterLength = 15;
        }
        else if (effectType.Equals("Hungry"))
        {
            status_hungry = true;
            status_hungryCounter = 0;
        }
        else if (effectType.Equals("Tiny"))
        {
            // Tiny and Enlarge exclude each other; switching clears the other's flag and counter
            // without running its TurnOff method, so no return-to-normal popup or transition plays
            // first.
            if (status_enlarge == true)
            {
                status_enlarge = false;
                status_enlargeCounter = 0;
            }
            // Depth of field fades off while the player is resized and is faded back on in
            // TurnOffTinyEffect or TurnOffEnlargeEffect.
            StartCoroutine(inv.FadeDepthOfFieldOff());
            inv.addPopUpToList("Tiny", 0, true, "You became Tiny.");
            // Same two-transition setup as TurnOffTinyEffect, here with the shrink curve; at least
            // two TransitionScale components and a first child are required.
            var sprites = GetComponents<TransitionScale>();
            var transition = sprites[0];
            transition.TransitionInConfig.Delay = 0f;
            transition.Target = base.transform.gameObject;
            transition.InConfig.StartScale = new Vector3(1f, 0, 0);
            transition.TransitionInConfig.Duration = 1.5f;
            transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            transition.TransitionIn();
            var transition2 = sprites[1];
            transition2.TransitionInConfig.Delay = 0f;
            transition2.Target = base.transform.GetChild(0).gameObject;
            transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
            transition2.TransitionInConfig.Duration = 1.5f;
            transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            transition2.TransitionIn();
            status_tiny = true;
            status_tinyCounter = 0;
            status_tinyCounterLength = 15;
            inv.referenceAudioScript.PlaySFX("Shrink", default(Vector3), 0.5f, 1f);
        }
        else if (effectType.Equals("Enlarge"))
        {
            if (status_tiny == true)
            {
                status_tiny = false;
                status_tinyCounter = 0;
            }
            StartCoroutine(inv.FadeDepthOfFieldOff());
            inv.addPopUpToList("Enlarge", 0, true, "You became Big.");
            var sprites = GetComponents<TransitionScale>();
            var transition = sprites[0];
            transition.TransitionInConfig.Delay = 0f;
            transition.Target = base.transform.gameObject;
            transition.InConfig.StartScale = new Vector3(1f, 0, 0);
            transition.TransitionInConfig.Duration = 1.5f;
            transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            transition.TransitionIn();
            var transition2 = sprites[1];
            transition2.TransitionInConfig.Delay = 0f;
            transition2.Target = base.transform.GetChild(0).gameObject;
            transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
            transition2.TransitionInConfig.Duration = 1.5f;
            transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            transition2.TransitionIn();
            status_enlarge = true;
            status_enlargeCounter = 0;
            status_enlargeCounterLength = 15;
            inv.referenceAudioScript.PlaySFX("Grow", default(Vector3), 0.5f, 1f);
        }
        else if (effectType.Equals("Glitched"))
        {
            status_glitched = true;
            status_glitchedCounter = 0;
            status_glitchedCounterLength = 10;
            inv.addPopUpToList("Glitched", 0, true, "You became Glitched.");
            CharAnimationRef.ResetAllAnimations();
            CharAnimationRef.doActionGlitchedAnimation = true;
            //Nullify other animations
            status_zzz = false;
            status_petrified = false;
        }
        else if (effectType.Equals("Confused"))
        {
            inv.addPopUpToList("Confused", 0, true, "You became Confused.");
            status_confused = true;
            status_confusedCounter = 0;
            status_confusedCounterLength = 20;
        }
        else if (effectType.Equals("Petrified"))
        {
            status_petrified = true;
            status_petrifiedCounter = 0;
            status_petrifiedCounterLength = 7;
            inv.addPopUpToList("Petrified", 0, true, "You became Petrified.");
            // Picks one of two petrified looks: int Random.Range(0, 2) returns 0 or 1.
            CharAnimationRef.petrifiedType = Random.Range(0, 2);
            CharAnimationRef.ResetAllAnimations();
            CharAnimationRef.doActionPetrifiedAnimation = true;
            //Nullify other animations
            status_zzz = false;
            status_glitched = false;
        }
        else if (effectType.Equals("Shield"))
        {
            status_Shield = true;
            status_ShieldCounter = 0;
            status_ShieldCounterLength = 15;
        }
        else if (effectType.Equals("Pregnant"))
        {
            status_pregnant = true;
            status_pregnantCounter = 0;
        }
        else if (effectType.Equals("Chilled"))
        {
            status_chilled = true;
            status_chilledCounter = 0;
            status_chilledCounterLength = 60;
            UpdateSlowHasteAdjustment();
        }
        else if (effectType.Equals("Sick"))
        {
            status_sick = true;
            status_sickCounter = 0;
        }

        // Both refreshes run after every branch, so the icon and hotbar update right away instead
        // of at the next status tick.
        AddRemoveAllStatusEffectsVisuals();
        inv.updateHotbarInfo();
    }

    /// <summary>
    /// Starts a chosen buff five times longer than CauseStatusEffect would: Regen 150 ticks, Haste
    /// 75, Stoneskin 50, Magic Shield 300, Attack Bonus 75, Prickly 75, Glitched 50, Shield 75,
    /// while Tiny and Enlarge use a base of 5 and get 25. No Magic Shield check runs here, and
    /// names outside this list change nothing but still refresh icons and hotbar.
    /// </summary>
    public void CauseStatusEffect_ChooseABuff(string effectType)
    {
        // Float multiplier; each length is cast back to int, e.g. (int)(30 * 5f) = 150.
        float statusMultipler = 5;

        if (effectType.Equals("Regen"))
        {
            status_regen = true;
            status_regenCounter = 0;
            status_regenCounterLength = (int)(30 * statusMultipler);
        }
        else if (effectType.Equals("Haste"))
        {
            status_haste = true;
            status_hasteCounter = 0;
            status_hasteCounterLength = (int)(15 * statusMultipler);
            UpdateSlowHasteAdjustment();
        }
        else if (effectType.Equals("Stoneskin"))
        {
            status_stoneskin = true;
            status_stoneskinCounter = 0;
            status_stoneskinCounterLength = (int)(10 * statusMultipler);
        }
        else if (effectType.Equals("Magic Shield"))
        {
            status_magicShield = true;
            status_magicShieldCounter = 0;
            status_magicShieldCounterLength = (int)(60 * statusMultipler);
        }
        else if (effectType.Equals("Attack Bonus"))
        {
            status_attackbonus = true;
            status_attackbonusCounter = 0;
            status_attackbonusCounterLength = (int)(15 * statusMultipler);
        }
        else if (effectType.Equals("Prickly"))
        {
            status_prickly = true;
            status_pricklyCounter = 0;
            status_pricklyCounterLength = (int)(15 * statusMultipler);
        }
        else if (effectType.Equals("Tiny"))
        {
            // Same size swap and transition as the Tiny branch of CauseStatusEffect; only the
            // length differs.
            if (status_enlarge == true)
            {
                status_enlarge = false;
                status_enlargeCounter = 0;
            }
            StartCoroutine(inv.FadeDepthOfFieldOff());
            inv.addPopUpToList("Tiny", 0, true, "You became Tiny.");
            var sprites = GetComponents<TransitionScale>();
            var transition = sprites[0];
            transition.TransitionInConfig.Delay = 0f;
            transition.Target = base.transform.gameObject;
            transition.InConfig.StartScale = new Vector3(1f, 0, 0);
            transition.TransitionInConfig.Duration = 1.5f;
            transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            transition.TransitionIn();
            var transition2 = sprites[1];
            transition2.TransitionInConfig.Delay = 0f;
            transition2.Target = base.transform.GetChild(0).gameObject;
            transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
            transition2.TransitionInConfig.Duration = 1.5f;
            transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            transition2.TransitionIn();
            status_tiny = true;
            status_tinyCounter = 0;
            status_tinyCounterLength = (int)(5 * statusMultipler);
            inv.referenceAudioScript.PlaySFX("Shrink", default(Vector3), 0.5f, 1f);
        }
        else if (effectType.Equals("Enlarge"))
        {
            if (status_tiny == true)
            {
                status_tiny = false;
                status_tinyCounter = 0;
            }
            StartCoroutine(inv.FadeDepthOfFieldOff());
            inv.addPopUpToList("Enlarge", 0, true, "You became Big.");
            var sprites = GetComponents<TransitionScale>();
            var transition = sprites[0];
            transition.TransitionInConfig.Delay = 0f;
            transition.Target = base.transform.gameObject;
            transition.InConfig.StartScale = new Vector3(1f, 0, 0);
            transition.TransitionInConfig.Duration = 1.5f;
            transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            transition.TransitionIn();
            var transition2 = sprites[1];
            transition2.TransitionInConfig.Delay = 0f;
            transition2.Target = base.transform.GetChild(0).gameObject;
            transition2.InConfig.StartScale = new Vector3(0, 5f, 0);
            transition2.TransitionInConfig.Duration = 1.5f;
            transition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            transition2.TransitionIn();
            status_enlarge = true;
            status_enlargeCounter = 0;
            status_enlargeCounterLength = (int)(5f * statusMultipler);
            inv.referenceAudioScript.PlaySFX("Grow", default(Vector3), 0.5f, 1f);
        }
        else if (effectType.Equals("Glitched"))
        {
            status_glitched = true;
            status_glitchedCounter = 0;
            status_glitchedCounterLength = (int)(10 * statusMultipler);
            inv.addPopUpToList("Glitched", 0, true, "You became Glitched.");
            CharAnimationRef.ResetAllAnimations();
            CharAnimationRef.doActionGlitchedAnimation = true;
            //Nullify other animations
            status_zzz = false;
            status_petrified = false;
        }
        else if (effectType.Equals("Shield"))
        {
            status_Shield = true;
            status_ShieldCounter = 0;
            status_ShieldCounterLength = (int)(15 * statusMultipler);
        }

        AddRemoveAllStatusEffectsVisuals();
        inv.updateHotbarInfo();
    }

    /// <summary>
    /// Rebuilds the movement multiplier and animation adjustment from scratch using the Slowed,
    /// Chilled and Haste flags, so the order effects start or end in does not matter, but it must
    /// run after any of those flags change. Slowed gives -0.20 and +2, Chilled -0.10 and +1, Haste
    /// +0.20 and -1; Slowed with Chilled gives 0.7 and 3, all three give 0.9 and 2.
    /// </summary>
    void UpdateSlowHasteAdjustment()
    {
        inv.hasteslowMovementSpeedStatusMultiplier = 1f;

        CharAnimationRef.slowhasteAdjustment = 0;
        if (status_slowed)
        {
            CharAnimationRef.slowhasteAdjustment += 2;
            inv.hasteslowMovementSpeedStatusMultiplier += -0.20f;
        }
        if (status_chilled)
        {
            CharAnimationRef.slowhasteAdjustment += 1;
            inv.hasteslowMovementSpeedStatusMultiplier += -0.10f;
        }
        if (status_haste)
        {
            CharAnimationRef.slowhasteAdjustment += -1;
            inv.hasteslowMovementSpeedStatusMultiplier += 0.20f;
        }
        if (CharAnimationRef.slowhasteAdjustment < -2)
        {
            CharAnimationRef.slowhasteAdjustment = -2;
        }
        // Hands the new multiplier to inv so the player's speed changes now rather than on some
        // later recompute.
        inv.UpdatePlayerMovementSpeed();
    }

    /// <summary>
    /// Reconciles the icons under referenceToPlayerStatusEffects with the flags in two passes: the
    /// first destroys icons whose effect is off and notes which types already have one, the second
    /// creates an icon for each active effect still missing one. Does nothing when the container is
    /// null. The type strings must match the names CauseStatusEffect uses and inv.GetItemSprite
    /// looks up.
    /// </summary>
    public void AddRemoveAllStatusEffectsVisuals()
    {
        if (referenceToPlayerStatusEffects != null)
        {
            // Per-call markers of which effect types already have an icon; all start false.
            bool status_poisoned_visual;
            bool status_slowed_visual;
            bool status_weakness_visual;
            bool status_regen_visual;
            bool status_blinded_visual;
            bool status_haste_visual;
            bool status_zzz_visual;
            bool status_silenced_visual;
            bool status_stoneskin_visual;
            bool status_expbonus_visual;
            bool status_magicShield_visual;
            bool status_burning_visual;
            bool status_attackbonus_visual;
            bool status_prickly_visual;
            bool status_hungry_visual;
            bool status_tiny_visual;
            bool status_enlarge_visual;
            bool status_glitched_visual;
            bool status_confused_visual;
            bool status_petrified_visual;
            bool status_shield_visual;
            bool status_pregnant_visual;
            bool status_chilled_visual;
            bool status_sick_visual;

            status_poisoned_visual = false;
            status_slowed_visual = false;
            status_weakness_visual = false;
            status_regen_visual = false;
            status_blinded_visual = false;
            status_haste_visual = false;
            status_zzz_visual = false;
            status_silenced_visual = false;
            status_stoneskin_visual = false;
            status_expbonus_visual = false;
            status_magicShield_visual = false;
            status_burning_visual = false;
            status_attackbonus_visual = false;
            status_prickly_visual = false;
            status_hungry_visual = false;
            status_tiny_visual = false;
            status_enlarge_visual = false;
            status_glitched_visual = false;
            status_confused_visual = false;
            status_petrified_visual = false;
            status_shield_visual = false;
            status_pregnant_visual = false;
            status_chilled_visual = false;
            status_sick_visual = false;

            // Destroy is deferred to the end of the frame, so destroying a child here does not
            // shift childCount or the indices for the rest of the loop. Every child must carry a
            // StatusIcon, since its statusEffectType is read without a null check.
            for (int i = 0; i < referenceToPlayerStatusEffects.transform.childCount; i++)
            {
                StatusIcon tempComponent = referenceToPlayerStatusEffects.transform.GetChild(i).gameObject.GetComponent<StatusIcon>();

                if (tempComponent.statusEffectType.Equals("Poisoned"))
                {
                    if (!status_poisoned)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    // Marked even when the icon was just destroyed; the create pass also requires
                    // the effect flag to be on, so no icon is recreated for it.
                    status_poisoned_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Slowed"))
                {
                    if (!status_slowed)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_slowed_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Weakness"))
                {
                    if (!status_weakness)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_weakness_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Regen"))
                {
                    if (!status_regen)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_regen_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Blinded"))
                {
                    if (!status_blinded)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_blinded_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Haste"))
                {
                    if (!status_haste)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_haste_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Zzz"))
                {
                    if (!status_zzz)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_zzz_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Silenced"))
                {
                    if (!status_silenced)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_silenced_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Stoneskin"))
                {
                    if (!status_stoneskin)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_stoneskin_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Exp Bonus"))
                {
                    if (!status_expbonus)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_expbonus_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Magic Shield"))
                {
                    if (!status_magicShield)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_magicShield_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Burning"))
                {
                    if (!status_burning)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_burning_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Attack Bonus"))
                {
                    if (!status_attackbonus)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_attackbonus_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Prickly"))
                {
                    if (!status_prickly)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_prickly_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Hungry"))
                {
                    if (!status_hungry)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_hungry_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Tiny"))
                {
                    if (!status_tiny)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_tiny_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Enlarge"))
                {
                    if (!status_enlarge)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_enlarge_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Glitched"))
                {
                    if (!status_glitched)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_glitched_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Confused"))
                {
                    if (!status_confused)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_confused_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Petrified"))
                {
                    if (!status_petrified)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_petrified_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Shield"))
                {
                    if (!status_Shield)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_shield_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Pregnant"))
                {
                    if (!status_pregnant)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_pregnant_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Chilled"))
                {
                    if (!status_chilled)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_chilled_visual = true;
                }
                else if (tempComponent.statusEffectType.Equals("Sick"))
                {
                    if (!status_sick)
                    {
                        Destroy(referenceToPlayerStatusEffects.transform.GetChild(i).gameObject);
                    }
                    status_sick_visual = true;
                }
            }

            // Create pass: a new icon from inv.prefabStatusEffectIconEnemy gets its type string
            // and a sprite looked up by that string, and is appended under the container, so icons
            // line up in this fixed order.
            if (!status_poisoned_visual && status_poisoned)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Poisoned";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                // SetParent keeps the world-space transform by default, so the local scale is set
                // back to 1 afterwards to fit the container.
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_slowed_visual && status_slowed)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Slowed";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_weakness_visual && status_weakness)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Weakness";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_regen_visual && status_regen)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Regen";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_blinded_visual && status_blinded)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Blinded";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_haste_visual && status_haste)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Haste";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_zzz_visual && status_zzz)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Zzz";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_silenced_visual && status_silenced)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Silenced";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_stoneskin_visual && status_stoneskin)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Stoneskin";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_expbonus_visual && status_expbonus)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Exp Bonus";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_magicShield_visual && status_magicShield)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Magic Shield";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_burning_visual && status_burning)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Burning";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (!status_attackbonus_visual && status_attackbonus)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Attack Bonus";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_prickly_visual && status_prickly)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Prickly";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_hungry_visual && status_hungry)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Hungry";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_tiny_visual && status_tiny)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Tiny";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_enlarge_visual && status_enlarge)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Enlarge";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_glitched_visual && status_glitched)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Glitched";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_confused_visual && status_confused)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Confused";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_petrified_visual && status_petrified)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Petrified";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_shield_visual && status_Shield)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Shield";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_pregnant_visual && status_pregnant)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Pregnant";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_chilled_visual && status_chilled)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Chilled";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if (!status_sick_visual && status_sick)
            {
                GameObject tempIndicator = (GameObject)Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                tempIndicator.GetComponent<StatusIcon>().statusEffectType = "Sick";
                tempIndicator.GetComponent<Image>().sprite = inv.GetItemSprite(tempIndicator.GetComponent<StatusIcon>().statusEffectType);
                tempIndicator.transform.SetParent(referenceToPlayerStatusEffects.transform);
                tempIndicator.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Status clock: the counter must exceed 60, so a tick happens every 61 physics steps, about
    /// 1.22 seconds at Unity's default 0.02-second fixed step. The counter advances even when
    /// UpdateStatusEffect bails out for pause or game state, so ticks keep the same rhythm. Icons
    /// refresh right after each tick so expired effects lose their icon at once.
    /// </summary>
    void FixedUpdate()
    {
        updateStatusEffectsCounter++;
        if (updateStatusEffectsCounter > 60)
        {
            UpdateStatusEffect();
            updateStatusEffectsCounter = 0;
            AddRemoveAllStatusEffectsVisuals();
        }
    }

    // Use this for initialization
    public void Start()
    {
        // inv must be fetched first: every later call here, including UpdateMoneyTextDisplay,
        // reads it.
        inv = GameLoopHelper.inst.GetInventory();

        // Sprite-only instances stop here, so CharAnimationRef, PlayerSpriteConstructionRef and
        // the hit-effect reference are not looked up for them.
        if (isForLoadingSpritesOnly == false)
        {
            UpdateMoneyTextDisplay();
            enemyHitEffectReference = GetComponentInChildren<Torvatra.WelroRex.EnemyHitEffect>();
            CharAnimationRef = GetComponentInChildren<CharAnimation>();
            PlayerSpriteConstructionRef = GetComponentInChildren<PlayerSpriteConstruction>();
            updateEnergyDisplayGUI();
            updateHealthDisplayGUI();
            inv.CharacterSelectionScreen_ResetToDefault();

            // Builds the player's sprites; CreateAllSprites makes the same call with 0 instead of
            // 1.
            PlayerSpriteConstructionRef.CreateAll_Player(1);
        }
    }

    /// <summary>
    /// Rebuilds the sprites through the reference Start found, so it must run after Start has
    /// assigned PlayerSpriteConstructionRef.
    /// </summary>
    public void CreateAllSprites()
    {
        PlayerSpriteConstructionRef.CreateAll_Player(0);

    }



    //Gain Energy
    public void gainEnergy(int tempEnergyGain, bool hasDamageEffect = true)
    {
        // Adds tempEnergyGain, negative to spend, and clamps to 0..maxenergy; e.g. energy 95,
        // maxenergy 100 and gain 10 give 100. The floating number uses type 200 and the absolute
        // amount, so a loss of 5 shows as 5. Because of the 0 floor, any call lifts energy that
        // loseEnergyTick drove negative back to at least 0.
        if (hasDamageEffect)
        {
            inv.AddDamageEffect(gameObject, Mathf.Abs(tempEnergyGain), 200);
        }
        energy = energy + tempEnergyGain;
        if (energy > maxenergy)
        {
            energy = maxenergy;
        }
        if (energy <= 0)
        {
            energy = 0;
        }
        updateEnergyDisplayGUI();
    }

    /// <summary>
    /// Spends one energy point unless a card bonus or god mode absorbs it. Energy is not floored
    /// here, so it keeps falling past 0; the pass-out starts only at -15, fifteen more ticks after
    /// reaching 0, and the in-progress flags keep a second coroutine from starting.
    /// </summary>
    public void loseEnergyTick()
    {
        // Infinite Energy skips the cost and posts its card popup on every tick.
        if (inv.CardBonus_InfiniteEnergy >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Infinite Energy.", true);
            return;
        }
        if (inv.godmode == true || inv.godmode2 == true)
        {
            return;
        }
        // Conserve Energy: Random.Range(0, 3) returns 0, 1 or 2, so about one tick in three costs
        // nothing.
        if (inv.CardBonus_ChanceToConserveEnergy >= 1)
        {
            if (Random.Range(0, 3) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance To Conserve Energy.", true);
                return;
            }
        }

        // Decrement then refresh, so the bar and the low-energy popup react to every spent point.
        energy--;
        updateEnergyDisplayGUI();
        if (energy <= -15 && !playerIsInProcessOfDying && !playerIsInProcessOfPassingOut)
        {
            // StartCoroutine runs RanOutOfEnergy up to its first yield immediately, so
            // playerIsInProcessOfPassingOut is already true before this method returns.
            StartCoroutine(RanOutOfEnergy(5.0f));
        }
    }

    /// <summary>
    /// Pass-out sequence: plays the exhausted animation for delay seconds, then clears harmful
    /// effects, tells inv that sleeping must not restore HP, sends the player to bed, calls
    /// SetActiveZone and applies the collapse penalty. The passing-out flag stays set for 1.3 more
    /// seconds. Energy itself is not changed here.
    /// </summary>
    public IEnumerator RanOutOfEnergy(float delay) //Not Instant Death
    {
        playerIsInProcessOfPassingOut = true;
        // Clears the dying flag so a pass-out and a death are not both marked; gainHP can still
        // start RanOutOfHP during this wait, since it only checks the dying flag.
        playerIsInProcessOfDying = false;
        CharAnimationRef.variationType = -1;
        CharAnimationRef.doActionExhaustedAnimation = true;
        CharAnimationRef.doActionExhaustedAnimationCounter = 0;

        // Fishing is stopped only while the player is in the fishing state and the fishing
        // minigame is not idle.
        if (inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Fishing) && !inv.fishingMinigameState.Equals(playerStats.fishingStates.Nothing))
        {
            CharAnimationRef.StopFishing();
        }

        yield return new WaitForSeconds(delay);
        RemoveAllNegativeStatusEffects();
        AddRemoveAllStatusEffectsVisuals();
        inv.dontRecoverHPOnSleep = true;

        // The achievement unlock is skipped when the achievements object is inactive; the index is
        // a fixed slot in its list.
        if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
        {
            inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[95]);
        }
        Debug.Log("ZAPPED - Collapsed Achievement");
        // Bed, zone change and penalty run in this order after the wait; PlayerDiedPenalty gets
        // true here and false on the death path.
        inv.SleepInBed(false, false, false);
        inv.SetActiveZone(200, 0, 0.01f, true, true, false, 0, true, true);
        inv.PlayerDiedPenalty(true);




        yield return new WaitForSeconds(1.3f);
        playerIsInProcessOfPassingOut = false;
    }

    /// <summary>
    /// Restores the HUD and sets HP and energy to half their maximums directly, bypassing gainHP
    /// and so its modifiers and death checks; integer division rounds down, e.g. maxhp 101 gives
    /// 50. Then calls SetActiveZone, resets animations and calls SleepInBed with its second
    /// argument true.
    /// </summary>
    public void PlayerCollapsedOfExhaustion()
    {
        inv.RestoreGUIWhenCutscene();
        hp = maxhp / 2;
        energy = maxenergy / 2;
        updateHealthDisplayGUI();
        updateEnergyDisplayGUI();
        inv.SetActiveZone(200, 1, 0.01f, true, true, false, 0, false, true);
        CharAnimationRef.ResetAllAnimations();

        inv.SleepInBed(false, true, false);
    }

    /// <summary>
    /// Spawns one sweat drop above the head on the side the character faces: x offset 0.06 to 0.13
    /// when rotateTo is 0, mirrored to -0.13 to -0.06 otherwise, y 1.5 to 1.6 and z -0.3.
    /// </summary>
    void Sweat()
    {
        if (CharAnimationRef.rotateTo == 0) //Right
        {
            Instantiate(inv.sweatingEffectPrefab, transform.position + new Vector3(Random.Range(0.06f, 0.13f), 1.5f + Random.Range(0f, 0.1f), -0.3f), Quaternion.identity);
        }
        else //left
        {
            Instantiate(inv.sweatingEffectPrefab, transform.position + new Vector3(Random.Range(-0.13f, -0.06f), 1.5f + Random.Range(0f, 0.1f), -0.3f), Quaternion.identity);
        }
    }

    /// <summary>
    /// Publishes hp/maxhp to OnHealthChanged and the HUD bar fill, floored at 0 but not capped at
    /// 1; e.g. 37 of 100 gives 0.37. maxhp must be positive: with 0 the ratio becomes Infinity or
    /// NaN, which the floor check does not catch.
    /// </summary>
    public void updateHealthDisplayGUI()
    {
        float tempHpision = hp / (float)maxhp;
        if (tempHpision < 0)
        {
            tempHpision = 0;
        }

        OnHealthChanged?.Invoke(tempHpision);
        inv.PlayerHealthBarReference.GetComponent<Image>().fillAmount = tempHpision;

        inv.UpdatePlayerHoverInfo();
    }

    /// <summary>
    /// Same ratio for energy, floored at 0 because loseEnergyTick can drive energy negative; e.g.
    /// -10 of 100 shows an empty bar. Also runs the low-energy latch: below the threshold the popup
    /// shows once, and it rearms only when the ratio is back at or above it.
    /// </summary>
    public void updateEnergyDisplayGUI()
    {
        float tempPrecision = energy / (float)maxenergy;
        if (tempPrecision < 0)
        {
            tempPrecision = 0;
        }

        if (tempPrecision < LowEnergyPopupThershold)
        {
            if (isPopupLowEnegyPopupShown == false)
            {
                inv.addPopUpToList("LowEnergy", 1, true, "I am running out of energy!", true);
                isPopupLowEnegyPopupShown = true;
            }
        }
        else
        {
            if (isPopupLowEnegyPopupShown)
            {
                isPopupLowEnegyPopupShown = false;
            }
        }


        inv.PlayerEnergyBarReference.GetComponent<Image>().fillAmount = tempPrecision;
        inv.UpdatePlayerHoverInfo();
    }

    /// <summary>
    /// Counts last-chance saves granted to new players at 1 HP; gainHP resets it to 0 whenever HP
    /// reaches 70% of maxhp or more, so a healed player earns the guaranteed saves again.
    /// </summary>
    public int SavedNewPlayersFromLowHPDeath;

    /// <summary>
    /// Warnings for dropping below 45 HP, picked at random; lines that appear more than once are
    /// picked more often.
    /// </summary>
    List<string> ListOf_LowHPPhrases = new List<string>
    {
        "Ow, that hurt!",
        "Whoa, that was rough.",
        "Ouch, that one stung.",
        "Yikes, that was close.",
        "Oof, that one really did a number.",
        "Uh oh, I think I took too much damage.",
        "Whoa, that was nasty.",
        "Ouch, I need to heal up.",
        "Yikes, I got banged up.",
        "Oof, that really hurt.",
        "Uh oh, I took too much damage.",
        "Whoa, that was tough.",
        "Ouch, I need to heal.",
        "Yikes, I got injured.",
        "Oof, that did a number.",
        "Uh oh, I took too much damage.",
        "Whoa, that was rough.",
        "Ouch, I need to heal.",
        "Yikes, I got banged up.",
        "Oof, that really hurt.",

        "Take a break and heal up before I can continue.",
        "Sit down and catch my breath.",
        "Recuperate before I can go back out there.",
        "Take a little time to heal up before I can continue.",
        "Rest and recover before I can face any more enemies.",
        "Take a moment to heal up before I can keep fighting.",
        "Rest and heal before I can continue.",

        "Owie. Low HP!",
        "Ouch. Low HP!",
        "Owie. Low HP!",
        "Ouch. Low HP!",
        "Yowch. Low HP!",
        "Ouchy. Low HP!",
        "Owie-owie. Low HP!",
        "Eep. Low HP!",
        "Ow. Low HP!",
        "Ugh. Low HP!",
        "Ouchie. Low HP!",
        "Yikes. Low HP!",
        "Oofa. Low HP!",
        "Owie-dowie. Low HP!",
        "Owch. Low HP!",
        "Oofie. Low HP!",
        "Eek. Low HP!",
        "Owee. Low HP!",
        "Ouchy-ouch. Low HP!",
        "Yowza. Low HP!",
        "Owie-ma-gowie. Low HP!",
        "Argh. Low HP!",
        "Ouchie-poo. Low HP!",
        "Yowzers. Low HP!",
        "Oofa-doo. Low HP!",
        "Owie-wowie. Low HP!",
        "Ouchy-mouchy. Low HP!",
        "Oofie-poofie. Low HP!",
        "Eep-a-doo. Low HP!",
        "Owee-mowee. Low HP!",
        "Ouchy-scouchy. Low HP!",
        "Yowza-bowza. Low HP!",
        "Owie-growie. Low HP!",
        "Oofa-toofa. Low HP!",
        "Eek-a-leek. Low HP!",
        "Owie-powie. Low HP!",
        "Ouchy-couchy. Low HP!",


    };
    /// <summary>
    /// Warnings for dropping below 15 HP; used instead of the milder list when one hit crosses both
    /// lines.
    /// </summary>
    List<string> ListOf_LowHPPhrasesAlmostDead = new List<string>
    {
        "I'm barely holding on by a thread!",
        "I'm about to keel over!",
        "I'm down to my last hit point!",
        "I'm about to fall apart!",
        "I'm one step away from being a ghost!",
        "I'm about to meet my maker!",
        "I'm about to hit rock bottom!",
        "I'm barely hanging on!",
        "I'm about to collapse!",
        "I'm down to my last sliver of health!",
        "I'm starting to feel like a punching bag!",
        "I'm feeling pretty battered right now!",
        "I'm starting to feel like a walking wounded!",
        "I'm feeling like I'm on my last legs!",
        "I'm running on fumes!",
        "My life is flashing before my eyes!",
        "I'm about to fall to pieces!",
        "I'm about to keel over!",

        "I'm about to fall apart!",
        "I'm one step away from being a ghost!",
        "I'm about to meet my maker!",
        "I'm about to hit rock bottom!",
        "I'm barely hanging on!",
        "I'm about to collapse!",
        "I'm down to my last sliver of health!",
        "I'm feeling like a punching bag!",
        "I'm feeling pretty battered!",
        "I'm badly wounded!",
        "I'm on my last legs!",
        "I'm running on fumes!",
        "I'm seeing my life flash before my eyes!",
        "I'm about to fall to pieces!",
        "I'm about to keel over!",

        "I'm about to fall apart!",
        "I'm about to breathe my last breath!",
        "I'm on my last legs!",
        "I'm about to kick the bucket!",
        "I need to heal up.",
        "I need to eat something to regain health.",
        "I could use some healing.",
        "I could use some nourishment.",
        "I need to restore my health.",
        "I need to replenish my energy.",
        "I need to heal my wounds.",
        "I need to refill my health bar.",
        "I need to tend to my injuries.",
        "I need to boost my health.",
        "I need to recover my strength.",
        "I need to mend my wounds.",
        "I need to nourish my body.",
        "I need to restore my vitality.",
        "I need to replenish my resources.",
        "I need to heal my wounds.",
        "I need to refill my health bar.",
        "I need to tend to my injuries.",
        "I need to boost my health.",

        "I'm very badly hurt",
        "I'm seeing bright lights",
        "Ack! Low HP!",
        "Need to heal up!",
        "This is scary!",
        "So much pain.",
        "I'm hurting bad.",
        "Save me daddy!",
        "I'm freaking out.",
    };

    /// <summary>
    /// Main route for HP change, positive to heal and negative to hurt. The order matters: guards,
    /// wake-up, damage modifiers, hit numbers, the HP change, low-HP warnings, last-chance saves,
    /// the maxhp cap and finally death or revive. With showHitNumberEffect, hitType 0 shows a
    /// normal number and 1 a critical or highlighted heal; other values show nothing.
    /// </summary>
    public void gainHP(int tempHpGain, bool showHitNumberEffect = false, int hitType = 0)
    {
        // Invincibility and either god mode block every change, heals included.
        if (invincibilityMode == true || inv.godmode == true || inv.godmode2 == true)
        {
            return;
        }

        //Cannot take damage in a cutscene
        if (tempHpGain <= -1 && inv.InACutscene == true)
        {
            // Damage is ignored during cutscenes, but healing still goes through.
            return;
        }


        // Any call past the guards wakes a sleeper, heals included, so the passive +1 from
        // UpdateStatusEffect also ends Zzz. UpdateStatusEffect is run once here, which advances
        // every other active effect by an extra tick.
        if (status_zzz == true)
        {
            status_zzz = false;
            UpdateStatusEffect();
            inv.addPopUpToList("Zzz", 0, true, "You woke up.");
            CharAnimationRef.ResetAllAnimations();
        }
        // Damage modifiers apply in order, each truncating toward zero: Weakness doubles, Tiny
        // multiplies by 1.5, Enlarge halves. E.g. -3 becomes -6 with Weakness, -4 with Tiny (-4.5
        // truncated) and -1 with Enlarge; a 1-point hit under Enlarge becomes 0.
        if (status_weakness == true && tempHpGain <= 0)
        {
            tempHpGain = (int)(tempHpGain * 2f);
        }
        if (status_tiny == true && tempHpGain <= 0)
        {
            tempHpGain = (int)(tempHpGain * 1.5f);
        }
        if (status_enlarge == true && tempHpGain <= 0)
        {
            tempHpGain = (int)(tempHpGain * 0.5f);
        }
        // Stoneskin and Shield cancel all damage but leave heals alone.
        if (status_stoneskin == true)
        {
            if (tempHpGain < 0)
            {
                tempHpGain = 0;
            }
        }
        if (status_Shield == true)
        {
            if (tempHpGain < 0)
            {
                tempHpGain = 0;
            }
        }
        // Petrified limits every change to one point either way, so a 20 HP heal gives 1 and a
        // 30-point hit removes 1.
        if (status_petrified == true)
        {
            if (tempHpGain < -1)
            {
                tempHpGain = -1;
            }
            else if (tempHpGain > 1)
            {
                tempHpGain = 1;
            }
        }



        //Physically hit effect
        if (showHitNumberEffect == true)
        {
            // The hit flash needs enemyHitEffectReference, which sprite-only instances never look
            // up.
            if (tempHpGain <= -1 && enemyHitEffectReference != null)
            {
                enemyHitEffectReference.ShowHitEffect();
            }
            // A change of 0, such as a hit cancelled by Stoneskin or Shield, falls into the heal
            // branch and shows a 0 heal number.
            if (tempHpGain <= -1)
            {
                if (hitType == 0)
                {
                    inv.AddDamageEffect(gameObject, Mathf.Abs(tempHpGain), 1); //Damage effect
                }
                else if (hitType == 1)
                {
                    inv.AddDamageEffect(gameObject, Mathf.Abs(tempHpGain), 3); //Crit
                }
            }
            else
            {
                if (hitType == 0)
                {
                    inv.AddDamageEffect(gameObject, Mathf.Abs(tempHpGain), 0); //Heal status
                }
                else if (hitType == 1)
                {
                    inv.AddDamageEffect(gameObject, Mathf.Abs(tempHpGain), 2); //Heal, yellow
                }

            }
        }

        // hpBefore lets the checks below react to threshold crossings rather than to every hit
        // below a line.
        int hpBefore = hp;
        hp = hp + tempHpGain;

        // Checked after the change, so a heal that lands at 70 of 100 clears the counter.
        if (SavedNewPlayersFromLowHPDeath > 0)
        {
            if ((float)hp / (float)maxhp >= 0.7f)
            {
                SavedNewPlayersFromLowHPDeath = 0;
            }
        }

        // Low-HP warnings fire only on damage outside the intro and only when the hit crosses a
        // line: going from 50 to 10 crosses both, and the 15 line wins, so the almost-dead phrase
        // is used.
        if (inv.currentlyDoingIntro == false && tempHpGain < 0)
        {
            if (hpBefore >= 15 && hp < 15)
            {
                inv.referenceAudioScript.PlaySFX("Low HP", default(Vector3), 0.5f, 1f);
                inv.referenceAudioScript.PlaySFX("Heart Beats 2", default(Vector3), 0.5f, 1f);
                inv.addPopUpToList("Player Face", 1, true, ListOf_LowHPPhrasesAlmostDead[Random.Range(0, ListOf_LowHPPhrasesAlmostDead.Count)], true);

            }
            else if (hpBefore >= 45 && hp < 45)
            {
                inv.referenceAudioScript.PlaySFX("Low HP", default(Vector3), 0.5f, 1f);
                inv.referenceAudioScript.PlaySFX("Heart Beats 2", default(Vector3), 0.5f, 1f);
                inv.addPopUpToList("Player Face", 1, true, ListOf_LowHPPhrases[Random.Range(0, ListOf_LowHPPhrases.Count)], true);

            }
        }





        // Last-chance rules: a hit that would kill from above 1 HP leaves exactly 1, so a player
        // above 1 HP always survives one killing blow; only a hit taken at 1 HP or below can kill.
        if (hp <= 0)
        {
            if (hpBefore > 1)
            {
                hp = 1;
                inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                inv.addPopUpToList("Player Face", 1, true, "Run!", true);
            }

            // At 1 HP two separate rolls can save the player, and both may run on the same hit: a
            // new-player grace in season 0 of year one, then a roll weighted by
            // inv.MonthlyDeathCounter that also posts a lucky popup.
            if (hpBefore == 1)
            {
                //Game Difficulty stuff

                if (inv.timeYear == 1 && inv.currentSeason == 0)
                {
                    // First week: saves while the counter is 3 or less, so four in a row are
                    // certain; after that Random.Range(0, 101) <= 50 succeeds 51 times in 101.
                    // Days 8 to 14 give three certain saves then 46 in 101, later days two then 41
                    // in 101.
                    if (inv.timeDay <= 7)
                    {
                        if (SavedNewPlayersFromLowHPDeath <= 3)
                        {
                            hp = 1;
                            inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                            SavedNewPlayersFromLowHPDeath++;
                        }
                        else
                        {
                            if (Random.Range(0, 101) <= 50)
                            {
                                hp = 1;
                                inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                                SavedNewPlayersFromLowHPDeath++;
                            }
                        }
                    }
                    else if (inv.timeDay <= 14)
                    {
                        if (SavedNewPlayersFromLowHPDeath <= 2)
                        {
                            hp = 1;
                            inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                            SavedNewPlayersFromLowHPDeath++;

                        }
                        else
                        {
                            if (Random.Range(0, 101) <= 45)
                            {
                                hp = 1;
                                inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                                SavedNewPlayersFromLowHPDeath++;
                            }
                        }
                    }
                    else
                    {
                        if (SavedNewPlayersFromLowHPDeath <= 1)
                        {
                            hp = 1;
                            inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                            SavedNewPlayersFromLowHPDeath++;

                        }
                        else
                        {
                            if (Random.Range(0, 101) <= 40)
                            {
                                hp = 1;
                                inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                                SavedNewPlayersFromLowHPDeath++;
                            }
                        }
                    }
                }

                // More deaths this month raise the chance: 20 or more gives 51 in 101, 10 to 19
                // gives 41 in 101, fewer gives 1 in 3 from Random.Range(0, 3) == 0. RanOutOfHP
                // raises the counter after each death.
                if (inv.MonthlyDeathCounter >= 20)
                {
                    if (Random.Range(0, 101) <= 50)
                    {
                        hp = 1;
                        inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                        inv.addPopUpToList("Player Face", 1, true, "Lucky! Run!!!", true);
                    }
                }
                else if (inv.MonthlyDeathCounter >= 10)
                {
                    if (Random.Range(0, 101) <= 40)
                    {
                        hp = 1;
                        inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                        inv.addPopUpToList("Player Face", 1, true, "Lucky! Run!!!", true);
                    }
                }
                else
                {
                    //Stock the chance
                    if (Random.Range(0, 3) == 0)
                    {
                        hp = 1;
                        inv.referenceAudioScript.PlaySFX("Low HP 2", default(Vector3), 0.5f, 1f);
                        inv.addPopUpToList("Player Face", 1, true, "Lucky! Run!!!", true);
                    }
                }


            }
        }
        // Heals are capped at maxhp; e.g. 95 + 20 with maxhp 100 gives 100.
        if (hp > maxhp)
        {
            hp = maxhp;
        }
        if (hp <= 0) //Death (ran out of HP)
        {
            // During the intro the player cannot die; HP is pinned at 1.
            if (inv.currentlyDoingIntro == true)
            {
                hp = 1;
            }
            else
            {
                if (inv.doingCutsceneStopUpdatingNPCs == true) //A cut scene is playing where the player gets hit, prevents death.
                {
                    // A cutscene that hurts the player refills HP through a nested gainHP call and
                    // refills energy, whose floating number shows here; the early return skips the
                    // revive and death branches.
                    gainHP(maxhp);
                    gainEnergy(maxenergy);
                    updateHealthDisplayGUI();
                    return;
                }
                // Revive bonuses are tried in order and only the first owned one applies: Auto
                // Revive refills HP and energy, Revive At Full Hp refills HP, Revive At Full
                // Energy gives a third of maxhp (33 of 100) and full energy; each use is tallied
                // through AddToCardQuestValue.
                if (inv.CardBonus_AutoRevive >= 1)
                {
                    inv.AddToCardQuestValue("Auto Revive", 1);
                    gainHP(maxhp);
                    gainEnergy(maxenergy);
                }
                else if (inv.CardBonus_ReviveAtFullHp >= 1)
                {
                    inv.AddToCardQuestValue("Revive At Full Hp", 1);
                    gainHP(maxhp);
                }
                else if (inv.CardBonus_ReviveAtFullEnergy >= 1)
                {
                    inv.AddToCardQuestValue("Revive At Full Energy", 1);
                    gainHP(maxhp / 3);
                    gainEnergy(maxenergy);
                }
                else
                {
                    // No revive: dismount first, pin HP at 0 and start the death sequence once;
                    // later hits while dying keep HP at 0 without a second coroutine.
                    if (inv.mountedPet == true)
                    {
                        inv.ToggleBeingMountedRidingPet(true); //Dismount
                    }
                    //Actual Death
                    hp = 0;
                    if (playerIsInProcessOfDying == false)
                    {
                        StartCoroutine(RanOutOfHP(2));
                    }
                }

            }

        }
        // The bar refresh runs on every path that reaches here, including the revive branches
        // whose nested calls already refreshed it.
        updateHealthDisplayGUI();
    }

    //Feed Player - When Eating Food
    public void feedPlayer(int hpGain, int energyGain)
    {
        // Eating heals through gainHP, so it wakes a sleeper and is capped at 1 point while
        // Petrified; energy uses gainEnergy's default floating number.
        gainHP(hpGain, true);
        gainEnergy(energyGain);
    }
    /// <summary>
    /// Death sequence: fainting animation for delay seconds, then harmful effects cleared, inv told
    /// not to restore HP on sleep, SleepInBed with its third argument true, SetActiveZone,
    /// PlayerDiedPenalty(false), and the monthly death count raised, which makes the last-chance
    /// rolls in gainHP more generous.
    /// </summary>
    IEnumerator RanOutOfHP(float delay)
    {
        playerIsInProcessOfDying = true;
        CharAnimationRef.doActionFaintingAnimation = true;
        CharAnimationRef.doActionFaintingAnimationCounter = 0;

        if (inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Fishing) && !inv.fishingMinigameState.Equals(playerStats.fishingStates.Nothing))
        {
            CharAnimationRef.StopFishing();
        }

        yield return new WaitForSeconds(delay);
        RemoveAllNegativeStatusEffects();
        AddRemoveAllStatusEffectsVisuals();
        inv.dontRecoverHPOnSleep = true;

        inv.SleepInBed(false, false, true);
        inv.SetActiveZone(210, 132, 0.01f, true, true, false, 0, true, true);
        inv.PlayerDiedPenalty(false);

        //Monthly Monitoring Death Counter
        inv.MonthlyDeathCounter++;
    }
    /// <summary>
    /// Story variant of the collapse: calls SetActiveZone and resets animations but leaves HP and
    /// energy untouched and does not call SleepInBed.
    /// </summary>
    public void PlayerCollapsedOfExhaustion_Story()
    {
        inv.SetActiveZone(200, 1, 1.3f, true, true, true, 0, false, true);
        CharAnimationRef.ResetAllAnimations();

    }
    /// <summary>
    /// Adds gold, plus 25 to 40 percent more with the Find More Gold card, truncated and at least
    /// 1: 10 gold at 0.3 gives +3 for 13, and 2 gold always gets +1. Zero or negative amounts also
    /// get +1 under the card. The total, bonus included, goes to money, totalMoneyEarned and the
    /// quest value.
    /// </summary>
    public void addMoney(int addMoney)
    {
        if (inv.CardBonus_FindMoreGold >= 1)
        {
            // Float Random.Range includes both ends, so the bonus factor can be anywhere from 0.25
            // to 0.4.
            int bonus = (int)((float)addMoney * Random.Range(0.25f, 0.4f));
            if (bonus < 1)
            {
                bonus = 1;
            }

            inv.addPopUpToList("Card Pack", 1, true, inv.TRRef.T("Find More Gold. Bonus", true) + " " + bonus.ToString() + " " + inv.TRRef.T("Gold.", true), true);
            addMoney += bonus;
        }

        inv.AddToCardQuestValue("Demo Quest", addMoney);
        money = money + addMoney;
        UpdateMoneyTextDisplay();
        totalMoneyEarned += addMoney;

        // Every threshold is checked on every call, so passing 100,000 requests the lower unlocks
        // again as well; the total is read through inv.playerStatsReference, which is this object
        // only when inv points here.
        if (inv.playerStatsReference.totalMoneyEarned >= 10000)
        {
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[0]);
            }
        }
        if (inv.playerStatsReference.totalMoneyEarned >= 100000)
        {
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[1]);
            }
        }
        if (inv.playerStatsReference.totalMoneyEarned >= 500000)
        {
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[2]);
            }
        }
        if (inv.playerStatsReference.totalMoneyEarned >= 1000000)
        {
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[3]);
            }
        }
        if (inv.playerStatsReference.totalMoneyEarned >= 10000000)
        {
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[4]);
            }
        }
    }

    /// <summary>
    /// Unchecked spend: money can go negative, and the gold label then shows the negative value.
    /// </summary>
    public void spendMoney(int loseMoney)
    {
        money = money - loseMoney;
        UpdateMoneyTextDisplay();
    }

    /// <summary>
    /// Checked spend: succeeds when money covers the cost exactly, leaving 0, and changes nothing
    /// on failure. A negative cost passes the check and adds money.
    /// </summary>
    public bool boolSpendMoney(int tempCost)
    {
        if (money >= tempCost)
        {
            money = money - tempCost;
            UpdateMoneyTextDisplay();
            return true;
        }
        else
        {
            return false;
        }
    }
}
