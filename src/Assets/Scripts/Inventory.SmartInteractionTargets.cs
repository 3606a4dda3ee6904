/*
 * Finds interaction targets such as doors, ladders, wells, beds and chests by scanning every
 * loaded GameObject by name, and answers "which one is in range of the player" for the
 * smart-interaction button. FindAllSmartInteractionObjects (or the door-only variant) must run
 * first, because each finder walks the cached arrays and skips destroyed or inactive entries. The
 * file also copies gamepad-entered text into a target input field, and drives the special-attack
 * button. That button tries the watering can or hoe on soil under the player first, then falls
 * back to the smart tool special, holding isPressed_SPAttack true for the duration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using MoreMountains.Tools;
using Pathfinding;
using TMPro;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Caches filled by the Find methods below; each finder iterates one of these, so a null array
    /// makes that finder throw on its foreach.
    /// </summary>
    public GameObject[] allDoorObjects;
    public GameObject[] allLadderObjects;
    public GameObject[] allBossDoorObjects;
    public GameObject[] allBonusRoomDoorObjects;
    public GameObject[] allWaterWellObjects;
    public GameObject[] allBedObjects;
    public GameObject[] allChestObjects;

    /// <summary>
    /// Input field that receives the typed text when SubmitTheGamepadText runs; its parent's name
    /// decides whether a pet rename follows.
    /// </summary>
    public TMP_InputField gamepadTextRefToChangeAfterPressingEnter;
    public TextMeshProUGUI GamepadTextYouInput_TextMeshProRef;
    string savedGamepadTextInput;

    /// <summary>
    /// True from PressButton_SPAttack until ReleaseButton_SPAttack; the coroutine below keeps it
    /// set for at least about 0.51 seconds unless a watering can or hoe use ends it early.
    /// </summary>
    public bool isPressed_SPAttack;






    /// <summary>
    /// Resources.FindObjectsOfTypeAll also returns inactive objects, so the arrays can hold
    /// disabled targets; the finders filter those out with activeInHierarchy at query time rather
    /// than here.
    /// </summary>
    public void FindAllSmartInteractionObjects()
    {
        allDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("- Door") && go.hideFlags == HideFlags.None).ToArray();
        allLadderObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains(" Ladder") && go.hideFlags == HideFlags.None).ToArray();
        allBossDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Boss Door") && go.hideFlags == HideFlags.None).ToArray();
        allBonusRoomDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Bonus Room") && go.hideFlags == HideFlags.None).ToArray();
        allWaterWellObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Water Well") && go.hideFlags == HideFlags.None).ToArray();
        // The Bedroom exclusion keeps names like "Bedroom Wall" out while "Bed" or "Double Bed"
        // still match, since Contains("Bed") alone would catch both.
        allBedObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Bed") && !go.name.Contains("Bedroom") && go.hideFlags == HideFlags.None).ToArray();
        allChestObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Treasure Chest") && go.hideFlags == HideFlags.None).ToArray();
    }
   /// <summary>
   /// Refreshes only the two door caches; the ladder, well, bed, chest and bonus room arrays keep
   /// whatever the last full scan found.
   /// </summary>
   public void FindAllSmartInteractionObjects_AllDoorObjects()
    {
        allDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("- Door") && go.hideFlags == HideFlags.None).ToArray();
        allBossDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Boss Door") && go.hideFlags == HideFlags.None).ToArray();
    }

    /// <summary>
    /// Uses smartInteractionRange as a strict upper bound, so an object exactly at that distance is
    /// not returned. The method returns at the first non-null, active object under the range in
    /// array order, so when two doors are both in range the earlier array entry wins, not
    /// necessarily the nearer. An empty array gives null.
    /// </summary>
    public GameObject FindClosestDoorObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allDoorObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Same first-in-range rule as the door finder, applied to the ladder cache.
    /// </summary>
    public GameObject FindClosestLadderObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allLadderObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Same first-in-range rule, over the boss door cache filled by either scan method.
    /// </summary>
    public GameObject FindClosestBossDoorObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allBossDoorObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Same first-in-range rule over the bonus room cache, which only the full scan refreshes.
    /// </summary>
    public GameObject FindClosestBonusRoomDoorObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allBonusRoomDoorObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Returns the first active well in array order within range, or null when none qualify.
    /// </summary>
    public GameObject FindWaterWellObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allWaterWellObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Works like the other finders over the bed cache, whose name filter already excludes Bedroom
    /// objects.
    /// </summary>
    public GameObject FindBedObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allBedObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Works like the other finders over the treasure chest cache; with range 2 and chests at 1.5
    /// and 1.0 in that array order, the 1.5 one is returned.
    /// </summary>
    public GameObject FindChestObject(GameObject player, float smartInteractionRange)
    {
        GameObject returnGO = null;
        float distance = smartInteractionRange;
        foreach (GameObject go in allChestObjects)
        {
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    float currentDistance;
                    currentDistance = Vector3.Distance(go.transform.position, player.transform.position);
                    if (currentDistance < distance)
                    {
                        returnGO = go;
                        distance = currentDistance;
                        return returnGO;
                    }
                }
            }
        }
        return returnGO;
    }

    /// <summary>
    /// Copies the typed text into the target field, then triggers a pet rename only when the field
    /// sits under a parent whose name contains "Name Your Pet". Clearing savedGamepadTextInput and
    /// clickDelayCounter afterwards means the next gamepad entry starts empty and the click delay
    /// restarts from zero.
    /// </summary>
    public void SubmitTheGamepadText()
    {
        gamepadTextRefToChangeAfterPressingEnter.text = GamepadTextYouInput_TextMeshProRef.text;
        if (gamepadTextRefToChangeAfterPressingEnter.gameObject.transform.parent != null && 
            gamepadTextRefToChangeAfterPressingEnter.gameObject.transform.parent.name.Contains("Name Your Pet"))
        {
            gamepadTextRefToChangeAfterPressingEnter.gameObject.transform.parent.GetComponent<PetInventoryWindow>().UpdateName();
        }

        savedGamepadTextInput = "";
        clickDelayCounter = 0;
    }


    /// <summary>
    /// Returns true only if a watering can or hoe use was actually performed, which lets the
    /// coroutine skip the general special action.
    /// </summary>
    bool CheckForSPAttackButton_IrregularToolCases()
    {

        bool foundASoilTargetBeforehand = false;
        // The ray starts half a unit above the player and reaches 3 units down, so soil up to 2.5
        // units below the player's position can count as a target.
        ray = new Ray(playerReference.transform.position + new Vector3(0, 0.5f, 0), Vector3.down);
        if (Physics.Raycast(ray, out Cachedhit, 3.0f, tillableSoilMask))
        {
            // The soil hit point is kept in tempV3 for later use, while the tool calls below are
            // given the player position instead.
            tempV3 = Cachedhit.point;
            foundASoilTargetBeforehand = true;
        }


        // All of these must hold: soil was found, a watering can is held, the player can move, the
        // animation check returns true, the hotbar slot holds an item, and its durabilityAmt is at
        // least 100.
        if (foundASoilTargetBeforehand &&
            hotbarItemName.Contains("Watering Can") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() &&
            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.childCount > 0 &&
            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
        {
            TryToUseWateringCan_3_V3 = playerReference.transform.position; //Gets the sampled transform position for use in alter worldspace function of the special button.

            // If this call returns false the method goes on to the hoe check instead of returning.
            if(TryToUseWateringCan_3(true))
            {
                return true;
            }
        }

        // Mirrors the watering can conditions, with the held item name containing Hoe instead.
        if (foundASoilTargetBeforehand &&
            hotbarItemName.Contains("Hoe") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() &&
            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.childCount > 0 &&
            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
        {
            TryToUseHoe_SmartInteraction_V3 = playerReference.transform.position; //Gets the sampled transform position for use in alter worldspace function of the special button.

            if (TryToUseHoe_SmartInteraction(true))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Flow: mark the button pressed, try the tool cases, and if one ran, release at once and stop.
    /// Otherwise wait 0.01 seconds. Then, only if clickDelayCounter has passed
    /// clickDelayCounterDelay and no special tool animation flag is set, attempt
    /// TryToDoSmartToolSpecial. Finally hold for delayTime before releasing; with the default 0.5
    /// the flag stays true about 0.51 seconds.
    /// </summary>
    IEnumerator PressSPAttackButton_IEnumerator(float delayTime = 0.5f)
    {
        PressButton_SPAttack();

        if(CheckForSPAttackButton_IrregularToolCases())
        {
            ReleaseButton_SPAttack();
            yield break;
        }

        yield return new WaitForSeconds(0.01f);

        if (clickDelayCounter > clickDelayCounterDelay)
        {
            if (!playerAnimationReference.doActionPickaxeAnimationSpecial &&
                !playerAnimationReference.doActionAxeAnimationSpecial &&
                !playerAnimationReference.doActionAxeAnimationSpecialChopper &&
                !playerAnimationReference.doActionWateringCanAnimationSpecial &&
                !playerAnimationReference.doActionScytheAnimationSpecial &&
                !playerAnimationReference.doActionHoeAnimationSpecial &&
                !playerAnimationReference.doActionHoeMoundAnimationSpecial)
            {
                if (TryToDoSmartToolSpecial())
                {
                    Debug.Log("Entered It!");
                }
                else
                {
                    Debug.Log("Didn't Entered It!");
                }
            }

            // The counter is reset whenever the delay threshold was passed, even if an animation
            // flag blocked the special attempt, so another attempt needs the counter to climb past
            // the threshold again.
            clickDelayCounter = 0;
        }

        yield return new WaitForSeconds(delayTime);
        ReleaseButton_SPAttack();
    }

    /// <summary>
    /// Only sets the shared flag; the coroutine above pairs it with ReleaseButton_SPAttack on every
    /// exit path.
    /// </summary>
    public void PressButton_SPAttack()
    {
        isPressed_SPAttack = true;
    }

    public void ReleaseButton_SPAttack()
    {
        isPressed_SPAttack = false;
    }
}
