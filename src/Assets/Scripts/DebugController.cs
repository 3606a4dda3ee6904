/*
 * Builds a cheat console over the shared Inventory. Awake creates each command as a DebugCommand
 * object holding an id, description, usage format and a lambda, then gathers them into
 * commandList. OnReturn calls HandleInput, which lowercases the input field text, splits it on
 * spaces and rejoins everything after the first word into one argument. It then invokes the
 * command whose id equals the first word, passing the argument parsed as an int or as a string. In
 * a build, commands run only when both ambient and dialog volume are 0; otherwise only fps works.
 * Most commands end by closing the console, while help fills a help panel and keeps the field
 * focused.
 */
using IngameDebugConsole;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class DebugController : MonoBehaviour
{
    /// <summary>
    /// Fetched in Awake; every command lambda reaches the game through it.
    /// </summary>
    Inventory inv;

    public TMP_InputField InputFieldRef;
    public TextMeshPro HelpTextRef;
    /// <summary>
    /// Rebuilt from empty each time the help command runs.
    /// </summary>
    private string resultingHelpText = "";
    /// <summary>
    /// Forwards to the inventory's own close, the same call most command lambdas end with.
    /// </summary>
    public void CloseCheatConsole()
    {
        inv.CloseCheatConsole();
    }

    public bool showConsole;
    public bool showHelp;
    /// <summary>
    /// Holds the lowercased field text during HandleInput; OnReturn clears it afterwards.
    /// </summary>
    private string input;

    /// <summary>
    /// These command fields are static but assigned in Awake, so each new instance replaces the
    /// objects an earlier one built, while commandList belongs to the instance.
    /// </summary>
    public static DebugCommand<string> SPAWN_ITEM;
    public static DebugCommand<string> SPAWN_CARD;
    public static DebugCommand<string> SPAWN_ENEMY;
    public static DebugCommand<string> SPAWN_PET;
    public static DebugCommand<string> CAUSE_STATUS;
    public static DebugCommand<string> CAUSE_STATUSPET;
    public static DebugCommand<int> GAIN_MONEY;
    public static DebugCommand<int> WARP;
    public static DebugCommand SAVE;
    public static DebugCommand GODMODE;
    public static DebugCommand DEBUGPATH;
    public static DebugCommand FPS;
    public static DebugCommand GODMODE2;
    public static DebugCommand DATAPATH;
    public static DebugCommand DESTROY_ITEMS_ON_GROUND;
    public static DebugCommand NO_DAMAGE_TAKEN;
    public static DebugCommand ENEMY_NO_DAMAGE_TAKEN;
    public static DebugCommand HELP;
    public static DebugCommand FRUITTREEPACK;
    public static DebugCommand BERRYBUSHPACK;
    public static DebugCommand TREEPACK;
    public static DebugCommand SEEDPACK;
    public static DebugCommand NUTPACK;
    public static DebugCommand BOMBPACK;
    public static DebugCommand RECIPEPACK;
    public static DebugCommand CLEARINVENTORY;
    public static DebugCommand ReganarateBeachCave;
    public static DebugCommand<int> SET_TIME;
    public static DebugCommand<int> SET_DAY;
    public static DebugCommand<int> SET_SEASON;
    public static DebugCommand<string> CALLNPC;
    public static DebugCommand SKIPDAY;
    public static DebugCommand MAVERICK;
    public static DebugCommand SteamdeckVideo;

    /// <summary>
    /// Holds DebugCommand, DebugCommand&lt;int&gt; and DebugCommand&lt;string&gt; side by side as
    /// object, so HandleInput and help cast each entry back. The list order is the order help
    /// prints.
    /// </summary>
    public List<object> commandList;
    private Vector2 scroll;

    /// <summary>
    /// Focuses the field whether the toggle shows or hides the console.
    /// </summary>
    public void OnToggleDebug()
    {
        showConsole = !showConsole;

        InputFieldRef.ActivateInputField();
    }

    /// <summary>
    /// Clears only the private copy; the field's own text is left, and only help clears it.
    /// </summary>
    public void OnReturn()
    {
        HandleInput();
        input = "";
    }
    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // Digits are gathered from anywhere in the argument and joined: " iron ore 12" gives "12",
        // an amount of 12 and the name "Iron Ore". Split digits as in "a1b2" give 12 but stay in
        // the name, because "12" is not a substring. A digit run beyond int range makes int.Parse
        // throw OverflowException.
        SPAWN_ITEM = new DebugCommand<string>("item", "Add An Item To Your Inventory", "item <item_name>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            // With no digits, the placeholder "1" cannot occur in the string, so Replace leaves
            // the name unchanged.
            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            // An amount of 0, as in "wood 0", is raised to 1, which is also the default when no
            // digits were typed.
            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            // ToTitleCase capitalizes each word of the lowercased text, so "iron ore" becomes
            // "Iron Ore" before the lookup.
            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            inv.AddItemToInventory(name, amtToSpawn, "", 0, 0, 0, 0, 0, "");
            inv.CloseCheatConsole();
        });

        // Parses like item, but only the cleaned name is passed on, and a single card is added per
        // command.
        SPAWN_CARD = new DebugCommand<string>("card", "Add A Card To Your Card Inventory", "card <card_name>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());


            inv.AddSpecificCard(name);
            inv.CloseCheatConsole();
        });

        SPAWN_ENEMY = new DebugCommand<string>("enemy", "Spawn An Enemy", "enemy <enemy_type>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            // Each unit is a separate call, so "enemy slime 3" calls SpawnEnemyDebug three times.
            for (int i = 0; i < amtToSpawn; i++)
            {
                inv.SpawnEnemyDebug(name);
            }

            inv.CloseCheatConsole();
        });

        SPAWN_PET = new DebugCommand<string>("pet", "Spawn A Pet", "pet <pet_type>", (x) =>
        {

            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());

            // Same per-unit loop as enemy: "pet cat 2" calls SpawnPetDebug twice.
            for (int i = 0; i < amtToSpawn; i++)
            {
                inv.SpawnPetDebug(name);
            }

            inv.CloseCheatConsole();
        });

        CAUSE_STATUS = new DebugCommand<string>("status", "Cause Status Effect on Player", "status <status_type>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            // Logs the cleaned name, prefixed by "~> ", before applying it.
            Debug.Log("~> " + name);
            // The count repeats the effect: "status poison 2" applies it twice.
            for (int i = 0; i < amtToSpawn; i++)
            {
                inv.playerStatsReference.CauseStatusEffect(name);
            }

            inv.CloseCheatConsole();
        });

        CAUSE_STATUSPET = new DebugCommand<string>("petstatus", "Cause Status Effect on Pet", "petstatus <status_type>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            for (int i = 0; i < amtToSpawn; i++)
            {
                // Checked on every pass. Only the first child of petsReference receives the
                // effect, and with no pets nothing happens.
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().CauseStatusEffect(name);
                }
            }

            inv.CloseCheatConsole();
        });


        // The amount arrives already parsed by HandleInput and has no sign check, so a negative
        // value goes straight to addMoney.
        GAIN_MONEY = new DebugCommand<int>("money", "Give Yourself Money", "gain_money <money_amount>", (x) =>
        {
            inv.playerStatsReference.addMoney(x);
            inv.addPopUpToList("Player Face", 1, true, "Gained $" + x.ToString() + " Money.", false, 215);
            inv.CloseCheatConsole();
        });

        // Each run flips the flag and shows a popup naming the new state.
        NO_DAMAGE_TAKEN = new DebugCommand("nodmg", "Invincibility Mode", "nodmg", () =>
        {
            if (inv.playerStatsReference.invincibilityMode == true)
            {
                inv.playerStatsReference.invincibilityMode = false;
                inv.addPopUpToList("Player Collapsed", 1, true, "Invincibility Mode Disabled.", false, 215);
            }
            else
            {
                inv.playerStatsReference.invincibilityMode = true;
                inv.addPopUpToList("Player Face", 1, true, "Invincibility Mode Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });

        ENEMY_NO_DAMAGE_TAKEN = new DebugCommand("enemynodmg", "Enemy Invincibility Mode", "enemynodmg", () =>
        {
            if (inv.enemyInvincibilityMode == true)
            {
                inv.enemyInvincibilityMode = false;
                inv.addPopUpToList("Player Collapsed", 1, true, "Enemy Invincibility Mode Disabled.", false, 215);
            }
            else
            {
                inv.enemyInvincibilityMode = true;
                inv.addPopUpToList("Player Face", 1, true, "Enemy Invincibility Mode Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });

        // The zone number goes to CheatWarp unchecked.
        WARP = new DebugCommand<int>("warp", "Warp to Zone", "warp <warp_number>", (x) =>
        {
            inv.CheatWarp(x);
            inv.CloseCheatConsole();
        });

        SAVE = new DebugCommand("save", "Sleep and Save", "save", () =>
        {
            inv.SleepInBed(true);
            inv.CloseCheatConsole();
        });
        // Enabling refills HP and energy with 100000, fully recovers the first pet found if any,
        // and turns on DebuggingQuickSkillUps. Disabling clears both flags without lowering
        // current HP or energy.
        GODMODE = new DebugCommand("godmode", "Godmode", "godmode", () =>
        {
            if (inv.godmode)
            {
                inv.DebuggingQuickSkillUps = false;
                inv.godmode = false;
                inv.addPopUpToList("Player Collapsed", 1, true, "God Mode Disabled.", false, 215);
            }
            else
            {
                inv.playerStatsReference.gainHP(100000, false, 0);
                inv.playerStatsReference.gainEnergy(100000, true);
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.GetComponentInChildren<CreatureStats>().FullyRecoverHpEnergy();
                }
                inv.DebuggingQuickSkillUps = true;


                inv.godmode = true;
                inv.addPopUpToList("Player Face", 1, true, "God Mode Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });

        DEBUGPATH = new DebugCommand("debugpath", "DebugPath", "debugpath", () =>
        {
            if (inv.debugPath)
            {
                inv.debugPath = false;
                inv.addPopUpToList("Player Collapsed", 1, true, "[DebugPath] Debug Pathing of NPCS Disabled.", false, 215);
            }
            else
            {
                inv.debugPath = true;
                inv.addPopUpToList("Player Collapsed", 1, true, "[DebugPath] Debug Pathing of NPCS Enabled!", false, 215);
            }
            inv.CloseCheatConsole();
        });

        // Toggles the active state of FPSRef's GameObject.
        FPS = new DebugCommand("fps", "FPS", "fps", () =>
        {
            if (inv.FPSRef.transform.gameObject.activeSelf)
            {
                inv.FPSRef.transform.gameObject.SetActive(false);
                inv.addPopUpToList("Kyuri", 1, true, "FPS Disabled.", false, 215);
            }
            else
            {
                inv.FPSRef.transform.gameObject.SetActive(true);
                inv.addPopUpToList("Kyuri", 1, true, "FPS Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });


        // Same refill as godmode, but leaves DebuggingQuickSkillUps untouched.
        GODMODE2 = new DebugCommand("godmode2", "Godmode2", "godmode2", () =>
        {
            if (inv.godmode2)
            {

                inv.godmode2 = false;
                inv.addPopUpToList("Player Collapsed", 1, true, "God Mode2 Disabled.", false, 215);
            }
            else
            {
                inv.playerStatsReference.gainHP(100000, false, 0);
                inv.playerStatsReference.gainEnergy(100000, true);
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.GetComponentInChildren<CreatureStats>().FullyRecoverHpEnergy();
                }


                inv.godmode2 = true;
                inv.addPopUpToList("Player Face", 1, true, "God Mode2 Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });

        ReganarateBeachCave = new DebugCommand("Start new Game", "Start new Game", "Start new Game", () =>
        {
            inv.CloseCheatConsole();
        });

        // Shows Application.persistentDataPath, Unity's per-user data folder, in a popup.
        DATAPATH = new DebugCommand("datapath", "Datapath", "datapath", () =>
        {
            inv.addPopUpToList("Player Face", 1, true, Application.persistentDataPath, false, 215);
            inv.CloseCheatConsole();
        });

        DESTROY_ITEMS_ON_GROUND = new DebugCommand("destroyitems", "Destroys all the Items on the Ground.", "destroyitems", () =>
        {
            inv.DestroyItemsOnGround();
            inv.addPopUpToList("Player Face", 1, true, "Destroyed Items on Ground.", false, 215);
            inv.CloseCheatConsole();
        });

        // Unlike the other commands, help does not close the console. It shows the panel holding
        // the help text, then clears and refocuses the field so the next command can be typed.
        HELP = new DebugCommand("help", "Shows a list of Commands", "help", () =>
        {
            resultingHelpText = "";

            // commandList is read when help runs, not when the lambda is created, so it sees the
            // full list assigned at the end of Awake. Each line is format, " - ", description, in
            // list order.
            for (int i = 0; i < commandList.Count; i++)
            {
                DebugCommandBase command = commandList[i] as DebugCommandBase;

                string textAdd = command.commandFormat + " - " + command.commandDescription + "";
                resultingHelpText = resultingHelpText + textAdd + "\n";
            }

            HelpTextRef.gameObject.transform.parent.gameObject.SetActive(true);
            HelpTextRef.text = resultingHelpText;
            showHelp = true;
            InputFieldRef.text = "";
            InputFieldRef.ActivateInputField();
            inv.clickDelayCounter = 0;
            Debug.Log("Called Help Command.");
        });


        // Each pack command makes one inventory call and closes the console.
        FRUITTREEPACK = new DebugCommand("fruittreepack", "Fruit Tree Pack.", "fruittreepack", () =>
        {
            inv.FruitTreePack();
            inv.CloseCheatConsole();
        });

        BERRYBUSHPACK = new DebugCommand("berrybushpack", "Berry Bush Pack.", "berrybushpack", () =>
        {
            inv.BerryBushPack();
            inv.CloseCheatConsole();
        });

        TREEPACK = new DebugCommand("treepack", "Tree Pack.", "treepack", () =>
        {
            inv.TreePack();
            inv.CloseCheatConsole();
        });
        SEEDPACK = new DebugCommand("seedpack", "Seed Pack.", "seedpack", () =>
        {
            inv.SeedPack();
            inv.CloseCheatConsole();
        });
        NUTPACK = new DebugCommand("nutpack", "Nut Pack.", "nutpack", () =>
        {
            inv.NutPack();
            inv.CloseCheatConsole();
        });
        BOMBPACK = new DebugCommand("bombpack", "Bomb Pack.", "bombpack", () =>
        {
            inv.BombPack();
            inv.CloseCheatConsole();
        });
        RECIPEPACK = new DebugCommand("recipepack", "Recipe Pack.", "recipepack", () =>
        {
            inv.RecipePack();
            inv.CloseCheatConsole();
        });
        CLEARINVENTORY = new DebugCommand("clearinventory", "Clear Inventory.", "clearinventory", () =>
        {
            inv.clearPlayerInventory();
            inv.CloseCheatConsole();
        });



        // For example, "time 30" stores 24 and "time -2" stores 0.
        SET_TIME = new DebugCommand<int>("time", "Set the Time (Whole Number Hour)", "time <settime_type>", (x) =>
        {
            // clamp the input to the range 0-24
            if (x < 0)
                x = 0;
            else if (x > 24)
                x = 24;

            inv.rawTime = x;

            inv.updateClockDisplay();

            // The console is closed before the NPC location check runs.
            inv.CloseCheatConsole();

            inv.CheckFor_SwitchingNPCLocation_MASTER(false, false, "", false, true);

        });

        SET_DAY = new DebugCommand<int>("day", "Set the Day (Whole Number)", "day <setday_type>", (x) =>
        {
            // Stores one less than the requested day, then calls SleepInBed.
            inv.timeDay = x - 1;
            inv.SleepInBed(false, false, false, false);

            inv.CloseCheatConsole();
        });

        SET_SEASON = new DebugCommand<int>("season", "Set the Season (Whole Number Hour)", "season <setseason_type>", (x) =>
        {
            // The season number is stored with no range check before SleepInBed runs.
            inv.currentSeason = x;
            inv.SleepInBed(false, false, false, false);
            inv.clickDelayCounter = 0;
            inv.CloseCheatConsole();
        });

        CALLNPC = new DebugCommand<string>("npc", "Call an NPC to You", "npc <npc_type>", (x) =>
        {
            string stringToCheck = x;
            string resultingnumber = string.Empty;

            int amtToSpawn = 0;
            for (int i = 0; i < stringToCheck.Length; i++)
            {
                if (char.IsDigit(stringToCheck[i]))
                    resultingnumber += stringToCheck[i];
            }

            if (resultingnumber.Length > 0)
            {
                amtToSpawn = int.Parse(resultingnumber);
            }

            if (resultingnumber.Length == 0)
                resultingnumber = "1";
            string name = x.Replace(resultingnumber, "");

            name = name.Trim();

            if (amtToSpawn < 1)
            {
                amtToSpawn = 1;
            }

            name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
            // Parses like item, but only the name is used: the NPC is sent to "Farm Zone" at the
            // player's current position.
            inv.MakeNPCSwitchToZone(name, "Farm Zone", inv.playerReference.transform.position, true, false);

            inv.CloseCheatConsole();
        });

        SKIPDAY = new DebugCommand("skipday", "Skip Day.", "skipday", () =>
        {
            inv.SleepInBed(false, false, false, false);

            inv.CloseCheatConsole();
        });

        MAVERICK = new DebugCommand("maverick", "Maverick.", "maverick", () =>
        {
            // Each run flips inv.isDemo and shows a popup naming the new state.
            if (inv.isDemo)
            {
                inv.isDemo = false;
                inv.addPopUpToList("Player Face", 1, true, "Maverick Disabled.", false, 215);
            }
            else
            {
                inv.isDemo = true;
                inv.addPopUpToList("Player Face", 1, true, "Maverick Enabled.", false, 215);
            }
            inv.CloseCheatConsole();
        });

        SteamdeckVideo = new DebugCommand("SteamdeckVideo", "SteamdeckVideo.", "SteamdeckVideo", () =>
        {
            inv.addPopUpToList("Player Face", 1, true, "SteamdeckVideo.", false, 215);

            // Shows its popup before starting the inventory's test.
            inv.SteamdeckVideoTest();

            inv.CloseCheatConsole();
        });



        // A command can be invoked or listed by help only through this list.
        commandList = new List<object>
        {
            SPAWN_ITEM,
            SPAWN_CARD,
            SPAWN_ENEMY,
            SPAWN_PET,
            CAUSE_STATUS,
            CAUSE_STATUSPET,
            GAIN_MONEY,
            NO_DAMAGE_TAKEN,
            ENEMY_NO_DAMAGE_TAKEN,
            WARP,
            SAVE,
            GODMODE,
            DEBUGPATH,
            FPS,
            GODMODE2,
            DATAPATH,
            DESTROY_ITEMS_ON_GROUND,
            HELP,
            FRUITTREEPACK,
            BERRYBUSHPACK,
            TREEPACK,
            SEEDPACK,
            NUTPACK,
            BOMBPACK,
            RECIPEPACK,
            CLEARINVENTORY,
            SET_TIME,
            SET_DAY,
            SET_SEASON,
            CALLNPC,
            SKIPDAY,
            MAVERICK,
            SteamdeckVideo,
            ReganarateBeachCave
        };
    }



    private void HandleInput()
    {
        input = InputFieldRef.text;
        // Lowercased before the split, so ids are compared against lowercase text.
        input = input.ToLower();

        // "item iron ore 5" splits into "item", "iron", "ore", "5". Empty input gives one empty
        // element, which matches nothing.
        string[] inputSplit = input.Split(' ');

        if (inputSplit.Length > 1)
        {
            string resultingString = "";
            for (int i = 1; i < inputSplit.Length; i++)
            {
                // The rejoined text keeps a leading space, so inputSplit[1] becomes " iron ore 5"
                // and later elements are ignored. The string lambdas trim it. int.Parse accepts
                // the surrounding whitespace, so " 5" parses as 5, but " 5 6" or letters throw
                // FormatException.
                resultingString = resultingString + " " + inputSplit[i];
            }

            inputSplit[1] = resultingString;
        }

        // The scan does not stop at a match, but the ids in the list are distinct, so at most one
        // command runs.
        for (int i = 0; i < commandList.Count; i++)
        {
            DebugCommandBase commandBase = commandList[i] as DebugCommandBase;

            // Checked for each entry: outside the editor, full commands run only while ambient and
            // dialog volume are both 0.
            if (Application.isEditor || (inv.referenceAudioScript.ambientVolume == 0 && inv.referenceAudioScript.dialogVolume == 0))
            {
                if (inputSplit[0].Equals(commandBase.commandId))
                {
                    // as yields null for the other types, so the chain picks the invocation that
                    // fits the entry's generic type.
                    if (commandList[i] as DebugCommand != null)
                    {
                        (commandList[i] as DebugCommand).Invoke();
                    }
                    else if (commandList[i] as DebugCommand<int> != null)
                    {
                        // A command that needs an argument but is typed without one is silently
                        // skipped.
                        if (inputSplit.Length > 1)
                        {
                            (commandList[i] as DebugCommand<int>).Invoke(int.Parse(inputSplit[1]));
                        }
                    }
                    else if (commandList[i] as DebugCommand<string> != null)
                    {
                        if (inputSplit.Length > 1)
                        {
                            (commandList[i] as DebugCommand<string>).Invoke(inputSplit[1]);
                        }
                    }
                }
            }
            else // otherwise only the fps command works
            {
                // fps is a parameterless DebugCommand, so only the first branch below can fire for
                // it.
                if (commandBase.commandId.Equals("fps"))
                {
                    if (inputSplit[0].Equals(commandBase.commandId))
                    {
                        if (commandList[i] as DebugCommand != null)
                        {
                            (commandList[i] as DebugCommand).Invoke();
                        }
                        else if (commandList[i] as DebugCommand<int> != null)
                        {
                            if (inputSplit.Length > 1)
                            {
                                (commandList[i] as DebugCommand<int>).Invoke(int.Parse(inputSplit[1]));
                            }
                        }
                        else if (commandList[i] as DebugCommand<string> != null)
                        {
                            if (inputSplit.Length > 1)
                            {
                                (commandList[i] as DebugCommand<string>).Invoke(inputSplit[1]);
                            }
                        }
                    }
                }
            }
        }
    }

}
