/*
 * Drives the title screen, character creation, settings and the intro through Run's input scripts,
 * then checks both the live scene objects and the files written into each run's data folder. Step
 * lists are built from small string-array pieces that are flattened in order. A test that needs a
 * reading partway through places an Action between the lines. Tests that span a restart call Play
 * twice on the same folder, so the second start sees the first start's saves and settings.
 */
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TitleAndSavesTests
    {
        const string Menu = "Title Canvas/Title Screen/Starting Menu/";
        const string Creation = "Title Canvas/Character Creation/";
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        /// <summary>
        /// Concatenates the pieces first to last; each line is fed to the game in that order.
        /// </summary>
        static string[] Lines(params string[][] parts) => parts.SelectMany(p => p).ToArray();
        /// <summary>
        /// Moves the pointer onto the named object's path, then clicks it. No wait is added, so
        /// callers append one where the UI needs time.
        /// </summary>
        static string[] Click(string path) => new[] { "mouse " + path, "click" };
        /// <summary>
        /// Eight seconds for the title to come up before its menu is clicked, then a second for
        /// character creation to open.
        /// </summary>
        static readonly string[] OpenCreation = { "wait 8", "mouse " + Menu + "Character Selection Screen", "click", "wait 1" };
        /// <summary>
        /// Only the player name varies; the farm name is always Acres. The six-second wait after
        /// New Game lets the farm come up before any later line runs.
        /// </summary>
        static string[] NewGame(string name) => Lines(Click(Creation + "Player Name"), new[] { "type " + name },
            Click(Creation + "Farm Name"), new[] { "type Acres" }, Click(Creation + "New Game"), new[] { "wait 6" });
        /// <summary>
        /// Saves from the in-game settings menu, then waits eight seconds for the slot files to be
        /// written before a check reads them.
        /// </summary>
        static readonly string[] SaveAnywhere = Lines(Click("Game Canvas/Player GUI/Settings"), new[] { "wait 1" },
            Click("Title Canvas/Settings Menu/In Game Only/Save"), new[] { "wait 8" });

        [Fact]
        public void AHairStyleAndShirtColourChosenInCreationAreOnThePlayerAndInTheSave()
        {
            // Hair style 5 and shirt colour 3 are picked in their tabs before New Game. The save
            // at the end lets the chosen values be read back from the file.
            var run = Run.Script(Lines(OpenCreation,
                Click(Creation + "Tab Buttons/Hair"), Click(Creation + "Tabs/Hair/Hair Styles/5"),
                Click(Creation + "Tab Buttons/Shirt"), Click(Creation + "Tabs/Shirt/Shirt Color/3"),
                NewGame("Ada"), SaveAnywhere));
            var stats = Inv.playerStatsReference;
            Assert.Equal(5, stats.hairType);
            // Colour channels are held as floats in 0..1, so the expected red is 122 divided by
            // 255, about 0.478, compared to three decimals.
            Assert.Equal(122f / 255f, stats.bodyShirtColorR, 3);
            var sprite = Inv.playerReference.GetComponentInChildren<PlayerSpriteConstruction>();
            Assert.Equal(122f / 255f, sprite.colorArray[7].r, 3);
            var saved = File.ReadAllText(Path.Combine(run.DataFolder, "FullGlobalGameInformation_0.json"));
            Assert.Contains("\"hairType\":5", saved);
            // The green channel is matched in the form JSON writes it: the float's round-trip "R"
            // text in the invariant culture, so a decimal comma cannot break the match.
            Assert.Contains("\"bodyShirtColorG\":" + (226f / 255f).ToString("R", System.Globalization.CultureInfo.InvariantCulture), saved);
        }
    
        [Fact]
        public void DraggingTheHairHueSliderInCreationRecoloursTheHairAndTheSave()
        {
            const string Hue = Creation + "Tabs/Hair/Hair Hue/";
            // Press on the handle, move the pointer twice, then release, with a frame between each
            // step so the slider sees a drag. The screen dump then shows the hue slider's value.
            var run = Run.Script(Lines(OpenCreation, Click(Creation + "Tab Buttons/Hair"), new[] { "mouse " + Hue + "Handle Slide Area/Handle",
                "press Mouse0", "frames 1", "mouse 990 540", "frames 1", "mouse 1000 540", "frames 1", "release Mouse0", "frames 1", "screen" },
                NewGame("Ada"), SaveAnywhere));
            Assert.Contains(Hue + "Value: 90", run.Output);
            var stats = Inv.playerStatsReference;
            // The slider's 90 becomes a hue of 0.9 here (90 / 100). Saturation and lightness are
            // read from their own sliders and scaled the same way.
            var hair = Color.HSVToRGB(0.9f, Inv.refToHairSaturationColorSlider.value / 100f, Inv.refToHairLightColorSlider.value / 100f);
            Assert.Equal(hair.r, stats.hairColorR, 3);
            Assert.Equal(hair.b, stats.hairColorB, 3);
            var saved = File.ReadAllText(Path.Combine(run.DataFolder, "FullGlobalGameInformation_0.json"));
            Assert.Contains("\"hairColorB\":" + stats.hairColorB.ToString("R", System.Globalization.CultureInfo.InvariantCulture), saved);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void SaveAnywhereWritesTheSlotAndRefusesDuringTheIntro()
        {
            // First run: a plain new game saves at once and writes the slot-0 farm file and the
            // confirmation text.
            var saved = Run.Script(Lines(OpenCreation, NewGame("Ada"), SaveAnywhere, new[] { "screen" }));
            Assert.True(File.Exists(Path.Combine(saved.DataFolder, "FullFarm_0.json")));
            Assert.Contains("Hooray! Your game is saved!", saved.Output);
            Assert.Equal((int)GlobalState.Maingame, Inv.gameState);
            Assert.DoesNotContain("Exception", saved.Output);
            // Second run, in a fresh folder, with the Intro toggle clicked in creation: Save is
            // refused with the intro message.
            var refused = Run.Script(Lines(OpenCreation, Click(Creation + "Intro"), NewGame("Ada"), SaveAnywhere, new[] { "screen" }));
            Assert.Contains("Hold on! Let's finish the intro first before making memories.", refused.Output);
            // The check is for no JSON at all rather than just no slot-0 file. Settings go to a
            // .txt file, so they do not count here.
            Assert.Empty(Directory.GetFiles(refused.DataFolder, "*.json"));
        }

        /// <summary>A tool clicked on an obstacle of the intro's road, some times (until it breaks).</summary>
        static string[] Hit(string key, string obstacle, int times, string gap) => Lines(new[] { "tap " + key, "mouse Zones/Road Zone/" + obstacle + "/Sprite", "wait 0.2" },
            Enumerable.Repeat(new[] { "click", "wait " + gap }, times).SelectMany(l => l).ToArray());

        /// <summary>The bombs (in the backpack, the hotbar being full) swapped with the last hotbar slot's item, the backpack opened and closed by I.</summary>
        static readonly string[] Backpack = Lines(new[] { "tap I", "wait 0.5" }, new[] { "Inventory Slot(Clone)/Magnetic Bomb", "Inventory Slot - Hotbar[10]", "Inventory Slot(Clone)[0]" }
            .SelectMany(slot => Lines(Click("Inventory Canvas/Inventory Slots/" + slot), new[] { "wait 0.3" })).ToArray(), new[] { "tap I", "wait 0.5" });

        [Fact]
        public void WithTheIntroOnThePlayerClearsRufussRoadWithHisToolsAndBombsAndPlaysOnTheFarmToASave()
        {
            // Fixes Unity's random draws so the scripted walks and clicks meet the same scene on
            // each run.
            Random.InitState(2);
            // Child paths under the Road Zone: the first blockade holds the obstacles cleared with
            // tools, and the second holds the rock the bomb is dropped among.
            const string First = "Road Blockade/", Second = "Road Blockade 2/";
            // Set by the Actions below when the script reaches them. With their defaults, the
            // distance check fails if the reading never happens, because the offset alone is about
            // 3.08 away.
            Vector3 setDown = default, truck = default, onFarm = default;
            // Stays 0 unless the reading runs, so the check for state 50 cannot pass by default.
            int stateSetDown = 0;
            var steps = new System.Collections.Generic.List<object>();
            // A click ends the townsperson's conversation at the ice; the hospital's texts, then the truck's ride; a
            // click ends Rufus's conversation before the road blockade (his tools), and he sets the player down.
            steps.AddRange(Lines(OpenCreation, Click(Creation + "Intro"), NewGame("Ada"),
                new[] { "wait 4", "click", "wait 8", "screen", "wait 46", "screen", "click", "wait 2" }));
            // Taken right after Rufus sets the player down. The player's position, the truck's
            // position and the game state are captured together in one tuple assignment.
            steps.Add((System.Action)(() => (setDown, truck, stateSetDown) = (Inv.playerReference.transform.position, Inv.introCutsceneTruckRef.transform.position, Inv.gameState)));
            // Up to the first blockade: the hoe on the mound, the scythe on the weeds, the axe on the log, the pickaxe on
            // the rock (each clicked as often as its HP can take); the last weed cut, Rufus says his piece (a click) and
            // the player walks back onto the truck.
            steps.AddRange(Lines(Run.Walk("W", 4), Run.Walk("D", 0.25), Hit("Alpha3", First + "Mound 7", 15, "0.6"),
                Hit("Alpha2", First + "Big Grass Weed A 1", 1, "0.6"), Hit("Alpha2", First + "Big Grass Weed A 3", 1, "0.6"), Run.Walk("D", 0.34),
                Hit("Alpha4", First + "Very Small Log 2", 3, "0.8"), Hit("Alpha1", First + "Small Forest Rock 1", 5, "0.8"),
                Hit("Alpha2", First + "Big Grass Weed A 2", 1, "9"), new[] { "screen", "click", "wait 1" }, Run.Walk("A", 0.5), Run.Walk("S", 3.3),
                // The truck stops before the second blockade: Rufus's bombs (a click); the bombs moved from the backpack to
                // the hotbar and clicked there, one dropped among the rocks, and away; Rufus comes back (a click) and the player gets on the truck, which
                // drives on to the farm.
                new[] { "wait 17", "screen", "click", "wait 2.5" }, Backpack, Run.Walk("W", 2.2), Run.Walk("D", 0.33),
                new[] { "mouse Inventory Canvas/Inventory Slots/Inventory Slot - Hotbar/Magnetic Bomb", "click", "wait 0.6",
                    "mouse Zones/Road Zone/" + Second + "Small Forest Rock 5/Sprite", "wait 0.2", "click" }, Run.Walk("S", 0.6),
                new[] { "wait 10", "screen", "click", "wait 1" }, Run.Walk("A", 0.3), Run.Walk("S", 1),
                    // On the farm: Rufus's four last conversations (each when he has walked up), then play.
                new[] { "wait 14", "screen", "click", "wait 9", "screen", "click", "wait 8", "screen", "click", "wait 6", "screen", "click", "wait 1" }));
            // Read before the last walk south, so the z check below proves the player can still
            // move once the intro is over.
            steps.Add((System.Action)(() => onFarm = Inv.playerReference.transform.position));
            // Half a second of S, then Save, then a screen dump that carries the confirmation
            // text.
            steps.AddRange(Lines(Run.Walk("S", 0.5), SaveAnywhere, new[] { "screen" }));
            var run = Run.Steps(steps);

            Assert.Contains("Scene objects/IntroDialogueTextRef: Emerging from the grip of the profound freeze", run.Output);
            // Set down behind the truck at the first blockade, and playing there.
            Assert.InRange(Vector3.Distance(truck + new Vector3(-0.017f, 0f, -3.08f), setDown), 0f, 0.1f);
            Assert.Equal(50, stateSetDown);
            // Each of Rufus's eight conversations (51000-51007) was on the screen before its click.
            Assert.Equal(8, run.Output.Split("Dialog Canvas/Dialog Panel/Speaker: Rufus").Length - 1);
            // Neither blockade has any child object left, so each obstacle under them is gone.
            Assert.Empty(Inv.introCutsceneRoadBlockadeRef.transform.Cast<Transform>());
            Assert.Empty(Inv.introCutsceneRoadBlockadeRef2.transform.Cast<Transform>());
            // Gives the item name in hotbar child i, or null when the slot holds no ItemData; the
            // ?. keeps an empty slot from throwing.
            string Slot(int i) => Inv.referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>()?.itemName;
            // The first six slots still hold the starting tools in this order; the bomb swap
            // touched only the last hotbar slot.
            Assert.Equal(new[] { "Pickaxe", "Scythe", "Hoe", "Axe", "Watering Can", "Fishing Rod" }, Enumerable.Range(0, 6).Select(Slot));
            // Three bombs from Rufus, one of them used.
            Assert.Equal(2, Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Single(d => d.itemName == "Magnetic Bomb").stackAmt);
            // The intro is over: the player plays on the farm, Rufus has gone home to the other farm, and Save writes the slot.
            Assert.True(Inv.completed_Cutscene_Intro_9);
            Assert.False(Inv.currentlyDoingIntro);
            // Zone 0 and Maingame are compared as one tuple, so a failure shows both values.
            Assert.Equal((0, (int)GlobalState.Maingame), (Inv.currentZoneNumber, Inv.gameState));
            // The player must end more than one unit toward -z from the reading taken before the
            // last walk.
            Assert.True(Inv.playerReference.transform.position.z < onFarm.z - 1f);
            // NPC objects sit under a group inside their zone, so the zone's name is two parents
            // up.
            Assert.Equal("OtherFarm Zone", Inv.ReturnNPCStatsOfSpecificNPC("Rufus").transform.parent.parent.name);
            Assert.Contains("Hooray! Your game is saved!", run.Output);
            var saved = File.ReadAllText(Path.Combine(run.DataFolder, "FullGlobalGameInformation_0.json"));
            Assert.Contains("\"OnThisPlaythroughPlayerDidIntro\":true", saved);
            Assert.Contains("\"money\":0", saved);
            // Items are saved in their own inventory file, apart from the global one, and the
            // leftover bombs are in it.
            Assert.Contains("Magnetic Bomb", File.ReadAllText(Path.Combine(run.DataFolder, "FullInventory_0.json")));
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>
        /// From the title: Settings, Language, the named language's button, then Back twice to
        /// return to the title menu, with a second's wait after each screen change.
        /// </summary>
        static string[] ChooseLanguage(string language) => Lines(Click(Menu + "Settings"), new[] { "wait 1" },
            Click("Title Canvas/Settings Menu/Language"), new[] { "wait 1" }, Click("Title Canvas/Choose Language/Languages/" + language + "/Button"),
            new[] { "wait 1" }, Click("Title Canvas/Choose Language/Back"), new[] { "wait 1" }, Click("Title Canvas/Settings Menu/Back"), new[] { "wait 1" });

        [Fact]
        public void FrenchFromTheLanguageTableShowsOnTheTitleAndInCreationAndEnglishRestoresThem()
        {
            // Four screen dumps in order: the French title, French creation, the title after
            // English is chosen again, and the settings menu.
            var run = Run.Script(Lines(new[] { "wait 8" }, ChooseLanguage("French"), new[] { "screen" },
                Click(Menu + "Character Selection Screen"), new[] { "wait 1", "screen" }, Click(Creation + "Title Screen"), new[] { "wait 1" },
                ChooseLanguage("English"), new[] { "screen" }, Click(Menu + "Settings"), new[] { "wait 1", "screen" }));
            // The output is cut at each "scene: Game" marker. Parts 1 to 4 are read as the four
            // dumps in order; part 0 is whatever came before the first.
            var parts = run.Output.Split("scene: Game");
            Assert.Contains(Menu + "Settings/Text: Paramètres", parts[1]);
            Assert.Contains(Menu + "Continue Game/Text: Continuer la partie", parts[1]);
            Assert.Contains(Creation + "Player Name/PlayerName: Comment t'appelles-tu ?", parts[2]);
            Assert.Contains(Creation + "New Game/Text: Nouvelle partie", parts[2]);
            // Part 3: with English chosen again, the title's texts are back in English.
            Assert.Contains(Menu + "Settings/Text: Settings", parts[3]);
            Assert.Contains(Menu + "Continue Game/Text: Continue Game", parts[3]);
            // The texts that the settings write themselves keep their values: each action's key, each quality's level.
            Assert.Contains("Settings Menu/Key Bindings/Inventory/NOKey: I", parts[4]);
            Assert.Contains("Settings Menu/Key Bindings/Close/NOKey: Escape", parts[4]);
            Assert.Contains("Settings Menu/Video/Shadows/NOLabel: Medium", parts[4]);
            Assert.Contains("Settings Menu/Video/Water/NOLabel: Medium", parts[4]);
        }

        [Fact]
        public void VideoSettingsChangedInTheMenuAreSavedAndRestoredOnTheNextStart()
        {
            const string Video = "Title Canvas/Settings Menu/Video/";
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // First run: rumble is toggled off and item 2, High, is picked from the shadows
            // dropdown before leaving by Back. The settings file is read after the run.
            Play(folder, Lines(new[] { "wait 8" }, Click(Menu + "Settings"), new[] { "wait 1" }, Click(Video + "Rumble"),
                Click(Video + "Shadows"), Click(Video + "Shadows/Dropdown List/Item 2: High"), Click("Title Canvas/Settings Menu/Back"), new[] { "wait 1" }));
            var saved = File.ReadAllText(Path.Combine(folder, "settingsData.txt"));
            // Shadow quality is stored as the dropdown's index, 2 for High.
            Assert.Contains("\"ShadowQuality\":2", saved);
            Assert.Contains("\"isRumbleEnabled\":false", saved);
            // Second start in the same folder: the menu shows High, and Unity's shadow resolution
            // is High without being chosen again.
            var output = Play(folder, "wait 8", "mouse " + Menu + "Settings", "click", "wait 1", "screen");
            Assert.Contains(Video + "Shadows/NOLabel: High", output);
            Assert.Equal(ShadowResolution.High, QualitySettings.shadowResolution);
            Assert.False(GameSettingsExtention.isRumbleEnable);
        }

        [Fact]
        public void WindowedAndAResolutionChosenInTheMenuApplyAndWindowedIsRestoredOnTheNextStart()
        {
            const string Video = "Title Canvas/Settings Menu/Video/";
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // Windowed is toggled, then the 1280x720 item is picked from the resolution dropdown;
            // the screen values are read after the run ends.
            Play(folder, Lines(new[] { "wait 8" }, Click(Menu + "Settings"), new[] { "wait 1" }, Click(Video + "Windowed"), Click(Video + "Resolution"),
                Click(Video + "Resolution/Dropdown List/Item 1: 1280x720"), new[] { "wait 1" }, Click("Title Canvas/Settings Menu/Back"), new[] { "wait 1" }));
            Assert.Equal(1280, Screen.width);
            Assert.Equal(FullScreenMode.Windowed, Screen.fullScreenMode);
            // This second start only waits for the title, so windowed mode must come back from the
            // saved settings with no input at all.
            Play(folder, "wait 8");
            Assert.True(Inv.windowedMode);
            Assert.Equal(FullScreenMode.Windowed, Screen.fullScreenMode);
        }

        [Fact]
        public void DraggingTheMusicVolumeHandleSetsTheVolumeAndSavesIt()
        {
            const string Music = "Title Canvas/Settings Menu/Music Audio/Volume/";
            // Press on the handle, move to x 975 and then 990 with a frame between each step, and
            // release. The volume is expected to end at 0.8 and to be written to settingsData.txt
            // after Back.
            var run = Run.Script(Lines(new[] { "wait 8" }, Click(Menu + "Settings"), new[] { "wait 1",
                "mouse " + Music + "Handle Slide Area/Handle", "press Mouse0", "frames 1", "mouse 975 540", "frames 1", "mouse 990 540", "frames 1",
                "release Mouse0", "frames 1" }, Click("Title Canvas/Settings Menu/Back"), new[] { "wait 1" }));
            Assert.Equal(0.8f, Object.FindObjectOfType<AudioScript>().musicVolume, 3);
            Assert.Contains("\"musicSound\":0.8", File.ReadAllText(Path.Combine(run.DataFolder, "settingsData.txt")));
        }

        /// <summary>A run of the start in a given data folder (to play on with the saves of earlier runs).</summary>
        static string Play(string folder, params string[] lines) => Run.Steps(lines, folder).Output;

        [Fact]
        public void TheInventoryKeyReboundToKAndSavedOpensTheInventoryAfterARestartAndContinue()
        {
            const string Settings = "Title Canvas/Settings Menu/";
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // Rebind gets half a second before K is tapped. A game is then created and saved, and
            // quit ends the first run.
            Play(folder, Lines(new[] { "wait 8" }, Click(Menu + "Settings"), new[] { "wait 1" }, Click(Settings + "Key Bindings/Inventory/Rebind"),
                new[] { "wait 0.5", "tap K", "wait 0.5" }, Click(Settings + "Back"), new[] { "wait 1" }, Click(Menu + "Character Selection Screen"),
                new[] { "wait 1" }, NewGame("Ada"), SaveAnywhere, new[] { "quit" }));
            // Second start: Continue Game and twelve seconds to load, then K alone must open the
            // inventory.
            var output = Play(folder, Lines(new[] { "wait 8" }, Click(Menu + "Continue Game"), new[] { "wait 12", "tap K", "wait 1" }));
            Assert.True(Inv.inventoryOpen);
            Assert.DoesNotContain("Exception", output);
        }

        /// <summary>
        /// Each save shows as a cloned Save File entry. An [n] suffix picks one of them, while the
        /// bare path is how each entry's texts appear in the screen dump.
        /// </summary>
        const string Entries = "Title Canvas/Loading Menu/Save Files/Save File(Clone)";
        /// <summary>
        /// Opens the Loading Menu rather than Continue Game, so that one save can be chosen from
        /// several.
        /// </summary>
        static readonly string[] OpenLoadingMenu = { "wait 8", "mouse " + Menu + "Loading Menu", "click", "wait 1" };

        /// <summary>Games saved by Ada (slot 0) and Bob (slot 1), in a fresh data folder.</summary>
        static string TwoSavedGames()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // Two runs in one folder: Ada's save is written first as slot 0, then Bob's in a
            // second new game as slot 1.
            Play(folder, Lines(OpenCreation, NewGame("Ada"), SaveAnywhere));
            Play(folder, Lines(OpenCreation, NewGame("Bob"), SaveAnywhere));
            return folder;
        }

        [Fact]
        public void TheLoadingMenuListsEverySaveAndLoadsTheOneChosen()
        {
            var folder = TwoSavedGames();
            // Entry [0] is Bob's save: loading it gives saveNumber 1 on day 1, so the list shows
            // slot 1 first.
            var output = Play(folder, Lines(OpenLoadingMenu, new[] { "screen" }, Click(Entries + "[0]/Panel"), new[] { "wait 12" }));
            Assert.Contains(Entries + "/Panel/Player: Bob", output);
            Assert.Contains(Entries + "/Panel/Player: Ada", output);
            Assert.Equal("Bob", Inv.PlayerName);
            Assert.Equal(1, Inv.saveNumber);
            Assert.Equal(1, Inv.timeDay);
            Assert.Equal((int)GlobalState.Maingame, Inv.gameState);
        }

        [Fact]
        public void DeletingASaveFromTheLoadingMenuRemovesItsFilesAndItsEntry()
        {
            var folder = TwoSavedGames();
            // By the same order, entry [1] is Ada's slot 0. Its Delete button is clicked, then Yes
            // in the confirm dialog.
            var output = Play(folder, Lines(OpenLoadingMenu, Click(Entries + "[1]/Panel/Delete"), new[] { "wait 1" },
                Click("Title Canvas/Confirm Delete File/Yes Delete File"), new[] { "wait 1", "screen" }));
            // No file of slot 0 remains, while slot 1's global file is kept and Bob's entry is
            // still listed.
            Assert.Empty(Directory.GetFiles(folder, "*_0.json"));
            Assert.True(File.Exists(Path.Combine(folder, "FullGlobalGameInformation_1.json")));
            Assert.Contains(Entries + "/Panel/Player: Bob", output);
            Assert.DoesNotContain("Player: Ada", output);
        }
    }
}
