/*
 * Positions an information panel next to the mouse, decides whether a crop-growing cutscene may
 * start, moves idle creatures between the barn/coop containers and the farm container, counts down
 * active cards and refreshes the quest display, and offers two string helpers.
 * CallPetsFromBarnAndCoop uses currentZoneNumber to pick which creature container to scan and
 * starts SetWanderTargetWithDelay for each creature it moves. Both the cutscene check and
 * UpdateActiveCards walk referenceTo_ActiveCardSlots, where each slot's first child is taken to be
 * a Card. QuestTextToggle and UpdateActiveCards both end by refreshing the quest display, the
 * latter only when no card expired.
 */
using System.Collections;
using System.Collections.Generic;
using Steamworks;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using MoreMountains.Feedbacks;
using TMPro;
using Pathfinding;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Set to true by CheckIfAllow_Cutscene_AderlyGrowsYourCropsWithMagic once five plants are
    /// counted; nothing here sets it back to false.
    /// </summary>
    public bool CanTrigger_GrowAndHarvestVegetables = false;

    public bool completed_Cutscene_AderlyGrowsYourCropsWithMagic = false;
    /// <summary>
    /// Recounted from zero each time the tutorial card is found, so it holds the count from the
    /// most recent check.
    /// </summary>
    public int numberOfPlantsInCurrentScene_ForAderlyCutscene = 0;
    public GameObject referenceTo_ActiveCardSlots;
    /// <summary>
    /// Teleport destinations for CallPetsFromBarnAndCoop; the two inside-spawn points also serve as
    /// bases for wander targets in SetWanderTargetWithDelay.
    /// </summary>
    public Vector3 V3Location_InFarmNearBarnExit;
    public Vector3 V3Location_InFarmNearCoopExit;
    public Vector3 V3Location_SpawnInsidePlayerBarn;
    public Vector3 V3Location_SpawnInsidePlayerChickenCoop;
    public GameObject referenceToSceneData_Farm;
    /// <summary>
    /// Selects the source container in CallPetsFromBarnAndCoop: 0 scans the barn container and any
    /// other value scans the farm container, but creatures are only moved for 0 and 200.
    /// </summary>
    public int currentZoneNumber = 0;

    public Camera referenceTo_OrthoCamera;
    private Vector3 mouseOffset;

    public GameObject Barn_CreaturesInSceneRef;

    public GameObject Farm_CreaturesInSceneRef;

    public GameObject WanderingPrefab;


    /// <summary>
    /// Must be assigned before UpdateAdjustInventoryPos runs, since its rect is read there without
    /// a check.
    /// </summary>
    private RectTransform informationTextParentRectTransform;
    /// <summary>
    /// Only the first quest section starts switched on; QuestTextToggle flips these flags.
    /// </summary>
    private bool Quest1TextToggle = true;
    private bool Quest2TextToggle = false;
    private bool Quest3TextToggle = false;
    private bool Quest4TextToggle = false;

    /// <summary>
    /// Converts the mouse position to world space through the orthographic camera, shifts it 0.5 to
    /// the right, then clamps it so the panel stays inside fixed bounds. The panel's rect size
    /// divided by 20 is subtracted from the top and right limits. For example, a rect 80 wide and
    /// 100 high gives an x limit of 8.9 - 4 = 4.9 and a y limit of 4.98 - 5 = -0.02.
    /// </summary>
    public void UpdateAdjustInventoryPos()
    {
        mouseOffset.x = 0.5f;
        mouseOffset.y = 0.0f;

        Vector3 V3GhostPos = referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())) + mouseOffset;

        float upperMaxY = 4.98f;
        float upperMaxYOffset = -informationTextParentRectTransform.rect.height / 20f;
        float lowerMaxY = -3.85f;
        V3GhostPos.y = Mathf.Clamp(V3GhostPos.y, lowerMaxY, upperMaxY + upperMaxYOffset);
        V3GhostPos.x = Mathf.Clamp(V3GhostPos.x, -8.9f, 8.9f - (informationTextParentRectTransform.rect.width / 20f));

        // The clamped world point is written directly as the panel's anchored position.
        informationTextParentRectTransform.anchoredPosition = V3GhostPos;
    }

    /// <summary>
    /// Runs only until the cutscene is completed. It looks through the active card slots for a card
    /// named "Growing Tutorial H". When it finds one, it counts the farm scene's direct children
    /// that both have a PlantLogic on themselves or below and have "Plant" in their name.
    /// </summary>
    void CheckIfAllow_Cutscene_AderlyGrowsYourCropsWithMagic()
    {
        if (completed_Cutscene_AderlyGrowsYourCropsWithMagic == false)
        {

            for (int r = 0; r < referenceTo_ActiveCardSlots.transform.childCount; r++)
            {
                // Empty slots are skipped, and only the slot's first child is read for its Card.
                if (referenceTo_ActiveCardSlots.transform.GetChild(r).transform.childCount != 0)
                {
                    if (referenceTo_ActiveCardSlots.transform.GetChild(r).transform.GetChild(0).GetComponent<Card>().cardName.Equals("Growing Tutorial H"))
                    {
                        //Check if contains the plants. IF it does, then allow the cutscene

                        numberOfPlantsInCurrentScene_ForAderlyCutscene = 0;
                        // Only direct children of the farm scene data are counted, not deeper
                        // descendants.
                        for (int c = 0; c < referenceToSceneData_Farm.transform.childCount; c++)
                        {
                            if (referenceToSceneData_Farm.transform.GetChild(c).transform.GetComponentInChildren<PlantLogic>() != null)
                            {
                                if (referenceToSceneData_Farm.transform.GetChild(c).name.Contains("Plant"))
                                {
                                    numberOfPlantsInCurrentScene_ForAderlyCutscene++;
                                }
                            }
                        }
                        // With fewer than five plants the scan simply moves on to the remaining
                        // slots, and the flag keeps its previous value.
                        if (numberOfPlantsInCurrentScene_ForAderlyCutscene >= 5)
                        {
                            //It has 5 plants in the farm scene.
                            CanTrigger_GrowAndHarvestVegetables = true;
                            // Returning here stops scanning further slots once the flag is set.
                            return;
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Waits for the delay, re-enables the creature's stats component and builds a target position
    /// from the variation: 0 near the player, 1 in front of the coop spawn and 2 in front of the
    /// barn spawn. Any other value leaves the target at the origin. A new WanderingPrefab is
    /// spawned there and wired in as both the wander target and the AIDestinationSetter target.
    /// </summary>
    public IEnumerator SetWanderTargetWithDelay(CreatureStats creatureStatsRef, float delay = 0.1f, int variation = 0)
    {
        yield return new WaitForSeconds(delay);
        creatureStatsRef.enabled = true;
        Vector3 v3adjusted = new Vector3(0, 0, 0);
        if (variation == 0)
        {
            // Jitter of up to ±0.25 on x and z only. For example, a player at (10, 0, 5) yields x
            // in 9.75..10.25 and z in 4.75..5.25 at the player's height.
            v3adjusted = playerReference.transform.position + new Vector3(Random.Range(-0.25f, 0.25f), 0, Random.Range(-0.25f, 0.25f));
        }
        else if (variation == 1)
        {
            // Pushed 2.5 along z from the coop spawn before jitter, so the target sits ahead of
            // the spawn point.
            v3adjusted = V3Location_SpawnInsidePlayerChickenCoop + new Vector3(0, 0, 2.5f) + new Vector3(Random.Range(-0.25f, 0.25f), 0, Random.Range(-0.25f, 0.25f));
        }
        else if (variation == 2)
        {
            v3adjusted = V3Location_SpawnInsidePlayerBarn + new Vector3(0, 0, 2.5f) + new Vector3(Random.Range(-0.25f, 0.25f), 0, Random.Range(-0.25f, 0.25f));
        }

        // Each call instantiates a fresh target object; none is destroyed in this method.
        GameObject tempGO_WanderTarg = Instantiate(WanderingPrefab, v3adjusted, Quaternion.identity);
        tempGO_WanderTarg.name = "WanderingPrefabForBell";
        creatureStatsRef.wanderingTarget = tempGO_WanderTarg;
        // The target is assigned before the A* path is set up, and the destination setter is
        // pointed at it as well.
        creatureStatsRef.setAStarPathTarget();
        creatureStatsRef.AIDestinationSetterRef.target = tempGO_WanderTarg.transform;
    }

    /// <summary>
    /// In zone 0, creatures with x between 95 and 158 go to the farm near the barn exit, creatures
    /// with x below 95 go near the coop exit, and creatures beyond 158 stay put. In zone 200,
    /// chickens, roosters and chicks at x up to 158 go into the coop spawn, cattle and horses go
    /// into the barn spawn, and other types stay. Both of those destinations use the barn
    /// container. At exactly x = 95 the first branch of each zone applies.
    /// </summary>
    public void CallPetsFromBarnAndCoop()
    {
        bool foundPetToCall = false;
        GameObject objectForReferenceCreatures = Barn_CreaturesInSceneRef;
        if (currentZoneNumber == 0)
        {
            objectForReferenceCreatures = Barn_CreaturesInSceneRef;
        }
        else
        {
            objectForReferenceCreatures = Farm_CreaturesInSceneRef;
        }
        // Reparenting a creature takes it out of this container, so later children shift down one
        // index and the loop passes over the child that slides into slot i. The recursive call at
        // the end rescans to catch those.
        if (objectForReferenceCreatures.transform.childCount > 0)
        {
            for (int i = 0; i < objectForReferenceCreatures.transform.childCount; i++)
            {
                GameObject gameObjectTemp = objectForReferenceCreatures.transform.GetChild(i).gameObject;
                // Every child is expected to carry a CreatureStats component.
                CreatureStats creatureStatsRef = gameObjectTemp.GetComponent<CreatureStats>();


                // Creatures following the player or an NPC are never moved.
                if (creatureStatsRef.followingPlayer == false && creatureStatsRef.followingNPC == false)
                {
                    if (currentZoneNumber == 0)
                    {
                        if (gameObjectTemp.transform.position.x >= 95 && gameObjectTemp.transform.position.x <= 158)
                        {
                            //farm
                            gameObjectTemp.transform.SetParent(Farm_CreaturesInSceneRef.transform);
                            gameObjectTemp.transform.position = V3Location_InFarmNearBarnExit;
                            CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " " + TRRef.T("left the Barn.", true), true, 215);
                            // Clears the animation AI state and all path targets before the
                            // delayed coroutine assigns a new wander target near the player.
                            creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                            //Cancel path
                            creatureStatsRef.CancelAllPathTargets();
                            StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 0));

                            foundPetToCall = true;
                        }
                        else if (gameObjectTemp.transform.position.x <= 95)
                        {
                            //farm
                            gameObjectTemp.transform.SetParent(Farm_CreaturesInSceneRef.transform);
                            gameObjectTemp.transform.position = V3Location_InFarmNearCoopExit;
                            CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " " + TRRef.T("left the Coop.", true), true, 215);
                            creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                            //Cancel path
                            creatureStatsRef.CancelAllPathTargets();
                            StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 0));
                            foundPetToCall = true;
                        }
                    }
                    else if (currentZoneNumber == 200)
                    {
                        if (gameObjectTemp.transform.position.x <= 95)
                        {
                            // Chicken, Rooster and Chick share one branch and cattle and horse
                            // types share the other, so at most one of the two independent ifs
                            // fires per creature.
                            if (creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                            {
                                //coop
                                gameObjectTemp.transform.SetParent(Barn_CreaturesInSceneRef.transform);
                                gameObjectTemp.transform.position = V3Location_SpawnInsidePlayerChickenCoop;
                                CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " entered the Coop.", true, 215);
                                creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                                //Cancel path
                                creatureStatsRef.CancelAllPathTargets();
                                StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 1));
                                foundPetToCall = true;
                            }
                            if (creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Bull)
                                || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion)
                                || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                            {
                                //barn
                                gameObjectTemp.transform.SetParent(Barn_CreaturesInSceneRef.transform);
                                gameObjectTemp.transform.position = V3Location_SpawnInsidePlayerBarn;
                                CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " entered the Barn.", true, 215);
                                creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                                //Cancel path
                                creatureStatsRef.CancelAllPathTargets();
                                StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 2));
                                foundPetToCall = true;
                            }
                        }
                        else if (gameObjectTemp.transform.position.x >= 95 && gameObjectTemp.transform.position.x <= 158)
                        {
                            if (creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                            {
                                //coop
                                gameObjectTemp.transform.SetParent(Barn_CreaturesInSceneRef.transform);
                                gameObjectTemp.transform.position = V3Location_SpawnInsidePlayerChickenCoop;
                                CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " entered the Coop.", true, 215);
                                creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                                //Cancel path
                                creatureStatsRef.CancelAllPathTargets();
                                StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 1));
                                foundPetToCall = true;
                            }
                            if (creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Bull)
                                || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion)
                                || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                            {
                                //barn
                                gameObjectTemp.transform.SetParent(Barn_CreaturesInSceneRef.transform);
                                gameObjectTemp.transform.position = V3Location_SpawnInsidePlayerBarn;
                                CreateNewPopup2(gameObjectTemp.transform.gameObject, "BoughtChicken", 1, true, creatureStatsRef.creatureName + " entered the Barn.", true, 215);
                                creatureStatsRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                                //Cancel path
                                creatureStatsRef.CancelAllPathTargets();
                                StartCoroutine(SetWanderTargetWithDelay(creatureStatsRef, 0.1f, 2));
                                foundPetToCall = true;
                            }
                        }

                    }

                    // Runs for every eligible creature, including ones whose type or position
                    // caused no move. The same applies to the door sound below.
                    creatureStatsRef.transform.GetChild(2).localPosition = new Vector3(0, 0, 0);

                    referenceAudioScript.PlaySFX("Enter Door", default, 0.5f, 1f);
                }
            }
        }

        // Recursion only happens when this pass moved at least one creature. Each move takes a
        // creature out of the scanned container, so the container shrinks on every pass and the
        // calls end.
        if (foundPetToCall)
        {
            //check for more pets to zap.
            if (objectForReferenceCreatures.transform.childCount > 0)
            {
                //Loop Again
                CallPetsFromBarnAndCoop();
            }

        }
    }

    /// <summary>
    /// Interaction is refused only while an item is picked up.
    /// </summary>
    public bool CheckIfCanInteract()
    {
        if (itemIsPickedUp)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each call takes 10 minutes off the card in every occupied slot. A card at 25 minutes reaches
    /// 15, then 5, and expires on the third call at -5, with a popup and its object destroyed.
    /// </summary>
    public void UpdateActiveCards()
    {
        bool ShouldCheckForCardDestruction = false;
        for (int iActiveCardPacksparents = 0; iActiveCardPacksparents < referenceTo_ActiveCardSlots.transform.childCount; iActiveCardPacksparents++)
        {
            if (referenceTo_ActiveCardSlots.transform.GetChild(iActiveCardPacksparents).transform.childCount != 0)
            {
                // Takes the first Card found on the slot or beneath it.
                Card refToCardLogic = referenceTo_ActiveCardSlots.transform.GetChild(iActiveCardPacksparents).transform.transform.GetComponentInChildren<Card>();

                refToCardLogic.minutesRemaining -= 10;

                if (refToCardLogic.minutesRemaining <= 0)
                {
                    CreateNewPopup(refToCardLogic.packName, 1, true, refToCardLogic.cardName + " Card Expired.", true, 215, false);
                    ShouldCheckForCardDestruction = true;
                    Destroy(refToCardLogic.gameObject);
                }

            }

        }
        // Unity only removes destroyed objects at the end of the frame, so after an expiry the
        // follow-up runs through a 0.1-second coroutine rather than immediately. With no expiry
        // the quest display is refreshed at once.
        if (ShouldCheckForCardDestruction)
        {
            StartCoroutine(Delay_Update_ActiveCardBonuses(0.1f));
        }
        else
        {
            UpdateGUICardQuestDisplay();
        }

    }



    /// <summary>
    /// Flips the flag for sections 1 to 4. Any other number changes nothing but still plays the
    /// click and refreshes the display.
    /// </summary>
    public void QuestTextToggle(int toggleNumber = 1)
    {
        if (toggleNumber == 1)
        {
            if (Quest1TextToggle)
            {
                Quest1TextToggle = false;
            }
            else
            {
                Quest1TextToggle = true;
            }
        }
        else if (toggleNumber == 2)
        {
            if (Quest2TextToggle)
            {
                Quest2TextToggle = false;
            }
            else
            {
                Quest2TextToggle = true;
            }
        }
        else if (toggleNumber == 3)
        {
            if (Quest3TextToggle)
            {
                Quest3TextToggle = false;
            }
            else
            {
                Quest3TextToggle = true;
            }
        }
        else if (toggleNumber == 4)
        {
            if (Quest4TextToggle)
            {
                Quest4TextToggle = false;
            }
            else
            {
                Quest4TextToggle = true;
            }
        }
        referenceAudioScript.PlaySFX("Character Customization Screen Click 1", default, 0.5f, 1f);
        UpdateGUICardQuestDisplay();
    }

    /// <summary>
    /// Returns the text between the first "Talk to " and the first " for a Reward". For example,
    /// "Talk to the Mayor for a Reward" gives "the Mayor". It returns null if either marker is
    /// missing or the end marker does not come after the start marker.
    /// </summary>
    private string ExtractName(string input)
    {
        string fullStartText = "Talk to ";
        string fullLastText = " for a Reward";
        int startIndex = input.IndexOf(fullStartText);
        int endIndex = input.IndexOf(fullLastText);

        if (startIndex != -1 && endIndex != -1)
        {
            startIndex = startIndex + fullStartText.Length;
            int length = endIndex - startIndex;
            if (length > 0)
            {
                return input.Substring(startIndex, length);
            }
        }

        return null;
    }

    /// <summary>
    /// Counts only word characters, not the spaces added after them. The newline goes after the
    /// word that pushes the count past lineLength, so a line can overshoot the limit. For example,
    /// "aa bbb cc" with lineLength 4 counts 2 and then 5, which breaks after "bbb", giving "aa bbb
    /// \ncc " with a trailing space.
    /// </summary>
    public string SpliceText2(string inputText, int lineLength)
    {
        // Split the input text into words and break the line once the line length is exceeded.
        string[] words = inputText.Split(' ');

        int currentLineLength = 0;
        string splicedText = "";

        for (int i = 0; i < words.Length; i++)
        {
            // Consecutive spaces in the input produce empty words, which add only a space and
            // nothing to the count.
            splicedText = splicedText + (words[i] + " ");
            currentLineLength = currentLineLength + words[i].Length;
            if (currentLineLength > lineLength)
            {
                splicedText = splicedText + "\n";
                currentLineLength = 0;
            }
        }
        return splicedText;
    }
}
