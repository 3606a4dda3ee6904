using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenusAndInputTests
    {
        const string Settings = "Title Canvas/Settings Menu/";
        static readonly string[] OpenSettings = { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1" };
        /// <summary>
        /// Joins the lines in order without changing first, so a shared prefix such as OpenSettings
        /// can start many scripts.
        /// </summary>
        static string[] Then(string[] first, params string[] more) { var all = new string[first.Length + more.Length]; first.CopyTo(all, 0); more.CopyTo(all, first.Length); return all; }

        [Fact]
        public void SettingsChosenFromTheTitleAreSavedToTheDataFolder()
        {
            // The "screen" right after Language logs the language list, so the French button's
            // text can be checked.
            var run = Run.Script(Then(OpenSettings,
                "mouse " + Settings + "Language", "click", "wait 1", "screen",
                "mouse Title Canvas/Choose Language/Languages/French/Button", "click", "wait 1",
                "mouse Title Canvas/Choose Language/Back", "click", "wait 1",
                "mouse " + Settings + "Dialog Audio", "click", "mouse " + Settings + "Input Device/3", "click",
                "mouse " + Settings + "Antialiasing", "click", "mouse " + Settings + "Back", "click", "wait 1"));
            Assert.Contains("Choose Language/Languages/French/Button/Text: Français", run.Output);
            var saved = File.ReadAllText(Path.Combine(run.DataFolder, "settingsData.txt"));
            Assert.Contains("\"hasManuallySetLanguage_Language\":1", saved);
            Assert.Contains("\"isDialogOn\":false", saved);
            Assert.Contains("\"inputDevice6\":3", saved);
            Assert.Contains("\"antialiasing\":true", saved);
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.Equal(TranslationManager.Language.French, inv.TRRef.Return_CurrentLanguage());
            // Turning Dialog Audio off leaves the dialog volume at 0.
            Assert.Equal(0f, inv.referenceAudioScript.dialogVolume);
            Assert.Equal(UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing.FastApproximateAntialiasing, inv.cam.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessLayer>().antialiasingMode);
            // Back from settings returns to the starting menu.
            Assert.True(inv.referenceToStartingMenuScreen.activeInHierarchy);
        }

        [Fact]
        public void AKeyIsReboundByTheNextKeyPressedAndEscapeCancelsARebinding()
        {
            // K rebinds Inventory; the Map rebinding is started and then cancelled by Escape.
            var run = Run.Script(Then(OpenSettings,
                "mouse " + Settings + "Key Bindings/Inventory/Rebind", "click", "wait 0.5", "tap K", "wait 0.5",
                "mouse " + Settings + "Key Bindings/Map/Rebind", "click", "wait 0.5", "tap Escape", "wait 0.5",
                // Escape also closes the settings menu: opened again, it shows the keys.
                "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1", "screen"));
            // After the cancelled rebinding, the Map key is still M.
            Assert.Contains(Settings + "Key Bindings/Inventory/NOKey: K", run.Output);
            Assert.Contains(Settings + "Key Bindings/Map/NOKey: M", run.Output);
        }

        static string[] Key(string k) => new[] { "mouse Title Canvas/Onscreen Keyboard/Gamepad Keyboard/" + k, "click", "wait 0.2" };

        [Fact]
        public void TheGamepadOpensTheOnScreenKeyboardThatTypesThePlayersName()
        {
            // Input Device 3 picks the gamepad, and Y in character selection opens the on-screen
            // keyboard. A, D, X, Back, A types "Ada", since Back removes the X.
            var script = Then(new[] { "wait 8", "tap pad:buttonSouth", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
                "mouse " + Settings + "Input Device/3", "click", "mouse " + Settings + "Back", "click", "wait 1",
                "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1", "tap pad:buttonNorth", "wait 1" },
                Key("A").Concat(Key("D")).Concat(Key("X")).Concat(Key("Back")).Concat(Key("A")).Concat(Key("Enter")).Append("screen").ToArray());
            var run = Run.Script(script);
            Assert.True(ControllerDetector.isController);
            Assert.Equal("Ada", Object.FindObjectOfType<Inventory>().PlayerName);
            Assert.Contains("Character Creation/Player Name/PlayerName: Ada", run.Output);
        }

        [Fact]
        public void ALetterClickedRightBeforeEnterStillTypesWhenTheKeyboardOpensAgain()
        {
            // "Ada" with Enter clicked at once after the last A (while that key still shows pressed); the keyboard opened again, "Abe".
            var script = Then(new[] { "wait 8", "tap pad:buttonSouth", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
                "mouse " + Settings + "Input Device/3", "click", "mouse " + Settings + "Back", "click", "wait 1",
                "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1", "tap pad:buttonNorth", "wait 1" },
                Key("A").Concat(Key("D")).Concat(Key("A").Take(2)).Concat(Key("Enter")).Concat(new[] { "wait 1", "tap pad:buttonNorth", "wait 1" })
                .Concat(Key("A")).Concat(Key("B")).Concat(Key("E")).Concat(Key("Enter")).ToArray());
            Run.Script(script);
            // The second entry replaces the first name: "Abe", not "AdaAbe".
            Assert.Equal("Abe", Object.FindObjectOfType<Inventory>().PlayerName);
        }

        /// <summary>The left stick tilted N times toward a direction, each tilt one step of the snapping cursor; A pressed.</summary>
        static string[] Tilt(string direction, int times = 1) =>
            Enumerable.Repeat(new[] { "tap pad:leftStick/" + direction, "wait 0.35" }, times).SelectMany(l => l).ToArray();
        /// <summary>
        /// A presses the pad's south button and waits 0.3 seconds.
        /// </summary>
        static readonly string[] A = { "tap pad:buttonSouth", "wait 0.3" };

        [Fact]
        public void WithTheGamepadChosenThePadAloneStartsANewGameMovesThePlayerAndUsesTheInventory()
        {
            // On the keyboard, right 3 from A is D. Down 2 lands on U, and right 9 steps through
            // U, V, W, X, Y, Z, Space, Back and Cap to Enter. For the farm name, right 2 is C,
            // left 2 is A and right 1 is B, giving "Cab".
            var lines = new[] { "wait 8", "tap pad:buttonSouth", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
                "mouse " + Settings + "Input Device/3", "click", "mouse " + Settings + "Back", "click", "wait 1" }
                .Concat(Tilt("up", 2)).Concat(A).Concat(new[] { "wait 1", "tap pad:buttonNorth", "wait 1" })
                // The keyboard opens on A (row A-J, then K-T, then U-Z, Space, Back, Cap, Enter): "Ada", Enter.
                .Concat(A).Concat(Tilt("right", 3)).Concat(A).Concat(Tilt("left", 3)).Concat(A).Concat(Tilt("down", 2)).Concat(Tilt("right", 9)).Concat(A)
                .Concat(new[] { "wait 1", "tap pad:buttonWest", "wait 1" })
                .Concat(Tilt("right", 2)).Concat(A).Concat(Tilt("left", 2)).Concat(A).Concat(Tilt("right")).Concat(A).Concat(Tilt("down", 2)).Concat(Tilt("right", 9)).Concat(A)
                .Concat(new[] { "wait 1" }).Concat(Tilt("left")).Concat(A)
                .Concat(new[] { "wait 6", "press pad:leftStick/right", "wait 1", "release pad:leftStick/right", "wait 0.5",
                    "tap pad:start", "wait 0.5", "screen" })
                // In the inventory: the first hotbar slot's Pickaxe picked up and put one slot to the right.
                .Concat(Tilt("down")).Concat(Tilt("left", 11)).Concat(A).Concat(Tilt("right")).Concat(A)
                .Concat(new[] { "tap pad:start", "wait 0.5", "screen" });
            var run = Run.Script(lines.ToArray());
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.Equal("Ada", inv.PlayerName);
            Assert.Equal("Cab", inv.FarmName);
            Assert.Equal(50, inv.gameState);
            // New Game puts the player at x 78.05 on the farm; the stick walked it right.
            Assert.True(inv.playerReference.transform.position.x > 80);
            // The last two screens are taken with the inventory open and after it closed; the
            // quest display shows only in the second.
            var screens = run.Output.Split("scene: Game").TakeLast(2).ToArray();
            const string Quest = "Quest Display/Story Quests/Rows/Quest 1/Name";
            Assert.DoesNotContain(Quest, screens[0]);
            Assert.Contains(Quest, screens[1]);
            Assert.False(inv.inventoryOpen);
            var hotbar = inv.referenceTo_InventorySlots.transform;
            Assert.Null(hotbar.GetChild(0).GetComponentInChildren<ItemData>());
            Assert.Equal("Pickaxe", hotbar.GetChild(1).GetComponentInChildren<ItemData>().itemName);
        }

        [Fact]
        public void OnTheFarmThePadsTriggersMoveTheHotbarAndYSelectsTheMenuButtonsThatOpenTheInventory()
        {
            const string Creation = "Title Canvas/Character Creation/";
            var lines = new[] { "wait 8", "tap pad:buttonSouth", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
                "mouse " + Settings + "Input Device/3", "click", "mouse " + Settings + "Back", "click", "wait 1",
                // Y on the title: the menu buttons of play are not there to select.
                "tap pad:buttonNorth", "wait 0.5",
                "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
                "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Acres",
                "mouse " + Creation + "New Game", "click", "wait 8",
                // The right trigger twice: the hotbar's selection moves two slots right.
                "tap pad:rightTrigger", "wait 0.5", "tap pad:rightTrigger", "wait 0.5",
                // Y selects the menu buttons (Inventory first); left from the first skips the hidden calendar to the quest toggle.
                "tap pad:buttonNorth", "wait 0.5", "tap pad:dpad/left", "wait 0.5" }
                .Concat(A)
                // Y ends the selection and Y again starts it at Inventory, which A opens.
                .Concat(new[] { "tap pad:buttonNorth", "wait 0.5", "tap pad:buttonNorth", "wait 0.5" }).Concat(A).Append("wait 0.5")
                // In the inventory: the Pickaxe in the first hotbar slot picked up and put two slots to the right; B ends the buttons' selection.
                .Concat(Tilt("down")).Concat(Tilt("left", 11)).Concat(A).Concat(Tilt("right", 2)).Concat(A)
                .Concat(new[] { "tap pad:buttonEast", "wait 0.5" });
            var run = Run.Script(lines.ToArray());
            var inv = Object.FindObjectOfType<Inventory>();
            // Two right-trigger taps from slot 0 give slot 2.
            Assert.Equal(2, inv.hotbarLocation);
            // The quest display toggled once: the active cards shown.
            Assert.Equal(1, inv.questDisplayState);
            Assert.True(inv.inventoryOpen);
            var hotbar = inv.referenceTo_InventorySlots.transform;
            Assert.Null(hotbar.GetChild(0).GetComponentInChildren<ItemData>());
            Assert.Equal("Pickaxe", hotbar.GetChild(2).GetComponentInChildren<ItemData>().itemName);
            // B ended the menu buttons' selection.
            Assert.False(GameLoopHelper.inst.IsUtilitySelected);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void WithTheKeyboardChosenThePadDoesNothing()
        {
            // The pointer rests on Character Selection: the stick and A leave it unpressed.
            Run.Script(new[] { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen" }
                .Concat(Tilt("up", 2)).Concat(A).Append("wait 1").ToArray());
            // The keyboard is the input device here, so the pad neither switches isController nor
            // presses the button under the pointer.
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.False(ControllerDetector.isController);
            Assert.False(inv.referenceToCharacterSelectionScreen.activeSelf);
            Assert.True(inv.referenceToStartingMenuScreen.activeSelf);
        }

        /// <summary>
        /// With device "1" a south-button press switches to the gamepad; with device "0" it does
        /// not.
        /// </summary>
        [Theory]
        [InlineData("0", false)]
        [InlineData("1", true)]
        public void AGamepadPressSwitchesToTheGamepadOnlyWhenTheInputDeviceIsDetected(string device, bool controller)
        {
            Run.Script(Then(OpenSettings, "mouse " + Settings + "Input Device/" + device, "click", "wait 1", "tap pad:buttonSouth", "wait 0.5"));
            Assert.Equal(controller, ControllerDetector.isController);
        }

        /// <summary>From the title: settings (each given toggle clicked), then a new game onto the farm, then the given lines.</summary>
        static Run OnTheFarm(string[] toggles, params string[] then)
        {
            var lines = OpenSettings.ToList();
            foreach (var t in toggles) lines.AddRange(new[] { "mouse " + Settings + t, "click" });
            lines.AddRange(new[] { "mouse " + Settings + "Back", "click", "wait 1",
                "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
                "mouse Title Canvas/Character Creation/Player Name", "click", "type Ada",
                "mouse Title Canvas/Character Creation/Farm Name", "click", "type Acres",
                "mouse Title Canvas/Character Creation/New Game", "click", "wait 6" });
            lines.AddRange(then);
            return Run.Script(lines.ToArray());
        }

        /// <summary>
        /// Slash is pressed and released while Z and X are held; the console then takes "money
        /// 10000".
        /// </summary>
        static readonly string[] CheatMoney = { "press Z", "press X", "press Slash", "wait 0.1", "release Slash", "release Z", "release X",
            "type money 10000", "tap Return", "wait 1" };

        [Fact]
        public void TheCheatConsoleGivesMoneyOnlyWithDialogAndAmbientSoundOff()
        {
            OnTheFarm(new string[0], CheatMoney);
            // Both runs start from a new game, so the refused run's money is the starting amount
            // that the second run must add 10000 to.
            var refused = Object.FindObjectOfType<Inventory>().playerStatsReference.money;
            OnTheFarm(new[] { "Dialog Audio", "Ambients Audio" }, CheatMoney);
            Assert.Equal(refused + 10000, Object.FindObjectOfType<Inventory>().playerStatsReference.money);
        }

        [Fact]
        public void EarningTenThousandGoldUnlocksItsSteamAchievement()
        {
            OnTheFarm(new[] { "Dialog Audio", "Ambients Audio" }, CheatMoney);
            var steam = Object.FindObjectOfType<SteamStatsAndAchievements>();
            // Achievement 0 is the one that the 10000 gold unlocks, and it is checked through
            // Steamworks as well.
            Assert.True(steam.returnRefTo_m_Achievements()[0].m_bAchieved);
            Assert.True(Steamworks.SteamUserStats.GetAchievement("ACHIEVEMENT_EARN10KGOLD", out var achieved) && achieved);
        }

        [Fact]
        public void EachJournalTabButtonOpensItsPage()
        {
            const string Tab = "mouse Title Canvas/GrandpasJournalReference/Tab Buttons/";
            var run = OnTheFarm(new string[0], "tap J", "wait 0.5", Tab + "People", "click", "wait 0.5", "screen", Tab + "Collection", "click", "wait 0.5", "screen",
                Tab + "Map", "click", "wait 0.5", "screen", Tab + "Skills", "click", "wait 0.5", "screen");
            // One screen per tab click, in the order People, Collection, Map, Skills.
            var screens = run.Output.Split("scene: Game").TakeLast(4).ToArray();
            const string Pages = "GrandpasJournalReference/Tabs/";
            Assert.Contains(Pages + "People/People Met: 0/50", screens[0]);
            // The People page lists 50 entries, matching "0/50".
            Assert.Equal(50, Object.FindObjectOfType<Inventory>().GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(1).childCount);
            Assert.Contains(Pages + "Collection/Discovered: 0/110", screens[1]);
            // Each tab shows only its own page.
            Assert.DoesNotContain(Pages + "Skills/", screens[1]);
            Assert.DoesNotContain(Pages + "Collection/", screens[2]);
            Assert.Contains(Pages + "Skills/Player Name: Ada", screens[3]);
            Assert.Contains(Pages + "Skills/Farm Name: Acres", screens[3]);
            Assert.True(Object.FindObjectOfType<Inventory>().GrandpasOldJournal_TabsRef.transform.GetChild(0).gameObject.activeSelf);
        }

        [Fact]
        public void DuringTheIntroTheJournalRefusesToOpen()
        {
            // Intro is switched on before New Game, so J during it gets the refusal line.
            var run = Run.Script("wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
                "mouse Title Canvas/Character Creation/Intro", "click", "mouse Title Canvas/Character Creation/Player Name", "click", "type Ada",
                "mouse Title Canvas/Character Creation/Farm Name", "click", "type Acres", "mouse Title Canvas/Character Creation/New Game", "click",
                "wait 6", "tap J", "wait 0.5", "screen");
            Assert.Contains(": I can't do that now.", run.Output);
            Assert.False(Object.FindObjectOfType<Inventory>().GrandpasJournalReference.activeSelf);
        }

        [Fact]
        public void TheQuestDisplayShowsTheTutorialQuestAndItsToggleCyclesThreeStates()
        {
            // The display shows at the clock's first ten minutes (the farm was still being entered when the cards came).
            var run = OnTheFarm(new string[0], "wait 5", "screen", "mouse Title Canvas/Quest Display Toggle", "click", "wait 0.3", "screen",
                "click", "wait 0.3", "screen", "click", "wait 0.3", "screen");
            var screens = run.Output.Split("scene: Game").TakeLast(4).ToArray();
            const string Quest = "Title Canvas/Quest Display/Story Quests/Rows/Quest 1/";
            Assert.Contains(Quest + "Name: Produce Tutorial", screens[0]);
            Assert.Contains(Quest + "Step: Gather 12 Stone: 0/12", screens[0]);
            Assert.DoesNotContain(Quest, screens[1]);
            Assert.Contains(": Displaying Active Cards", screens[1]);
            Assert.Contains(": Off", screens[2]);
            Assert.DoesNotContain(Quest, screens[2]);
            Assert.Contains(Quest + "Step: Gather 12 Stone: 0/12", screens[3]);
            Assert.Contains(": Displaying Story Quests", screens[3]);
        }

        /// <summary>
        /// Each hit clicks the rock's scene object, 0.6 seconds apart.
        /// </summary>
        static string[] Hit(string rock, int times) => Enumerable.Repeat(new[] { "mouse Zones/Farm Zone/" + rock, "click", "wait 0.6" }, times).SelectMany(l => l).ToArray();
        /// <summary>
        /// Holds the key for the given seconds, then waits 0.5 seconds after release.
        /// </summary>
        static string[] Walk(string key, double seconds) => new[] { "press " + key, "wait " + seconds, "release " + key, "wait 0.5" };

        [Fact]
        public void TwelveStonesBrokenFromTheFarmsRocksFinishTheTutorialQuestsStepAndShowTheNext()
        {
            // World generation's rocks and their drops are random: a fixed seed places them. The Pickaxe breaks the rock
            // beside the player, then the farm's Sienna rocks north and west of the house; walking over the drops picks them up
            // (a broken rock leaves two to four, one of them may be a Sandstone: eight rocks give the twelve stones).
            Random.InitState(2);
            const string Rocks = "SceneData/";
            var run = OnTheFarm(new string[0], Hit("Small Rock/Rock", 4).Concat(Walk("D", 0.11)).Concat(Walk("W", 1)).Concat(Hit(Rocks + "Very Small Sienna Rock 2[4]/Sprite", 3))
                .Concat(Walk("W", 0.4)).Concat(Walk("D", 0.14)).Concat(Hit(Rocks + "Very Small Sienna Rock 3[6]/Sprite", 3)).Concat(Walk("W", 0.2))
                .Concat(Walk("A", 1.84)).Concat(Hit(Rocks + "Very Small Sienna Rock 3[8]/Sprite", 3)).Concat(Walk("S", 0.15))
                .Concat(Walk("A", 1.33)).Concat(Hit(Rocks + "Small Sienna Rock 7[11]/Sprite", 6)).Concat(Walk("S", 0.15))
                .Concat(Walk("D", 0.33)).Concat(Hit(Rocks + "Small Sienna Rock 6[3]/Sprite", 6)).Concat(Walk("S", 0.6)).Concat(Walk("A", 0.82)).Concat(Hit(Rocks + "Very Small Sienna Rock 1[0]/Sprite", 3)).Concat(Walk("W", 0.2))
                .Concat(Hit(Rocks + "Very Small Sienna Rock 3[7]/Sprite", 3)).Concat(Walk("A", 0.14)).Concat(Walk("W", 0.3)).Append("wait 2").Append("screen").ToArray());
            var inv = Object.FindObjectOfType<Inventory>();
            // At least 12, since the number of drops is random.
            Assert.True(inv.ReturnNumberOfItemInInventory("Stone") >= 12);
            Assert.Equal(1, inv.ReturnNumberOfItemInInventory("Furnace Blueprint"));
            var screen = run.Output.Split("scene: Game").Last();
            const string Quest = "Title Canvas/Quest Display/Story Quests/Rows/Quest 1/";
            Assert.Contains(Quest + "Name: Produce Tutorial", screen);
            Assert.Contains(Quest + "Step: Place Furnace Blueprint from Inventory: 0/1", screen);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void TheCalendarJournalAndMapOpenByTheirKeysOnTheFarm()
        {
            // Separate runs, so T's calendar and M's journal are each opened from a fresh farm.
            OnTheFarm(new string[0], "tap T", "wait 0.5");
            Assert.True(Object.FindObjectOfType<Inventory>().referenceToCalendar.activeSelf);
            OnTheFarm(new string[0], "tap M", "wait 0.5");
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.True(inv.GrandpasJournalReference.activeSelf);
            // M opens the journal on its child 3 page.
            Assert.True(inv.GrandpasOldJournal_TabsRef.transform.GetChild(3).gameObject.activeSelf);
        }

        [Fact]
        public void OnAFestivalDayTheSignsConfirmAnsweredNoClosesTheMenuAndGivesPlayBack()
        {
            // The cheat console's day 4 sleeps into the Spring Planting Festival; its sign stands where the road enters the town.
            float x = 0;
            var inv = default(Inventory);
            // Holding A for 19 seconds walks west to the town. The action records x once No is
            // answered, and the walk east after it must move the player.
            var run = Run.Steps(Run.QuietNewGame.Concat(Run.Cheat("day 4")).Concat(new[] { "wait 8", "press A", "wait 19", "release A", "wait 1",
                "mouse Zones/Town Zone/Spring Planting Festival Sign/Spring Planting Festival Sign Fixture", "click", "wait 1",
                "mouse Festival Canvas/Spring Planting Festival Confirm/Panel/No", "click", "wait 1" }).Cast<object>()
                .Append((System.Action)(() => { inv = Object.FindObjectOfType<Inventory>(); x = inv.playerReference.transform.position.x; }))
                .Concat(Run.Walk("D", 1)));
            Assert.False(inv.ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.activeSelf);
            Assert.Equal(Inventory.GameState.NormalGameplay, inv.gameState);
            Assert.False(inv.InACutscene);
            // More than one unit east of the recorded x, so movement came back once the menu
            // closed.
            Assert.True(inv.playerReference.transform.position.x > x + 1);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
