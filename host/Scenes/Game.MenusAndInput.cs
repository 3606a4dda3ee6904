using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The settings menu (opened by the title's Settings button), its language chooser, audio and input device
        /// options, the settings keeper GameSettingsExtention, and Steam (manager and achievements).
        /// </summary>
        static partial void MenusAndInput(Inventory inv)
        {
            // The settings file's path is fixed when the file manager is first used, once per process: here once per run.
            var path = new System.Reflection.Emit.DynamicMethod("SettingsPath", null, new[] { typeof(string) }, typeof(CornucopiaFileManager), true);
            // GetField without binding flags finds only a public field, so LEGACY_SETTINGS_FILE
            // must be a public static field; otherwise Emit gets null and throws.
            var il = path.GetILGenerator();
            // The emitted method stores its one argument into the static field. skipVisibility
            // lets it write the field however the field is declared.
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Stsfld, typeof(CornucopiaFileManager).GetField("LEGACY_SETTINGS_FILE"));
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            // The settings file sits in the player's persistent data folder, e.g.
            // "<persistentDataPath>/settingsData.txt".
            path.Invoke(null, new object[] { Application.persistentDataPath + "/settingsData.txt" });
            var canvas = inv.titleScreenObjects.transform.parent;
            // The button is found by its name, "Settings"; renaming it makes Find return null and
            // the call throw.
            inv.referenceToStartingMenuScreen.transform.Find("Settings").GetComponent<Button>().onClick.AddListener(inv.OpenSettingsMenu_FromTitle);

            var settings = UI("Settings Menu", canvas);
            // Built hidden, so the menu shows only once the title's button opens it.
            settings.SetActive(false);
            inv.EscapeSettingsMenuReference = settings;
            inv.SettingsMenu_OnlyForInTitle = UI("Title Only", settings.transform);
            inv.SettingsMenu_OnlyForInGame2Ref = UI("In Game Only", settings.transform);
            Button(settings.transform, "Language", inv.OpenChooseLanguageGUI);
            Button(settings.transform, "Back", () => inv.closeAllMenus(true));
            // Menus that the scene holds closed: opening and closing the others, and the key bindings, look at them.
            foreach (var name in new[] { "ChooseBirthdayBuffMenuRef", "ChooseBuffMenuRef", "TutorialReplayMenuRef", "PopupTutorialMenuRef", "CreditsScreenRef",
                "ShippingBinInventoryRef", "FridgeInventoryRef", "StorageBinInventoryRef", "craftingMenuReference", "CardsMenuReference", "referenceToCalendar", "GrandpasJournalReference",
                "ChickenDanceMinigameRef", "Chopper2Ref", "ChopperRef", "CoinPusherRef", "CraneGameRef", "HungryCowsRef", "NameYourPetGUIRef", "PickaxePower2Ref",
                "PickaxePowerRef", "PrizeWheelRef", "SelectFloorLevelGUIRef", "SlimeHoopsRef", "SlotMachineRef", "SnowboardingRef", "TargetShooting2Ref", "TargetShootingRef" })
            {
                // Only public fields are found; a name with no such field gives null and throws on
                // the next line.
                var field = typeof(Inventory).GetField(name);
                // Fields that are not GameObjects are passed over.
                if (field.FieldType != typeof(GameObject)) continue;
                // A menu the scene lacks gets an empty object on the canvas, which is then built
                // when first reached. A menu the scene has is kept.
                if ((GameObject)field.GetValue(inv) == null) { field.SetValue(inv, UI(name, canvas)); SceneHost.BuildWhenReached((GameObject)field.GetValue(inv)); }
                ((GameObject)field.GetValue(inv)).SetActive(false);
            }

            // The keyboard bindings (rows of the rebinding menu, in the order ResetAllRebinds gives their keys) and
            // the player input's events that call Inventory's key binding methods.
            var bindings = UI("Key Bindings", settings.transform);
            inv.HoldsKeyboardRebindingDisplaysRef = bindings;
            // One object polls all the key actions each frame.
            var events = new GameObject("Player Input").AddComponent<KeyBindingEvents>();
            foreach (var (name, key, call) in new (string, string, UnityEngine.Events.UnityAction)[] {
                ("Inventory", "i", inv.CallKeyBinding_OpenInventory), ("Crafting", "c", inv.CallKeyBinding_OpenCrafting),
                ("Map", "m", inv.CallKeyBinding_OpenMap), ("Cards", "y", inv.CallKeyBinding_OpenCardMenu),
                ("Journal", "j", inv.CallKeyBinding_OpenJournal), ("Calendar", "t", inv.CallKeyBinding_OpenCalendar),
                ("Close", "escape", inv.CallKeyBinding_Close) })
            {
                // The binding path is "<Keyboard>/" plus the key, e.g. "<Keyboard>/escape".
                var action = new InputAction(name, "<Keyboard>/" + key);
                // An action that is not enabled never reports a press.
                action.Enable();
                // The list order is also the row order under Key Bindings.
                events.Calls.Add((action, call));
                var row = UI(name, bindings.transform).AddComponent<RebindingDisplay>();
                row.tempInputActionRef = InputActionReference.Create(action);
                // Texts that the game writes itself are named "NO...": the translation manager leaves them alone.
                row.bindingDisplayNameText = Label("NOKey", row.transform, "");
                row.startRebindObject = Button(row.transform, "Rebind", row.StartRebinding).gameObject;
                row.waitingForInputObject = UI("Waiting", row.transform);
                // Hidden until a rebind is started.
                row.waitingForInputObject.SetActive(false);
            }

            // The journal's tab buttons: a normal sprite for each tab, and from 20 on the open tab's.
            inv.GrandpasOldJournal_TabButtonSprites = new Sprite[30];
            // Journal uses GrandpasJournalReference, which the loop above fills when the scene has
            // none, so it must run after that loop.
            Journal(inv);
            QuestDisplay(inv, canvas);

            var languages = UI("Choose Language", canvas);
            languages.SetActive(false);
            inv.ChooseLanguageGUIRef = languages;
            inv.TranslationButtonHolderRef = UI("Languages", languages.transform);
            Button(languages.transform, "Back", inv.CloseChooseLanguageGUI);
            inv.TranslationButtonPrefab = Engine.BuildAsset(() =>
            {
                var prefab = new GameObject("Language Button", typeof(RectTransform));
                // CallsSetLanguage looks up Button and SetLanguageButton on its own object in
                // Awake, so all three must stay on this one object.
                var button = UI("Button", prefab.transform, typeof(Image), typeof(Button), typeof(SetLanguageButton), typeof(CallsSetLanguage));
                Label("Text", button.transform, "");
                return prefab;
            });

            // The camera's post-processing, whose effects the settings turn on and off.
            if (inv.cam == null) inv.cam = Camera.main;
            // An existing volume is reused; one is added only when missing.
            var volume = inv.cam.GetComponent<PostProcessVolume>() is var found && found != null ? found : inv.cam.gameObject.AddComponent<PostProcessVolume>();
            if (inv.cam.GetComponent<PostProcessLayer>() == null) inv.cam.gameObject.AddComponent<PostProcessLayer>();
            // A fresh profile replaces any shared one, holding exactly the four effects that the
            // settings switch.
            volume.sharedProfile = ScriptableObject.CreateInstance<PostProcessProfile>();
            volume.sharedProfile.AddSettings<DepthOfField>(); volume.sharedProfile.AddSettings<Bloom>();
            volume.sharedProfile.AddSettings<ChromaticAberration>(); volume.sharedProfile.AddSettings<Vignette>();

            var system = new GameObject("Settings");
            var extention = system.AddComponent<GameSettingsExtention>();
            var audio = new AudioSettings();
            Set(extention, "AudioSettings", audio);
            Set(audio, "audioScript", Object.FindObjectOfType<AudioScript>(true));
            // An empty array, so code that walks the mute buttons finds none rather than null.
            Set(audio, "MuteButtons", new Button[0]);
            // Field names are built from the kind, e.g. "MasterAudio_Toggle" and
            // "MasterAudio_Slider"; a kind without both fields makes Set throw.
            foreach (var kind in new[] { "Master", "Effects", "Dialog", "Music", "Ambients" })
            {
                var toggle = UI(kind + " Audio", settings.transform, typeof(Image), typeof(Toggle)).GetComponent<Toggle>();
                Set(audio, kind + "Audio_Toggle", toggle);
                Set(audio, kind + "Audio_Slider", UI("Volume", toggle.transform, typeof(Slider)).GetComponent<Slider>());
            }
            foreach (var (name, field) in new[] { ("Antialiasing", "Antialiasing_toggle"), ("Depth Of Field", "DepthOfField_toggle"), ("Onscreen Keyboard", "OnscreenKeyboard_toggle") })
                Set(extention, field, UI(name, settings.transform, typeof(Image), typeof(Toggle)).GetComponent<Toggle>());
            var device = UI("Input Device", settings.transform).AddComponent<CustomOptionInput>();
            var toggles = new Toggle[4];
            // Four option toggles, named "0" to "3" in order.
            for (int i = 0; i < toggles.Length; i++) toggles[i] = UI(i.ToString(), device.transform, typeof(Image), typeof(Toggle)).GetComponent<Toggle>();
            Set(device, "Toggles", toggles);
            Set(extention, "InputDevice_dropdown", device);

            // Gamepad: the controller detector and the input reader with its button sprites.
            var input = new GameObject("Gamepad Input");
            input.AddComponent<ControllerDetector>();
            var reader = Object.FindObjectOfType<NewInputSecondAttempt>(true);
            var pad = ScriptableObject.CreateInstance<ControllerSprite>();
            // One sprite for every ControllerKeyType value.
            Set(pad, "keys", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select((ControllerKeyType[])System.Enum.GetValues(typeof(ControllerKeyType)),
                k => new controllerKeySprite { KeyType = k, Sprite = (Sprite)Placeholder.Make(typeof(Sprite), k.ToString()) })));
            Set(reader, "Xbox", pad);
            var keySprites = ScriptableObject.CreateInstance<keySprites>();
            // Enum.GetValues lists a value once for each name, so names sharing a value would
            // repeat it; Distinct keeps one entry a key code.
            Set(keySprites, "keys", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Distinct((KeyCode[])System.Enum.GetValues(typeof(KeyCode))),
                k => new keySprite { KeyType = k, Sprite = (Sprite)Placeholder.Make(typeof(Sprite), k.ToString()) })));
            Set(reader, "keyboard", keySprites);

            // The enemy HP bar stands in its own panel, which the game shows and hides while playing (the cheat console is opened then).
            if (inv.referenceToEnemyHPBar_MMProgressBar == null)
                inv.referenceToEnemyHPBar_MMProgressBar = UI("Bar", UI("Enemy HP Bar", canvas).transform).AddComponent<MoreMountains.Tools.MMProgressBar>();

            // The on-screen keyboard: its keys, the line it shows, and the gamepad button (Y) of character creation that opens it for the name.
            var keyboard = UI("Onscreen Keyboard", canvas);
            keyboard.SetActive(false);
            var manager = keyboard.AddComponent<OnscreenKeyboardManager>();
            var keys = UI("Gamepad Keyboard", keyboard.transform);
            // The same object is both the manager's keyboard and the inventory's.
            manager.NormalGamepadKeyboard = inv.GamepadKeyboardRef = keys;
            manager.onScreenDisplay = Label("Display", keys.transform, "");
            // 26 letters, then four special keys: 30 keys in all. GamepadMenus lays them out by
            // this order, and the first one, A, is where the cursor starts.
            foreach (var k in "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Select(c => c.ToString()).Concat(new[] { "Space", "Back", "Cap", "Enter" }))
            {
                var go = UI(k, keys.transform, typeof(Image), typeof(Button));
                Label("Text", go.transform, k);
                var key = go.AddComponent<key>();
                // Only the single letters count as letters; "Space", "Back", "Cap" and "Enter" are
                // longer.
                Set(key, "Key", k); Set(key, "isLetter", k.Length == 1);
                Set(key, "button", go.GetComponent<Button>()); Set(key, "image", go.GetComponent<Image>());
                manager.keys.Add(key);
            }
            inv.PlayerName_Ref.name = "PlayerName";
            var open = UI("Name Keyboard Button", inv.referenceToCharacterSelectionScreen.transform).AddComponent<UIControllerRemapper>();
            Set(open, "buttonSprite", UI("Y", open.transform, typeof(Image)).GetComponent<Image>());
            Set(open, "key", ControllerKeyType.buttonNorth);
            open.OnDown = new UnityEngine.Events.UnityEvent();
            // The keyboard is set active before input starts on the name field.
            open.OnDown.AddListener(() => { inv.SetAsActive_OnScreenKeyboard(); manager.OnStartInput(inv.PlayerName_Ref); });
            // GamepadMenus needs the keys filled above and the quest toggle from QuestDisplay. It
            // also makes the player GUI that Hints then uses, so Hints comes after it.
            GamepadMenus(inv, canvas, manager);
            Hints(inv);

            // The player stands on the ground (a scene value that no code sets), which the menus' key bindings ask.
            var walk = inv.charAnimationReference != null ? inv.charAnimationReference : inv.playerReference.GetComponentInChildren<CharAnimation>(true);
            // Skipped when no CharAnimation is found.
            if (walk != null) walk.onGround = true;

            // Steam's manager, one per process.
            var steam = new GameObject("Steam");
            // Both Steam components sit on the one object.
            inv.SteamManagerRef = steam.AddComponent<SteamManager>();
            inv.SteamStatsAndAchievementsRef = steam.AddComponent<SteamStatsAndAchievements>();
        }

        /// <summary>
        /// The journal's pages (skills, people, a person's page, map, collection, crafting), each holding the texts
        /// that its tab fills, and one button a tab that opens it.
        /// </summary>
        static void Journal(Inventory inv)
        {
            var journal = inv.GrandpasJournalReference.transform;
            var tabs = UI("Tabs", journal);
            var buttons = UI("Tab Buttons", journal);
            inv.GrandpasOldJournal_TabsRef = tabs;
            inv.GrandpasOldJournal_TabButtonsRef = buttons;
            var names = new[] { "Skills", "People", "Person", "Map", "Collection", "Crafting" };
            for (int i = 0; i < names.Length; i++)
            {
                var tab = UI(names[i], tabs.transform);
                SceneHost.BuildWhenReached(tab);
                // Every page starts hidden until its tab is clicked.
                tab.SetActive(false);
                // The loop variable is shared across iterations; this copy gives each button its
                // own tab index.
                int n = i;
                Button(buttons.transform, names[i], () => inv.ClickOnGrandpasOldJournalTabButton(n));
            }
            // Children follow the order of names: 0 Skills, 1 People, 4 Collection. Reordering
            // names moves these indices.
            var skills = tabs.transform.GetChild(0);
            inv.PlayerName_GrandpasJournalRef = Label("Player Name", skills, "");
            inv.FarmName_GrandpasJournalRef = Label("Farm Name", skills, "");
            inv.PlayerSkillsGUI_PlayerSkillBarsRef = UI("Skill Bars", skills);
            SceneHost.BuildWhenReached(inv.PlayerSkillsGUI_PlayerSkillBarsRef);
            // The people page's and the collection page's lists come first (the code reaches them by index), then their counts.
            var people = tabs.transform.GetChild(1);
            SceneHost.BuildWhenReached(UI("Page", people));
            inv.NPCCountTextRef = Label("People Met", people, "");
            // A person on the people page: their picture, their name as an item's, and the hover that tells their hearts.
            inv.NPCFullBodyGUIPrefab = Engine.BuildAsset(() => UI("NPC Full Body", null, typeof(Image), typeof(ItemData), typeof(RecipeBookHover), typeof(HoveringInformation)));
            var collection = tabs.transform.GetChild(4);
            SceneHost.BuildWhenReached(UI("Page", collection));
            inv.CompletionistCountTextRef = Label("Discovered", collection, "");
            UI("Scrollbar", collection, typeof(Scrollbar));
        }

        /// <summary>
        /// The quest display: its two panels (the story's quests, the active cards), each with four rows of name,
        /// step and time (even children) and a card picture (odd), and the button that cycles what it shows.
        /// </summary>
        static void QuestDisplay(Inventory inv, Transform canvas)
        {
            var display = UI("Quest Display", canvas);
            inv.referenceToQuestDisplayParent = display;
            foreach (var name in new[] { "Story Quests", "Active Cards" })
            {
                var rows = UI("Rows", UI(name, display.transform).transform);
                for (int i = 0; i < 8; i++)
                {
                    // Even i makes quest rows, odd i card rows, both numbered i / 2 + 1; e.g. i =
                    // 5 gives "Card 3".
                    var row = UI(i % 2 == 0 ? "Quest " + (i / 2 + 1) : "Card " + (i / 2 + 1), rows.transform, typeof(Image));
                    if (i % 2 == 0) foreach (var text in new[] { "Name", "Step", "Time" }) Label(text, row.transform, "");
                    row.SetActive(false);
                }
            }
            // Child 1, Active Cards, is hidden, and child 0, Story Quests, is what the display
            // reference holds.
            display.transform.GetChild(1).gameObject.SetActive(false);
            inv.referenceToQuestDisplay = display.transform.GetChild(0).gameObject;
            inv.referenceToQuestDisplay.SetActive(false);
            // The toggle's hover text (what it shows now) goes to the hover texts, which its script takes on waking.
            for (int i = 0; i < 5; i++)
            {
                // Fields petInformationTextReference0 to 4 must be public; a missing one makes
                // GetValue throw. Only empty fields are filled.
                var field = typeof(Inventory).GetField("petInformationTextReference" + i);
                if (field.GetValue(inv) == null) field.SetValue(inv, Wire.Make(field.FieldType, field.Name));
            }
            var toggle = Button(canvas, "Quest Display Toggle", inv.ToggleQuestDisplay).gameObject;
            inv.QuestDisplayToggleIconImageGameObjectRef = toggle;
            inv.HoveringInformation_QuestToggle = toggle.AddComponent<HoveringInformation>();
            inv.HoveringInformation_QuestToggle.TextType = HoveringInformation.TextTypes.ToggleQuestDisplay;
        }

        /// <summary>
        /// Playing with the pad alone: the UI camera through which the snapping cursor maps the screen, the cursor with
        /// its snapping manager, snapping items on the title's and character creation's buttons, the hotbar's slots and
        /// the on-screen keyboard's keys (laid out apart, so that the stick moves between them; the cursor starts on A), the farm
        /// name's keyboard button (X), and the UI input module's click on the pad's A.
        /// </summary>
        static void GamepadMenus(Inventory inv, Transform canvas, OnscreenKeyboardManager keyboard)
        {
            var camera = new GameObject("UI Camera").AddComponent<Camera>();
            camera.orthographic = true;
            // Half the screen height with the camera at the screen's centre maps one unit to one
            // pixel, origin bottom left; e.g. 1920x1080 gives size 540 at (960, 540). The size is
            // read once, here.
            camera.orthographicSize = UnityEngine.Screen.height / 2f;
            camera.transform.position = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, -10);
            // Set throws when the inventory's object has no GameLoopHelper.
            Set(inv.GetComponent<GameLoopHelper>(), "uiCam", camera);
            // First in the canvas: its manager wakes before the snapping items that join it.
            var cursor = UI("Controller Cursor", canvas, typeof(Image));
            cursor.transform.SetAsFirstSibling();
            var image = cursor.GetComponent<Image>();
            // The cursor takes no pointer, so clicks reach what lies under it.
            image.raycastTarget = false;
            inv.ControllerCursor_ImageRef = image;
            cursor.AddComponent<ControllerSnapingManager>().UIcam = camera;
            Set(cursor.AddComponent<ControllerCursor>(), "Cursor", image);
            cursor.AddComponent<PadClicks>();

            void Place(Transform t, float x, float y, bool snap = true)
            {
                ((RectTransform)t).anchoredPosition = new Vector2(x, y);
                ((RectTransform)t).sizeDelta = new Vector2(snap ? 70 : 300, 70);
                // A button is found by its own rect (SliderBg is a slider's background, where its handle is found).
                if (snap) Set(t.gameObject.AddComponent<ControllerSnapingItem>(), "SliderBg", t.gameObject);
            }
            var menu = inv.referenceToStartingMenuScreen.transform;
            var creation = inv.referenceToCharacterSelectionScreen.transform;
            Place(menu.Find("Continue Game"), 0, 300); Place(menu.Find("Character Selection Screen"), 0, 200);
            Place(menu.Find("Settings"), 0, 100); Place(menu.Find("Quit Game"), 0, -100);
            // The name fields get no snapping item; the X and Y buttons open the keyboard for them
            // instead.
            Place(creation.Find("Player Name"), 0, 200, false); Place(creation.Find("Farm Name"), 0, 100, false);
            Place(creation.Find("New Game"), 0, -200); Place(creation.Find("Title Screen"), 0, -300);
            ((RectTransform)inv.QuestDisplayToggleIconImageGameObjectRef.transform).anchoredPosition = new Vector2(900, 500);
            foreach (Transform slot in inv.referenceTo_InventorySlots.transform)
                Set(slot.gameObject.AddComponent<ControllerSnapingItem>(), "SliderBg", slot.gameObject);
            // The keys in rows of ten (A-J, K-T, U-Z and Space, Back, Cap, Enter), the typed line above them.
            ((RectTransform)keyboard.onScreenDisplay.transform).anchoredPosition = new Vector2(0, 250);
            // Ten a row, 80 apart; e.g. key 13 (N) sits at (-120, 20). Row x runs from -360 to
            // 360.
            for (int i = 0; i < keyboard.keys.Count; i++) Place(keyboard.keys[i].transform, -360 + 80 * (i % 10), 100 - 80 * (i / 10));
            Set(keyboard.keys[0].GetComponent<ControllerSnapingItem>(), "isInitailSelected", true);

            UtilityButtons(inv);

            inv.FarmName_Ref.name = "PlayerFarm";
            var farm = UI("Farm Keyboard Button", creation).AddComponent<UIControllerRemapper>();
            Set(farm, "buttonSprite", UI("X", farm.transform, typeof(Image)).GetComponent<Image>());
            Set(farm, "key", ControllerKeyType.buttonWest);
            farm.OnDown = new UnityEngine.Events.UnityEvent();
            farm.OnDown.AddListener(() => { inv.SetAsActive_OnScreenKeyboard(); keyboard.OnStartInput(inv.FarmName_Ref); });
        }

        /// <summary>
        /// The menu buttons above the hotbar that the pad's Y selects in play (InventoryControllerInput): inventory, crafting,
        /// skills journal, map, cards, settings, the quest display's cycle, and the calendar (shown once learned), each
        /// a snapping item opening its menu; the pad hints (bumper and Y pictures) beside the hotbar and the buttons.
        /// </summary>
        static void UtilityButtons(Inventory inv)
        {
            // On the player's GUI.
            if (inv.mainGUIReference == null) inv.mainGUIReference = UI("Player GUI", GameObject.Find("Game Canvas").transform);
            var canvas = inv.mainGUIReference.transform;
            var row = UI("Utility Buttons", canvas);
            // Built inactive and switched on at the end, so Unity wakes the row's components only
            // once their fields are set.
            row.SetActive(false);
            var buttons = new[] {
                Button(row.transform, "Inventory", inv.CallKeyBinding_OpenInventory).gameObject, Button(row.transform, "Crafting", inv.CallKeyBinding_OpenCrafting).gameObject,
                Button(row.transform, "Skills", inv.CallKeyBinding_OpenJournal).gameObject, Button(row.transform, "Map", inv.CallKeyBinding_OpenMap).gameObject,
                Button(row.transform, "Cards", inv.CallKeyBinding_OpenCardMenu).gameObject, Button(row.transform, "Settings", inv.OpenSettingsMenu).gameObject,
                Button(row.transform, "Quests", inv.ToggleQuestDisplay).gameObject, Button(row.transform, "Calendar", inv.CallKeyBinding_OpenCalendar).gameObject };
            // Indices into buttons: 1 Crafting, 2 Skills, 7 Calendar. Reordering the array must
            // move these.
            inv.referenceCraftingButton = buttons[1];
            inv.referenceSkillsMenuButton = buttons[2];
            inv.referenceCalendarMenuButton = buttons[7];
            for (int i = 0; i < buttons.Length; i++)
            {
                ((RectTransform)buttons[i].transform).sizeDelta = new Vector2(50, 50);
                ((RectTransform)buttons[i].transform).anchoredPosition = new Vector2(-210 + 60 * i, -410);
                Set(buttons[i].AddComponent<ControllerSnapingItem>(), "SliderBg", buttons[i]);
            }
            var input = row.AddComponent<InventoryControllerInput>();
            // The snapping items follow the order of buttons.
            Set(input, "UIsSnapping", buttons.Select(b => b.GetComponent<ControllerSnapingItem>()).ToArray());
            Set(input, "mainCam", inv.cam);
            foreach (var (field, x, y) in new[] { ("HotbarLeft", -360f, -480f), ("HotbarRight", 360f, -480f), ("UtilityLeft", -270f, -410f), ("UtilityRight", 270f, -410f) })
            {
                var hint = UI(field, canvas, typeof(Image));
                ((RectTransform)hint.transform).anchoredPosition = new Vector2(x, y);
                Set(input, field, hint.GetComponent<Image>());
            }
            row.SetActive(true);
        }

        /// <summary>
        /// The hints beside what the pointer is on (InputUtility.DisplayPopup, e.g. the race sign's "Enter Standard Race
        /// for $100"), on the player's GUI: OnScreenControllerSprites with its dynamic hints (two, as a hint and its
        /// second, DisplayPopup2, show together), each off until shown, with its key picture, action icon and text.
        /// The scene's GameLoopHelper holds the main camera, from whose view a hint finds its object on the screen.
        /// </summary>
        static void Hints(Inventory inv)
        {
            // mainGUIReference is made by UtilityButtons when missing, so this must run after it.
            var sprites = UI("On Screen Controller Sprites", inv.mainGUIReference.transform).AddComponent<OnScreenControllerSprites>();
            Set(inv.GetComponent<GameLoopHelper>(), "mainCam", inv.cam);
            var hints = new System.Collections.Generic.List<SingleControllerIcon>();
            // Two hints, as a hint and its second show together.
            for (int i = 0; i < 2; i++)
            {
                var hint = UI("Dynamic Hint " + i, sprites.transform).AddComponent<SingleControllerIcon>();
                Set(hint, "ControllerKeyIcon", UI("Key", hint.transform, typeof(Image)).GetComponent<Image>());
                Set(hint, "ActionIcon", UI("Icon", hint.transform, typeof(Image)).GetComponent<Image>());
                Set(hint, "text", Label("Text", hint.transform, ""));
                // Drawn beside the pointer's object, they take no pointer: a click still reaches the object.
                foreach (var graphic in hint.GetComponentsInChildren<Graphic>()) graphic.raycastTarget = false;
                hint.gameObject.SetActive(false);
                hints.Add(hint);
            }
            Set(sprites, "DynamicHints", hints);
        }

        /// <summary>
        /// Only instance fields of the object's own type are found, public or not. A missing name
        /// gives null and throws; a value of the wrong type makes SetValue throw.
        /// </summary>
        static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(target, value);

        static Button Button(Transform parent, string name, UnityEngine.Events.UnityAction click)
        {
            var button = UI(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
            Label("Text", button.transform, name);
            button.onClick.AddListener(click);
            return button;
        }
    }

    /// <summary>The player input's Unity events: each action, when pressed, calls the method the scene gives it.</summary>
    class KeyBindingEvents : MonoBehaviour
    {
        public readonly System.Collections.Generic.List<(InputAction action, UnityEngine.Events.UnityAction call)> Calls = new System.Collections.Generic.List<(InputAction, UnityEngine.Events.UnityAction)>();
        /// <summary>
        /// Calls run in list order. A call that changes Calls while this loop runs makes the
        /// enumeration throw.
        /// </summary>
        void Update() { foreach (var (action, call) in Calls) if (action.WasPressedThisFrame()) call(); }
    }

    /// <summary>The language button prefab's click, as its scene event holds it: the button's own SetLanguageButton.</summary>
    class CallsSetLanguage : MonoBehaviour
    {
        /// <summary>
        /// Both components must be on this object, or GetComponent gives null and Awake throws.
        /// </summary>
        void Awake() => GetComponent<Button>().onClick.AddListener(GetComponent<SetLanguageButton>().SetLanguageBasedOnChildPos);
    }

    /// <summary>
    /// The pad's virtual mouse: while the game reads the pad and shows its cursor (title, menus, the inventory), A is
    /// the mouse's left button, pressed where the snapping cursor has put the pointer, on the snapping item there.
    /// </summary>
    class PadClicks : MonoBehaviour
    {
        bool pressing;

        void Update()
        {
            var pad = Gamepad.current;
            // Nothing happens without a pad, or while the game is not reading it.
            if (pad == null || !ControllerDetector.isController) return;
            if (pad.buttonSouth.wasPressedThisFrame && GameLoopHelper.inst.IsCurserEnabled)
            {
                var at = Input.mousePosition;
                // Only the target is chosen by the pointer's place; with no snapping item there,
                // the press still goes through.
                var item = FindObjectsOfType<ControllerSnapingItem>().LastOrDefault(i => ((RectTransform)i.transform).Contains(at));
                if (item != null) UnityEngine.EventSystems.EventSystem.PointerTarget = item.gameObject;
                InputState.Current.Press(KeyCode.Mouse0);
                Pointer.Down(0);
                pressing = true;
            }
            // A release with no press of ours before it is ignored.
            if (pressing && pad.buttonSouth.wasReleasedThisFrame)
            {
                InputState.Current.Release(KeyCode.Mouse0);
                Pointer.Up(0);
                pressing = false;
            }
        }
    }
}
