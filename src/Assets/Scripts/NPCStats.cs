/*
 * Keeps one NPC's relationship, daily, combat and appearance data and runs its side of
 * conversations with the player. TalkToNPC is the main path: it resolves whose NPCStats to judge,
 * picks a dialog index from gifts, cutscene numbers, festivals, daily mishap counters,
 * relationship status or the next unread regular line, has NPCDialog generate that dialog into
 * child 0 of inv.DefaultConversationsRef, then sets portraits and starts it after a short delay.
 * IncreaseHeartLevel and SetHeartLevelIcon turn heart changes into milestone unlocks, popups and
 * the heart icon, and FinishedDialog undoes the pause and cutscene state when a conversation ends.
 * Most methods work through the Inventory reference inv, which Awake fetches, so inv must be set
 * before they run; CallOnNewDay resets the per-day counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torvatra.WelroRex;
using Pathfinding;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using VNEngine;
using Random = UnityEngine.Random;

public class NPCStats : MonoBehaviour
{
    public Transform mouthPoint;
    /// <summary>
    /// Conversation started by Delay_Starting_Conversation. TalkToNPC and TalkToNpc_Cutscene
    /// reassign it before every conversation, usually to child 0 of inv.DefaultConversationsRef
    /// after NPCDialog has filled that child with the chosen dialog.
    /// </summary>
    public ConversationManager conversation_to_start;
    public GameObject defaultConversations;
    public GameObject giftConversations;
    /// <summary>
    /// Per-day counts, both cleared to 0 by CallOnNewDay.
    /// </summary>
    public int giftsGivenToday;
    public int timesTalkedToToday;
    /// <summary>
    /// Parent whose children are this NPC's cutscene conversations; TalkToNpc_Cutscene starts the
    /// child at the index it is given.
    /// </summary>
    public GameObject CutsceneConversations;
    /// <summary>
    /// Root of the conversation about to start; its direct children are scanned by exact name for
    /// the Change Actor, Player, Pet and NPC Pet Image nodes whose portraits are set before the
    /// conversation runs.
    /// </summary>
    public GameObject referenceConversation;

    //RELATIONSHIP SETTINGS
    public float heartLevel = -0.1f;

    /// <summary>
    /// Recipes unlocked through inv.UnlockCookingRecipe when the heart level first crosses 2, 4, 6
    /// and 8 respectively; an empty name skips that unlock, and babies never receive any of them.
    /// </summary>
    public string recipe1Name = "";
    public string recipe2Name = "";
    public string recipe3Name = "";
    public string recipe4Name = "";
    /// <summary>
    /// Babies are left out of the bedroom, decorating and recipe milestones in IncreaseHeartLevel.
    /// </summary>
    public bool isBaby = false;
    public GameObject wanderingTarget;
    /// <summary>
    /// Both filled by setReferences; SetNPCMoveSpeedBasedOnGameSpeed fetches AIPathRef again if it
    /// is still null.
    /// </summary>
    public AIPath AIPathRef;
    public AIDestinationSetter AIDestinationSetterRef;
    public int typeOfChild = 0;
    /// <summary>
    /// Reset to 0 when a romantic gift starts dating; the engagement ring is only accepted once
    /// this has reached 2.
    /// </summary>
    public int numberOfDatingCutscenesComplete;
    public bool didDatingCutsceneToday = false;
    /// <summary>
    /// All six flags are set to true together when dating begins in TalkToNPC.
    /// </summary>
    public bool pendingCutscene_Date1 = false;
    public bool pendingCutscene_Date2 = false;
    public bool pendingCutscene_Date3 = false;
    public bool pendingCutscene_Date4 = false;
    public bool pendingCutscene_Date5 = false;
    public bool pendingCutscene_Date6 = false;
    /// <summary>
    /// Read flags indexed by dialog number. TalkToNPC marks mishap dialogs (indices up to 81),
    /// dialog 10 and regular lines from 500 upward, so the array must be longer than every index
    /// used; the unread scan runs to its end.
    /// </summary>
    public bool[] dialogsReadBool;
    /// <summary>
    /// Regular conversations held today; TalkToNPC serves regular lines only while this is 0 or 1,
    /// and grants the daily +0.1 heart gain only when it is 0.
    /// </summary>
    public int regularConversationsDoneToday;
    public GameObject regularConversations;

    /// <summary>
    /// Recreated as ten false entries every time setReferences runs, so values stored before that
    /// call are replaced.
    /// </summary>
    public bool[] regularConversationsRead;
    public bool isSnailForm = false;
    public bool hasDialogInDemo = false;

    /// <summary>
    /// Set by StartedDialog when a dialog begins while the NPC's AI state is
    /// Wandering_ToSpecificSpot.
    /// </summary>
    public bool NowInADialog_WasHeadedToSpecificLocation = false;
    public Vector3 Position1;
    public bool whenReachPositionExitArea = false;
    public String zoneName2;
    public Vector3 Position2;
    public bool cantMoveInThisParticularCutscene = false;

    public int HourWhenBombHit;
    public int MinuteWhenBombHit;

    //BackUp For General Story Stuff
    public bool playerHasMet;

    public int npcDialogIndex;

    public bool recipe1Unlocked = false;
    public bool recipe2Unlocked = false;
    public bool recipe3Unlocked = false;
    public bool recipe4Unlocked = false;
    /// <summary>
    /// Together with birthdayDay, matched against inv.currentSeason and inv.timeDay to play the
    /// birthday gift sound and to triple a gift's heart gain.
    /// </summary>
    public int birthdaySeason = 0;
    /// <summary>
    /// Set the first time SetHeartLevelIcon runs with a heart level of 1 or more, when it also
    /// unlocks the calendar entry whose eventName equals npcName.
    /// </summary>
    public bool birthdayUnlockedOnCalendar = false;
    /// <summary>
    /// Favourite gifts score 6 in the gift rating. They are revealed either by being given or at
    /// the heart-level 2 and 4 milestones, gift 1 before gift 2.
    /// </summary>
    public string favoriteGift1Name = "";
    public string favoriteGift2Name = "";
    public bool favoriteGift1Unlocked = false;
    public bool favoriteGift2Unlocked = false;
    public bool homeLocationUnlocked = false;
    public bool relationshipStatusUnlocked = false;


    /// <summary>
    /// Overwritten in Awake from the GameObject's name, so a value typed here does not survive;
    /// every name-based rule in this class compares against it.
    /// </summary>
    [Header("Save Data")] public string npcName = "";
    public string gender = "Male";

    public int age = 0;
    public int bond = 0;
    public float bondProgress = 0;
    public int speed = 0;
    public float speedProgress = 0;
    public int power = 0;
    public float powerProgress = 0;
    public int defense = 0;
    public int combatSkill = 0;
    public int miningSkill = 0;
    public int diggingSkill = 0;
    public int foragingSkill = 0;
    public bool playerOwnsPet = true;
    /// <summary>
    /// restore clamps hp, energy and hunger to their _max values; takeDamage destroys the NPC once
    /// hp is 0 or less.
    /// </summary>
    public int hp = 50;
    public int hp_max = 50;
    public int energy = 50;
    public int energy_max = 50;
    public int hunger = 3;
    public int hunger_max = 3;
    public int level = 1;
    public int attack = 1;
    public float movementSpeed = 1;
    public float size = 0.25f;
    public bool aggroLinks = true;
    public bool aggressive = true;
    public float aggroLinkRange = 1.8f;
    public float aggroRange = 1.2f;
    public int timeToLoseAggro = 100;
    [Header("Aggro Settings")] 
    public bool aggroed = false;
    [Header("Combat Settings")] 
    public bool tamedFightsBack = true;
    public bool inBattleRange = false;
    private float attackAtDistance = 0.9f;
    private float loseAggroFromDistance = 2f;
    public bool isActive = false;
    [Header("Recovery Settings")] 
    public bool regen = true;
    public bool regenEnergy = true;
    public int regenDelay = 200;
    public int regenEnergyDelay = 200;
    public int loseEnergyDelay = 2;
    public int feedDelay = 50;
    [Header("Mining Settings")] 
    public bool canMine = false;
    private float miningDistance = 3f;
    public float distanceToITarget = 0;
    public bool inInteractionRange = false;
    private float combatDistance = 3f;
    private int timeBetweenMining = 30;
    private int timeBetweenAttacks = 30;
    public int attackDelayCounter = 100;
    [Header("Delay Counters")] 
    public int loseAggroCounter = 0;
    public int regenCounter = 0;
    public int regenEnergyCounter = 0;
    public int loseEnergyCounter = 0;
    public int interactionDelayCounter = 0;
    public int feedCounter = 0;
    public int headbuttCounter = 0;
    public int miningDelayCounter = 0;
    /// <summary>
    /// Upper bound used by tpChange.
    /// </summary>
    public int tp_max = 300;
    /// <summary>
    /// Shared game-state object most methods here rely on; assigned in Awake from
    /// GameLoopHelper.inst.
    /// </summary>
    [Header("References")] public Inventory inv;

    public float interpolation;
    private int jumpingCounter;
    private bool onFire;
    private int onFireCounter = 0;
    [Header("Other")] public bool facingRight = true;
    public bool doFollow = false;
    public Sprite spriteGUIPortrait;
    public int timeMinuteSaved = 0;
    public int timeHourSaved = 0;
    public int timeDaySaved = 0;
    public int minutesToUpdate;
    public int totalAgeInHours;
    public int totalAgeInDays;
    public bool setBirthDate = false;
    public int dateOfBirthDay = 1;
    public int dateOfBirthMinute;
    public int dateOfBirthHour;
    public int daysAged;
    public AudioClip[] creatureSoundsArray;
    /// <summary>
    /// Portrait source for Change NPC Pet Image nodes; those nodes are left unchanged when this is
    /// null.
    /// </summary>
    public GameObject npcPetReference;
    /// <summary>
    /// Mishap counters read by the plain-talk dialog choice in TalkToNPC and reset by CallOnNewDay.
    /// The bad-gift count is overwritten, not added to, by the size of the last negative gift
    /// rating.
    /// </summary>
    public int timesNpcWasHitByBombToday = 0;
    public int timesNpcWasHitByToolToday = 0;
    public int timesNpcWasGivenBadGiftToday = 0;
    public int timesBrushedToday = 0;
    /// <summary>
    /// One-shot flag: the next dialog outside the mail range 10000 to 19999 skips turning toward
    /// the player, clears this flag and applies customDialogRotateTo instead if doCustomRotate is
    /// set.
    /// </summary>
    public bool dontRotateOnNextDialog = false;

    public bool doCustomRotate = false;
    /// <summary>
    /// Passed to CustomRotateTo, where 1 produces rotateTo 0 and any other value produces rotateTo
    /// 1.
    /// </summary>
    public int customDialogRotateTo;

    /// <summary>
    /// Copied into AIPath.pickNextWaypointDist by setReferences.
    /// </summary>
    public float nextWayPointDistance = 0.5f;
    public float nextWayPointDistance2 = 1f;
    public float nextWayPointDistanceRacing = 2f;

    /// <summary>
    /// Guards the mesh-track setup in Awake; it is set in both branches, so the setup runs once per
    /// instance.
    /// </summary>
    private bool MeshTrackerSetup = false;

    /// <summary>
    /// Replaced by a freshly built texture on every Crumbs call.
    /// </summary>
    public Texture2D GeneratedCustomCrumbs_Texture;

    /// <summary>
    /// Three crumb colours from consecutive rows of a food icon, filled by SampleFoodColorForCrumb
    /// and read by Crumbs.
    /// </summary>
    public Color SampledFoodColorForCrumb;
    public Color SampledFoodColorForCrumb2;
    public Color SampledFoodColorForCrumb3;

    [Header("Visual")] public bool wearingShirt;
    public bool wearingPantsShoes;

    public int faceType,
        hatType,
        hairType,
        eyeType,
        eyebrowsType,
        mouthType,
        headType,
        bodyType,
        bodySkinType,
        bodyShirtType,
        pantsType,
        shoesType;

    public bool wearingHat = false;
    public float skinColorR = 1;
    public float skinColorG = 1;
    public float skinColorB = 1;
    public float hatColorR = 1;
    public float hatColorG = 1;
    public float hatColorB = 1;
    public float hairColorR = 1;
    public float hairColorG = 1;
    public float hairColorB = 1;
    public float eyeColorR = 1;
    public float eyeColorG = 1;
    public float eyeColorB = 1;
    public float eyebrowsColorR = 1;
    public float eyebrowsColorG = 1;
    public float eyebrowsColorB = 1;
    public float mouthColorR = 1;
    public float mouthColorG = 1;
    public float mouthColorB = 1;
    public float bodyColorR = 1;
    public float bodyColorG = 1;
    public float bodyColorB = 1;
    public float bodyShirtColorR = 1;
    public float bodyShirtColorG = 1;
    public float bodyShirtColorB = 1;
    public float pantsColorR = 1;
    public float pantsColorG = 1;
    public float pantsColorB = 1;
    public float shoesColorR = 1;
    public float shoesColorG = 1;
    public float shoesColorB = 1;
    public bool randomizeBodyParts;
    public bool randomizeColors;
    public string homeLocation = "";
    /// <summary>
    /// Compared both exactly (Single, Dating You, Engaged to You, Married to You) and by substring
    /// (Married, Widow, Engaged, Single) to choose gift outcomes and relationship dialogs in
    /// TalkToNPC.
    /// </summary>
    public string relationshipStatus = "";
    public string profession = "Not Set";
    public bool followingPlayer = false;
    public GameObject matingTarget;
    public GameObject enemyTarget;
    public GameObject interactionTarget;
    /// <summary>
    /// Found by the Player tag in setReferences; the facing and portrait code reads
    /// inv.playerReference instead.
    /// </summary>
    public GameObject playerReference;
    public GameObject petsReference;
    public GameObject creaturesInSceneReference;
    private int combatDelayCounter;
    /// <summary>
    /// Marks that the current dialog belongs to a cutscene; FinishedDialog clears it only when none
    /// of the listed multi-part cutscene flags is still set.
    /// </summary>
    private bool isTCutscene = false;
    /// <summary>
    /// The NPC's npcAnimation child. The code sets rotateTo to 0 when the NPC should face toward
    /// larger x and to 1 when it should face toward smaller x.
    /// </summary>
    public npcAnimation animationRef;
    public int tp;
    /// <summary>
    /// Day of the birthday within birthdaySeason.
    /// </summary>
    public int birthdayDay = 1;
    /// <summary>
    /// Looked up in Awake; HitByTool does nothing when no EnemyHitEffect child was found.
    /// </summary>
    private EnemyHitEffect enemyHitEffectReference;
    public bool IsIgnoringNormalSchedule = false;
    internal GameObject OldWanderingGameObjectRef;


    /// <summary>
    /// Logs the NPC's name each time this component is disabled.
    /// </summary>
    private void OnDisable()
    {
        Debug.Log(npcName + " got disabled");
    }

    /// <summary>
    /// Turns the NPC toward position only when it faces away: a point at larger x while rotateTo is
    /// 1 calls CustomRotateTo(1), giving rotateTo 0, and a point at equal or smaller x while
    /// rotateTo is 0 calls CustomRotateTo(0), giving rotateTo 1. Like CustomRotateTo it does
    /// nothing during the intro.
    /// </summary>
    public void CustomRotateToPoint(Vector3 position)
    {
        if (position.x > transform.position.x)
        {
            if (animationRef.rotateTo == 1)
            {
                CustomRotateTo(1);
            }
        }
        else
        {
            if (animationRef.rotateTo == 0)
            {
                CustomRotateTo(0);
            }
        }
    }


    /// <summary>
    /// Sets AIPath.maxSpeed to 2.5 times inv.GameSpeedMultiplier, e.g. a multiplier of 2 gives 5.
    /// inv and AIPathRef are fetched when null because setReferences calls this from Awake before
    /// Awake assigns inv.
    /// </summary>
    public void SetNPCMoveSpeedBasedOnGameSpeed()
    {
        if (inv == null) { inv = GameLoopHelper.inst.GetInventory(); }
        if (AIPathRef == null) { AIPathRef = GetComponent<AIPath>(); }
        if (AIPathRef != null) { AIPathRef.maxSpeed = 2.5f * inv.GameSpeedMultiplier; }
    }

    /// <summary>
    /// Called from TalkToNPC at every dialog start to note whether the NPC was walking to a
    /// specific spot.
    /// </summary>
    public void StartedDialog()
    {
        if (animationRef.aiState.Equals(npcAnimation.aiStates.Wandering_ToSpecificSpot))
        {
            NowInADialog_WasHeadedToSpecificLocation = true;
        }
    }

    /// <summary>
    /// Restores the world after a conversation: trees are turned back on outside the intro, the
    /// mail letter image is hidden and everything is unpaused, then the cutscene flag is cleared as
    /// the rules below allow.
    /// </summary>
    public void FinishedDialog()
    {
        if (!inv.currentlyDoingIntro)
        {
            inv.TurnOnAllTreesForCutscene();
        }

        inv.DialogMailLetterImage.SetActive(false);

        inv.UnPauseEverything();


        if (!inv.currentlyDoingIntro)
        {
            // An open-mail cutscene takes priority and clears both its own flag and isTCutscene.
            if (inv.InsideOpenMailCutscene)
            {
                inv.InsideOpenMailCutscene = false;
                isTCutscene = false;
            }
            else if (isTCutscene)
            {
                // isTCutscene stays set while any of these cutscene flags is still true, so a
                // cutscene made of several dialogs keeps its cutscene state between them.
                if (!inv.In_Cutscene_BananasGemstoneFruitQuest && !inv.In_Cutscene_BananasGemstoneFruitQuest2 &&
                     !inv.In_Cutscene_BananasGemstoneFruitQuest3 && !inv.In_Cutscene_GrapeGemstoneFruitQuest1 &&
                     !inv.In_Cutscene_GrapeGemstoneFruitQuest2 && !inv.In_Cutscene_GrapeGemstoneFruitQuest3 &&
                     !inv.In_Cutscene_PeachGemstoneFruitQuest5 && !inv.In_Cutscene_PeachGemstoneFruitQuest6 &&
                     !inv.In_Cutscene_NaomiStory1 && !inv.In_Cutscene_NaomiStory2 &&
                     !inv.In_Cutscene_TaruLookingForPenelope1 && !inv.In_Cutscene_TaruLookingForPenelope2 &&
                     !inv.In_Cutscene_TaruLookingForPenelope_BackUpstairs && !inv.In_Cutscene_TaruLookingForPenelope4 &&
                     !inv.In_Cutscene_TaruLookingForPenelope5 && !inv.Cutscene_Roger_2_Active &&
                     !inv.Cutscene_Roger_3_Active && !inv.Cutscene_Winter_0_Active &&
                     !inv.Cutscene_Intro_0_Active && !inv.Cutscene_Intro_1_Active &&
                     !inv.Cutscene_Intro_3_Active && !inv.Cutscene_Intro_4_Active && !inv.Cutscene_Intro_6_Active &&
                     !inv.Cutscene_Intro_7_Active && !inv.Cutscene_Intro_8_Active && !inv.In_Cutscene_BriannaLost2 &&
                     !inv.In_Cutscene_BriannaLost3)
                {
                    isTCutscene = false;
                }
                else
                {
                    Debug.Log("Went Here 4");
                }

                // At most one of these two flags is cleared per finished dialog, the first one
                // found set.
                if (inv.In_Cutscene_BriannaLost2)
                {
                    inv.In_Cutscene_BriannaLost2 = false;
                }

                else if (inv.In_Cutscene_BriannaLost3)
                {
                    inv.In_Cutscene_BriannaLost3 = false;
                }
            }
        }
    }

    /// <summary>
    /// Picks three crumb colours from the food's inventory icon. The icon is found by exact name
    /// with LINQ Single, which throws when no sprite or more than one sprite has that name.
    /// </summary>
    public void SampleFoodColorForCrumb(String foodName)
    {
        Texture2D color_in_sprite =
            inv.textureFromSprite(inv.referenceIconAtlas_itemSpritesInventory
                .Single(q => q.name == foodName)); // Texture of FOOD 
        // Row 3 is sampled unless pixel (7,13) is fully opaque; then a random row from 4 to 8 is
        // used, since the int overload of Random.Range excludes its maximum of 9.
        int colorSamplePosition = 3;
        if (color_in_sprite.GetPixel(7, 13).a == 1)
        {
            colorSamplePosition = Random.Range(4, 9);
        }


        // Each colour tries column 8 first, then columns 4, 5, 6 and 7 of the same row, keeping
        // the first pixel that is not fully transparent and has some channel above 0.1; the empty
        // branches keep an acceptable sample. If every candidate fails, column 7's pixel is kept
        // as it is.
        SampledFoodColorForCrumb = color_in_sprite.GetPixel(8, colorSamplePosition);
        if (SampledFoodColorForCrumb.a != 0 && (SampledFoodColorForCrumb.r > 0.1f ||
            SampledFoodColorForCrumb.g > 0.1f || SampledFoodColorForCrumb.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb = color_in_sprite.GetPixel(4, colorSamplePosition);
        }

        if (SampledFoodColorForCrumb.a != 0 && (SampledFoodColorForCrumb.r > 0.1f ||
            SampledFoodColorForCrumb.g > 0.1f || SampledFoodColorForCrumb.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb = color_in_sprite.GetPixel(5, colorSamplePosition);
        }

        if (SampledFoodColorForCrumb.a != 0 && (SampledFoodColorForCrumb.r > 0.1f ||
            SampledFoodColorForCrumb.g > 0.1f || SampledFoodColorForCrumb.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb = color_in_sprite.GetPixel(6, colorSamplePosition);
        }

        if (SampledFoodColorForCrumb.a != 0 && (SampledFoodColorForCrumb.r > 0.1f ||
            SampledFoodColorForCrumb.g > 0.1f || SampledFoodColorForCrumb.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb = color_in_sprite.GetPixel(7, colorSamplePosition);
        }

        // The second and third colours repeat the same column search one and two rows further
        // down, e.g. sample row 5 yields colours from rows 5, 6 and 7.
        SampledFoodColorForCrumb2 = color_in_sprite.GetPixel(8, colorSamplePosition + 1);
        if (SampledFoodColorForCrumb2.a != 0 && (SampledFoodColorForCrumb2.r > 0.1f ||
            SampledFoodColorForCrumb2.g > 0.1f || SampledFoodColorForCrumb2.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb2 = color_in_sprite.GetPixel(4, colorSamplePosition + 1);
        }

        if (SampledFoodColorForCrumb2.a != 0 && (SampledFoodColorForCrumb2.r > 0.1f ||
            SampledFoodColorForCrumb2.g > 0.1f || SampledFoodColorForCrumb2.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb2 = color_in_sprite.GetPixel(5, colorSamplePosition + 1);
        }

        if (SampledFoodColorForCrumb2.a != 0 && (SampledFoodColorForCrumb2.r > 0.1f ||
            SampledFoodColorForCrumb2.g > 0.1f || SampledFoodColorForCrumb2.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb2 = color_in_sprite.GetPixel(6, colorSamplePosition + 1);
        }

        if (SampledFoodColorForCrumb2.a != 0 && (SampledFoodColorForCrumb2.r > 0.1f ||
            SampledFoodColorForCrumb2.g > 0.1f || SampledFoodColorForCrumb2.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb2 = color_in_sprite.GetPixel(7, colorSamplePosition + 1);
        }

        SampledFoodColorForCrumb3 = color_in_sprite.GetPixel(8, colorSamplePosition + 2);
        if (SampledFoodColorForCrumb3.a != 0 && (SampledFoodColorForCrumb3.r > 0.1f ||
            SampledFoodColorForCrumb3.g > 0.1f || SampledFoodColorForCrumb3.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb3 = color_in_sprite.GetPixel(4, colorSamplePosition + 2);
        }

        if (SampledFoodColorForCrumb3.a != 0 && (SampledFoodColorForCrumb3.r > 0.1f ||
            SampledFoodColorForCrumb3.g > 0.1f || SampledFoodColorForCrumb3.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb3 = color_in_sprite.GetPixel(5, colorSamplePosition + 2);
        }

        if (SampledFoodColorForCrumb3.a != 0 && (SampledFoodColorForCrumb3.r > 0.1f ||
            SampledFoodColorForCrumb3.g > 0.1f || SampledFoodColorForCrumb3.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb3 = color_in_sprite.GetPixel(6, colorSamplePosition + 2);
        }

        if (SampledFoodColorForCrumb3.a != 0 && (SampledFoodColorForCrumb3.r > 0.1f ||
            SampledFoodColorForCrumb3.g > 0.1f || SampledFoodColorForCrumb3.b > 0.1f))
        {
        }
        else
        {
            SampledFoodColorForCrumb3 = color_in_sprite.GetPixel(7, colorSamplePosition + 2);
        }
    }

    /// <summary>
    /// Spawns one crumb particle effect textured with the colours last sampled, so
    /// SampleFoodColorForCrumb should already have run for the food being eaten. rotationDirection
    /// 0 places it 0.08 to 0.15 units toward +x of tV3, any other value toward -x; height is 1.15
    /// to 1.25 above tV3 and z is pulled 0.3 toward the camera side.
    /// </summary>
    public void Crumbs(Vector3 tV3, int rotationDirection)
    {
        if (rotationDirection == 0)
        {
            // A new texture is built from the inventory's permanent crumb texture and the three
            // sampled colours on every call.
            GeneratedCustomCrumbs_Texture = inv.GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(
                inv.GeneratedCustomCrumbs_Permanent_Texture, SampledFoodColorForCrumb, SampledFoodColorForCrumb2,
                SampledFoodColorForCrumb3);

            GameObject crumbsInstance =
                Instantiate(inv.CustomCrumbs_Effect_Prefab,
                    tV3 + new Vector3(Random.Range(0.08f, 0.15f), 1.15f + Random.Range(0, 0.1f), -0.3f),
                    Quaternion.identity);
            // Reading .material gives this renderer its own material instance, so setting the
            // texture here does not change other crumb effects.
            crumbsInstance.GetComponent<ParticleSystemRenderer>().material.mainTexture = GeneratedCustomCrumbs_Texture;
        }
        else
        {
            GeneratedCustomCrumbs_Texture = inv.GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(
                inv.GeneratedCustomCrumbs_Permanent_Texture, SampledFoodColorForCrumb, SampledFoodColorForCrumb2,
                SampledFoodColorForCrumb3);

            GameObject crumbsInstance =
                Instantiate(inv.CustomCrumbs_Effect_Prefab,
                    tV3 + new Vector3(Random.Range(-0.15f, -0.08f), 1.15f + Random.Range(0, 0.1f), -0.3f),
                    Quaternion.identity);
            crumbsInstance.GetComponent<ParticleSystemRenderer>().material.mainTexture = GeneratedCustomCrumbs_Texture;
        }
    }


    /// <summary>
    /// Adds increaseBy to heartLevel, clamps it at 0 from below, then fires every milestone whose
    /// threshold lies above the old level and at or below the new one, so each milestone fires once
    /// per upward crossing. No upper limit is applied here.
    /// </summary>
    public void IncreaseHeartLevel(float increaseBy = 0.1f, bool wasFromGift = false)
    {
        float oldLevel = heartLevel;
        // A gift during the birthday buff gains 0.2 extra, e.g. a gift worth +0.3 becomes +0.5,
        // and a popup announces the buff.
        if (wasFromGift && inv.BirthdayBuff_MoreHeartsFromGifts)
        {
            inv.addPopUpToList("Birthday", 1, true, "More Hearts From Gifts.", true);
            increaseBy = increaseBy + 0.2f;
        }

        heartLevel += increaseBy;
        if (heartLevel < 0f)
        {
            heartLevel = 0f;
        }

        inv.ForACHIEVEMENT_HEARTRELATED();
        // Room label appended to the bedroom and decorate popups; six names get their own
        // translated label and every other NPC uses Bedroom.
        String bedroomText = " Bedroom.";
        if (npcName.Equals("Anastasia"))
        {
            bedroomText = " " + inv.TRRef.T("and Stanley\'s Master Bedroom.");
        }
        else if (npcName.Equals("Stanley"))
        {
            bedroomText = " " + inv.TRRef.T("Private Den.");
        }
        else if (npcName.Equals("Munger"))
        {
            bedroomText = " " + inv.TRRef.T("Doghouse.");
        }
        else if (npcName.Equals("Pickle"))
        {
            bedroomText = " " + inv.TRRef.T("Hiding Place.");
        }
        else if (npcName.Equals("Mr. Mochi"))
        {
            bedroomText = " " + inv.TRRef.T("Cat Home.");
        }
        else if (npcName.Equals("Guma"))
        {
            bedroomText = " " + inv.TRRef.T("Shipping Bin Home.");
        }


        // Bedroom popup when the inventory's bedroom threshold is crossed: babies never get it,
        // one NPC is skipped once a quest is complete, five names are skipped in the demo and two
        // names are skipped always.
        if (heartLevel >= inv.Return_requiredHeartLevelToEnterBedroom() &&
            oldLevel < inv.Return_requiredHeartLevelToEnterBedroom() && !isBaby)
        {
            if (!npcName.Equals("Stanley") || !inv.completed_Cutscene_OrangeGemstoneFruitQuest3)
            {
                if (!inv.isDemo || !npcName.Equals("Munger") && !npcName.Equals("Guma") &&
                    !npcName.Equals("Pickle") && !npcName.Equals("Mr. Mochi") && !npcName.Equals("Boo")
                   )
                {
                    if (!npcName.Equals("Mia") && !npcName.Equals("Aderly"))
                    {
                        inv.addPopUpToList(npcName, 1, true,
                            inv.TRRef.T("You can now enter") + " " + npcName + inv.TRRef.T("\'s") + bedroomText, true,
                            400);
                    }
                }
            }
        }


        // At level 2, and again at 4, one favourite gift is revealed, gift 1 first; if gift 1 was
        // already revealed by being given, gift 2 is revealed instead, and nothing happens when
        // both are known or unnamed.
        if (heartLevel >= 2f && oldLevel < 2f)
        {
            if (!npcName.Equals("") && !npcName.Equals(""))
            {
                if (!favoriteGift1Unlocked && favoriteGift1Name != "")
                {
                    favoriteGift1Unlocked = true;
                    inv.addPopUpToList(favoriteGift1Name, 1, true,
                        inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
                }
                else if (!favoriteGift2Unlocked && favoriteGift2Name != "")
                {
                    favoriteGift2Unlocked = true;
                    inv.addPopUpToList(favoriteGift2Name, 1, true,
                        inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
                }
            }
        }

        // Decorate popup uses a second threshold from the inventory and skips babies and two
        // names.
        if (heartLevel >= inv.Return_RequiredHeartLevel_ToMoveDecorateRoom() &&
            oldLevel < inv.Return_RequiredHeartLevel_ToMoveDecorateRoom() && !isBaby && !npcName.Equals("Munger") &&
            !npcName.Equals("Aderly"))
        {
            inv.addPopUpToList(npcName, 1, true,
                inv.TRRef.T("You can now decorate") + " " + npcName + inv.TRRef.T("\'s") + bedroomText, true, 400);
        }


        if (heartLevel >= 4f && oldLevel < 4f)
        {
            if (!npcName.Equals("") && !npcName.Equals(""))
            {
                if (!favoriteGift1Unlocked && favoriteGift1Name != "")
                {
                    favoriteGift1Unlocked = true;
                    inv.addPopUpToList(favoriteGift1Name, 1, true,
                        inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
                }
                else if (!favoriteGift2Unlocked && favoriteGift2Name != "")
                {
                    favoriteGift2Unlocked = true;
                    inv.addPopUpToList(favoriteGift2Name, 1, true,
                        inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
                }
            }
        }


        // Recipe milestones: recipe 1 at 2, recipe 2 at 4, recipe 3 at 6 and recipe 4 at 8.
        if (heartLevel >= 2f && oldLevel < 2f && !isBaby)
        {
            if (!recipe1Name.Equals(""))
            {
                inv.UnlockCookingRecipe(recipe1Name, 1, npcName);
            }
        }

        if (heartLevel >= 4f && oldLevel < 4f && !isBaby)
        {
            if (!recipe2Name.Equals(""))
            {
                inv.UnlockCookingRecipe(recipe2Name, 1, npcName);
            }
        }

        if (heartLevel >= 6f && oldLevel < 6f && !isBaby)
        {
            if (!recipe3Name.Equals(""))
            {
                inv.UnlockCookingRecipe(recipe3Name, 1, npcName);
            }
        }

        if (heartLevel >= 8f && oldLevel < 8f && !isBaby)
        {
            if (!recipe4Name.Equals(""))
            {
                inv.UnlockCookingRecipe(recipe4Name, 1, npcName);
            }
        }


        // The else-if chain shows a popup only for the lowest milestone crossed in one call; e.g.
        // going from 0.9 to 2.1 shows heart1 but not heart2, while the favourite-gift and recipe
        // blocks above still fire for level 2.
        if (heartLevel >= 1f && oldLevel < 1f)
        {
            inv.addPopUpToList("heart1", 1, true,
                npcName + " " + inv.TRRef.T("noticed you! New roots of friendship forming."), true, 400);
        }
        else if (heartLevel >= 2f && oldLevel < 2f)
        {
            inv.addPopUpToList("heart2", 1, true, inv.TRRef.T("Blossoming moments with") + " " + npcName + ".", true,
                400);
        }
        else if (heartLevel >= 3f && oldLevel < 3f)
        {
            inv.addPopUpToList("heart3", 1, true, npcName + inv.TRRef.T(": Trust takes root."), true, 400);
        }
        else if (heartLevel >= 4f && oldLevel < 4f)
        {
            inv.addPopUpToList("heart4", 1, true, npcName + inv.TRRef.T(": Trust deepens."), true, 400);
        }
        else if (heartLevel >= 5f && oldLevel < 5f)
        {
            inv.addPopUpToList("heart5", 1, true, npcName + inv.TRRef.T(": Bond deepening."), true, 400);
        }
        else if (heartLevel >= 6f && oldLevel < 6f)
        {
            inv.addPopUpToList("heart6", 1, true, npcName + inv.TRRef.T(": Loyal ally."), true, 400);
        }
        else if (heartLevel >= 7f && oldLevel < 7f)
        {
            inv.addPopUpToList("heart7", 1, true, npcName + inv.TRRef.T(": Growing together."), true, 400);
        }
        else if (heartLevel >= 8f && oldLevel < 8f)
        {
            inv.addPopUpToList("heart8", 1, true, npcName + inv.TRRef.T(": Depths of trust explored."), true, 400);
        }
        else if (heartLevel >= 9f && oldLevel < 9f)
        {
            inv.addPopUpToList("heart9", 1, true, npcName + inv.TRRef.T(": Trust complete."), true, 400);
        }
        else if (heartLevel >= 10f && oldLevel < 10f)
        {
            inv.addPopUpToList("heart10", 1, true, npcName + " " + inv.TRRef.T("and you: A lifetime bond!"), true, 400);
        }
    }

    /// <summary>
    /// Shows the heart icon for the current level and, the first time the level is 1 or more,
    /// announces the birthday and unlocks it on the calendar.
    /// </summary>
    public void SetHeartLevelIcon()
    {
        inv.referenceToHeartLevelIcon.transform.gameObject.SetActive(true);
        inv.referenceToHeartLevelIcon.color = new Color(1f, 1f, 1f, 1f);
        if (heartLevel >= 1f && !birthdayUnlockedOnCalendar)
        {
            inv.addPopUpToList("Birthday", 1, true, inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Birthday."), true, 400);
            birthdayUnlockedOnCalendar = true;
            // Stops at the first calendar child whose eventName equals npcName; if none matches,
            // the popup has still been shown and the flag still set.
            for (int i = 0; i < inv.referenceToCalendarEventInfo.transform.childCount; i++)
            {
                CalendarInfo calendarInfo = inv.referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();
                if (calendarInfo.eventName == npcName)
                {
                    calendarInfo.unlockedOnCalendar = true;
                    break;
                }
            }
        }


        inv.referenceToHeartLevelIcon.transform.gameObject.SetActive(true);
        inv.referenceToHeartLevelMaxedIcon.transform.gameObject.SetActive(false);
        // The sprite index is the whole-number part of heartLevel for levels below 10, e.g. 3.4
        // uses index 3 and a negative level uses index 0, so heartLevelIconSprites needs ten
        // entries. At 10 or more the normal icon is hidden and the maxed icon shown.
        if (heartLevel < 1f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[0];
        }
        else if (heartLevel < 2f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[1];
        }
        else if (heartLevel < 3f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[2];
        }
        else if (heartLevel < 4f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[3];
        }
        else if (heartLevel < 5f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[4];
        }
        else if (heartLevel < 6f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[5];
        }
        else if (heartLevel < 7f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[6];
        }
        else if (heartLevel < 8f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[7];
        }
        else if (heartLevel < 9f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[8];
        }
        else if (heartLevel < 10f)
        {
            inv.referenceToHeartLevelIcon.sprite = inv.heartLevelIconSprites[9];
        }
        else
        {
            inv.referenceToHeartLevelIcon.transform.gameObject.SetActive(false);
            inv.referenceToHeartLevelMaxedIcon.transform.gameObject.SetActive(true);
        }
    }

//Handles the "Have a baby with me" action
    public void SpawnCreatureWithStork()
    {
        // Passes this NPC's GameObject to the inventory, which performs the spawn.
        inv.SpawnCreatureWithStork(gameObject);
    }


    /// <summary>
    /// Coroutine that starts conversation_to_start 0.1 s later, so the method that started it
    /// finishes its portrait and facing setup first.
    /// </summary>
    IEnumerator Delay_Starting_Conversation()
    {
        yield return new WaitForSeconds(0.1f);
        conversation_to_start.Start_Conversation();
    }

    /// <summary>
    /// Daily reset: clears the dating-cutscene flag and all per-day counters before the zone-0 dog
    /// event below.
    /// </summary>
    public void CallOnNewDay()
    {
        didDatingCutsceneToday = false;
        regularConversationsDoneToday = 0;
        giftsGivenToday = 0;
        timesTalkedToToday = 0;
        timesNpcWasHitByBombToday = 0;
        timesNpcWasHitByToolToday = 0;
        timesNpcWasGivenBadGiftToday = 0;
        timesBrushedToday = 0;

        // Only in zone 0, and only for an NPC whose name contains Munger, is there a 1 in 3 chance
        // each day of spawning one Dog Poop item.
        if (inv.currentZoneNumber == 0)
        {
            if (npcName.Contains("Munger") && Random.Range(0, 3) == 0)
            {
                // The spot depends on DaysSinceMungerWasFed: 10 or more days uses one fixed spot,
                // 5 to 9 picks one of two spots evenly, otherwise a 1 in 11 roll uses the NPC's
                // own position, then two 1 in 3 rolls pick two further spots and the rest use a
                // last one. Every position is raised 2 units before spawning.
                if (inv.DaysSinceMungerWasFed >= 10)
                {
                    inv.spawnItemOnTerrainOnly("Dog Poop", new Vector3(78.02f, 10.77f, 35.68f) + new Vector3(0f, 2f, 0f),
                        true, 0.25f, false);
                }
                else if (inv.DaysSinceMungerWasFed >= 5)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        inv.spawnItemOnTerrainOnly("Dog Poop",
                            new Vector3(88.42f, 10.0f, 28.52f) + new Vector3(0f, 2f, 0f), true, 0.75f, false);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly("Dog Poop",
                            new Vector3(110.0f, 10.0f, 27.94f) + new Vector3(0f, 2f, 0f), true, 0.75f, false);
                    }
                }
                else if (Random.Range(0, 11) == 0)
                {
                    inv.spawnItemOnTerrainOnly("Dog Poop", transform.position + new Vector3(0f, 2f, 0f), true, 0.2f,
                        false);
                }
                else if (Random.Range(0, 3) == 0)
                {
                    inv.spawnItemOnTerrainOnly("Dog Poop",
                        new Vector3(25.88f, 10.0f, 31.77f) + new Vector3(0f, 2f, 0f), true, 4f,
                        false);
                }
                else if (Random.Range(0, 3) == 0)
                {
                    inv.spawnItemOnTerrainOnly("Dog Poop",
                        new Vector3(58.42f, 10f, 17.86f) + new Vector3(0f, 2f, 0f),
                        true, 16f, false);
                }
                else
                {
                    inv.spawnItemOnTerrainOnly("Dog Poop",
                        new Vector3(29.07f, 10f, 17.86f) + new Vector3(0f, 2f, 0f),
                        true, 4f, false);
                }
            }
        }
    }

    /// <summary>
    /// Forwards to the inventory, letting callers that only hold this NPC switch the game state to
    /// playing.
    /// </summary>
    public void SetGameStateToPlaying()
    {
        inv.SetGameStateToPlaying();
    }

    /// <summary>
    /// Forwards to the inventory to switch the game state to dialog.
    /// </summary>
    public void SetGameStateToDialog()
    {
        inv.SetGameStateToDialog();
    }

    /// <summary>
    /// Stops the NPC's AI and turns NPC and player toward each other: an NPC left of the player
    /// gets rotateTo 0 and the player rotateTo 1, otherwise the reverse.
    /// </summary>
    public void FaceDirectionOfPlayer()
    {
        animationRef.ChangeAIState(npcAnimation.aiStates.Nothing);

        if (transform.position.x < inv.playerReference.transform.position.x)
        {
            animationRef.doRotate = true;
            animationRef.rotateTo = 0;
            inv.playerReference.GetComponentInChildren<CharAnimation>().doRotate = true;
            inv.playerReference.GetComponentInChildren<CharAnimation>().rotateTo = 1;
        }
        else
        {
            animationRef.doRotate = true;
            animationRef.rotateTo = 1;
            inv.playerReference.GetComponentInChildren<CharAnimation>().doRotate = true;
            inv.playerReference.GetComponentInChildren<CharAnimation>().rotateTo = 0;
        }
    }

    /// <summary>
    /// Starts the cutscene conversation at child index number of CutsceneConversations. Unlike
    /// TalkToNPC it generates no dialog and does not pause the game; it flags isTCutscene, sets
    /// gameState 100 and fills the actor and player portraits.
    /// </summary>
    public void TalkToNpc_Cutscene(int number)
    {

        isTCutscene = true;
        FaceDirectionOfPlayer();

        bool foundConversation = false;
        // GetChild throws when number is outside the children's range, so the index must match an
        // existing cutscene child.
        referenceConversation = CutsceneConversations.transform.GetChild(number).gameObject;
        conversation_to_start = CutsceneConversations.transform.GetChild(number).GetComponent<VNEngine.ConversationManager>();
        foundConversation = true;
        SetHeartLevelIcon();

        // An inactive conversation object is not started, leaving only the facing and AI changes.
        if (conversation_to_start != null && conversation_to_start.gameObject.activeSelf && foundConversation)
        {
            inv.gameState = 100;
            for (int i = 0; i < referenceConversation.transform.childCount; i++)
            {
                if (referenceConversation.transform.GetChild(i).name.Equals("Change Actor Image"))
                {
                    referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                        .new_image = animationRef.sprites[29 + 0]; //Sprite 29 is 1 tilesheet above their smile tile
                }

                if (referenceConversation.transform.GetChild(i).name.Equals("Change Player Image"))
                {
                    referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                            .new_image =
                        inv.playerReference.GetComponentInChildren<CharAnimation>().sprites[29 + 0]; //Sprite 29 is
                    //1 tilesheet above their smile tile
                }
            }

            StartCoroutine(Delay_Starting_Conversation());
            SetHeartLevelIcon();
        }


        // Runs whether or not the conversation was started.
        animationRef.ChangeAIStateToNothing();
    }

    public void jump(float amt = 0.5f)
    {
    }


    /// <summary>
    /// Main talk entry. It flags cutscene state, sets the mail image, records the dialog start,
    /// marks the NPC as met, resolves whose stats to judge, then runs one branch: romantic gift,
    /// ring, plush bunny, cutscene, other gift or plain talk. The chosen branch generates a dialog
    /// into DefaultConversationsRef child 0, and the tail starts it and sets facing. Earlier
    /// branches win, so a special gift is handled even when isCutscene is true.
    /// </summary>
    public void TalkToNPC(bool gaveGift = false, string giftName = "", ItemData giftItemData = null,
        bool isCutscene = false, int cutsceneDialogNumber = 0)
    {
        if (!isCutscene)
        {
            isTCutscene = false;
        }
        else
        {
            isTCutscene = true;
        }

        // Cutscene numbers 10000 to 19999 show the mail letter image except 10025 to 10043; every
        // other number hides it.
        if (cutsceneDialogNumber >= 10000 && cutsceneDialogNumber <= 19999)
        {
            if (cutsceneDialogNumber >= 10025 && cutsceneDialogNumber <= 10043)
            {
                inv.DialogMailLetterImage.SetActive(false);
            }
            else
            {
                inv.DialogMailLetterImage.SetActive(true);
            }
        }
        else
        {
            inv.DialogMailLetterImage.SetActive(false);
        }

        StartedDialog();
        // Outside the intro, any talk counts as having met the NPC.
        if (!inv.currentlyDoingIntro)
        {
            playerHasMet = true;
            inv.ForACHIEVEMENT_MEETNPCS();
        }

        animationRef.animationCounter = 0;
        bool foundConversation = false;
        // Relationship checks use these stats. For names containing Baby, Toddler or Child the
        // inventory returns any NPC of that stage instead; if that lookup throws, the talk ends
        // here before any conversation starts.
        NPCStats toToddlerOrChildNpcStats = inv.ReturnNPCStatsOfSpecificNPC(npcName);
        try
        {
            if (npcName.Contains("Baby"))
            {
                toToddlerOrChildNpcStats = inv.ReturnNPCGameObjectAnyBaby().GetComponent<NPCStats>();
            }
            else if (npcName.Contains("Toddler"))
            {
                toToddlerOrChildNpcStats = inv.ReturnNPCGameObjectAnyToddler().GetComponent<NPCStats>();
            }
            else if (npcName.Contains("Child"))
            {
                toToddlerOrChildNpcStats = inv.ReturnNPCGameObjectAnyChild().GetComponent<NPCStats>();
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred: " + ex.Message);
            return;
        }


        // Romantic gifts to NPCs not already dating or married to the player; the pet names and
        // child stages are excluded by name.
        if (gaveGift &&
            (giftName.Contains("Infatuated Fudge") || giftName.Contains("Devoted Dark Chocolates") || //'Devoted' Boxed chocolates
             giftName.Contains("Chocolate Coated Hearts") ||
             giftName.Contains("Love-Struck Bonbons") ||
             giftName.Contains("Romantic Gift Box") ||
             giftName.Contains("Flirtatious Fudge") || giftName.Contains("Big Crush Boxed Chocolates")) &&
            !toToddlerOrChildNpcStats.relationshipStatus.Contains("Dating You") &&
            !toToddlerOrChildNpcStats.relationshipStatus.Contains("Married to You") && !npcName.Equals("Munger") &&
            !npcName.Equals("Guma") &&
            !npcName.Equals("Pickle") && !npcName.Equals("Mr. Mochi") && !npcName.Equals("Boo") &&
            !npcName.Contains("Baby") &&
            !npcName.Contains("Toddler") && !npcName.Contains("Child")
           )
        {
            // Index 100 is the fallback. An adult Single at heart 4 or more accepts (110) and
            // starts dating with the date count reset and all six date cutscenes pending. Married
            // gives 101, Widow 102, under 18 gives 103, and every outcome other than 110 hands the
            // gift back with a popup.
            int number = 100;
            if (toToddlerOrChildNpcStats.age >= 18)
            {
                if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Single"))
                {
                    if (toToddlerOrChildNpcStats.heartLevel >= 4f)
                    {
                        number = 110;
                        toToddlerOrChildNpcStats.relationshipStatus = "Dating You";
                        toToddlerOrChildNpcStats.numberOfDatingCutscenesComplete = 0;
                        toToddlerOrChildNpcStats.pendingCutscene_Date1 = true;
                        toToddlerOrChildNpcStats.pendingCutscene_Date2 = true;
                        toToddlerOrChildNpcStats.pendingCutscene_Date3 = true;
                        toToddlerOrChildNpcStats.pendingCutscene_Date4 = true;
                        toToddlerOrChildNpcStats.pendingCutscene_Date5 = true;
                        toToddlerOrChildNpcStats.pendingCutscene_Date6 = true;

                        // The achievement is unlocked only when its reference object is active.
                        if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                        {
                            inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef
                                .returnRefTo_m_Achievements()[53]);
                        }
                    }
                }

                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Married"))
                {
                    number = 101;
                }
                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Widow"))
                {
                    number = 102;
                }

                if (number != 110)
                {
                    inv.AddItemToInventory(giftName, 1);
                    inv.addPopUpToList(npcName, 1, true,
                        npcName + " " + inv.TRRef.T("gave the Gift back!"), true);
                }
            }
            else
            {
                number = 103;
                inv.AddItemToInventory(giftName, 1);
                inv.addPopUpToList(npcName, 1, true, npcName + " " + inv.TRRef.T("gave the Gift back!"), true);
            }

            // NPCDialog fills the shared default conversation for this index, which then becomes
            // the conversation to start; every branch below repeats this pattern.
            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, number);
            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
            conversation_to_start =
                inv.DefaultConversationsRef.transform.GetChild(0).GetComponent<VNEngine.ConversationManager>();
            foundConversation = true;
            SetHeartLevelIcon();


            // Gift branches add to Social Quest with a third argument of 1, while plain talk
            // passes 0; every branch also adds to the NPC's own card.
            inv.AddToCardQuestValue("Social Quest", 1, 1);
            inv.AddToCardQuestValue(npcName, 1, 0);
        }

        else if (gaveGift && giftName.Contains("Engagement Ring") &&
                 !toToddlerOrChildNpcStats.relationshipStatus.Contains("Engaged to You") &&
                 !toToddlerOrChildNpcStats.relationshipStatus.Contains("Married to You") && !npcName.Equals("Munger") &&
                 !npcName.Equals("Guma") &&
                 !npcName.Equals("Pickle") && !npcName.Equals("Mr. Mochi") && !npcName.Equals("Boo") &&
                 !npcName.Contains("Baby") &&
                 !npcName.Contains("Toddler") && !npcName.Contains("Child")
                )
        {
            // Ring: only an adult Dating You with heart 5 or more and at least two completed date
            // cutscenes accepts (160), becoming Engaged to You and recorded in
            // inv.NameOfNPCPlayerIsEngagedTo. Dating with less gives 155, Married 151, Widow 152,
            // Single 153, under 18 gives 154, other statuses stay at 150; all outcomes but 160
            // hand the ring back.
            int number = 150;
            if (toToddlerOrChildNpcStats.age >= 18)
            {
                if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Dating You"))
                {
                    if (toToddlerOrChildNpcStats.heartLevel >= 5f && toToddlerOrChildNpcStats.numberOfDatingCutscenesComplete>=2)
                    {
                        number = 160;
                        toToddlerOrChildNpcStats.relationshipStatus = "Engaged to You";
                        inv.NameOfNPCPlayerIsEngagedTo = npcName;
                    }
                    else
                    {
                        number = 155;
                    }
                }

                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Married"))
                {
                    number = 151;
                }

                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Widow"))
                {
                    number = 152;
                }
                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Single"))
                {
                    number = 153;
                }

                if (number != 160)
                {
                    inv.AddItemToInventory(giftName, 1);
                    inv.addPopUpToList(npcName, 1, true, npcName + " " + inv.TRRef.T("gave the Gift back!"), true);
                }
            }
            else
            {
                number = 154;
                inv.AddItemToInventory(giftName, 1);
                inv.addPopUpToList(npcName, 1, true, npcName + " " + inv.TRRef.T("gave the Gift back!"), true);
            }


            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, number);
            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
            conversation_to_start =
                inv.DefaultConversationsRef.transform.GetChild(0).GetComponent<VNEngine.ConversationManager>();
            foundConversation = true;
            SetHeartLevelIcon();


            inv.AddToCardQuestValue("Social Quest", 1, 1);
            inv.AddToCardQuestValue(npcName, 1, 0);
        }
        else if (gaveGift && giftName.Contains("Soft Plush Bunny") && !npcName.Equals("Munger") && !npcName.Equals("Guma") &&
                 !npcName.Equals("Pickle") && !npcName.Equals("Mr. Mochi") && !npcName.Equals("Boo") &&
                 !npcName.Contains("Baby") &&
                 !npcName.Contains("Toddler") && !npcName.Contains("Child")
                )
        {
            // Plush bunny is not filtered by relationship, so Married to You reaches 173 and sets
            // Gave_HaveABabyGift; Dating You gives 171, Engaged 172 and all other cases 170. This
            // branch hands nothing back.
            int number = 170;

            if (toToddlerOrChildNpcStats.age >= 18)
            {
                if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Dating You"))
                {
                    number = 171;
                }
                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Engaged"))
                {
                    number = 172;
                }
                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Married"))
                {
                    number = 173;
                    inv.Gave_HaveABabyGift = true;
                }

                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Widow"))
                {
                    number = 170;
                }
                else if (toToddlerOrChildNpcStats.relationshipStatus.Contains("Single"))
                {
                    number = 170;
                }
            }
            else
            {
                number = 170;
            }


            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, number);
            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
            conversation_to_start =
                inv.DefaultConversationsRef.transform.GetChild(0).GetComponent<VNEngine.ConversationManager>();
            foundConversation = true;
            SetHeartLevelIcon();

            inv.AddToCardQuestValue("Social Quest", 1, 1);
            inv.AddToCardQuestValue(npcName, 1, 0);
        }
        else if (isCutscene)
        {
            // Cutscene dialogs use the caller's number directly as the dialog index.
            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, cutsceneDialogNumber);
            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
            conversation_to_start =
                inv.DefaultConversationsRef.transform.GetChild(0).GetComponent<VNEngine.ConversationManager>();
            foundConversation = true;
            SetHeartLevelIcon();
        }
        else if (gaveGift)
        {
            // Ordinary gift: revealing favourites, the Special Feather bonus and the birthday
            // sound come first, then one rating from 6 down to -5 is chosen, then fireworks, the
            // rating dialog and the heart gain follow.
            Debug.Log("GaveGift");
            int amountOfHeartLevelIncrease = 0;
            if (giftName.Equals(favoriteGift1Name) && !favoriteGift1Unlocked)
            {
                favoriteGift1Unlocked = true;
                inv.addPopUpToList(favoriteGift1Name, 1, true,
                    inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
            }

            if (giftName.Equals(favoriteGift2Name) && !favoriteGift2Unlocked)
            {
                favoriteGift2Unlocked = true;
                inv.addPopUpToList(favoriteGift2Name, 1, true,
                    inv.TRRef.T("Discovered") + " " + npcName + inv.TRRef.T("\'s Favorite Gift."), true, 400);
            }

            // Special Feather adds a full heart level at once, on top of the rating-based gain
            // applied further down.
            if (giftName.Equals("Special Feather"))
            {
                IncreaseHeartLevel(1f, true);
                inv.addPopUpToList("Treasure Chest", 1, true,
                    "Special Gift Affection Bonus!", true);
            }

            // The birthday sound plays in addition to the rating sound chosen below.
            if (inv.timeDay == birthdayDay && inv.currentSeason == birthdaySeason)
            {
                inv.referenceAudioScript.PlaySFX("GiftRatingBirthday");
            }


            // The first matching rule wins: favourites, then name- and item-specific rules, then
            // any flower (1), then the item's value tiers. E.g. a flower given to an NPC without
            // its own flower rule scores 1 whatever its value.
            if (favoriteGift1Name.Equals(giftName) || favoriteGift2Name.Equals(giftName))
            {
                amountOfHeartLevelIncrease = 6;
                inv.referenceAudioScript.PlaySFX("GiftRating6");
            }
            else if (npcName.Equals("Munger") && (giftName.Equals("Bone") || giftName.Contains("Dog Food") ||
                                                  giftName.Equals("Pet Treat")))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (npcName.Equals("Munger") && giftName.Equals("Tasty Pet Treat"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Munger") && giftName.Equals("Delicious Pet Treat"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Munger") && (giftName.Contains("Fossil") || giftName.Contains("Tooth") ||
                                                  giftName.Contains("Arrowhead") ||
                                                  giftName.Equals("Gourmet Pet Treat")))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Pickle") && giftName.Equals("Thread"))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (npcName.Equals("Pickle") && giftName.Equals("Yarn"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Pickle") && giftName.Equals("Golden Thread"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Pickle") && giftName.Equals("Silk Rope"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Mr. Mochi") && giftName.Equals("Thread"))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (npcName.Equals("Mr. Mochi") && giftName.Equals("Yarn"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Mr. Mochi") && giftName.Equals("Golden Thread"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Mr. Mochi") && giftName.Equals("Silk Rope"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Rufus") && giftName.Equals("Slime Soda"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Charlotte") && giftName.Equals("Milk"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Charlotte") && giftName.Equals("Cheese"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Finn") && giftName.Contains("Candy"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Kaho") && giftName.Contains("Candy"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Lindsay") && giftName.Contains("Candy"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Pickle") && inv.ReturnList_Cooking_ListOf_Fish().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Mr. Mochi") && inv.ReturnList_Cooking_ListOf_Fish().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Penelope") && giftName.Equals("Taiyaki Ice Cream"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Rufus") && giftName.Equals("Soda"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Petrified Lumber"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Petrified Log"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Hardwood Lumber"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Lumber"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Hardwood Log"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Log"))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if ((npcName.Equals("Kyuri") || npcName.Equals("Quinn")) && giftName.Equals("Small Cucumber"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if ((npcName.Equals("Kyuri") || npcName.Equals("Quinn")) && giftName.Equals("Large Cucumber"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if ((npcName.Equals("Kyuri") || npcName.Equals("Quinn")) && giftName.Equals("Cucumber"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if ((npcName.Equals("Kerrin") || npcName.Equals("Rufus") || npcName.Equals("Camellia") ||
                      npcName.Equals("Penelope")) &&
                     giftName.Contains("Seeds"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Charlotte") && giftName.Equals("Small Milk"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Charlotte") && giftName.Equals("Large Milk"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Charlotte") && giftName.Contains("Milk"))
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (npcName.Equals("Sierra") && (giftName.Equals("Bread") || giftName.Equals("Loaf") ||
                                                  giftName.Equals("Slice")))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Finn") && giftName.Contains("Fireworks"))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Mr. Fuji") && inv.Return_Collectionist_ListOf_FishingBait().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Roger") && giftName.Equals("Slime Repelling Shampoo"))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Penelope") && inv.Return_Collectionist_ListOf_WildHerbs().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (npcName.Equals("Andre") && inv.Return_Collectionist_ListOf_WildHerbs().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Winter") && inv.Return_Collectionist_ListOf_Bombs_WinterFavors().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }
            else if (npcName.Equals("Penelope") && inv.Return_Collectionist_ListOf_Flowers().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (npcName.Equals("Sakura") && inv.Return_Collectionist_ListOf_Flowers().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (npcName.Equals("Penelope") && inv.Return_Collectionist_ListOf_MeatPenelopeHates().Contains(giftName))
            {
                amountOfHeartLevelIncrease = -5;
                inv.referenceAudioScript.PlaySFX("GiftRating-5");
            }
            else if (inv.Return_Collectionist_ListOf_Flowers().Contains(giftName))
            {
                amountOfHeartLevelIncrease = 1;
                inv.referenceAudioScript.PlaySFX("GiftRating1");
            }
            else if (giftItemData.value <= 1)
            {
                // Value tiers need giftItemData to be non-null. Value at most 1 gives -5, 2 gives
                // -4, 3 gives -3, 4 gives -2, 5 gives -1, up to 10 gives 0, up to 20 gives 1, up
                // to 100 gives 2, up to 500 gives 3, up to 1500 gives 4 and above that 5; e.g.
                // value 250 scores 3.
                amountOfHeartLevelIncrease = -5;
                inv.referenceAudioScript.PlaySFX("GiftRating-5");
            }
            else if (giftItemData.value <= 2)
            {
                amountOfHeartLevelIncrease = -4;
                inv.referenceAudioScript.PlaySFX("GiftRating-4");
            }
            else if (giftItemData.value <= 3)
            {
                amountOfHeartLevelIncrease = -3;
                inv.referenceAudioScript.PlaySFX("GiftRating-3");
            }
            else if (giftItemData.value <= 4)
            {
                amountOfHeartLevelIncrease = -2;
                inv.referenceAudioScript.PlaySFX("GiftRating-2");
            }
            else if (giftItemData.value <= 5)
            {
                amountOfHeartLevelIncrease = -1;
                inv.referenceAudioScript.PlaySFX("GiftRating-1");
            }
            else if (giftItemData.value <= 10)
            {
                amountOfHeartLevelIncrease = 0;
                inv.referenceAudioScript.PlaySFX("GiftRating0");
            }
            else if (giftItemData.value <= 20)
            {
                amountOfHeartLevelIncrease = 1;
                inv.referenceAudioScript.PlaySFX("GiftRating1");
            }
            else if (giftItemData.value <= 100)
            {
                amountOfHeartLevelIncrease = 2;
                inv.referenceAudioScript.PlaySFX("GiftRating2");
            }
            else if (giftItemData.value <= 500)
            {
                amountOfHeartLevelIncrease = 3;
                inv.referenceAudioScript.PlaySFX("GiftRating3");
            }
            else if (giftItemData.value <= 1500)
            {
                amountOfHeartLevelIncrease = 4;
                inv.referenceAudioScript.PlaySFX("GiftRating4");
            }
            else if (giftItemData.value > 1500)
            {
                amountOfHeartLevelIncrease = 5;
                inv.referenceAudioScript.PlaySFX("GiftRating5");
            }


            //Handle fireworks
            if (amountOfHeartLevelIncrease >= 4)
            {
                // A rating of 4 or more launches three fireworks at 0.5, 0.75 and 1 s; a rating of
                // exactly 3 launches only the first.
                inv.StartCoroutine(inv.SpawnFireworkAtPos_Delay(transform.position + new Vector3(0f, 0f, 0.5f), 0.5f));
                inv.StartCoroutine(inv.SpawnFireworkAtPos_Delay(transform.position + new Vector3(0f, 0f, 0.5f), 0.75f));
                inv.StartCoroutine(inv.SpawnFireworkAtPos_Delay(transform.position + new Vector3(0f, 0f, 0.5f), 1.0f));
            }
            else if (amountOfHeartLevelIncrease >= 3)
            {
                inv.StartCoroutine(inv.SpawnFireworkAtPos_Delay(transform.position + new Vector3(0f, 0f, 0.5f), 0.5f));
            }


            // A negative rating replaces today's bad-gift count with its size, e.g. -4 sets it to
            // 4, which plain talk later turns into a complaint dialog.
            if (amountOfHeartLevelIncrease < 0)
            {
                timesNpcWasGivenBadGiftToday = Mathf.Abs(amountOfHeartLevelIncrease);
            }

            // The dialog index encodes the rating as 100500 + rating * 100, e.g. rating 3 gives
            // 100800 and rating -5 gives 100000.
            int amountOfHeartLevelIncreaseIndex = 100500 + amountOfHeartLevelIncrease * 100;

            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, amountOfHeartLevelIncreaseIndex);
            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
            conversation_to_start =
                inv.DefaultConversationsRef.transform.GetChild(0).GetComponent<VNEngine.ConversationManager>();
            foundConversation = true;
            // On the birthday the gain is tripled and a rating of 0 or less counts as 1, e.g.
            // rating 2 gives +0.6 and rating -3 gives +0.3; otherwise the gain is rating / 10,
            // e.g. -5 gives -0.5. IncreaseHeartLevel may add its birthday-buff 0.2 on top because
            // wasFromGift is true.
            if (inv.timeDay == birthdayDay && inv.currentSeason == birthdaySeason)
            {
                if (amountOfHeartLevelIncrease <= 0)
                {
                    amountOfHeartLevelIncrease = 1;
                }

                IncreaseHeartLevel(amountOfHeartLevelIncrease / 10f * 3f, true);
                inv.addPopUpToList("Birthday", 1, true, "Birthday Gift Bonus!", true);
            }
            else
            {
                IncreaseHeartLevel(amountOfHeartLevelIncrease / 10f, true);
            }

            SetHeartLevelIcon();
            inv.AddToCardQuestValue("Social Quest", 1, 1);
            inv.AddToCardQuestValue(npcName, 1, 0);
        }
        else
        {
            // Plain talk: a special dialog is chosen first, then relationship dialogs, then
            // regular lines.
            Debug.Log("Start Normal Dialog with -> " + npcName);
            inv.AddToCardQuestValue("Social Quest", 1, 0);
            inv.AddToCardQuestValue(npcName, 1, 0);
            int dialogNumber = 0;

            //Special case, check raised because no dialog was rolled above.
            if (dialogNumber == 0)
            {
                bool _checkIfNPCBackIsTurnedAndIsWilling = false;
                if (Random.Range(0, 10) == 0)
                {
                    if (inv.playerReference.transform.position.x < transform.position.x &&
                        animationRef.rotateTo.Equals(0))
                    {
                        _checkIfNPCBackIsTurnedAndIsWilling = true;
                    }
                    else if (inv.playerReference.transform.position.x > transform.position.x &&
                             animationRef.rotateTo.Equals(1))
                    {
                        _checkIfNPCBackIsTurnedAndIsWilling = true;
                    }
                }

                inv.referenceAudioScript.PlaySFX("Started Dialog");
                if (_checkIfNPCBackIsTurnedAndIsWilling)
                {
                    _checkIfNPCBackIsTurnedAndIsWilling = false;
                }

                //BEGIN DIALOG STUFF
                int dialog_number = 10;
                bool foundDialog = false;

                if (!_checkIfNPCBackIsTurnedAndIsWilling)
                {
                    // Festival dialogs come first: on a festival's day and season, while it is not
                    // complete, outside the demo and once it has been added to the game, its index
                    // (200000 upward in steps of 10) is used. The checks run in order, so the
                    // earlier festival wins if two share a day.
                    if (inv.timeDay == inv.Return_SpringPlantingFestival_Day() && inv.currentSeason == 0 &&
                        !inv.SpringPlantingFestival_Complete && !inv.isDemo &&
                        inv.SpringPlantingFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200000;
                    }
                    else if (inv.timeDay == inv.Return_CherryBlossomFestival_Day() && inv.currentSeason == 0 &&
                             !inv.CherryBlossomFestival_Complete && !inv.isDemo &&
                             inv.CherryBlossomFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200010;
                    }
                    else if (inv.timeDay == inv.Return_ChickenFestival_Day() && inv.currentSeason == 0 &&
                             !inv.ChickenFestival_Complete && !inv.isDemo &&
                             inv.ChickenFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200020;
                    }
                    else if (inv.timeDay == inv.Return_FireworksCelebration_Day() && inv.currentSeason == 1 &&
                             !inv.FireworksCelebration_Complete && !inv.isDemo &&
                             inv.FireworksCelebration_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200030;
                    }
                    else if (inv.timeDay == inv.Return_FishingFestival_Day() && inv.currentSeason == 1 &&
                             !inv.FishingFestival_Complete && !inv.isDemo &&
                             inv.FishingFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200040;
                    }
                    else if (inv.timeDay == inv.Return_BeachDance_Day() && inv.currentSeason == 1 &&
                             !inv.BeachDance_Complete && !inv.isDemo && inv.BeachDance_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200050;
                    }
                    else if (inv.timeDay == inv.Return_CowFestival_Day() && inv.currentSeason == 2 &&
                             !inv.CowFestival_Complete && !inv.isDemo && inv.CowFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200060;
                    }
                    else if (inv.timeDay == inv.Return_CookingFestival_Day() && inv.currentSeason == 0 &&
                             !inv.CookingFestival_Complete && !inv.isDemo &&
                             inv.CookingFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200070;
                    }
                    else if (inv.timeDay == inv.Return_PumpkinFestival_Day() && inv.currentSeason == 2 &&
                             !inv.PumpkinFestival_Complete && !inv.isDemo &&
                             inv.PumpkinFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200080;
                    }
                    else if (inv.timeDay == inv.Return_RareLivestockAuction_Day() && inv.currentSeason == 3 &&
                             !inv.RareLivestockAuction_Complete && !inv.isDemo &&
                             inv.RareLivestockAuction_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200090;
                    }
                    else if (inv.timeDay == inv.Return_RamenEatingCompetition_Day() && inv.currentSeason == 3 &&
                             !inv.RamenEatingCompetition_Complete && !inv.isDemo &&
                             inv.RamenEatingCompetition_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200100;
                    }
                    else if (inv.timeDay == inv.Return_WinterFestival_Day() && inv.currentSeason == 3 &&
                             !inv.WinterFestival_Complete && !inv.isDemo &&
                             inv.WinterFestival_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200110;
                    }
                    else if (inv.timeDay == inv.Return_NewYearsCelebration_Day() && inv.currentSeason == 3 &&
                             !inv.NewYearsCelebration_Complete && !inv.isDemo &&
                             inv.NewYearsCelebration_HasBeenAddedToTheGame_Return())
                    {
                        dialog_number = 200120;
                    }

                    else if (inv.doingIntroCutscene)
                    {
                        // The intro flags give dialogs 11 and 12 and outrank every mishap below.
                        dialog_number = 11;
                    }
                    else if (inv.doingIntroCutscene2)
                    {
                        dialog_number = 12;
                    }
                    else if (npcName.Contains("Munger") && inv.DaysSinceMungerWasFed == 3)
                    {
                        dialog_number = 80; //Enter dialog about stinky dog (3 days without food)
                    }
                    else if (npcName.Contains("Munger") && inv.DaysSinceMungerWasFed >= 6)
                    {
                        // A hunger of 4 or 5 days matches neither dog check and falls through to
                        // the later checks.
                        dialog_number = 81; //Enter dialog about stinky dog (6 + days without food)
                    }
                    else if (timesNpcWasHitByBombToday > 1)
                    {
                        // Each mishap has one index for NPCs under 16 and another for older ones.
                        // Bomb hits above 1 come first, then tool hits (10 or more, 6 to 9, 4 to
                        // 5) and bad gifts (5 or more, 2 to 4, 1), which share indices 30/31,
                        // 25/26 and 35/36.
                        if (age < 16)
                        {
                            dialog_number = 16;
                        }
                        else
                        {
                            dialog_number = 15;
                        }
                    }
                    else if (timesNpcWasHitByToolToday >= 10)
                    {
                        if (age < 16)
                        {
                            dialog_number = 31;
                        }
                        else
                        {
                            dialog_number = 30;
                        }
                    }
                    else if (timesNpcWasHitByToolToday > 5)
                    {
                        if (age < 16)
                        {
                            dialog_number = 26;
                        }
                        else
                        {
                            dialog_number = 25;
                        }
                    }
                    else if (timesNpcWasHitByToolToday > 3)
                    {
                        if (age < 16)
                        {
                            dialog_number = 36;
                        }
                        else
                        {
                            dialog_number = 35;
                        }
                    }
                    else if (timesNpcWasGivenBadGiftToday >= 5)
                    {
                        if (age < 16)
                        {
                            dialog_number = 31;
                        }
                        else
                        {
                            dialog_number = 30;
                        }
                    }
                    else if (timesNpcWasGivenBadGiftToday > 1)
                    {
                        if (age < 16)
                        {
                            dialog_number = 26;
                        }
                        else
                        {
                            dialog_number = 25;
                        }
                    }
                    else if (timesNpcWasGivenBadGiftToday > 0)
                    {
                        if (age < 16)
                        {
                            dialog_number = 36;
                        }
                        else
                        {
                            dialog_number = 35;
                        }
                    }

                    // Festival indices are not marked read, so the festival dialog comes back on
                    // each talk that day; other chosen indices (11 to 81) are marked in
                    // dialogsReadBool. Both paths reset the bad-gift count so the complaint is
                    // heard once.
                    if (dialog_number >= 200000)
                    {
                        GetComponent<NPCDialog>().GenerateNPCDialog(npcName, dialog_number);
                        referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                        conversation_to_start =
                            inv.DefaultConversationsRef.transform.GetChild(0)
                                .GetComponent<VNEngine.ConversationManager>();
                        foundConversation = true;
                        SetHeartLevelIcon();

                        timesNpcWasGivenBadGiftToday = 0;
                        foundDialog = true;
                    }
                    else if (dialog_number > 10)
                    {
                        Debug.Log("Trying to start Dialog -> " + dialog_number);
                        GetComponent<NPCDialog>().GenerateNPCDialog(npcName, dialog_number);
                        referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                        conversation_to_start =
                            inv.DefaultConversationsRef.transform.GetChild(0)
                                .GetComponent<VNEngine.ConversationManager>();
                        dialogsReadBool[dialog_number] = true;
                        foundConversation = true;
                        SetHeartLevelIcon();

                        timesNpcWasGivenBadGiftToday = 0;
                        foundDialog = true;
                    }
                }

                if (!foundDialog)
                {
                    //Random Dialog
                    Debug.Log("King 3 -> " + npcName);

                    {
                        // With no special dialog, the resolved stats' relationship decides: Dating
                        // You uses 300, Engaged to You 350 and Married to You 425 when the player
                        // has a baby, else 400.
                        if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Dating You"))
                        {
                            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, 300);
                            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                            conversation_to_start =
                                inv.DefaultConversationsRef.transform.GetChild(0)
                                    .GetComponent<VNEngine.ConversationManager>();
                            foundConversation = true;
                            SetHeartLevelIcon();
                            inv.AddToCardQuestValue("Social Quest", 1, 1);
                            inv.AddToCardQuestValue(npcName, 1, 0);
                        }
                        else if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Engaged to You"))
                        {
                            GetComponent<NPCDialog>().GenerateNPCDialog(npcName, 350);
                            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                            conversation_to_start =
                                inv.DefaultConversationsRef.transform.GetChild(0)
                                    .GetComponent<VNEngine.ConversationManager>();
                            foundConversation = true;
                            SetHeartLevelIcon();
                            inv.AddToCardQuestValue("Social Quest", 1, 1);
                            inv.AddToCardQuestValue(npcName, 1, 0);
                        }
                        else if (toToddlerOrChildNpcStats.relationshipStatus.Equals("Married to You"))
                        {
                            if (inv.YouHaveABaby)
                            {
                                GetComponent<NPCDialog>().GenerateNPCDialog(npcName, 425);
                            }
                            else
                            {
                                GetComponent<NPCDialog>().GenerateNPCDialog(npcName, 400);
                            }

                            referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                            conversation_to_start =
                                inv.DefaultConversationsRef.transform.GetChild(0)
                                    .GetComponent<VNEngine.ConversationManager>();
                            foundConversation = true;
                            SetHeartLevelIcon();
                            inv.AddToCardQuestValue("Social Quest", 1, 1);
                            inv.AddToCardQuestValue(npcName, 1, 0);
                        }
                        else
                        {
                            Debug.Log(dialog_number + " Entered this dialog " + npcName);

                            if (_checkIfNPCBackIsTurnedAndIsWilling)
                            {
                                GetComponent<NPCDialog>().GenerateNPCDialog(npcName, 0);
                                referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                                conversation_to_start =
                                    inv.DefaultConversationsRef.transform.GetChild(0)
                                        .GetComponent<VNEngine.ConversationManager>();
                                dialogsReadBool[0] = true;
                                foundConversation = true;
                                SetHeartLevelIcon();
                            }
                            else
                            {
                                // Regular lines are served for the first two plain talks of the
                                // day; after that the else branch uses dialog 10, since
                                // dialog_number still holds 10 here.
                                if (regularConversationsDoneToday <= 1)
                                {
                                    Debug.Log(dialog_number + " Entered! this dialog " + npcName);

                                    // During the intro the unread scan starts at index 100 instead
                                    // of 500.
                                    int regularConversationsStartIndex = 500;
                                    if (inv.doingIntroCutscene || inv.doingIntroCutscene2)
                                    {
                                        regularConversationsStartIndex = 100;
                                    }

                                    NPCDialog _dialogRef = GetComponent<NPCDialog>();
                                    int amountOfRegularDialogLines = 0;
                                    // Counts this NPC's regular lines: entries from index 500
                                    // whose npcName matches and whose Dialog1 is not empty,
                                    // stopping at the first matching entry with an empty Dialog1.
                                    // Entries for other NPCs are passed over.
                                    for (int i = 500; i < _dialogRef.DialogInfo_List.Count; i++)
                                    {
                                        if (_dialogRef.DialogInfo_List[i].npcName.Equals(npcName))
                                        {
                                            if (_dialogRef.DialogInfo_List[i].Dialog1 != "")
                                            {
                                                amountOfRegularDialogLines++;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    Debug.Log("Amount of Regular Dialog Lines " + amountOfRegularDialogLines
                                              + " for " + npcName);

                                    bool checkIfPlayerRanOutOfDialog = false;
                                    // If the last regular line (500 + count - 1) has been read,
                                    // the NPC counts as out of new lines; e.g. with 12 lines index
                                    // 511 is checked.
                                    if (dialogsReadBool[500 + amountOfRegularDialogLines - 1])
                                    {
                                        Debug.Log("Ran Out of Dialog");
                                        checkIfPlayerRanOutOfDialog = true;
                                    }


                                    foundConversation = false;
                                    if (!checkIfPlayerRanOutOfDialog)
                                    {
                                        // Otherwise the first unread index from the start index
                                        // upward is generated and marked read.
                                        for (int i = regularConversationsStartIndex;
                                             i < dialogsReadBool.Length;
                                             i++)
                                        {
                                            if (!dialogsReadBool[i])
                                            {
                                                Debug.Log("Still had dialogs left q: " + i);
                                                GetComponent<NPCDialog>().GenerateNPCDialog(npcName, i);
                                                referenceConversation =
                                                    inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                                                conversation_to_start =
                                                    inv.DefaultConversationsRef.transform.GetChild(0)
                                                        .GetComponent<VNEngine.ConversationManager>();
                                                dialogsReadBool[i] = true;
                                                // Only the first regular talk of the day raises the
                                                // heart level, by 0.1.
                                                if (regularConversationsDoneToday == 0)
                                                {
                                                    IncreaseHeartLevel(0.1f);
                                                }

                                                regularConversationsDoneToday++;
                                                foundConversation = true;
                                                SetHeartLevelIcon();
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Once out of new lines, a random line from 506 to 500 +
                                        // count - 1 is repeated, since the int maximum is
                                        // exclusive; e.g. 12 lines picks from 506 to 511.
                                        int randomDialogNumber = Random.Range(
                                            500 + 6,
                                            500 + amountOfRegularDialogLines
                                        );

                                        Debug.Log("RAN OUT OF DIALOG - 500 + AmountOfRegularDialogLines" +
                                                  "     Random q dialog line: " + randomDialogNumber);
                                        GetComponent<NPCDialog>().GenerateNPCDialog(npcName, randomDialogNumber);
                                        referenceConversation =
                                            inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                                        conversation_to_start =
                                            inv.DefaultConversationsRef.transform.GetChild(0)
                                                .GetComponent<VNEngine.ConversationManager>();
                                        dialogsReadBool[randomDialogNumber] = true;
                                        if (regularConversationsDoneToday == 0)
                                        {
                                            IncreaseHeartLevel(0.1f);
                                        }

                                        regularConversationsDoneToday++;
                                        foundConversation = true;
                                        SetHeartLevelIcon();
                                    }

                                    if (!foundConversation)
                                    {
                                        Debug.Log("Didn't Find Conversation!");
                                    }
                                }
                                else if (dialog_number == 10)
                                {
                                    Debug.Log(dialog_number + " Entered!! this dialog " + npcName);
                                    GetComponent<NPCDialog>().GenerateNPCDialog(npcName, dialog_number);
                                    referenceConversation = inv.DefaultConversationsRef.transform.GetChild(0).gameObject;
                                    conversation_to_start =
                                        inv.DefaultConversationsRef.transform.GetChild(0)
                                            .GetComponent<VNEngine.ConversationManager>();
                                    dialogsReadBool[dialog_number] = true;
                                    foundConversation = true;
                                    SetHeartLevelIcon();
                                    timesNpcWasGivenBadGiftToday = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Common tail: only when a branch chose a conversation and its object is active is the
        // game paused, gameState set to 100 and the conversation started.
        if (conversation_to_start != null && conversation_to_start.gameObject.activeSelf && foundConversation)
        {
            inv.PauseEverything();
            inv.gameState = 100;

            // Portrait nodes are matched by exact child name and each gets sprite 29 from the
            // matching animator: this NPC, the player, the first child of the player's pets if
            // there is one, or this NPC's own pet if set.
            for (int i = 0; i < referenceConversation.transform.childCount; i++)
            {
                if (referenceConversation.transform.GetChild(i).name.Equals("Change Actor Image"))
                {
                    referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                        .new_image = animationRef.sprites[29 + 0]; //Sprite 29 is 1 tilesheet above their smile tile
                }

                if (referenceConversation.transform.GetChild(i).name.Equals("Change Player Image"))
                {
                    referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                        .new_image =
                        inv.playerReference.GetComponentInChildren<CharAnimation>()
                            .sprites[
                                29 + 0]; //Sprite 29 is 1 tilesheet above their smile tile
                }

                //Pet Here
                if (referenceConversation.transform.GetChild(i).name.Equals("Change Pet Image"))
                {
                    if (inv.petsReference.transform.childCount > 0)
                    {
                        referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                                .new_image =
                            inv.petsReference.transform.GetChild(0)
                                .transform.GetComponentInChildren<creatureAnimation>().sprites[
                                    29 + 0]; //Sprite 29 is 1 tilesheet above their smile tile
                    }
                }

                if (referenceConversation.transform.GetChild(i).name.Equals("Change NPC Pet Image"))
                {
                    if (npcPetReference != null)
                    {
                        referenceConversation.transform.GetChild(i).GetComponent<VNEngine.ChangeActorImageNode>()
                            .new_image =
                            npcPetReference.transform.GetComponentInChildren<creatureAnimation>().sprites[
                                29 + 0]; //Sprite 29 is 1 tilesheet above their smile tile
                    }
                }
            }


            StartCoroutine(Delay_Starting_Conversation());
            SetHeartLevelIcon();
        }

        // Facing is left alone for mail cutscene numbers 10000 to 19999 and during the intro; the
        // one-shot dontRotateOnNextDialog flag is consumed only by a dialog outside the mail
        // range.
        if (dontRotateOnNextDialog)
        {
            if (cutsceneDialogNumber < 10000 || cutsceneDialogNumber > 19999)
            {
                dontRotateOnNextDialog = false;
                if (!inv.currentlyDoingIntro)
                {
                    if (doCustomRotate)
                    {
                        CustomRotateTo(customDialogRotateTo);
                        doCustomRotate = false;
                    }
                }
            }
        }
        else //Force NPC to face towards player
        {
            if (cutsceneDialogNumber < 10000 || cutsceneDialogNumber > 19999)
            {
                if (!inv.currentlyDoingIntro)
                {
                    if (transform.position.x < inv.playerReference.transform.position.x)
                    {
                        animationRef.doRotate = true;
                        animationRef.rotateTo = 0;
                        inv.playerReference.GetComponentInChildren<CharAnimation>().doRotate = true;
                        inv.playerReference.GetComponentInChildren<CharAnimation>().rotateTo = 1;
                    }
                    else
                    {
                        animationRef.doRotate = true;
                        animationRef.rotateTo = 1;
                        inv.playerReference.GetComponentInChildren<CharAnimation>().doRotate = true;
                        inv.playerReference.GetComponentInChildren<CharAnimation>().rotateTo = 0;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Maps direction 1 to rotateTo 0 and any other value to rotateTo 1, so callers pass the
    /// opposite of the animator's value; ignored during the intro.
    /// </summary>
    public void CustomRotateTo(int customRotateDir)
    {
        if (!inv.currentlyDoingIntro)
        {
            if (customRotateDir == 1)
            {
                animationRef.doRotate = true;
                animationRef.rotateTo = 0;
            }
            else
            {
                animationRef.doRotate = true;
                animationRef.rotateTo = 1;
            }
        }
    }


    /// <summary>
    /// Caches the player, animator and pathfinding components and configures AIPath. It needs an
    /// AIPath on the same GameObject, and it recreates regularConversationsRead on every call.
    /// </summary>
    public void setReferences()
    {
        playerReference = GameObject.FindWithTag("Player");

        regularConversationsRead = new bool[10];
        for (int i = 0; i < regularConversationsRead.Length; i++)
        {
            regularConversationsRead[i] = false;
        }


        animationRef = GetComponentInChildren<npcAnimation>();
        AIDestinationSetterRef = GetComponent<AIDestinationSetter>();
        AIPathRef = GetComponent<AIPath>();
        // Pathfinding tuning: slow down within 1 unit of the target, count the end as reached
        // within 0.1 and move to the next waypoint at nextWayPointDistance.
        AIPathRef.slowdownDistance = 1f;
        SetNPCMoveSpeedBasedOnGameSpeed();
        AIPathRef.endReachedDistance = 0.1f;

        AIPathRef.pickNextWaypointDist = nextWayPointDistance;
    }

    /// <summary>
    /// Derives npcName, caches references, fetches inv, starts the timing coroutine, makes sure a
    /// mesh track child exists and caches the hit effect. inv is assigned after setReferences but
    /// before the mesh tracker step, which needs inv.MeshTrackerPrefab.
    /// </summary>
    void Awake()
    {
        //Strip " (...)" suffix off the object name.
        npcName = gameObject.name;
        // Cuts the name at the first '(' and also drops one space right before it, e.g. "Npc (1)"
        // and "Npc(2)" both become "Npc"; a name starting with '(' becomes empty.
        int parentheses_index = npcName.IndexOf('(');
        if (parentheses_index != -1)
        {
            int cutoff_length = parentheses_index;
            if (parentheses_index > 0 && npcName[parentheses_index - 1] == ' ')
            {
                cutoff_length = parentheses_index - 1;
            }

            npcName = npcName.Substring(0, cutoff_length);
        }

        setReferences();
        inv = GameLoopHelper.inst.GetInventory();

        //repeatingFunction(0.017f) = 1/60 sec per frame
        StartCoroutine(repeatingFunction(0.017f));

        // If no MeshTracker_Track child exists, the prefab is instantiated at the NPC, parented to
        // it and looked up again; either way the first track layer's size is set to 13.
        if (!MeshTrackerSetup)
        {
            MeshTracker.MeshTracker_Track _track = GetComponentInChildren<MeshTracker.MeshTracker_Track>();

            if (_track != null)
            {
                MeshTrackerSetup = true;
            }
            else
            {
                MeshTrackerSetup = true;
                Transform meshTracker = Instantiate(inv.MeshTrackerPrefab, transform.position, Quaternion.identity)
                    .transform;
                meshTracker.transform.SetParent(transform);
                _track = GetComponentInChildren<MeshTracker.MeshTracker_Track>();
            }

            _track.TrackLayer[0].mmt_TrackSize = 13f;
        }

        enemyHitEffectReference = GetComponentInChildren<EnemyHitEffect>();
    }

    /// <summary>
    /// Plays the hit effect only when one was found in Awake.
    /// </summary>
    public void HitByTool()
    {
        if (enemyHitEffectReference != null)
        {
            enemyHitEffectReference.ShowHitEffect();
        }
    }

    /// <summary>
    /// Adds change and clamps tp to the range 0 to tp_max, e.g. 290 + 20 gives 300 and 5 - 10 gives
    /// 0.
    /// </summary>
    public void tpChange(int change)
    {
        tp += change;
        if (tp > tp_max)
        {
            tp = tp_max;
        }
        else if (tp <= 0)
        {
            tp = 0;
        }
    }

    /// <summary>
    /// Waits waitTime seconds once, then the coroutine ends.
    /// </summary>
    IEnumerator repeatingFunction(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }


    /// <summary>
    /// Stores the distance in distanceToITarget instead of returning it; target must not be null.
    /// </summary>
    public void calculateDistanceToInteractionTarget(GameObject target)
    {
        distanceToITarget = Vector3.Distance(transform.position, target.transform.position);
    }

    public float returnDistanceToTarget(GameObject target)
    {
        return Vector3.Distance(transform.position, target.transform.position);
    }


    /// <summary>
    /// Spawns floating damage text at enemyTarget offset by (0, 1, 0.5), so enemyTarget must be set
    /// before calling.
    /// </summary>
    public void showDamageText(string text)
    {
        TextMeshPro floatingText =
            Instantiate(inv.DamageText, enemyTarget.transform.position + new Vector3(0.0f, 1.0f, 0.5f),
                Quaternion.identity).gameObject.GetComponent<TextMeshPro>();
        floatingText.text = text;
    }


    /// <summary>
    /// Same as showDamageText but above this NPC and using the inventory's level-up text prefab.
    /// </summary>
    public void showText(string text)
    {
        TextMeshPro floatingText =
            Instantiate(inv.LevelUpText, transform.position + new Vector3(0.0f, 1.0f, 0.5f),
                Quaternion.identity).gameObject.GetComponent<TextMeshPro>();
        floatingText.text = text;
    }


    /// <summary>
    /// Adds each amount and clamps it to its maximum, e.g. hp 45 with restoreHP 10 and hp_max 50
    /// ends at 50. Only the upper limits are enforced here.
    /// </summary>
    public void restore(int restoreHP, int restoreEnergy, int restoreHunger) //feed
    {
        hp += restoreHP;

        if (hp > hp_max) {
            restoreHP -= hp - hp_max;
            hp = hp_max;
        }

        energy += restoreEnergy;

        if (energy > energy_max) {
            restoreEnergy -= energy - energy_max;
            energy = energy_max;
        }

        hunger += restoreHunger;

        if (hunger > hunger_max) {
            restoreHunger -= hunger - hunger_max;
            hunger = hunger_max;
        }
    }

    /// <summary>
    /// Sets hp and energy to their maxima; hunger is left as it is.
    /// </summary>
    public void FullyRecoverHpEnergy()
    {
        hp = hp_max;
        energy = energy_max;
    }

    //Damage unit then if 0 hp; destroy it
    public void takeDamage(int tempDamage)
    {
        // At 0 hp or below the whole NPC GameObject is destroyed, which Unity carries out at the
        // end of the frame.
        hp -= tempDamage;

        if (hp <= 0) {
            if (Random.Range(0, 0) != 0) {
                if (Random.Range(0, 3) == 0) {
                    inv.spawnItemOnTerrainOnly("Bone", transform.position + new Vector3(0f, 2f, 0f), true, 0.5f, false);
                }
            }

            Destroy(gameObject);
        }
    }

    //Gives the NPC from tempEnergy quantity of energy
    public void changeEnergy(int tempEnergy)
    {
        // The change is clamped to the range 0 to energy_max.
        energy += tempEnergy;
        if (energy >= energy_max) {
            energy = energy_max;
        }

        if (energy <= 0) {
            energy = 0;
        }
    }

    /// <summary>
    /// Spawns a sweat effect near the NPC's head with small random x and y offsets.
    /// </summary>
    void Sweat()
    {
        Instantiate(inv.sweatingEffectPrefab,
            transform.position + new Vector3(Random.Range(-0.1f, 0.1f), 0.5f + Random.Range(0, 0.1f), -0.3f),
            Quaternion.identity);
    }

    /// <summary>
    /// Gives an item to the player; tool-like names pass extra item data to AddItemToInventory and
    /// Gemstone names pass 0 for it. Checks run in order, so Pickaxe and Torch need exact names
    /// while Axe, Scythe, Hoe, Watering Can and Gemstone match anywhere in the name.
    /// </summary>
    public void GiveGiftToPlayer(string giftName, int quantity = 1)
    {
        if (giftName.Contains("Watering Can"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100, 50, 50); //durability, water, energy, hunger
        }
        else if (giftName.Equals("Pickaxe"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100); //durability, water, energy, hunger
        }
        else if (giftName.Contains("Axe"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100); //durability, water, energy, hunger
        }
        else if (giftName.Contains("Scythe"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100); //durability, water, energy, hunger
        }
        else if (giftName.Contains("Hoe"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100); //durability, water, energy, hunger
        }
        else if (giftName.Equals("Torch"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 100); //durability, water, energy, hunger
        }
        else if (giftName.Contains("Gemstone"))
        {
            inv.AddItemToInventory(giftName, quantity, "", 0, 0); //durability, water, energy, hunger
        }
        else
        {
            inv.AddItemToInventory(giftName, quantity);
        }
    }

    public void GiveGiftToPlayer_Birthday(string giftName, int quantity = 1)
    {
        inv.AddItemToInventory(giftName, quantity, "Loading");
    }

    /// <summary>
    /// Only Dynamite and Female Scarecrow Blueprint show a popup here; any other name does nothing.
    /// </summary>
    public void LearnRecipe(string recipeName)
    {
        if (recipeName.Equals("Dynamite"))
        {
            inv.addPopUpToList("Dynamite", 1, true, "Learned Crafting Recipe: Dynamite");
        }

        if (recipeName.Equals("Female Scarecrow Blueprint"))
        {
            inv.addPopUpToList("Female Scarecrow Blueprint", 1, true,
                "Learned Crafting Recipe: Female Scarecrow Blueprint");
        }
    }

    /// <summary>
    /// The chick appears 1.5 units toward -x of the NPC, then quest 2 is set.
    /// </summary>
    public void NPCPresent_ChickViaStork()
    {
        inv.NPCPresent_ChickViaStork(transform.position + new Vector3(-1.5f, 0f, 0f));
        inv.SetNewQuest(2);
    }

    /// <summary>
    /// Drops five Live Dynamite items within 1 unit in x and z of a fixed point, each named and
    /// given stack 1, parented under the scene data object; then one drop sound and one fuse sound
    /// play.
    /// </summary>
    public void PlaceLiveDynamite_Cornucopia_10()
    {
        for (int i = 0; i < 5; i++)
        {
            Vector3 instantiatePosition =
                new Vector3(41 + Random.Range(-1f, 1f), 25f, 112.6f + Random.Range(-1f, 1f));

            GameObject newItem = (GameObject)
                Instantiate(Spawn.Load("Items/Live Dynamite"), instantiatePosition, Quaternion.identity);
            newItem.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
            newItem.transform.GetComponent<ItemData>().stackAmt = 1;
            newItem.transform.parent = inv.referenceToSceneData.transform;
            newItem.name = "Live Dynamite";
        }

        inv.referenceAudioScript.PlaySFX("Drop Item On Ground");
        inv.referenceAudioScript.PlaySFX("Dynamite Fuse",
            new Vector3(41 + Random.Range(-1f, 1f), 25f, 115.6f + Random.Range(-1f, 1f))
        );
    }

    public void HideGUIForCutscene()
    {
        inv.HideGUIForCutscene();
    }

    public void RestoreGUIWhenCutscene()
    {
        inv.RestoreGUIWhenCutscene();
    }

    public void MakePlayerPassOut()
    {
        inv.MakePlayerPassOut();
    }

    public void Story_TurnOffTV()
    {
        inv.Story_TurnOffTV();
    }

    public void StartQuest(int questNumber = 0)
    {
        inv.SetNewQuest(questNumber);
    }

    public void SkipIntroductionDialog()
    {
        dialogsReadBool[500] = true;
        dialogsReadBool[501] = true;
    }
}
