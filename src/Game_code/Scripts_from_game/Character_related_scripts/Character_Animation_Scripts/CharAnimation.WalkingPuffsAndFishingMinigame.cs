/*
 * Sets a walking delay from the character controller's acceleration state, spawns footstep puff
 * particles from movement input, and sets up each round of the fishing minigame.
 * StartFishingMinigame resets the round's state on the shared Inventory (inv) and player stats. It
 * then draws five bottom reward names and shows their sprites through SetBottomCatchImage, so the
 * names must be set before those calls. Finally it fills the board with bumpers through
 * SpawnRandomBumperAtPosition, which parents each new bumper under the minigame's bumper
 * container.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using KinematicCharacterController.Examples;

public partial class CharAnimation : MonoBehaviour 
{
    /// <summary>
    /// Maps ACCELSTATE 0, 1, 2 and 3 to 8, 7, 6 and 5, so a higher state gives a smaller
    /// walkingDelayAmt; any other state leaves the current value unchanged.
    /// </summary>
    private void SetWalkingDelayAmt() 
    {
        if (ExampleCharacterControllerRef.ACCELSTATE==0) 
        {
            walkingDelayAmt=8;
        } 
        else if (ExampleCharacterControllerRef.ACCELSTATE==1) 
        {
            walkingDelayAmt=7;
        } 
        else if (ExampleCharacterControllerRef.ACCELSTATE==2) 
        {
            walkingDelayAmt=6;
        } 
        else if (ExampleCharacterControllerRef.ACCELSTATE==3) 
        {
            walkingDelayAmt=5;
        }
    }

    public void StartFishingMinigame()
    {
        // Other menus are closed before the fishing GUI opens and the state switches to Playing.
        inv.closeAllMenus(true);
        inv.OpenFishingGUI();
        inv.fishingMinigameState=Inventory.fishingMinigameStates.Playing;
        // Each round starts with three bearings, so the text reads "3 Bearings Remaining".
        inv.bearingsRemaining=3;
        inv.referenceToRemainingBearingsText.text=inv.bearingsRemaining.ToString()+" Bearings Remaining";

        referencePlayerStats.fishingState=playerStats.fishingStates.InFishingMinigame;

        inv.numberOfBumpersHit=0;
        inv.fishSize=0;
        inv.fishRarityLevel=0;
        // The high tension counter is reset to 100 at the start of every round.
        fishing_highTensionCounter=100;
        // fishSize was just set to 0, so this shows "Bonus = 0"; Math.Round keeps two decimals for
        // later updates.
        inv.referenceToFishSizeText.text="Bonus = "+System.Math.Round(inv.fishSize, 2);

        // An empty bait name clears the bait image; otherwise the bait sprite is looked up by
        // name.
        if (inv.fishingBaitName.Equals("")) 
        {
            inv.referenceToBaitImage.sprite=null;
        }
        else 
        {
            // abilityIconsAtlas is pointed at the item sprite atlas before the lookup. Single
            // throws if no sprite, or more than one, has the bait's name.
            inv.abilityIconsAtlas=inv.referenceIconAtlas_itemSpritesInventory;
            Sprite baitSprite=inv.abilityIconsAtlas.Single(s=>s.name==inv.fishingBaitName);
            inv.referenceToBaitImage.sprite=baitSprite;
        }

        // ReturnFishingRewardName is called once per slot, so each of the five slots gets its own
        // result. These names must be set before SetBottomCatchImage reads them below.
        inv.fishingMinigameBottomReward0Name=ReturnFishingRewardName();
        inv.fishingMinigameBottomReward1Name=ReturnFishingRewardName();
        inv.fishingMinigameBottomReward2Name=ReturnFishingRewardName();
        inv.fishingMinigameBottomReward3Name=ReturnFishingRewardName();
        inv.fishingMinigameBottomReward4Name=ReturnFishingRewardName();

        SetBottomCatchImage(0);
        SetBottomCatchImage(1);
        SetBottomCatchImage(2);
        SetBottomCatchImage(3);
        SetBottomCatchImage(4);

        // All five slot bearing amounts start at zero before the bearings GUI is refreshed.
        inv.fishingMinigameBottomReward0BearingAmt=0;
        inv.fishingMinigameBottomReward1BearingAmt=0;
        inv.fishingMinigameBottomReward2BearingAmt=0;
        inv.fishingMinigameBottomReward3BearingAmt=0;
        inv.fishingMinigameBottomReward4BearingAmt=0;
        inv.UpdateBearingsRemainingGUI();

        //load in bumpers
        for (int i=0; i<inv.referenceTo_Fishing_GhostBumpers1.transform.childCount; i++) 
        {
            // The int overload of Random.Range excludes its max and returns 0 to 100. The check
            // passes for 61 of those 101 values, so each ghost slot gets a bumper about 60% of the
            // time.
            if (Random.Range(0, 101)<=60) 
            {
                // Random.Range(0.05f, 0.05f) has equal bounds and returns 0.05, so every bumper is
                // placed 0.05 right and 0.05 up from its ghost child's world position.
                SpawnRandomBumperAtPosition(inv.referenceTo_Fishing_GhostBumpers1.transform.GetChild(i).GetComponent<RectTransform>().position+new Vector3(Random.Range(0.05f, 0.05f), Random.Range(0.05f, 0.05f), 0));
            }
        }

        // A swimming fish left under the container from an earlier round is destroyed before the
        // new round starts.
        if (inv.referenceTo_Fishing_SwimmingFishContainer.transform.childCount>0) 
        {
            Destroy(inv.referenceTo_Fishing_SwimmingFishContainer.transform.GetChild(0).gameObject);
        }

        if (inv.referenceTo_Fishing_SwimmingFishContainer.transform.childCount>0) 
        {
            Destroy(inv.referenceTo_Fishing_SwimmingFishContainer.transform.GetChild(0).gameObject);
        }
        // The caught fish image is hidden and the caught flag cleared, so the round starts with no
        // catch.
        inv.CaughtSwimmingFishImageReference.SetActive(false);
        inv.CaughtSwimmingFish=false;

        // The hotspot background is shown only while the player is in a fishing hotspot and hidden
        // otherwise, so it always matches the current spot.
        if (inv.inFishingHotSpot) 
        {
            inv.referenceToHotspotBGGUI.SetActive(true);
        }
        else 
        {
            inv.referenceToHotspotBGGUI.SetActive(false);
        }
    }

    public void SpawnWalkingPuffs() 
    {
        int number=0;

        // Any nonzero horizontal or vertical axis, or any WASD or arrow key held, enters this
        // branch.
        if (number==1 || Mathf.Abs(Input.GetAxisRaw("Horizontal"))>0 || Mathf.Abs(Input.GetAxisRaw("Vertical"))>0 || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow)) 
        {
            //right
            bool flip_x=false;
            // A positive horizontal axis or the D key marks the puff for an X flip, which is
            // applied through the ParticleSystemRenderer after spawning.
            if (number==4 || Input.GetAxisRaw("Horizontal") > 0 || Input.GetKey(KeyCode.D)) 
            {
                flip_x=true;
            }

            // The sprinting puff (PuffEffect2) and the walking puff (PuffEffect) are spawned only
            // when doWalkingPuffs is on. Either appears up to 0.1 left or right of the character
            // and 0.03 forward on Z.
            if (inv.playerIsSprinting) 
            {
                if (inv.doWalkingPuffs) 
                {
                    GameObject puff=PoolingManager.inst.Instantiate(inv.referenceTo_PlayerSprintingPuffEffect2, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, 0.03f), Quaternion.identity);
                    if (flip_x) 
                    {
                        puff.GetComponent<ParticleSystemRenderer>().flip=new Vector3(1f, 0f, 0f);
                    }
                }
            }//sprinting effect==inv.referenceTo_PlayerSprintingPuffEffect2
            else 
            {
                if (inv.doWalkingPuffs) 
                {
                    GameObject puff=PoolingManager.inst.Instantiate(inv.referenceTo_PlayerSprintingPuffEffect, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, 0.03f), Quaternion.identity);
                    if (flip_x) 
                    {
                        puff.GetComponent<ParticleSystemRenderer>().flip=new Vector3(1f, 0f, 0f);
                    }
                }
            }//walking effect===inv.referenceTo_PlayerSprintingPuffEffect
        }
        else if (number==2 || Input.GetAxisRaw("Vertical") < 0 || Input.GetKey(KeyCode.S)) 
        {
            //facing down
            if (inv.playerIsSprinting) 
            {
                PoolingManager.inst.Instantiate(inv.referenceTo_zPlayerWalkingPuffEffectS, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, 0.05f), Quaternion.identity);
            } 
            else 
            {
                PoolingManager.inst.Instantiate(inv.referenceTo_zPlayerWalkingPuffEffectS, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, 0.05f), Quaternion.identity);
            }
        }
        else if (number==3 || Input.GetAxisRaw("Vertical") > 0 || Input.GetKey(KeyCode.W)) 
        { 
            //facing up
            if (inv.playerIsSprinting) 
            {
                PoolingManager.inst.Instantiate(inv.referenceTo_zPlayerWalkingPuffEffectW, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, -0.05f), Quaternion.identity);
            } 
            else 
            {
                PoolingManager.inst.Instantiate(inv.referenceTo_zPlayerWalkingPuffEffectW, gameObject.transform.position+new Vector3(Random.Range(-0.1f, 0.1f), 0f, -0.05f), Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Picks one bumper type by chained random draws. Rarity bumper 1 in 500; else bonus bearing 1
    /// in 150; else aqua sphere 1 in 15. Otherwise randomPickInt (0 to 100) decides: 0 to 90 circle
    /// (91 of 101), 91 to 95 size increase, 96 to 100 size decrease (5 each). For example, a circle
    /// bumper comes out about (499/500)·(149/150)·(14/15)·(91/101) ≈ 83% of the time.
    /// </summary>
    public void SpawnRandomBumperAtPosition(Vector3 tempPos)
    {
        Vector3 tempRot=Vector3.zero;
        // Each bumper gets a random Z rotation from 0 to 360 degrees; scale is fixed at 0.9 for
        // every type.
        tempRot.z=Random.Range(0.0f, 360.0f);
        float randomScale=0.9f;

        // Drawn up front but read only in the last branch, after the three rarer types have been
        // ruled out.
        int randomPickInt=UnityEngine.Random.Range(0, 101);

        if (UnityEngine.Random.Range(0, 500)==0) 
        {
            //spawn rarity increase bumper
            GameObject decreaseRarityBumper=Instantiate(inv.increaseFishRarityBumper, tempPos, Quaternion.identity);
            // Each bumper is parented under the GUI bumper container, rotated and scaled, and its
            // world position is then set to tempPos again.
            decreaseRarityBumper.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
            decreaseRarityBumper.transform.eulerAngles=tempRot;
            decreaseRarityBumper.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
            decreaseRarityBumper.transform.GetComponent<RectTransform>().position=tempPos;
        }
        else if (UnityEngine.Random.Range(0, 150)==0) 
        {
            //spawn bonus bearing bumper
            GameObject bonusCatchReward=Instantiate(inv.bonusBearingBumper, tempPos, Quaternion.identity);
            bonusCatchReward.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
            bonusCatchReward.transform.eulerAngles=tempRot;
            bonusCatchReward.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
            bonusCatchReward.transform.GetComponent<RectTransform>().position=tempPos;
        }
        else 
        {
            //spawn aqua sphere bumpet
            if (UnityEngine.Random.Range(0, 15)==0)  
            {
                GameObject aquaSphereBumper=Instantiate(inv.Bumper, tempPos, Quaternion.identity);
                aquaSphereBumper.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
                aquaSphereBumper.transform.eulerAngles=tempRot;
                aquaSphereBumper.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
                aquaSphereBumper.transform.GetComponent<RectTransform>().position=tempPos;
            }
            else 
            {
                if (randomPickInt<=90) 
                {
                    GameObject CircleBumper=Instantiate(inv.circleBumper, tempPos, Quaternion.identity);
                    CircleBumper.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
                    CircleBumper.transform.eulerAngles=tempRot;
                    CircleBumper.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
                    CircleBumper.transform.GetComponent<RectTransform>().position=tempPos;
                } 
                else if (randomPickInt<=95) 
                {
                    GameObject increaseFishSizeBumper=Instantiate(inv.increaseFishSizeBumper, tempPos, Quaternion.identity);
                    increaseFishSizeBumper.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
                    increaseFishSizeBumper.transform.eulerAngles=tempRot;
                    increaseFishSizeBumper.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
                    increaseFishSizeBumper.transform.GetComponent<RectTransform>().position=tempPos;
                }
                else if (randomPickInt<=100) 
                {
                    GameObject increaseFishSizeBumper=Instantiate(inv.decreaseFishSizeBumper, tempPos, Quaternion.identity);
                    increaseFishSizeBumper.transform.SetParent(inv.referenceToFishingMinigameGUIBumpers.transform);
                    increaseFishSizeBumper.transform.eulerAngles=tempRot;
                    increaseFishSizeBumper.GetComponent<RectTransform>().localScale=new Vector3(randomScale, randomScale, 1);
                    increaseFishSizeBumper.transform.GetComponent<RectTransform>().position=tempPos;
                }
                
            }
        }
    }

    /// <summary>
    /// num selects one of the five reward name fields (0 to 4) and shows the matching item sprite
    /// in that catcher slot.
    /// </summary>
    public void SetBottomCatchImage(int num) 
    {
        Sprite[] icons=inv.referenceIconAtlas_itemSpritesInventory;

        // All five names are logged on every call, so the five calls in StartFishingMinigame print
        // 25 lines.
        Debug.Log("Set Bottom Catch Image -> 0 -> "+inv.fishingMinigameBottomReward0Name);
        Debug.Log("Set Bottom Catch Image -> 1 -> "+inv.fishingMinigameBottomReward1Name);
        Debug.Log("Set Bottom Catch Image -> 2 -> "+inv.fishingMinigameBottomReward2Name);
        Debug.Log("Set Bottom Catch Image -> 3 -> "+inv.fishingMinigameBottomReward3Name);
        Debug.Log("Set Bottom Catch Image -> 4 -> "+inv.fishingMinigameBottomReward4Name);
        Sprite tempSprite=null;
        if (num==0) 
        {
            // Single throws if no sprite, or more than one, in the item atlas has this name. Every
            // name must match exactly one sprite.
            tempSprite=icons.Single(s=>s.name==inv.fishingMinigameBottomReward0Name);
        }
        else if (num==1) 
        {
            tempSprite=icons.Single(s=>s.name==inv.fishingMinigameBottomReward1Name);
        }
        else if (num==2) 
        {
            tempSprite=icons.Single(s=>s.name==inv.fishingMinigameBottomReward2Name);
        }
        else if (num==3) 
        {
            tempSprite=icons.Single(s=>s.name==inv.fishingMinigameBottomReward3Name);
        }
        else if (num==4) 
        {
            tempSprite=icons.Single(s=>s.name==inv.fishingMinigameBottomReward4Name);
        }

        // Writes to the num-th catcher's first child, on the first SpriteRenderer found there or
        // below it. If num is outside 0 to 4, tempSprite stays null and the sprite is cleared.
        inv.referenceToFishingMinigameGUICatchers.transform.GetChild(num).transform.GetChild(0).GetComponentInChildren<SpriteRenderer>().sprite=tempSprite;
    }
}
