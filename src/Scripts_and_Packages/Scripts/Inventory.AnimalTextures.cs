/*
 * Builds lookup tables that map numeric texture IDs to resource path strings for the player models
 * and for each farm animal (cow, bull, calf, chicken, rooster, chick), then fills parallel
 * Texture2D arrays by passing each non-null path to Spawn.Load at the same index. For each animal,
 * the *TexturePaths_Setup method must run before its *LoadAllTextures_Setup counterpart, because
 * the loader walks the path array and reads its Length. The loader also reallocates its storage
 * array on every call. The same part of the class also handles discarding the item held on the
 * cursor, resetting quest progress, and keeping the enemy health bar pointed at whichever enemy is
 * currently fighting. It ends with the coroutines that time the opening truck cutscene.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using TMPro;

using MoreMountains.Tools;
using MoreMountains.Feedbacks;

using System.Linq;

using Steamworks;
using IngameDebugConsole;
using LeTai.Asset.TranslucentImage.Demo;

//New Input System
//New Input System

using Pathfinding;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Fills playerMaleTexturePaths by calling the range helpers in sequence, with tempFilePath
    /// switched between the Male and Female folders before each group. The array has 25000 slots,
    /// so any starting number plus its span must stay below that or the write throws. Slots that no
    /// call touches stay null.
    /// </summary>
    public void PlayerMale_TexturePaths_Setup()
    {
        string tempFilePath = "Player Textures";
        // Every call replaces the whole table, so IDs written by an earlier call do not survive a
        // rerun.
        playerMaleTexturePaths = new string[25000];

        tempFilePath = "Player Textures/Male/";

        // IDs 0 and 2000 both get the same Male "0" path, so two different IDs resolve to one
        // asset.
        playerMaleTexturePaths[0] = tempFilePath + "0";

        // The male helpers take a first ID, a count and a folder; how many slots each writes past
        // the first ID is decided inside those helpers.
        LoadMaleTextures_Manually(1000, 53, tempFilePath);
        playerMaleTexturePaths[2000] = tempFilePath + "0";
        LoadMaleTextures_Manually(3400, 42, tempFilePath);
        LoadMaleTextures_Manually(3500, 42, tempFilePath);

        tempFilePath = "Player Textures/Female/";

        // Female ranges go through a separate helper with an extra argument of 600. Several female
        // starting IDs (3400, 3500, 13000 to 13550, 15000 to 15550) repeat male starting IDs used
        // earlier in this method, so the final contents of those slots depend on the call order.
        LoadMaleTextures_Manually_ButFemale(3000, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3050, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3100, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3150, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3200, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3250, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3300, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3350, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3400, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3450, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3500, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(3550, 42, tempFilePath, 600);

        tempFilePath = "Player Textures/Male/";

        // From here on, the male groups are laid out in blocks of 1000, and the sub-variants sit
        // 50 apart inside a block (for example 11000, 11050 … 11300).
        LoadMaleTextures_Manually(5000, 55, tempFilePath);
        LoadMaleTextures_Manually(6000, 5, tempFilePath);
        LoadMaleTextures_Manually(7000, 54, tempFilePath);
        LoadMaleTextures_Manually(8000, 53, tempFilePath);
        LoadMaleTextures_Manually(8100, 53, tempFilePath);
        LoadMaleTextures_Manually(9000, 53, tempFilePath);
        LoadMaleTextures_Manually(10000, 32, tempFilePath);
        LoadMaleTextures_Manually(11000, 28, tempFilePath);
        LoadMaleTextures_Manually(11050, 2, tempFilePath);
        LoadMaleTextures_Manually(11100, 2, tempFilePath);
        LoadMaleTextures_Manually(11150, 2, tempFilePath);
        LoadMaleTextures_Manually(11200, 2, tempFilePath);
        LoadMaleTextures_Manually(11250, 2, tempFilePath);
        LoadMaleTextures_Manually(11300, 2, tempFilePath);
        LoadMaleTextures_Manually(12000, 22, tempFilePath);
        LoadMaleTextures_Manually(12250, 2, tempFilePath);
        LoadMaleTextures_Manually(13000, 43, tempFilePath);
        LoadMaleTextures_Manually(13050, 43, tempFilePath);
        LoadMaleTextures_Manually(13100, 43, tempFilePath);
        LoadMaleTextures_Manually(13150, 43, tempFilePath);
        LoadMaleTextures_Manually(13200, 43, tempFilePath);
        LoadMaleTextures_Manually(13250, 43, tempFilePath);
        LoadMaleTextures_Manually(13300, 43, tempFilePath);
        LoadMaleTextures_Manually(13350, 43, tempFilePath);
        LoadMaleTextures_Manually(13400, 43, tempFilePath);
        LoadMaleTextures_Manually(13450, 43, tempFilePath);
        LoadMaleTextures_Manually(13500, 43, tempFilePath);
        LoadMaleTextures_Manually(13550, 43, tempFilePath);

        tempFilePath = "Player Textures/Female/";

        LoadMaleTextures_Manually_ButFemale(13000, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13050, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13100, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13150, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13200, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13250, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13300, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13350, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13400, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13450, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13500, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(13550, 43, tempFilePath, 600);

        tempFilePath = "Player Textures/Male/";

        // Hair and face IDs in the 14000 block use their own helper rather than
        // LoadMaleTextures_Manually.
        LoadMaleTextures_ManuallyHairFace(14000, 29, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14050, 2, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14100, 2, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14150, 2, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14200, 2, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14250, 2, tempFilePath);
        LoadMaleTextures_ManuallyHairFace(14300, 2, tempFilePath);

        LoadMaleTextures_Manually(15000, 43, tempFilePath);
        LoadMaleTextures_Manually(15050, 43, tempFilePath);
        LoadMaleTextures_Manually(15100, 43, tempFilePath);
        // The 15150 range is routed through a different helper than its neighbours in the 15000 to
        // 15550 run.
        LoadMaleTextures_Manually_REMOVED(15150, 43, tempFilePath);
        LoadMaleTextures_Manually(15200, 43, tempFilePath);
        LoadMaleTextures_Manually(15250, 43, tempFilePath);
        LoadMaleTextures_Manually(15300, 43, tempFilePath);
        LoadMaleTextures_Manually(15350, 43, tempFilePath);
        LoadMaleTextures_Manually(15400, 43, tempFilePath);
        LoadMaleTextures_Manually(15450, 43, tempFilePath);
        LoadMaleTextures_Manually(15500, 43, tempFilePath);
        LoadMaleTextures_Manually(15550, 43, tempFilePath);

        tempFilePath = "Player Textures/Female/";

        LoadMaleTextures_Manually_ButFemale(15000, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15050, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15100, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15150, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15200, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15250, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15300, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15350, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15400, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15450, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15500, 43, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(15550, 43, tempFilePath, 600);

        tempFilePath = "Player Textures/Male/";

        LoadMaleTextures_Manually(18000, 54, tempFilePath);
        LoadMaleTextures_Manually(19000, 53, tempFilePath);
        // 21000 with a count of 84 is the widest male range in this table.
        LoadMaleTextures_Manually(21000, 84, tempFilePath);

        tempFilePath = "Player Textures/Female/";

        // Female 22000 to 22550 ranges have no male counterparts in this method.
        LoadMaleTextures_Manually_ButFemale(22000, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22050, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22100, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22150, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22200, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22250, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22300, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22350, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22400, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22450, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22500, 42, tempFilePath, 600);
        LoadMaleTextures_Manually_ButFemale(22550, 42, tempFilePath, 600);

        tempFilePath = "Player Textures/Male/";
    }

    /// <summary>
    /// Loads every cow texture whose path was set by CowTexturePaths_Setup, which must already have
    /// run, or CowTexturePaths is null and reading its Length throws.
    /// </summary>
    public void CowLoadAllTextures_Setup()
    {
        // Sized the same as CowTexturePaths (30000), so every path index is also a valid storage
        // index.
        cowStorageTextureArray = new Texture2D[30000];

        // Scans all 30000 slots, even though only a few hundred hold paths.
        for (int i = 0; i < CowTexturePaths.Length; ++i)
        {
            if (CowTexturePaths[i] != null)
            {
                // Loading is synchronous, so every cow texture is loaded before this returns. The
                // "as" cast leaves the slot null if the loaded object is not a Texture2D, and null
                // slots are also what callers get for any ID that had no path.
                cowStorageTextureArray[i] = Spawn.Load(CowTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Writes amt+1 consecutive entries, from startingNumber to startingNumber+amt inclusive, each
    /// named after its own ID. For example (3000, 11, folder) fills 3000 to 3011, twelve slots,
    /// with folder+"3000" through folder+"3011".
    /// </summary>
    void LoadCowTextures_Manually(int startingNumber, int amt, string filePath)
    {
        // The loop bound amt+1 makes amt the offset of the last ID rather than the count.
        for (int i = 0; i < amt+1; i++)
        {
            // An ID at or past 30000 throws IndexOutOfRangeException, because CowTexturePaths has
            // exactly 30000 slots.
            CowTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Rebuilds CowTexturePaths from scratch. A texture ID is the array index, and the resource
    /// path is simply the folder followed by that ID, so the table records which IDs exist.
    /// </summary>
    public void CowTexturePaths_Setup()
    {
        string tempFilePath = "Animal Textures/Cow Textures/";
        // Reallocation drops any previous entries, so this must run before
        // CowLoadAllTextures_Setup every time the paths need rebuilding.
        CowTexturePaths = new string[30000];

        //Normal Cow
        CowTexturePaths[0] = tempFilePath + "0";
        // 3000 with offset 11 gives IDs 3000 to 3011.
        LoadCowTextures_Manually(3000, 11, tempFilePath);
        LoadCowTextures_Manually(5000, 6, tempFilePath);
        LoadCowTextures_Manually(6000, 11, tempFilePath);
        LoadCowTextures_Manually(7000, 26, tempFilePath);

        //FrakenCow
        LoadCowTextures_Manually(7100, 15, tempFilePath);

        //ZomboCow
        LoadCowTextures_Manually(8000, 12, tempFilePath);
        // 9000 with offset 27 gives IDs 9000 to 9027.
        LoadCowTextures_Manually(9000, 27, tempFilePath);

        //Golden Cow
        LoadCowTextures_Manually(10000, 6, tempFilePath);

        //Cowhulk Cow
        LoadCowTextures_Manually(11000, 14, tempFilePath);
        // Each Cowhulk variant group uses a base that steps by 50 (11050, 11100 … 11450). Each
        // group fills a 15-ID range in the 11000 block, two IDs in the 13000 block (for example
        // 13050 and 13051), and ranges in the 14000, 15000 and 16000 blocks at the same offset.
        LoadCowTextures_Manually(11050, 14, tempFilePath);
        // A single ID is set directly instead of calling the helper with offset 0, which would
        // write the same one slot.
        CowTexturePaths[13000] = tempFilePath + "13000";
        LoadCowTextures_Manually(13050, 1, tempFilePath);
        // 14050 with offset 14 covers 14050 to 14064, and 15050 with offset 13 covers 15050 to
        // 15063. These stay inside their 50-ID slots, so neighbouring variants do not overwrite
        // each other.
        LoadCowTextures_Manually(14050, 14, tempFilePath);
        LoadCowTextures_Manually(15050, 13, tempFilePath);
        LoadCowTextures_Manually(16050, 13, tempFilePath);

        LoadCowTextures_Manually(11100, 14, tempFilePath);
        LoadCowTextures_Manually(13100, 1, tempFilePath);
        LoadCowTextures_Manually(14100, 14, tempFilePath);
        LoadCowTextures_Manually(15100, 13, tempFilePath);
        LoadCowTextures_Manually(16100, 13, tempFilePath);

        LoadCowTextures_Manually(11150, 14, tempFilePath);
        LoadCowTextures_Manually(13150, 1, tempFilePath);
        LoadCowTextures_Manually(14150, 14, tempFilePath);
        LoadCowTextures_Manually(15150, 13, tempFilePath);
        LoadCowTextures_Manually(16150, 13, tempFilePath);

        LoadCowTextures_Manually(11200, 14, tempFilePath);
        LoadCowTextures_Manually(13200, 1, tempFilePath);
        LoadCowTextures_Manually(14200, 14, tempFilePath);
        LoadCowTextures_Manually(15200, 13, tempFilePath);
        LoadCowTextures_Manually(16200, 13, tempFilePath);

        LoadCowTextures_Manually(11250, 14, tempFilePath);
        LoadCowTextures_Manually(13250, 1, tempFilePath);
        LoadCowTextures_Manually(14250, 14, tempFilePath);
        LoadCowTextures_Manually(15250, 13, tempFilePath);
        LoadCowTextures_Manually(16250, 13, tempFilePath);

        LoadCowTextures_Manually(11300, 14, tempFilePath);
        LoadCowTextures_Manually(13300, 1, tempFilePath);
        LoadCowTextures_Manually(14300, 14, tempFilePath);
        LoadCowTextures_Manually(15300, 13, tempFilePath);
        LoadCowTextures_Manually(16300, 13, tempFilePath);

        LoadCowTextures_Manually(11350, 14, tempFilePath);
        LoadCowTextures_Manually(13350, 1, tempFilePath);
        LoadCowTextures_Manually(14350, 14, tempFilePath);
        LoadCowTextures_Manually(15350, 13, tempFilePath);
        LoadCowTextures_Manually(16350, 13, tempFilePath);

        LoadCowTextures_Manually(11400, 14, tempFilePath);
        LoadCowTextures_Manually(13400, 1, tempFilePath);
        LoadCowTextures_Manually(14400, 14, tempFilePath);
        LoadCowTextures_Manually(15400, 13, tempFilePath);
        LoadCowTextures_Manually(16400, 13, tempFilePath);

        LoadCowTextures_Manually(11450, 14, tempFilePath);
        LoadCowTextures_Manually(13450, 1, tempFilePath);
        LoadCowTextures_Manually(14450, 14, tempFilePath);
        LoadCowTextures_Manually(15450, 13, tempFilePath);
        LoadCowTextures_Manually(16450, 13, tempFilePath);

        // Fills 12029, 12030 and 12031 only.
        LoadCowTextures_Manually(12029, 2, tempFilePath);

        // These are the base-variant ranges at offset 0 of the 14000, 15000 and 16000 blocks,
        // matching 11000 and 13000 above.
        LoadCowTextures_Manually(14000, 14, tempFilePath);
        LoadCowTextures_Manually(15000, 13, tempFilePath);
        LoadCowTextures_Manually(16000, 13, tempFilePath);

        //Golden Cowhulk
        LoadCowTextures_Manually(17000, 18, tempFilePath);

        //Cowhulk Cow - Burnt poop
        CowTexturePaths[18000] = tempFilePath + "18000";
    }

    /// <summary>
    /// Same ID layout as CowTexturePaths_Setup, but BullTexturePaths pulls most of its paths from
    /// the cow folder. Only the 6000 to 6011 range points at the bull folder.
    /// </summary>
    public void BullTexturePaths_Setup()
    {
        // Bull IDs below 6000 resolve to the same files as the cow IDs with those numbers.
        string tempFilePath = "Animal Textures/Cow Textures/";
        BullTexturePaths = new string[30000];

        //Normal Bull
        BullTexturePaths[0] = tempFilePath + "0";
        LoadBullTextures_Manually(3000, 11, tempFilePath);
        LoadBullTextures_Manually(5000, 6, tempFilePath);

        // Switching the folder for just this range makes, for example, BullTexturePaths[6003]
        // equal "Animal Textures/Bull Textures/6003", while CowTexturePaths[6003] names the cow
        // folder.
        tempFilePath = "Animal Textures/Bull Textures/";
        LoadBullTextures_Manually(6000, 11, tempFilePath);

        //Normal Bull
        tempFilePath = "Animal Textures/Cow Textures/";
        // The folder is set back to cows here, so every later range, including 18000, reads from
        // the cow folder.
        LoadBullTextures_Manually(7000, 26, tempFilePath);

        //FrakenBull
        LoadBullTextures_Manually(7100, 15, tempFilePath);

        //ZomboBull
        LoadBullTextures_Manually(8000, 12, tempFilePath);
        LoadBullTextures_Manually(9000, 27, tempFilePath);

        //Golden Bull
        LoadBullTextures_Manually(10000, 6, tempFilePath);

        //Bullhulk Bull
        LoadBullTextures_Manually(11000, 14, tempFilePath);
        // Same 50-step variant grouping as the cow table, across the 11000 and 13000 to 16000
        // blocks.
        LoadBullTextures_Manually(11050, 14, tempFilePath);
        // A single ID is set directly, as in the cow table.
        BullTexturePaths[13000] = tempFilePath + "13000";
        LoadBullTextures_Manually(13050, 1, tempFilePath);
        LoadBullTextures_Manually(14050, 14, tempFilePath);
        LoadBullTextures_Manually(15050, 13, tempFilePath);
        LoadBullTextures_Manually(16050, 13, tempFilePath);

        LoadBullTextures_Manually(11100, 14, tempFilePath);
        LoadBullTextures_Manually(13100, 1, tempFilePath);
        LoadBullTextures_Manually(14100, 14, tempFilePath);
        LoadBullTextures_Manually(15100, 13, tempFilePath);
        LoadBullTextures_Manually(16100, 13, tempFilePath);

        LoadBullTextures_Manually(11150, 14, tempFilePath);
        LoadBullTextures_Manually(13150, 1, tempFilePath);
        LoadBullTextures_Manually(14150, 14, tempFilePath);
        LoadBullTextures_Manually(15150, 13, tempFilePath);
        LoadBullTextures_Manually(16150, 13, tempFilePath);

        LoadBullTextures_Manually(11200, 14, tempFilePath);
        LoadBullTextures_Manually(13200, 1, tempFilePath);
        LoadBullTextures_Manually(14200, 14, tempFilePath);
        LoadBullTextures_Manually(15200, 13, tempFilePath);
        LoadBullTextures_Manually(16200, 13, tempFilePath);

        LoadBullTextures_Manually(11250, 14, tempFilePath);
        LoadBullTextures_Manually(13250, 1, tempFilePath);
        LoadBullTextures_Manually(14250, 14, tempFilePath);
        LoadBullTextures_Manually(15250, 13, tempFilePath);
        LoadBullTextures_Manually(16250, 13, tempFilePath);

        LoadBullTextures_Manually(11300, 14, tempFilePath);
        LoadBullTextures_Manually(13300, 1, tempFilePath);
        LoadBullTextures_Manually(14300, 14, tempFilePath);
        LoadBullTextures_Manually(15300, 13, tempFilePath);
        LoadBullTextures_Manually(16300, 13, tempFilePath);

        LoadBullTextures_Manually(11350, 14, tempFilePath);
        LoadBullTextures_Manually(13350, 1, tempFilePath);
        LoadBullTextures_Manually(14350, 14, tempFilePath);
        LoadBullTextures_Manually(15350, 13, tempFilePath);
        LoadBullTextures_Manually(16350, 13, tempFilePath);

        LoadBullTextures_Manually(11400, 14, tempFilePath);
        LoadBullTextures_Manually(13400, 1, tempFilePath);
        LoadBullTextures_Manually(14400, 14, tempFilePath);
        LoadBullTextures_Manually(15400, 13, tempFilePath);
        LoadBullTextures_Manually(16400, 13, tempFilePath);

        LoadBullTextures_Manually(11450, 14, tempFilePath);
        LoadBullTextures_Manually(13450, 1, tempFilePath);
        LoadBullTextures_Manually(14450, 14, tempFilePath);
        LoadBullTextures_Manually(15450, 13, tempFilePath);
        LoadBullTextures_Manually(16450, 13, tempFilePath);

        // Fills 12029 to 12031.
        LoadBullTextures_Manually(12029, 2, tempFilePath);

        // Offset-0 ranges for the 14000, 15000 and 16000 blocks.
        LoadBullTextures_Manually(14000, 14, tempFilePath);
        LoadBullTextures_Manually(15000, 13, tempFilePath);
        LoadBullTextures_Manually(16000, 13, tempFilePath);

        //Golden Bullhulk
        LoadBullTextures_Manually(17000, 18, tempFilePath);

        //Bullhulk Bull - Burnt poop
        BullTexturePaths[18000] = tempFilePath + "18000";
    }

    /// <summary>
    /// Mirror of CowLoadAllTextures_Setup for bulls; it requires BullTexturePaths to be built
    /// first.
    /// </summary>
    public void BullLoadAllTextures_Setup()
    {
        // Matches BullTexturePaths' 30000 length so indices line up.
        bullStorageTextureArray = new Texture2D[30000];

        for (int i = 0; i < BullTexturePaths.Length; ++i)
        {
            if (BullTexturePaths[i] != null)
            {
                // An ID that was never given a path stays null here.
                bullStorageTextureArray[i] = Spawn.Load(BullTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Fills startingNumber to startingNumber+amt inclusive, amt+1 slots in all. For example (7100,
    /// 15) fills 7100 to 7115.
    /// </summary>
    void LoadBullTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt+1; i++)
        {
            BullTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Loads every calf texture listed in CalfTexturePaths, which must already be built.
    /// </summary>
    public void CalfLoadAllTextures_Setup()
    {
        // Reallocated on each call, so earlier loads are dropped and reloaded.
        calfStorageTextureArray = new Texture2D[30000];

        for (int i = 0; i < CalfTexturePaths.Length; ++i)
        {
            if (CalfTexturePaths[i] != null)
            {
                // The "as" cast leaves null for anything that is not a Texture2D.
                calfStorageTextureArray[i] = Spawn.Load(CalfTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Writes IDs startingNumber through startingNumber+amt inclusive into CalfTexturePaths.
    /// </summary>
    void LoadCalfTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt+1; i++)
        {
            CalfTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Calf IDs use the same block numbers as the cow table, but wider ranges in several blocks,
    /// and without the 50-step variant groups.
    /// </summary>
    public void CalfTexturePaths_Setup()
    {
        string tempFilePath = "Animal Textures/Calf Textures/";
        // Rebuilt from scratch, with 30000 slots.
        CalfTexturePaths = new string[30000];

        //Normal Calf
        CalfTexturePaths[0] = tempFilePath + "0";
        // 3000 with offset 18 covers 3000 to 3018, nineteen IDs, compared with twelve for cows.
        LoadCalfTextures_Manually(3000, 18, tempFilePath);
        LoadCalfTextures_Manually(5000, 6, tempFilePath);
        LoadCalfTextures_Manually(6000, 18, tempFilePath);
        LoadCalfTextures_Manually(7000, 26, tempFilePath);

        //FrakenCow
        LoadCalfTextures_Manually(7100, 15, tempFilePath);

        //ZomboCow
        LoadCalfTextures_Manually(8000, 18, tempFilePath);
        LoadCalfTextures_Manually(9000, 27, tempFilePath);

        //Golden Calf
        LoadCalfTextures_Manually(10000, 6, tempFilePath);

        //Calfhulk Calf
        LoadCalfTextures_Manually(11000, 18, tempFilePath);
        // Fills 12029 to 12031, the same three IDs used in the cow and bull tables.
        LoadCalfTextures_Manually(12029, 2, tempFilePath);
        // Only the base ID 13000 exists in the 13000 block for calves.
        CalfTexturePaths[13000] = tempFilePath + "13000";
        // Offset-0 ranges only; calves have no 14050-and-up variant ranges.
        LoadCalfTextures_Manually(14000, 18, tempFilePath);
        LoadCalfTextures_Manually(15000, 18, tempFilePath);
        LoadCalfTextures_Manually(16000, 18, tempFilePath);

        //Golden Cowhulk
        LoadCalfTextures_Manually(17000, 18, tempFilePath);

        //Cowhulk Cow - Burnt poop
        CalfTexturePaths[18000] = tempFilePath + "18000";
    }

    /// <summary>
    /// Loads all chicken textures listed in ChickenTexturePaths; the path setup must run first.
    /// </summary>
    public void ChickenLoadAllTextures_Setup()
    {
        // 30000 slots, matching ChickenTexturePaths.
        chickenStorageTextureArray = new Texture2D[30000];

        for (int i = 0; i < ChickenTexturePaths.Length; ++i)
        {
            if (ChickenTexturePaths[i] != null)
            {
                chickenStorageTextureArray[i] = Spawn.Load(ChickenTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Writes amt+1 chicken paths starting at startingNumber.
    /// </summary>
    void LoadChickenTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt+1; i++)
        {
            ChickenTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Chicken IDs are 0, 2000 to 2014, and eleven variant ranges in each of the 3000, 4000 and
    /// 5000 blocks.
    /// </summary>
    public void ChickenTexturePaths_Setup()
    {
        string tempFilePath = "Animal Textures/Chicken Textures/";
        // A fresh array drops every earlier entry.
        ChickenTexturePaths = new string[30000];

        // ID 0 gets its own single path outside any range.
        ChickenTexturePaths[0] = tempFilePath + "0";

        LoadChickenTextures_Manually(2000, 14, tempFilePath);

        // The loop runs with i from 0 to 10, giving starts 3000, 3050 … 3500 in each block. Each
        // range covers 15 IDs, for example 3500 to 3514. Because 15 is less than the 50-step
        // spacing, the ranges never overlap.
        for (int i = 0; i < 11; ++i)
        {
            // The three blocks use the same offset, so for any i they describe matching variants.
            LoadChickenTextures_Manually(3000 + (i * 50), 14, tempFilePath);
            LoadChickenTextures_Manually(4000 + (i * 50), 14, tempFilePath);
            LoadChickenTextures_Manually(5000 + (i * 50), 14, tempFilePath);
        }
    }

    /// <summary>
    /// Loads each rooster texture named in RoosterTexturePaths, which must be built first.
    /// </summary>
    public void RoosterLoadAllTextures_Setup()
    {
        roosterStorageTextureArray = new Texture2D[30000];

        for (int i = 0; i < RoosterTexturePaths.Length; ++i)
        {
            if (RoosterTexturePaths[i] != null)
            {
                roosterStorageTextureArray[i] = Spawn.Load(RoosterTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Writes IDs startingNumber through startingNumber+amt inclusive into RoosterTexturePaths.
    /// </summary>
    void LoadRoosterTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt+1; i++)
        {
            RoosterTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Rooster IDs are 0 plus six 15-ID ranges, each starting on a thousand (2000 to 2014 … 10000
    /// to 10014).
    /// </summary>
    public void RoosterTexturePaths_Setup()
    {
        string tempFilePath = "Animal Textures/Rooster Textures/";
        RoosterTexturePaths = new string[30000];

        // ID 0 is set on its own.
        RoosterTexturePaths[0] = tempFilePath + "0";

        // Offset 14 means 15 IDs per range.
        LoadRoosterTextures_Manually(2000, 14, tempFilePath);
        LoadRoosterTextures_Manually(3000, 14, tempFilePath);
        LoadRoosterTextures_Manually(5000, 14, tempFilePath);
        LoadRoosterTextures_Manually(7000, 14, tempFilePath);
        LoadRoosterTextures_Manually(9000, 14, tempFilePath);
        LoadRoosterTextures_Manually(10000, 14, tempFilePath);
    }

    /// <summary>
    /// Loads each chick texture named in ChickTexturePaths, which must be built first.
    /// </summary>
    public void ChickLoadAllTextures_Setup()
    {
        chickStorageTextureArray = new Texture2D[30000];

        for (int i = 0; i < ChickTexturePaths.Length; ++i)
        {
            if (ChickTexturePaths[i] != null)
            {
                chickStorageTextureArray[i] = Spawn.Load(ChickTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Writes IDs startingNumber through startingNumber+amt inclusive into ChickTexturePaths.
    /// </summary>
    void LoadChickTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt+1; i++)
        {
            ChickTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Chick IDs are 0, 2000 to 2014, 3000 to 3014 and 10000 to 10014. Everything else stays null.
    /// </summary>
    public void ChickTexturePaths_Setup()
    {
        string tempFilePath = "Animal Textures/Chick Textures/";
        ChickTexturePaths = new string[30000];

        ChickTexturePaths[0] = tempFilePath + "0";

        // Three 15-ID ranges.
        LoadChickTextures_Manually(2000, 14, tempFilePath);
        LoadChickTextures_Manually(3000, 14, tempFilePath);
        LoadChickTextures_Manually(10000, 14, tempFilePath);
    }

    /// <summary>
    /// Handles a trash action on the item held on the cursor. If nothing is held, it only plays the
    /// trash sound. If an item is held, it is destroyed unless it is marked rejectShipping. A
    /// rejectShipping item can still be destroyed when its name contains "Poop", "Manure" or
    /// "Dung".
    /// </summary>
    public void TrashPickedUpItem()
    {
        if (itemIsPickedUp)
        {
            // When itemIsPickedUp is true but the holder has no child, the method does nothing at
            // all, not even play the sound.
            if (referenceTo_PickedUpInventoryHolder.transform.childCount > 0)
            {
                //Can't throw away anything if we're talking to our wife at the beginning of dating
                if (doingCutsceneStopUpdatingNPCs)
                {
                    // Refusal during a cutscene still plays the trash sound and shows a popup, but
                    // the held item is kept.
                    referenceAudioScript.PlaySFX("Trash Can");
                    addPopUpToList("Player Face", 1, true, "I can't trash anything right now..", true);
                    return;
                }

                // Only the holder's first child is treated as the held item.
                string tempItemName = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<ItemData>().itemName;

                // Items with rejectShipping false can always be trashed.
                if (referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<ItemData>().rejectShipping == false)
                {
                    // The popup reports the full stack amount, because the whole stack is
                    // destroyed.
                    ItemData itemRef_TemporaryItem = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<ItemData>();
                    addPopUpToList(itemRef_TemporaryItem.itemName, itemRef_TemporaryItem.stackAmt, true, "" + TRRef.T(itemRef_TemporaryItem.itemName, true) + " " + TRRef.T("was Trashed.", true), false);
                    // clickDelayCounter is set to 0 on every branch that reaches an item,
                    // including the refusal branch.
                    clickDelayCounter = 0;
                    // The held state is cleared before the item object is destroyed.
                    SetAsNotItemIsPickedUp();
                    referenceAudioScript.PlaySFX("Trash Can");
                    // Unity's Destroy takes effect at the end of the frame, so the object is still
                    // the holder's child for the rest of this frame.
                    Destroy(referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject);
                }
                else
                {
                    // The match is case-sensitive substring matching on itemName. For example "Cow
                    // Manure" matches, while "manure" in lower case would not and would fall
                    // through to the refusal.
                    if (tempItemName.Contains("Poop") || tempItemName.Contains("Manure") || tempItemName.Contains("Dung"))
                    {
                        ItemData itemRef_TemporaryItem = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<ItemData>();
                        addPopUpToList(itemRef_TemporaryItem.itemName, itemRef_TemporaryItem.stackAmt, true, "" + TRRef.T(itemRef_TemporaryItem.itemName, true) + " " + TRRef.T("was Trashed.", true), false);
                        clickDelayCounter = 0;
                        SetAsNotItemIsPickedUp();
                        referenceAudioScript.PlaySFX("Trash Can");
                        Destroy(referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject);
                    }
                    else
                    {
                        // The refusal branch keeps the item held and reports an amount of 1, not
                        // the stack size.
                        clickDelayCounter = 0;
                        ItemData itemRef_TemporaryItem = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<ItemData>();
                        addPopUpToList(itemRef_TemporaryItem.itemName, 1, true, TRRef.T("Can't Trash", true) + " " + TRRef.T(itemRef_TemporaryItem.itemName, true) + TRRef.T(".", true), true);
                        referenceAudioScript.PlaySFX("Trash Can");
                    }
                }
            }
        }
        else
        {
            // With no item held, the trash sound still plays.
            referenceAudioScript.PlaySFX("Trash Can");
        }
    }

    /// <summary>
    /// SetNewQuest resets this flag to false, so call this only after the quest it belongs to has
    /// been set.
    /// </summary>
    public void SetAdditionalQuestVerificationStatus(bool t)
    {
        additionalQuestVerificationStatus = t;
    }

    /// <summary>
    /// Switches the displayed quest and clears all per-quest progress. The three special
    /// requirement counters go to 0 and both completion flags go to false, so nothing carries over
    /// from the previous quest. The default argument selects quest 0.
    /// </summary>
    public void SetNewQuest(int tempQuestToDisplay = 0)
    {
        // The ID is stored without any range check.
        questToDisplay = tempQuestToDisplay;
        specialAmtQuestReq1 = 0;
        specialAmtQuestReq2 = 0;
        specialAmtQuestReq3 = 0;
        additionalQuestVerificationStatus = false;
        additionalQuestItemsComplete = false;
    }

    //Enemy HP Bar

    public void UpdateEnemyHPBar()
    {
        // Picks one enemy to show on the HP bar and refreshes it. It first looks for an enemy with
        // an aggroTarget among the direct children of enemiesInSceneReference and the children of
        // any monsterSpawner there. If none is found, it uses the enemyTarget of the first pet.
        // With no target, it hides the bar's parent object. Missing references for the scene
        // container, the bar or the name text make it return before changing anything.
        if (enemiesInSceneReference == null || referenceToEnemyHPBar_MMProgressBar == null || refToEnemyHpBarEnemyName == null)
        {
            return;
        }
        // These locals carry the chosen enemy out of the nested loops; enemyIsAggroed signals that
        // a choice was made.
        GameObject tempEnemyReference = null;
        bool enemyIsAggroed = false;
        enemyStats enemyStatsReference = null;
        int tempEnemyID = 0;

        if (enemiesInSceneReference.transform.childCount >= 1)
        {
            // Children are scanned in hierarchy order, and the first aggroed enemy found wins.
            // Later aggroed enemies are not shown.
            for (int i = 0; i < enemiesInSceneReference.transform.childCount; ++i)
            {
                enemyStats enemyRef_1 = enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>();
                if (enemyRef_1 != null)
                {
                    // This break leaves the outer loop directly, so the spawner check below is
                    // skipped for that child.
                    if (enemyRef_1.aggroTarget != null)
                    {
                        tempEnemyReference = enemiesInSceneReference.transform.GetChild(i).gameObject;
                        enemyStatsReference = enemyRef_1;
                        tempEnemyID = enemyRef_1.enemyID;
                        enemyIsAggroed = true;
                        break;
                    }
                }
                // A child whose enemyStats has no aggroTarget, or that has no enemyStats at all,
                // is still checked as a spawner.
                monsterSpawner enemySpawnerRef = enemiesInSceneReference.transform.GetChild(i).GetComponent<monsterSpawner>();
                if (enemySpawnerRef != null)
                {
                    for (int j = 0; j<enemySpawnerRef.transform.childCount; ++j)
                    {
                        enemyStats enemyRef_2 = enemySpawnerRef.transform.GetChild(j).GetComponent<enemyStats>();
                        if (enemyRef_2 != null)
                        {
                            if (enemyRef_2.aggroTarget != null)
                            {
                                tempEnemyReference = enemySpawnerRef.transform.GetChild(j).gameObject;
                                enemyStatsReference = enemyRef_2;
                                tempEnemyID = enemyRef_2.enemyID;
                                enemyIsAggroed = true;
                                // This break only leaves the spawner's inner loop; the
                                // enemyIsAggroed check below then ends the outer loop.
                                break;
                            }
                        }
                    }
                }
                if (enemyIsAggroed)
                {
                    break;
                }
            }
        }
        if (!enemyIsAggroed)
        {
            // Only petsReference's first child is consulted, and its enemyTarget is expected to
            // carry enemyStats.
            if (petsReference.transform.childCount >= 1)
            {
                CreatureStats tempStats = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                if (tempStats.enemyTarget != null)
                {
                    tempEnemyReference = tempStats.enemyTarget;
                    enemyStatsReference = tempEnemyReference.GetComponent<enemyStats>();
                    tempEnemyID = enemyStatsReference.enemyID;
                    enemyIsAggroed = true;
                }
            }
        }

        // Hiding the bar's parent hides the whole bar group, not only the bar itself.
        if (!enemyIsAggroed)
        {
            //Deactivate
            referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            //Activate
            referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.SetActive(true);

            //UpdateBar
            float tempFloat = (float)enemyStatsReference.hp / (float)enemyStatsReference.hp_max;
            // The fraction is hp divided by hp_max in floating point. For example, hp 30 with
            // hp_max 120 gives 0.25.
            referenceToEnemyHPBar_MMProgressBar.SetBarPercent(tempFloat);
            // The raw enemyName goes on this text, while the first child text shows the result of
            // TRRef.T for the same name.
            refToEnemyHpBarEnemyName.text = enemyStatsReference.enemyName;
            // TRRef.T receives the child TextMeshProUGUI along with the name.
            refToEnemyHpBarEnemyName.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = TRRef.T(enemyStatsReference.enemyName, refToEnemyHpBarEnemyName.transform.GetChild(0).GetComponent<TextMeshProUGUI>());
            // Records the chosen enemy's GameObject, which may be a pet's target rather than a
            // scene child.
            Current_EnemyHPBar_EnemyGameObject = tempEnemyReference;

            //Status Effects Update
            enemyStatsReference.AddRemoveAllStatusEffectsToEnemyHPBar();

            //Remove delayed damage so it doesn't carry over to alternate enemies during play
            if (DelayedDamageArray.Count >= 1)
            {
                // Only entry 0's ID is compared. Both lists are cleared together, so
                // DelayedDamageArray and DelayedDamageArray_EnemyID keep matching lengths.
                if (DelayedDamageArray_EnemyID[0] != tempEnemyID)
                {
                    DelayedDamageArray.Clear();
                    DelayedDamageArray_EnemyID.Clear();
                }
            }

            // Runs once each time the shown enemyID changes. Two enemies with the same enemyID
            // count as the same target, so switching between them does not reset the bar.
            if (tempEnemyID != lastEnemyID)
            {
                lastEnemyID = tempEnemyID;
                // The bar is reset using the new enemy's current fraction.
                referenceToEnemyHPBar_MMProgressBar.ResetBarWhenChangingBars(tempFloat);
            }
        }
    }

    /// <summary>
    /// Destroys every status-effect icon under the HP bar's status container.
    /// </summary>
    public void ClearStatusEffectsFromEnemyHPBar()
    {
        // Using an index while destroying children works because Destroy is deferred to the end of
        // the frame. childCount and each GetChild(i) stay valid for the whole loop.
        for (int i = 0; i < referenceToEnemyHPBarStatusEffects.transform.childCount; ++i)
        {
            Destroy(referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
        }
    }

    //Cutscenes

    void JustStartedTruckScene()
    {
        // Delays the truck-scene setup by 1.5 seconds.
        StartCoroutine(JustStartedTruckScene_IEnumerator(1.5f));
    }

    /// <summary>
    /// After the delay t, it starts song 45, refreshes the train volume, points the camera at the
    /// truck exhaust without changing the view, and puts the player under the truck's first child.
    /// </summary>
    public IEnumerator JustStartedTruckScene_IEnumerator(float t)
    {
        yield return new WaitForSeconds(t);
        referenceAudioScript.PlaySong(45);
        UpdateSteamTrainVolume();
        SetCameraTargetWithoutChangingView(introCutsceneTruckExhaustRef);
        // Parenting the player under the truck makes the player move with the truck's transform.
        playerReference.transform.SetParent(introCutsceneTruckRef.transform.GetChild(0).transform);
        Intro_SwitchToIntroSideViewOfTruck();
    }

    /// <summary>
    /// Starts the first intro cutscene once. It stops the truck and its wheels, puts the game into
    /// dialog state, closes the road blockades and fades to black. It then schedules Rufus's
    /// arrival after 1 second and the fade removal after 2 seconds.
    /// </summary>
    public void StartCutscene_Intro_0()
    {
        // completed_Cutscene_Intro_0 is only set inside the delayed coroutine, one second after
        // this method starts it.
        if (!completed_Cutscene_Intro_0)
        {
            //Truck Start
            referenceTo_Intro_Truck_FrontWheels.GetComponent<LocalRotation>().enabled = false;
            // Both wheel rotators are turned off, and the truck's forward speed is zeroed below,
            // so the truck and its wheels stop together.
            referenceTo_Intro_Truck_BackWheels.GetComponent<LocalRotation>().enabled = false;
            doingIntroCutscene = true;
            SetGameStateToDialog(true);
            RoadBlockadeBoundaryRef.SetActive(true);
            RoadBlockadeBoundary2Ref.SetActive(true);
            // Only the z component of the move speed is set to 0.
            introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 0.0f;
            referenceAudioScript.PlaySFX("Open Truck Door");
            // The fade starts before the 1-second coroutine moves the NPC, so the move happens
            // behind the black screen.
            FADESCREEN_TO_BLACK();
            StartCoroutine(StartCutscene_Intro_0_IEnumerator(1f));
            // The fade is lifted at 2 seconds, one second after the cutscene state is set up at 1
            // second.
            StartCoroutine(TurnOffFadeScreenAfterSpecificTime(2f));
        }
    }

    /// <summary>
    /// After the delay t, it moves Rufus into "Road Zone" and sends him walking to a point near the
    /// player. On arrival he starts dialog 51000 with the player. It then marks the cutscene as
    /// active and completed, removes the second blockade and returns to the normal view.
    /// </summary>
    public IEnumerator StartCutscene_Intro_0_IEnumerator(float t)
    {
        yield return new WaitForSeconds(t);
        // The zone switch places Rufus at its given position before the walk order below sends him
        // to the second position.
        MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(61.37f, 10f, 68.91f));
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(62.44f, 10f, 85.44f), 51000);
        Cutscene_Intro_0_Active = true;
        // Setting the completed flag here is what makes later calls to StartCutscene_Intro_0 do
        // nothing.
        completed_Cutscene_Intro_0 = true;
        introCutsceneRoadBlockadeRef2.SetActive(false);
        Intro_SwitchToNormalView();
        // The Rufus camera position and rotation are applied 0.11 seconds later, so they take
        // effect after Intro_SwitchToNormalView has already run.
        StartCoroutine(IEnumerator_SetSpecificCameraView(0.11f, RufusCutsceneCameraPosition, RufusCutsceneCameraRotation));

    }

    /// <summary>
    /// Applies a fixed camera position and rotation after waiting t seconds.
    /// </summary>
    public IEnumerator IEnumerator_SetSpecificCameraView(float t, Vector3 tposition, Vector3 trotation)
    {
        yield return new WaitForSeconds(t);
        // Runs once, when the wait ends.
        SetSpecificCameraView(tposition, trotation);
    }
}
