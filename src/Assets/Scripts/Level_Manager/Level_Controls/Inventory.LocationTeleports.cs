/*
 * Sets up the Inventory's references to the player, its glow light, the system object, pets and
 * the game manager, then hands off to scene-specific setup. It also clears television channels
 * when the active zone changes, starts cheat warps through the zone-activation coroutine, switches
 * all zone objects off and marks saved-scene entries as checked.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;
using TMPro;
using MoreMountains.Feedbacks;
using System;

public partial class Inventory : MonoBehaviour
{

    public GameObject TVInSceneReference;


    public ListOfItems listOfItems;

    public Light playerGlowLightReference;

    public GameObject systemReference;

    /// <summary>
    /// Sends every TV-type RepairThis under the previous zone's 3D container, and then under the
    /// current zone's "TV In Scene" child, the same SetTelevisionToChannel(-1, false) call.
    /// </summary>
    void UpdateTelevisionChannel()
    {
        //Reset the TV channel in the previous scene before setting the scene back to null.
        if (ThreeDInSceneReference != null)
        {
            for (int j = 0; j < ThreeDInSceneReference.transform.childCount; j++)
            {
                if (ThreeDInSceneReference.transform.GetChild(j) != null && ThreeDInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>() != null && ThreeDInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>().Type.Equals(RepairThis.Types.TV))
                {
                    ThreeDInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>().SetTelevisionToChannel(-1, false);
                }
            }
        }

        // Cleared before the lookup so that a zone without a TV leaves null here, not the previous
        // zone's TV.
        TVInSceneReference = null;
        try
        {
            // Find returns null when the child is missing, so reading gameObject throws; the empty
            // catch turns that into a null reference.
            TVInSceneReference = Current_ZoneReference.transform.Find("TV In Scene").gameObject;
        }
        catch (System.Exception)
        {

        }

        if (TVInSceneReference != null)
        {
            for (int j = 0; j < TVInSceneReference.transform.childCount; j++)
            {
                if (TVInSceneReference.transform.GetChild(j) != null && TVInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>() != null && TVInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>().Type.Equals(RepairThis.Types.TV))
                {
                    TVInSceneReference.transform.GetChild(j).GetComponentInChildren<RepairThis>().SetTelevisionToChannel(-1, false);
                }
            }
        }
    }

    public void setReferences()
    {
        playerReference = GameObject.FindWithTag("Player");
        // Expects the light on the player's second child; a player with fewer than two children
        // throws here.
        playerGlowLightReference = playerReference.transform.GetChild(1).GetComponent<Light>();
        playerStatsReference = playerReference.GetComponent<playerStats>();
        playerAnimationReference = playerReference.GetComponentInChildren<CharAnimation>();
        systemReference = GameObject.FindWithTag("System");
        listOfItems = this.GetComponent<ListOfItems>();

        petsReference = GameObject.FindWithTag("FollowingPets");

        // Throws if no object carries the GameManager tag.
        gameManagerReference = GameObject.FindWithTag("GameManager").transform.GetComponent<GameManager>();

        SetCurrentSceneReferences();
    }

    #region Location Teleports (Used for World Map, Cheats, etc)

    /// <summary>
    /// The warp runs inside the SetActiveZoneDelay coroutine, so it has not happened yet when this
    /// method returns.
    /// </summary>
    public void CheatWarp(int cheatZone)
    {
        ///WARP TO TARGET
        StartCoroutine(SetActiveZoneDelay(cheatZone, 0, 0.01f, false, "", true, true));
    }

    #endregion


    public void DeactivateAllZones()
    {
        // Null slots are skipped, so partially filled arrays are allowed.
        for (int i = 0; i < ZoneReferences.Length; i++)
        {
            if (ZoneReferences[i] != null)
                ZoneReferences[i].SetActive(false);
        }
    }

    void SetCheckedSinceLastSaveForZoneName(string tempZoneName)
    {
        try
        {
            // Every matching name is flagged, not just the first. The checked list is indexed in
            // parallel with this one, and a shorter list throws; that is caught and logged.
            for (int i = 0; i < ListOfScenesToSaveLoadDestroy.Count; i++)
            {
                if (ListOfScenesToSaveLoadDestroy[i].Equals(tempZoneName))
                {
                    ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave[i] = true;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("~~~An error occurred: " + tempZoneName + "      " + e.Message);
        }
    }
}
