/*
 * Handles a bomb dropped over the shipping bin: one unit leaves the inventory stack and a matching
 * "Live" item is spawned at a fixed world point, with a drop sound. It also spawns firework
 * effects, either at once or after a delay. It runs one-shot boss spawn cutscenes, each guarded by
 * its own completed flag so it fires once until that flag is cleared. The two-stage cave cutscene
 * moves the player and chosen NPCs into a zone, then a timed coroutine hangs a prop, starts an
 * avalanche through the avalanche fields and UpdateWeather, and spawns a spider boss. Separately,
 * it exposes four fixed delay multipliers through read-only getters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using TMPro;
using UnityEngine.UI;
using KinematicCharacterController;
using Pathfinding;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Effect prefab that SpawnFireworkAtPos instantiates; nothing in this file assigns it, and
    /// Instantiate throws if it is null.
    /// </summary>
    public GameObject TinyBombExplosionAndFireworks;

    /// <summary>
    /// Read only to decide whether each boss spawn also shows the "Reduced Boss HP." popup; no HP
    /// value is changed in this file.
    /// </summary>
    public bool BirthdayBuff_ReducedBossHP;

    /// <summary>
    /// Takes one unit from the held stack d and spawns the matching live item. The item type is
    /// picked by matching substrings of d.itemName. An unmatched name still costs a unit and plays
    /// the drop sound, but spawns nothing.
    /// </summary>
    public void DropLiveBombOverShippingBin(ItemData d){
        clickDelayCounter=-50;
        int reducedamt = 1;
        // Always removes exactly one unit and then refreshes the stack label, so the label shows
        // the new count. For example, a stack of 3 shows "2".
        d.stackAmt -= reducedamt;
        d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        // Once the stack reaches zero or below, the held state is cleared and the slot object is
        // destroyed. Unity defers Destroy to the end of the frame, so the reads of d.itemName
        // below still work.
        if (d.stackAmt <= 0)
        {
            SetAsNotItemIsPickedUp();
            Destroy(d.gameObject);
        }

        // One fixed world point serves as both the facing target and the spawn position for every
        // bomb type.
        Vector3 spawnV3 = new Vector3(88.44f,11.49f,30.32f);
        RotateTowardsObjectV3(spawnV3);   

        // The checks run in order and the first match wins. Most use Contains, so any name holding
        // the key phrase matches: "Tiny Bomb" takes this branch before the plainer bomb tests are
        // reached.
        if(d.itemName.Contains("Tiny Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Tiny Bomb"), spawnV3, Quaternion.identity);
            // The live copy gets a "Live " prefixed itemName and a stack of 1. The GameObject
            // itself keeps the inventory name, so "Tiny Bomb" spawns an object named "Tiny Bomb"
            // whose ItemData reads "Live Tiny Bomb".
            item.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;
        }else if(d.itemName.Equals("Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;
        }else if(d.itemName.Contains("Fast Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Fast Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Fast Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;
        }else if(d.itemName.Contains("Magic Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Magic Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Magic Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;
        }else if(d.itemName.Contains("Firework")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Firework"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Firework";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Magnetic Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Magnetic Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Magnetic Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Dynamite") && !d.itemName.Contains("Magnetic Dynamite")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Dynamite"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Ice Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Ice Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Ice Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Star Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Star Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Star Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Soil Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Soil Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Soil Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Cake Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Cake Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Cake Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Egg Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Egg Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Egg Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Enchanted Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Enchanted Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Enchanted Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Sticky Bomb")){
            // Sticky bombs are pushed 0.01 to 0.05 units toward negative z. They are parented to
            // the collider held in Cachedhit instead of the scene data object, so they follow that
            // object's transform.
            Vector3 tempSpawnPos= spawnV3;
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Sticky Bomb"), tempSpawnPos + new Vector3(0, 0, -UnityEngine.Random.Range(0.01f, 0.05f)), Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Sticky Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = Cachedhit.collider.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Cherry Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Cherry Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Cherry Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Toxic Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Toxic Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Toxic Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Plastic Explosive")){
            // Same placement as the sticky bomb: a small random negative-z offset and a parent
            // taken from Cachedhit's collider.
            Vector3 tempSpawnPos=spawnV3;
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Plastic Explosive"), tempSpawnPos + new Vector3(0, 0, -UnityEngine.Random.Range(0.01f, 0.05f)), Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Plastic Explosive";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = Cachedhit.collider.transform;
            item.name = d.itemName;            
        }if(d.itemName.Contains("Magnetic Dynamite")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Magnetic Dynamite"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Magnetic Dynamite";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Offtune Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Offtune Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Offtune Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Spooky Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Spooky Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Spooky Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Time Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Time Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Time Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Menacing Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Menacing Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Menacing Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;            
        }else if(d.itemName.Contains("Golden Bomb")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Golden Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Golden Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;
            // The golden bomb also gets a visual explosion object parented to the live item, so it
            // moves with the item and is destroyed along with it.
            GameObject visualExplosion = Instantiate(bombExplosion_GoldenBomb, spawnV3, Quaternion.identity);
            visualExplosion.transform.SetParent(item.transform);
        }else if(d.itemName.Contains("Nuclear")){
            GameObject item = (GameObject)Instantiate(Spawn.Load("Items/Live Nuclear Bomb"), spawnV3, Quaternion.identity);
            item.transform.GetComponent<ItemData>().itemName = "Live Nuclear Bomb";
            item.transform.GetComponent<ItemData>().stackAmt = 1;
            item.transform.parent = referenceToSceneData.transform;
            item.name = d.itemName;           
        }

        // Runs on every call, including when no branch spawned anything.
        referenceAudioScript.PlaySFX("Drop Item On Ground");
    }

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine. It waits delayTime seconds (0.5 by
    /// default) and then spawns one firework at the position passed in.
    /// </summary>
    public IEnumerator SpawnFireworkAtPos_Delay(Vector3 customV3_Temp, float delayTime=0.5f){
        yield return new WaitForSeconds(delayTime);        
        SpawnFireworkAtPos(customV3_Temp);
    }

    public void SpawnFireworkAtPos(Vector3 customV3_Temp){
        // Jitters x and z by up to 0.1 each way and raises y by 0.5. A call at (5,0,5) lands
        // anywhere from (4.9,0.5,4.9) to (5.1,0.5,5.1).
        Vector3 randomizedSpawnPointPercised = customV3_Temp + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f),  0.5f , UnityEngine.Random.Range(-0.1f, 0.1f)); 
        Instantiate(TinyBombExplosionAndFireworks,  randomizedSpawnPointPercised, Quaternion.identity);
        // The sound is placed at the same jittered point as the effect, so the audio source
        // matches the visual.
        referenceAudioScript.PlaySFX("Firework", randomizedSpawnPointPercised);
    }


    /// <summary>
    /// One-shot guards for the four boss cutscenes. Each StartCutscene method sets its flag, and
    /// nothing in this file resets them.
    /// </summary>
    public bool completed_Cutscene_SpawnSquidBoss;
    public bool completed_Cutscene_SpawnSlimeBoss;
    public bool completed_Cutscene_SpawnLavaCrabBoss;
    public bool completed_Cutscene_SpawnOgreBoss;

    /// <summary>
    /// Does nothing if already completed. Otherwise it plays the boss song and spawns an aggressive
    /// Squid Boss in front of the player under the enemies container, then marks the cutscene done.
    /// </summary>
    public void StartCutscene_SpawnSquidBoss(){
        if(!completed_Cutscene_SpawnSquidBoss){
            referenceAudioScript.PlaySong(42);
            float randomRadius = 2f;
            // Offset is x in [-2,2] and z in [4,8], since the random z in [-2,2] has 6 added. A
            // player at (10,0,10) with rolls 1 and -1 gives (11,0,15).
            Vector3 spawnPosV3= playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
            GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Squid Boss") as GameObject, spawnPosV3, Quaternion.identity);
            newE.GetComponent<enemyStats>().aggressive = true;
            newE.name = "Squid Boss";
            newE.transform.parent = enemiesInSceneReference.transform;
            // The flag is set only after the spawn, so an exception while spawning leaves the
            // cutscene free to run again.
            completed_Cutscene_SpawnSquidBoss=true;
            
            if(BirthdayBuff_ReducedBossHP){
                addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
            }
        }

    }

    /// <summary>
    /// Same flow as the squid boss with a different song and prefab, and the same spawn window of x
    /// in [-2,2] and z in [4,8] relative to the player.
    /// </summary>
    public void StartCutscene_SpawnSlimeBoss(){
        if(!completed_Cutscene_SpawnSlimeBoss){
            referenceAudioScript.PlaySong(41);
            float randomRadius = 2f;
            Vector3 spawnPosV3= playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
            GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Slime Boss") as GameObject, spawnPosV3, Quaternion.identity);
            newE.GetComponent<enemyStats>().aggressive = true;
            newE.name = "Slime Boss";
            newE.transform.parent = enemiesInSceneReference.transform;
            completed_Cutscene_SpawnSlimeBoss=true;

            if(BirthdayBuff_ReducedBossHP){
                addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
            }
        }

    }


    /// <summary>
    /// Same flow as the other boss cutscenes, but the spawn also adds 0.922 to y, so the crab
    /// appears above the player's height.
    /// </summary>
    public void StartCutscene_SpawnLavaCrabBoss(){
        if(!completed_Cutscene_SpawnLavaCrabBoss){
            referenceAudioScript.PlaySong(43);
            float randomRadius = 2f;
            Vector3 spawnPosV3= playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),
                                                        0.922f,  UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
            GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Lava Crab Boss") as GameObject, spawnPosV3, Quaternion.identity);
            newE.GetComponent<enemyStats>().aggressive = true;
            newE.name = "Lava Crab Boss";
            newE.transform.parent = enemiesInSceneReference.transform;
            completed_Cutscene_SpawnLavaCrabBoss=true;

            if(BirthdayBuff_ReducedBossHP){
                addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
            }
        }

    }

    /// <summary>
    /// Same flow and spawn window as the squid and slime cutscenes, with the ogre's song and
    /// prefab.
    /// </summary>
    public void StartCutscene_SpawnOgreBoss(){
        if(!completed_Cutscene_SpawnOgreBoss){
            referenceAudioScript.PlaySong(44);
            float randomRadius = 2f;
            Vector3 spawnPosV3= playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
            GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Ogre Boss") as GameObject, spawnPosV3, Quaternion.identity);
            newE.GetComponent<enemyStats>().aggressive = true;
            newE.name = "Ogre Boss";
            newE.transform.parent = enemiesInSceneReference.transform;
            completed_Cutscene_SpawnOgreBoss=true;

            if(BirthdayBuff_ReducedBossHP){
                addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
            }
        }

    }

    /// <summary>
    /// Avalanche settings. IE_Cutscene_BriannaLost4 writes all five fields together and then calls
    /// UpdateWeather.
    /// </summary>
    public bool avalancheIsOn;
    /// <summary>
    /// Read twice by IE_Cutscene_BriannaLost4: once to choose the hanging prop and once to choose
    /// which spider boss can spawn.
    /// </summary>
    public bool completed_DefeatedSpiderBoss;
    public int avalancheCounter;
    public int avalancheCounterLength;
    public int avalancheStrength;
    public int avalancheType;
    
    /// <summary>
    /// Fixed delay multipliers. Haste (6) is below the baseline (11), while Chilled (23) and Slowed
    /// (21) are above it. The fields are private, so other code reads them only through the getters
    /// below.
    /// </summary>
    private int BaseLineDelayLengthMultiplier = 11;
    private int Haste_BaseLineDelayLengthMultiplier = 6;
    private int Chilled_BaseLineDelayLengthMultiplier = 23;
    private int Slowed_BaseLineDelayLengthMultiplier = 21; 
    public int Return_BaseLineDelayLengthMultiplier(){ 
        return BaseLineDelayLengthMultiplier;
    }
    public int Return_Haste_BaseLineDelayLengthMultiplier(){
        return Haste_BaseLineDelayLengthMultiplier;
    }
    public int Return_Chilled_BaseLineDelayLengthMultiplier(){
        return Chilled_BaseLineDelayLengthMultiplier;
    }
    public int Return_Slowed_BaseLineDelayLengthMultiplier(){
        return Slowed_BaseLineDelayLengthMultiplier;
    }
    public bool completed_Cutscene_BriannaLost3;
    public bool completed_Cutscene_BriannaLost4;
    /// <summary>
    /// Does nothing if already completed. Otherwise it puts the game into dialog, places the player
    /// at a fixed point facing down, moves Naomi, Rufus and Roger into the cave zone facing
    /// rotation 0, and queues Roger's dialog with the player. It then plays the song and fades the
    /// screen.
    /// </summary>
    public void StartCutscene_BriannaLost3(){
        if(!completed_Cutscene_BriannaLost3){
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog=true;
            MakeItSoNPCCantWalk();
            InACutscene = true; 
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(139.65f, 50.0f, 44.67f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);//should face down
            MakeItSoNPCCanWalk("Naomi");
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Roger");

            // Chained rare rolls: int Range excludes its max, so the first hits with chance
            // 1/1000. Each later roll runs only if every earlier one missed, so Quinn's chance is
            // 999/1000 × 1/10000, and at most one extra NPC joins.
            if (UnityEngine.Random.Range(0, 1000) == 0){
                MakeItSoNPCCanWalk("Kyuri");
                MakeNPCSwitchToZone("Kyuri", "Spider Caves Generated10 Zone", new Vector3(132.41f, 51.98f, 49.93f));
            } else if (UnityEngine.Random.Range(0, 10000) == 0){
                MakeItSoNPCCanWalk("Quinn");
                MakeNPCSwitchToZone("Quinn", "Spider Caves Generated10 Zone", new Vector3(132.41f, 51.98f, 49.93f));
            } else if (UnityEngine.Random.Range(0, 100000) == 0){
                MakeItSoNPCCanWalk("Charlotte");
                MakeNPCSwitchToZone("Charlotte", "Spider Caves Generated10 Zone", new Vector3(132.41f, 51.98f, 49.93f));
            } else if (UnityEngine.Random.Range(0, 1000000) == 0){
                MakeItSoNPCCanWalk("Guma");
                MakeNPCSwitchToZone("Guma", "Spider Caves Generated10 Zone", new Vector3(132.41f, 51.98f, 49.93f));
            }





            MakeNPCSwitchToZone("Naomi", "Spider Caves Generated10 Zone", new Vector3(142.92f, 51.02f, 46.10f));
            MakeNPCSwitchToZone("Rufus", "Spider Caves Generated10 Zone", new Vector3(141.736f, 50.5f, 45.570f)); 
            MakeNPCSwitchToZone("Roger", "Spider Caves Generated10 Zone", new Vector3(141.03f, 50.0f, 44.65f)); 
            // Roger's wander target equals the point he was just placed at, so the dialog trigger
            // can fire from where he already stands.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(141.03f, 50.0f, 44.65f), 50106);

            // Each lookup result is used without a null check. If one of these NPCs is not found,
            // the next line throws before the song, flags and fade run.
            NPCStats naomiRef = ReturnNPCStatsOfSpecificNPC("Naomi");
            naomiRef.animationRef.rotateTo = 0;
            naomiRef.animationRef.AlignRotation();
            NPCStats rufusRef = ReturnNPCStatsOfSpecificNPC("Rufus");
            rufusRef.animationRef.rotateTo = 0;            
            rufusRef.animationRef.AlignRotation();
            NPCStats rogerRef = ReturnNPCStatsOfSpecificNPC("Roger");
            rogerRef.animationRef.rotateTo = 0;
            rogerRef.animationRef.AlignRotation();
            
            referenceAudioScript.PlaySong(66);
            // Both flags are set near the end, after all NPC setup, so a failure earlier leaves
            // the cutscene repeatable.
            completed_Cutscene_BriannaLost3 = true;
            In_Cutscene_BriannaLost3 = true;
            FadeScreenOffThenOnForCutscene();
        }
    }



    /// <summary>
    /// Set true when the third cutscene starts. Nothing in this file clears it.
    /// </summary>
    public bool In_Cutscene_BriannaLost3;


    public GameObject HorseHangingFromCeilingPrefab;
    public GameObject HorseHangingFromCeiling2Prefab;
    public GameObject RoosterHangingFromCeilingPrefab;

    /// <summary>
    /// StartCoroutine runs the coroutine only up to its first wait, so the flag below is set before
    /// anything spawns. A second call during that first second is ignored.
    /// </summary>
    public void StartCutscene_BriannaLost4(){
        if(!completed_Cutscene_BriannaLost4){
            StartCoroutine(IE_Cutscene_BriannaLost4());
            completed_Cutscene_BriannaLost4=true;
        }
    }

    /// <summary>
    /// Timeline after the start: at 1s a hanging prop appears, at 4s the avalanche begins, and at
    /// 11s a spider boss spawns.
    /// </summary>
    public IEnumerator IE_Cutscene_BriannaLost4(){
        yield return new WaitForSeconds(1f);
        if(completed_DefeatedSpiderBoss){
            // Int Range over [0,3) gives 0, 1 or 2, so each of the three hanging prefabs has a 1/3
            // chance. They are placed at this object's position, raised 0 to 1 on y and pushed 0.1
            // on z.
            int randomHorseChance = UnityEngine.Random.Range(0, 3);
            if(randomHorseChance == 0){
                Instantiate(HorseHangingFromCeilingPrefab, transform.position + new Vector3(0,UnityEngine.Random.Range(0,1f), 0.1f), Quaternion.identity).transform.SetParent(toBeDestroyedReference.transform);
            }else if(randomHorseChance == 1){
                Instantiate(HorseHangingFromCeiling2Prefab, transform.position + new Vector3(0,UnityEngine.Random.Range(0,1f), 0.1f), Quaternion.identity).transform.SetParent(toBeDestroyedReference.transform);
            }else if(randomHorseChance == 2){
                Instantiate(RoosterHangingFromCeilingPrefab, transform.position + new Vector3(0,UnityEngine.Random.Range(0,1f), 0.1f), Quaternion.identity).transform.SetParent(toBeDestroyedReference.transform);
            }
        }else{
            // Before the spider boss is beaten, the Brianna prop appears near the player instead:
            // x within ±1, y from 0 to 1, z +3.5.
            Instantiate(BriannaHangingFromCeilingHelpPrefab, playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-1f,1f),UnityEngine.Random.Range(0,1f), 3.5f), Quaternion.identity).transform.SetParent(toBeDestroyedReference.transform);
        }
        yield return new WaitForSeconds(3f);
        referenceAudioScript.PlaySong(40);
        avalancheIsOn = true;
        avalancheCounter = 0;
        // The counter restarts at 0 with a length of 1200 and strength 2 before UpdateWeather
        // applies them.
        avalancheCounterLength=1200;
        avalancheStrength=2;
        avalancheType = 10; // 10 is avalanche and 11 is sandstorm
        UpdateWeather();


        yield return new WaitForSeconds(7f);
        if(completed_DefeatedSpiderBoss){
            // After the boss is beaten, a roll of 0 in [0,50), a 1/50 chance, spawns the
            // Cataclysmic variant. Any other roll spawns the Noxious spider.
            int randomChance_BossSpawn = UnityEngine.Random.Range(0,50);//its a variation of the Apocalyptic spider that refuses to die
            if(randomChance_BossSpawn == 0){
                float randomRadius = 2f;
                // Unlike the other bosses, the spawn centres on a fixed world point: x within ±2
                // and z plus 4 to 8. Rolls of 0 and 0 give (64.51,0,8.93).
                Vector3 spawnPosV3= new Vector3(64.51f, 0.0f, 2.93f) + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
                GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Apocalyptic Spider Boss") as GameObject, spawnPosV3, Quaternion.identity);
                enemyStats statsRef = newE.GetComponent<enemyStats>();
                statsRef.enemyName = "Cataclysmic Spider"; 
                statsRef.aggressive = true;
                // Both spider variants share the GameObject name "Spider Boss" and differ only in
                // prefab and enemyName.
                newE.name = "Spider Boss";
                newE.GetComponentInChildren<enemyAnimation>().ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special6);
                newE.GetComponentInChildren<enemyAnimation>().aiStateCounter = 0; //starttimer for animation
                // Starting the special AI state with its counter at 0 and forcing frame 99
                // requires the sprites array to hold at least 100 entries, or this line throws.
                newE.GetComponentInChildren<enemyAnimation>().spriteRendererReference.sprite = newE.GetComponentInChildren<enemyAnimation>().sprites[99];
                // The child PolygonCollider2D is switched on explicitly as part of the spawn
                // setup.
                newE.GetComponentInChildren<PolygonCollider2D>().enabled = true;
                newE.transform.SetParent(enemiesInSceneReference.transform);

                if(BirthdayBuff_ReducedBossHP){
                    addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
                }
            }else{
                float randomRadius = 2f;
                Vector3 spawnPosV3= new Vector3(64.51f, 0.0f, 2.93f) + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
                GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Spider Boss") as GameObject, spawnPosV3, Quaternion.identity);
                enemyStats statsRef = newE.GetComponent<enemyStats>();
                statsRef.enemyName = "Noxious Spider";
                statsRef.aggressive = true;
                newE.name = "Spider Boss";
                newE.GetComponentInChildren<enemyAnimation>().ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special6);
                newE.GetComponentInChildren<enemyAnimation>().aiStateCounter = 0; //starttimer for animation
                newE.GetComponentInChildren<enemyAnimation>().spriteRendererReference.sprite = newE.GetComponentInChildren<enemyAnimation>().sprites[99];
                newE.GetComponentInChildren<PolygonCollider2D>().enabled = true;
                newE.transform.SetParent(enemiesInSceneReference.transform);

                if(BirthdayBuff_ReducedBossHP){
                    addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
                }
            }
        }else{
            // Before the spider boss is beaten, only the Noxious spider can spawn, with the same
            // position window and animation setup as above.
            float randomRadius = 2f;
            Vector3 spawnPosV3= new Vector3(64.51f, 0.0f, 2.93f) + new Vector3(UnityEngine.Random.Range(-1f * randomRadius, randomRadius),0,UnityEngine.Random.Range(-1f * randomRadius, randomRadius)+6);
            GameObject newE = Instantiate(Spawn.Load("Creatures/Enemies/Spider Boss") as GameObject, spawnPosV3, Quaternion.identity);
            enemyStats statsRef = newE.GetComponent<enemyStats>();
            statsRef.enemyName = "Noxious Spider";
            statsRef.aggressive = true;
            newE.name = "Spider Boss";
            newE.GetComponentInChildren<enemyAnimation>().ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special6);
            newE.GetComponentInChildren<enemyAnimation>().aiStateCounter = 0; //starttimer for animation
            newE.GetComponentInChildren<enemyAnimation>().spriteRendererReference.sprite = newE.GetComponentInChildren<enemyAnimation>().sprites[99];
            newE.GetComponentInChildren<PolygonCollider2D>().enabled = true;
            newE.transform.SetParent(enemiesInSceneReference.transform);          

            if(BirthdayBuff_ReducedBossHP){
                addPopUpToList( "Birthday", 1, true, "Reduced Boss HP.", true, 215);
            }
        }
    }




    /// <summary>
    /// Prop used by IE_Cutscene_BriannaLost4 before the spider boss is beaten; nothing in this file
    /// assigns it.
    /// </summary>
    public GameObject BriannaHangingFromCeilingHelpPrefab;


    //audio



    public GameObject bombExplosion_GoldenBomb;

}
