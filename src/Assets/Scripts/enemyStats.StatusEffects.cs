using System.Collections.Generic;
using UnityEngine;

using Torvatra.WelroRex; //For Enemy Flash.
using TMPro;
using Pathfinding;

public partial class enemyStats : MonoBehaviour
{
    public bool ReducedEnemyHP;
    public bool ReducedBossHP;

    public int tp;
    public bool aggroed;
    public bool aggressive;

    public float distanceToITarget;
    private int counterDistanceToITarget; //To delay the calculations of the distances, since it may not need to be calculated repeatedly - it gets to expensive to calculate this every single timeframe.

    private int counterInViewOfScreen;

    public int combatDelayCounter; //The delay to Enemy Attack, and delay to the End Turn / Change to Next Enemy.
    private int rand;

    private int timesSpiderBossWentToRoof;

    private bool isCriticalHit;

    private int rageCounter; //Used for enemies that becomes enraged at 25% hp.
    private bool enraged;

    [Header("References")]
    public GameObject petsReference; //This is used to store the position of where the Pet is placed.
    public GameObject aggroTarget; //Keeps track of the player.
    public GameObject wanderingTarget; //When the enemy is not aggroed onto the player.
    private Inventory inv;

    #region Enemy Stat References
    public Pathfinding.AIPath AIPathRef;
    public Pathfinding.AIDestinationSetter AIDestinationSetterRef;
    private Torvatra.WelroRex.EnemyHitEffect EnemyHitEffectRef;
    #endregion

    private bool SpiderBoss_ClimbToRoof_1;
    private bool SpiderBoss_ClimbToRoof_2;
    private bool SpiderBoss_ClimbToRoof_3;
    private bool SpiderBoss_ClimbToRoof_4;

    public int enemyID;

    private BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale transitionScaleRef;

    public enemyAnimation enemyAnimationRef;


    [Header("Status Effects")]
    // Numbers are used to add them to an array, which is shared with the Player script.
    public GameObject StatusEffectsGUIRef;
    public int updateStatusEffectsCounter; //Delay to next Update, of the GUI

    //0 - Poison
    public bool status_poisoned;
    public int status_poisonedCounter;
    
    //1 - Slowed
    public bool status_slowed;
    public int status_slowedCounter;

    //2 - Weakness
    public bool status_weakness;
    public int status_weaknessCounter;

    //3 - Regen
    public bool status_regen;
    public int status_regenCounter;

    //4 - Blinded
    public bool status_blinded;
    public int status_blindedCounter;

    //5 - Haste
    public bool status_haste;
    public int status_hasteCounter;

    //6 - Zzz
    public bool status_zzz;
    public int status_zzzCounter;

    //7 - Silenced
    public bool status_silenced;
    public int status_silencedCounter;

    //8 - Stoneskin
    public bool status_stoneskin;
    public int status_stoneskinCounter;

    //9 - Magic Shield
    public bool status_magicShield;
    public int status_magicShieldCounter;

    //10 - Burning
    public bool status_burning;
    public int status_burningCounter;

    //11 - Attack Bonus
    public bool status_attackbonus;
    public int status_attackbonusCounter;

    //12 - Prickly
    public bool status_prickly;
    public int status_pricklyCounter;

    //13 - Tiny
    public bool status_tiny;
    public int status_tinyCounter;

    //14 - Glitched
    public bool status_glitched;
    public int status_glitchedCounter;

    //15 - Confused
    public bool status_confused;
    public int status_confusedCounter;

    //16 - Petrified
    public bool status_petrified;
    public int status_petrifiedCounter;

    //17 - Shield
    public bool status_Shield;
    public int status_ShieldCounter;

    //18 - Chilled
    public bool status_chilled;
    public int status_chilledCounter;


    public int enemyHPBar_delayCounter; //If this enemy is attacked, update the healthbar and have a 1/2 second delay before removing it.

    /// <summary>
    /// Registration pairs with OnDisable, so InputUtility.enemies holds only enabled enemies. A
    /// disabled enemy still exists but is absent from the list.
    /// </summary>
    private void OnEnable()
    {
        //Add this Enemy into the list.
        InputUtility.enemies.Add(this);
    }
    private void OnDisable()
    {
        //Remove this Enemy from the list.
        InputUtility.enemies.Remove(this);
    }

    #region Status Effects
    /// <summary>
    /// Advances every active status effect by one tick per call and applies its periodic damage,
    /// healing or expiry. Each effect is handled on its own, so several can deal damage in the same
    /// call. A length of L keeps an effect alive for L+1 ticks, because removal happens only once
    /// the counter exceeds L.
    /// </summary>
    public void UpdateStatusEffect()
    {
        // Outside this state, or while paused, nothing advances. Durations therefore count only
        // the calls made while gameState is 50 and the game is unpaused, not real time.
        if (inv.gameState == 50 && !inv.paused)
        {
            //We don't need to update it constantly, only when the enemyaction object is still enabled.

            #region Poison
            if (status_poisoned)
            {
                status_poisonedCounter += 1;

                //Every 3 counter, damage.
                int result = status_poisonedCounter % 3;
                // With a length of 30, damage lands on ticks 3, 6, ... 30. That is 10 hits of 2 to
                // 5 each, 20 to 50 in total. Tick 31 is not a multiple of 3, so it only removes
                // the effect.
                if (result == 0)
                {
                    //Play VFX.
                    GameObject hitResult = (GameObject)Instantiate(Spawn.Load("Effects/Status/Poisoned Effect"), this.transform.position, Quaternion.identity);

                    //Take Damage. Display in the Action Box, the damage dealt.
                    takeDamageFromStatusEffect(
                        Random.Range(2, 6), //Deal 2 to 5 damage.
                        false //This damage will never be a Critical Hit.
                    );

                    inv.referenceAudioScript.PlaySFX("Poison Damage"); ;
                }


                // Checked after the damage step, so the tick that reaches the length can still
                // deal damage before the effect expires.
                if (status_poisonedCounter > status_poisonedCounterLength)
                { //Remove this Debuff.
                    status_poisoned = false;
                    status_poisonedCounter = 0;
                }
            }
            #endregion

            #region Slowed
            if (status_slowed)
            {
                status_slowedCounter += 1;
                // Called on every slowed tick, not only when the effect is applied and removed.
                setAStarPathTarget();

                if (status_slowedCounter > status_slowedCounterLength)
                { //Remove this Debuff.
                    // Slowed, Haste and Chilled all write this single multiplier. Whichever was
                    // applied last sets it, and whichever expires first puts it back to the
                    // baseline.
                    enemyAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();
                    status_slowed = false;
                    status_slowedCounter = 0;

                    // Runs after the multiplier is restored, so this refresh happens with the
                    // baseline value already in place.
                    setAStarPathTarget(); //Makes the enemy, Rock Spider Boss, to Move. Also sets the path target.
                }
            }
            #endregion

            #region Weakness
            if (status_weakness)
            {
                status_weaknessCounter += 1;
                if (status_weaknessCounter > status_weaknessCounterLength)
                { //Remove this Debuff.
                    status_weakness = false;
                    status_weaknessCounter = 0;
                }
            }
            #endregion

            #region Regen
            if (status_regen)
            {
                status_regenCounter += 1;

                //Every 2 counter, heal.
                int result = status_regenCounter % 2;
                // With a length of 30, healing lands on ticks 2, 4, ... 30. That is 15 heals of 3,
                // so 45 HP over the whole effect.
                if (result == 0)
                { //Heal for 3, just to make it obvious.
                    //Heal without counting as chipping.
                    hpChange(3, false, true);
                }

                if (status_regenCounter > status_regenCounterLength)
                { //Remove this Debuff.
                    status_regen = false;
                    status_regenCounter = 0;
                }
            }
            #endregion

            #region Blinded
            if (status_blinded)
            {
                status_blindedCounter += 1;
                if (status_blindedCounter > status_blindedCounterLength)
                { //Remove this Debuff.
                    status_blinded = false;
                    status_blindedCounter = 0;
                }
            }
            #endregion

            #region Haste
            if (status_haste)
            {
                status_hasteCounter += 1;
                if (status_hasteCounter > status_hasteCounterLength)
                { //Remove this Debuff.
                    enemyAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();
                    status_haste = false;
                    status_hasteCounter = 0;
                }
            }
            #endregion

            #region Zzz
            if (status_zzz)
            {
                status_zzzCounter += 1;
                
                //Wake Up.
                if (status_zzzCounter > status_zzzCounterLength)
                {
                    status_zzz = false;
                    status_zzzCounter = 0;

                    // The popup is raised before the state change. The enemy only leaves sleep
                    // here, when the counter runs out, since nothing else in this method ends Zzz.
                    inv.addPopUpToList(
                        "Zzz",
                        0, //GUI is always in slot 0.
                        true, //Refresh the POP UP to this info.
                        enemyName + " woke up.",
                        false, //Not a COUNTER POPUP.
                        215,
                        false  //Not Critcal Attack.
                    );

                    //'Nothing' means the enemy will go into their next starting state, depending on the enemy's ID.
                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);
                }
            }
            #endregion

            #region Silenced
            if (status_silenced)
            {
                status_silencedCounter += 1;
                if (status_silencedCounter > status_silencedCounterLength)
                { //Remove this Debuff.
                    status_silenced = false;
                    status_silencedCounter = 0;
                }
            }
            #endregion

            #region Stoneskin
            if (status_stoneskin)
            {
                status_stoneskinCounter += 1;
                if (status_stoneskinCounter > status_stoneskinCounterLength)
                { //Remove this Debuff.
                    status_stoneskin = false;
                    status_stoneskinCounter = 0;
                }
            }
            #endregion

            #region Magic Shield
            if (status_magicShield)
            {
                status_magicShieldCounter += 1;
                if (status_magicShieldCounter > status_magicShieldCounterLength)
                { //Remove this Debuff.
                    status_magicShield = false;
                    status_magicShieldCounter = 0;
                }
            }
            #endregion

            #region Burning
            if (status_burning)
            {
                status_burningCounter += 1;

                //Every 2 counter, damage.
                int result = status_burningCounter % 2;
                // With a length of 20, damage lands on ticks 2 through 20. That is 10 hits of 1 to
                // 3 each, 10 to 30 in total.
                if (result == 0)
                {
                    //Play VFX.
                    GameObject hitResult = (GameObject)Instantiate(Spawn.Load("Effects/Status/Burning Effect"), this.transform.position, Quaternion.identity);
                    inv.referenceAudioScript.PlaySFX("Lava Damage"); ;

                    //Take Damage. Display in the Action Box, the damage dealt.
                    takeDamageFromStatusEffect(
                        Random.Range(1, 4), //Deal 1 to 3 damage.
                        false //This damage will never be a Critical Hit.
                    );
                }

                if (status_burningCounter > status_burningCounterLength)
                { //Remove this Debuff.
                    status_burning = false;
                    status_burningCounter = 0;
                }
            }
            #endregion

            #region Attack Bonus
            if (status_attackbonus)
            {
                status_attackbonusCounter += 1;
                if (status_attackbonusCounter > status_attackbonusCounterLength)
                { //Remove this Debuff.
                    status_attackbonus = false;
                    status_attackbonusCounter = 0;
                }
            }
            #endregion

            #region Prickly
            if (status_prickly)
            {
                status_pricklyCounter += 1;
                if (status_pricklyCounter > status_pricklyCounterLength)
                { //Remove this Debuff.
                    status_prickly = false;
                    status_pricklyCounter = 0;
                }
            }
            #endregion

            #region Tiny
            if (status_tiny)
            { //Does Nothing. Just wait for it's counter to be done, and the status effect would end.
                status_tinyCounter += 1;

                if (status_tinyCounter > status_tinyCounterLength)
                { //Remove this Debuff. Scale the size back to normal.
                    inv.addPopUpToList(
                        "Tiny",
                        0, //GUI is always in slot 0.
                        true, //Refresh the POP UP to this info.
                        enemyName + " is back to Normal Size.",
                        false, //Not a COUNTER POPUP.
                        215,
                        false  //Not Critcal Attack.
                    );

                    //'Nothing' means the enemy will go into their next starting state, depending on the enemy's ID.
                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);

                    // Only transitionScaleRef is tested here. The code below reads the first two
                    // TransitionScale components on this object and its first child, so all three
                    // must exist or the indexing throws.
                    if (transitionScaleRef != null)
                    { //Play a Scaling Effect.
                        var comps = this.transform.GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();


                        // Index 0 scales the root object and index 1 scales the child. The same
                        // pairing is used when Tiny is applied.
                        var transitionScale0 = comps[0];
                        transitionScale0.TransitionInConfig.Delay = 0f;
                        transitionScale0.Target = this.transform.gameObject;
                        transitionScale0.InConfig.StartScale = new UnityEngine.Vector3(1f, 0f, 0f);
                        transitionScale0.TransitionInConfig.Duration = 1.5f;
                        // Same components and settings as when Tiny is applied, with only the
                        // curve swapped so the enemy grows back.
                        transitionScale0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;
                        transitionScale0.TransitionIn();

                        var transitionScale1 = comps[1];
                        transitionScale1.TransitionInConfig.Delay = 0f;
                        transitionScale1.Target = this.transform.GetChild(0).gameObject; //Only the child object, contains the renderer, and materials. Also this prevents jitters with other transitions.
                        transitionScale1.InConfig.StartScale = new UnityEngine.Vector3(0f, 1f, 0f);
                        transitionScale1.TransitionInConfig.Duration = 1.5f;
                        transitionScale1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;                  
                        transitionScale1.TransitionIn();
                    }

                    // Cleared after the transition has started; the flag does not gate the
                    // transition.
                    status_tiny = false;
                    status_tinyCounter = 0;
                }
            }
            #endregion

            #region Glitched
            if (status_glitched)
            {
                status_glitchedCounter += 1;
                if (status_glitchedCounter > status_glitchedCounterLength)
                { //Remove this Debuff.
                    status_glitched = false;
                    status_glitchedCounter = 0;

                    inv.addPopUpToList(
                        "Glitched",
                        0, //GUI is always in slot 0.
                        true, //Refresh the POP UP to this info.
                        enemyName + " is no longer Glitched.",
                        false, //Not a COUNTER POPUP.
                        215,
                        false  //Not Critcal Attack.
                    );

                    //'Nothing' means the enemy will go into their next starting state, depending on the enemy's ID.
                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);
                }

            }
            #endregion

            #region Confused
            if (status_confused)
            {
                status_confusedCounter += 1;
                if (status_confusedCounter > status_confusedCounterLength)
                { //Remove this Debuff.
                    // Unlike Glitched and Petrified, ending Confused leaves the AI state as it is.
                    inv.addPopUpToList(
                        "Confused",
                        0, //GUI is always in slot 0.
                        true, //Refresh the POP UP to this info.
                        enemyName + " is no longer Confused.",
                        false, //Not a COUNTER POPUP.
                        215,
                        false  //Not Critcal Attack.
                    );

                    status_confused = false;
                    status_confusedCounter = 0;
                }
            }
            #endregion

            #region Petrified
            if (status_petrified)
            {
                status_petrifiedCounter += 1;
                if (status_petrifiedCounter > status_petrifiedCounterLength)
                { //Remove this Debuff.
                    status_petrified = false;
                    status_petrifiedCounter = 0;

                    inv.addPopUpToList(
                        "Petrified",
                        0, //GUI is always in slot 0.
                        true, //Refresh the POP UP to this info.
                        enemyName + " is no longer Petrified.",
                        false, //Not a COUNTER POPUP.
                        215,
                        false  //Not Critcal Attack.
                    );

                    //'Nothing' means the enemy will go into their next starting state, depending on the enemy's ID.
                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);
                }
            }
            #endregion

            #region Shield
            if (status_Shield)
            {
                status_ShieldCounter += 1;
                if (status_ShieldCounter > status_ShieldCounterLength)
                { //Remove this Debuff.
                    status_Shield = false;
                    status_ShieldCounter = 0;
                }
            }
            #endregion

            #region Chilled
            if (status_chilled)
            {
                status_chilledCounter += 1;

                //Every 5 counter, damage.
                int result = status_chilledCounter % 5;
                // With a length of 60, damage lands on ticks 5, 10, ... 60. That is 12 hits of 4
                // to 6 each, 48 to 72 in total. Tick 61 only removes the effect.
                if (result == 0)
                {
                    //Play VFX.
                    GameObject hitResult = (GameObject)Instantiate(Spawn.Load("Effects/Status/Chilled Effect"), this.transform.position, Quaternion.identity);
         
                    //Take Damage. Display in the Action Box, the damage dealt.
                    takeDamageFromStatusEffect(
                        Random.Range(4, 7), //Deal 4 to 6 damage.
                        false //This damage will never be a Critical Hit.
                    );

                    inv.referenceAudioScript.PlaySFX("Chilled Damage");
                }

                if (status_chilledCounter > status_chilledCounterLength)
                { //Remove this Debuff.
                    // Shares the multiplier with Slowed and Haste, so this resets it even if one
                    // of them is still active.
                    enemyAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();
                    status_chilled = false;
                    status_chilledCounter = 0;
                }
            }
            #endregion

        }




    }

    /// <summary>
    /// Applies the named effect. Matching is exact and case-sensitive, and an unknown name falls
    /// through every branch and changes nothing. Applying an effect that is already active resets
    /// its counter to 0, so it restarts its full duration instead of stacking.
    /// </summary>
    public void CauseStatusEffect(string effectType)
    {
        //Boss should be immune to Burn, Silence, Glitch, Confuse & Petrify, Zzz.
        if (this.name.Contains("Boss"))
        {
            // Immunity is decided by the GameObject name containing "Boss", case-sensitive. It is
            // checked before Magic Shield, so a boss shows no resist popup for these six effects.
            // Poisoned, Slowed, Weakness, Blinded, Tiny and Chilled still apply to bosses.
            if (effectType.Equals("Burning"))
            {
                return;
            }
            if (effectType.Equals("Silenced"))
            {
                return;
            }
            if (effectType.Equals("Glitched"))
            {
                return;
            }
            if (effectType.Equals("Confused"))
            {
                return;
            }
            if (effectType.Equals("Petrified"))
            {
                return;
            }
            if (effectType.Equals("Zzz"))
            {
                return;
            }
        }
        

        //enemy with Magic Shield will not receive any negative status effects.
        if (status_magicShield && inv.CheckIfNegativeStatusEffect(effectType))
        {
            // Only effects that CheckIfNegativeStatusEffect reports as negative are blocked;
            // others fall through and apply. The method returns before any status field is
            // touched, so an effect already running keeps its counter.
            inv.addPopUpToList(
                "Magic Shield",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                enemyName + " resisted " + effectType + ".",
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );

            return;
        }


        #region Poison
        if (effectType.Equals("Poisoned"))
        { //Poison is 30 counter in length.
            status_poisoned = true;
            status_poisonedCounter = 0;
            // Each length is set again on every apply and is read by UpdateStatusEffect. Because
            // removal tests counter > length, 30 here means 31 ticks.
            status_poisonedCounterLength = 30;
        }
        #endregion

        #region Slowed
        else if (effectType.Equals("Slowed"))
        { //Slowed is 20 counter in length.
            // Set at once on apply. The last of Slowed, Haste or Chilled to be applied decides the
            // value, and the first to expire restores the baseline.
            enemyAnimationRef.delayLengthMultiplier = inv.Return_Slowed_BaseLineDelayLengthMultiplier();
            status_slowed = true;
            status_slowedCounter = 0;
            status_slowedCounterLength = 20;
            setAStarPathTarget(); //Makes the enemy, Rock Spider Boss, to Move. Also sets the path target.
        }
        #endregion

        #region Weakness
        else if (effectType.Equals("Weakness"))
        { //Weakness is 15 counter in length.
            status_weakness = true;
            status_weaknessCounter = 0;
            status_weaknessCounterLength = 15;
        }
        #endregion

        #region Regen
        else if (effectType.Equals("Regen"))
        { //Regen is 30 counter in length.
            status_regen = true;
            status_regenCounter = 0;
            status_regenCounterLength = 30;
        }
        #endregion

        #region Blinded
        else if (effectType.Equals("Blinded"))
        { //Blinded is 10 counter in length.
            status_blinded = true;
            status_blindedCounter = 0;
            status_blindedCounterLength = 10;
        }
        #endregion

        #region Haste
        else if (effectType.Equals("Haste"))
        { //Haste is 15 counter in length.
            enemyAnimationRef.delayLengthMultiplier = inv.Return_Haste_BaseLineDelayLengthMultiplier();

            status_haste = true;
            status_hasteCounter = 0;
            status_hasteCounterLength = 15;
            setAStarPathTarget(); //Makes the enemy, Rock Spider Boss, to Move. Also sets the path target.
        }
        #endregion

        #region Zzz
        else if (effectType.Equals("Zzz"))
        { //Zzz is 7 counter in length.
            status_zzz = true;
            status_zzzCounter = 0;
            // With a length of 7, the enemy wakes on the 8th tick.
            status_zzzCounterLength = 7;


            // Reset before switching to the sleeping state, so this sleep starts from a zero count
            // even if the enemy was already asleep.
            enemyAnimationRef.timeAsleepCounter = 0;
    

            inv.addPopUpToList(
                "Zzz",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                enemyName + " fell asleep.",
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );

            // The popup is raised before the state change, in the same order as on waking.
            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SleepingStatusEffect);
        }
        #endregion

        #region Silenced
        else if (effectType.Equals("Silenced"))
        { //Silence is 10 counter in length.
            status_silenced = true;
            status_silencedCounter = 0;
            status_silencedCounterLength = 10;
        }
        #endregion

        #region Stoneskin
        else if (effectType.Equals("Stoneskin"))
        { //Stoneskin is 10 counter in length.
            status_stoneskin = true;
            status_stoneskinCounter = 0;
            status_stoneskinCounterLength = 10;
        }
        #endregion

        #region Magic Shield
        else if (effectType.Equals("Magic Shield"))
        { //Magic Shield is 60 counter in length.
            status_magicShield = true;
            status_magicShieldCounter = 0;
            status_magicShieldCounterLength = 60;
        }
        #endregion

        #region Burning
        else if (effectType.Equals("Burning"))
        { //Burning is 20 counter in length.
            status_burning = true;
            status_burningCounter = 0;
            status_burningCounterLength = 20;
        }
        #endregion

        #region Attack Bonus
        else if (effectType.Equals("Attack Bonus"))
        { //Attack Bonus is 15 counter in length.
            status_attackbonus = true;
            status_attackbonusCounter = 0;
            status_attackbonusCounterLength = 15;
        }
        #endregion

        #region Prickly
        else if (effectType.Equals("Prickly"))
        { //Prickly is 15 counter in length.
            status_prickly = true;
            status_pricklyCounter = 0;
            status_pricklyCounterLength = 15;
        }
        #endregion

        #region Tiny
        else if (effectType.Equals("Tiny"))
        { //Tiny is 15 counter in length.

            //Add text to Info.
            string addedText = enemyName + " became Tiny.";
            inv.addPopUpToList(
                "Tiny",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                addedText,
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );

            // Same precondition as on expiry: at least two TransitionScale components on this
            // object and a first child.
            if (transitionScaleRef != null)
            { //Play a Scaling Effect.

                var comps = this.transform.GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();


                var transitionScale0 = comps[0];
                transitionScale0.TransitionInConfig.Delay = 0f;
                transitionScale0.Target = this.transform.gameObject;
                transitionScale0.InConfig.StartScale = new UnityEngine.Vector3(1f, 0f, 0f);
                transitionScale0.TransitionInConfig.Duration = 1.5f;
                transitionScale0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
                transitionScale0.TransitionIn();

                var transitionScale1 = comps[1];
                transitionScale1.TransitionInConfig.Delay = 0f;
                transitionScale1.Target = this.transform.GetChild(0).gameObject; //Only the child object, contains the renderer, and materials. Also this prevents jitters with other transitions.
                transitionScale1.InConfig.StartScale = new UnityEngine.Vector3(0f, 1f, 0f);
                transitionScale1.TransitionInConfig.Duration = 1.5f;
                transitionScale1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
                transitionScale1.TransitionIn();
            }


            status_tiny = true;
            status_tinyCounter = 0;
            status_tinyCounterLength = 15;

            // The sound plays after the flags are set, so it follows the start of the shrink
            // transition.
            inv.referenceAudioScript.PlaySFX("Shrink");
        }
        #endregion

        #region Glitched
        else if (effectType.Equals("Glitched"))
        { //Glitched is 10 counter in length.
            status_glitched = true;
            status_glitchedCounter = 0;
            status_glitchedCounterLength = 10;


            //Add text to Info.
            string addedText = enemyName + " became Glitched.";
            inv.addPopUpToList(
                "Glitched",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                addedText,
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );

            // Glitched switches the AI state on apply, and expiry returns it to 'Nothing'.
            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Glitched);
        }
        #endregion

        #region Confused
        else if (effectType.Equals("Confused"))
        { //Confused is 20 counter in length.

            //Add text to Info.
            string addedText = enemyName + " became Confused.";

            inv.addPopUpToList(
                "Confused",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                addedText,
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );


            // referenceToAggroTargetsDmg is indexed in step with referenceToAggroTargets, so it
            // must be at least as long. Null entries keep their previous value, and each non-null
            // target gets its own roll.
            for (int i=0; i < referenceToAggroTargets.Count;  i++)
            {
                if (referenceToAggroTargets[i] != null)
                { //Change the dmg to min - max.
                    referenceToAggroTargetsDmg[i] = Random.Range(1, 51); //1 to 50.
                }
            }


            status_confused = true;
            status_confusedCounter = 0;
            status_confusedCounterLength = 20;
        }
        #endregion

        #region Petrified
        else if (effectType.Equals("Petrified"))
        { //Petrified is 15 counter in length.
            status_petrified = true;
            status_petrifiedCounter = 0;
            status_petrifiedCounterLength = 15;

            //Add text to Info.
            string addedText = enemyName + " became Petrified.";

            inv.addPopUpToList(
                "Petrified",
                0, //GUI is always in slot 0.
                true, //Refresh the POP UP to this info.
                addedText,
                false, //Not a COUNTER POPUP.
                215,
                false  //Not Critcal Attack.
            );

            // Petrified switches the AI state on apply, and expiry returns it to 'Nothing'.
            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Petrified);
        }
        #endregion

        #region Shield
        else if (effectType.Equals("Shield"))
        { //Shield is 15 counter in length.
            status_Shield = true;
            status_ShieldCounter = 0;
            status_ShieldCounterLength = 15;
        }
        #endregion

        #region Chilled
        else if (effectType.Equals("Chilled"))
        { //Chilled is 60 counter in length.
            // Chilled replaces the multiplier like Slowed and Haste do. The change lasts until
            // Chilled, Slowed or Haste expires, whichever comes first.
            enemyAnimationRef.delayLengthMultiplier = inv.Return_Chilled_BaseLineDelayLengthMultiplier();


            status_chilled = true;
            status_chilledCounter = 0;
            status_chilledCounterLength = 60;
        }
        #endregion

    }
    #endregion






}
