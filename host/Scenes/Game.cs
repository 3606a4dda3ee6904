using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Scene 1: the game's one big scene, opening on the title screen.</summary>
        static void Game()
        {
            // Beside the EventSystem, the game's UITest tells the world's clicks whether the pointer is over the GUI
            // (Inventory.OverUI); made first, it answers before they read it in each frame.
            new GameObject("EventSystem", typeof(EventSystem), typeof(UITest));
            var inventory = new GameObject("Inventory") { tag = "Inventory" };
            inventory.AddComponent<GameLoopHelper>();
            var inv = inventory.AddComponent<Inventory>();

            var system = new GameObject("System") { tag = "System" };
            system.AddComponent<SavedGameData>();
            system.AddComponent<TranslationManager>();
            // The sound effects' sources stand as children by number under the audio object.
            var audio = new GameObject("Audio");
            audio.transform.SetParent(system.transform, false);
            SceneHost.BuildWhenReached(audio);
            audio.AddComponent<AudioScript>();

            // The game's one input reader (NewInputSecondAttempt.inst): keys, mouse and gamepad as the game reads them.
            new GameObject("Input").AddComponent<NewInputSecondAttempt>();

            // The player's character: the camera follows it as its child.
            var player = new GameObject("Character") { tag = "Player" };
            player.AddComponent<KinematicCharacterController.KinematicCharacterMotor>();
            player.AddComponent<KinematicCharacterController.Examples.ExampleCharacterController>();
            player.AddComponent<playerStats>();
            inv.playerReference = player;
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            inv.cam = camera.AddComponent<Camera>();
            camera.AddComponent<AudioListener>();
            var sprite = new GameObject("Sprite");
            sprite.transform.SetParent(player.transform, false);
            sprite.AddComponent<SpriteRenderer>();
            sprite.AddComponent<SpriteMaker>();
            sprite.AddComponent<PlayerSpriteConstruction>();

            TitleScreen(inv);
            inv.sunAtTimeOfDayArray = new float[24];
            inv.LoadingImageOptions = Objects("Loading Image", 3);
            inv.PlayerCharacterCustomizationSpriteRef = Objects("Character Customization Sprite", 1)[0];
            inv.PlayerCharacterCustomizationSpriteRef.AddComponent<PlayerCharCustomizationIdle>().Sprites = new Sprite[2];
            new GameObject("Skybox").AddComponent<SkyboxDayNightCycle>();
            new GameObject("Item Highlights").AddComponent<ItemHighlightManager>();

            // What each area of the game adds to the scene (host/Scenes/Game.<Area>.cs).
            NewGameClockSave(inv); ItemsAndStorage(inv); FarmAndWorld(inv); ZoneExits(inv); NPCs(inv); Cutscenes(inv);
            Creatures(inv); CookingFishingAuctionCards(inv); Minigames(inv); MenusAndInput(inv);
            WorldInput(inv);
            MinesFishingCards(inv);
            TitleAndSaves(inv);
            FarmJobs(inv);
            FarmTools(inv);
            Shops(inv);
            CraftingAndCooking(inv);
            RacingAndFestivals(inv);
            // Last: what the world's input reaches and no area above has built.
            WorldInputRest(inv);
            // After the player's own parts (the sprite is its child 0, the glow light 1, the mount point 2).
            camera.transform.SetParent(player.transform, false);
            foreach (var c in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>(true).ToList()) Wire.Fill(c);
        }

        static partial void NewGameClockSave(Inventory inv);
        static partial void ItemsAndStorage(Inventory inv);
        static partial void FarmAndWorld(Inventory inv);
        static partial void NPCs(Inventory inv);
        static partial void Creatures(Inventory inv);
        static partial void CookingFishingAuctionCards(Inventory inv);
        static partial void MinesFishingCards(Inventory inv);
        static partial void Minigames(Inventory inv);
        static partial void MenusAndInput(Inventory inv);
        static partial void TitleAndSaves(Inventory inv);
        static partial void FarmJobs(Inventory inv);
        static partial void FarmTools(Inventory inv);
        static partial void Shops(Inventory inv);
        static partial void CraftingAndCooking(Inventory inv);
        static partial void RacingAndFestivals(Inventory inv);
        static partial void WorldInput(Inventory inv);
        static partial void WorldInputRest(Inventory inv);

        /// <summary>The title screen's canvas: the menu's buttons call Inventory.UseMenuButton with their names.</summary>
        static void TitleScreen(Inventory inv)
        {
            var canvas = Canvas("Title Canvas");
            Splash(canvas.transform);
            var title = UI("Title Screen", canvas.transform);
            inv.titleScreenObjects = title;
            inv.refTo_TitleScreen = title;
            var menu = UI("Starting Menu", title.transform);
            inv.referenceToStartingMenuScreen = menu;
            foreach (var name in new[] { "Continue Game", "Character Selection Screen", "Settings", "Quit Game" })
                MenuButton(inv, menu.transform, name);
            inv.TitleScreenVersionTextRef = Label("Version", title.transform, "");

            var creation = UI("Character Creation", canvas.transform);
            inv.referenceToCharacterSelectionScreen = creation;
            creation.SetActive(false);
            inv.PlayerName_Ref = NameField(creation.transform, "Player Name", inv.Set_PlayerName_Text);
            inv.FarmName_Ref = NameField(creation.transform, "Farm Name", inv.Set_FarmName_Text);
            MenuButton(inv, creation.transform, "New Game");
            MenuButton(inv, creation.transform, "Title Screen");
            var customization = UI("Character Customization Objects", canvas.transform);
            inv.characterCustomizationScreenObjects = customization;
            customization.SetActive(false);
        }

        /// <summary>N objects of one kind, built as the code reaches into them.</summary>
        static GameObject[] Objects(string name, int n) => Enumerable.Range(0, n).Select(i => (GameObject)Wire.Make(typeof(GameObject), name + " " + i)).ToArray();

        static TextMeshProUGUI Label(string name, Transform parent, string text)
        {
            var label = UI(name, parent, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            label.text = text;
            return label;
        }

        static Button MenuButton(Inventory inv, Transform parent, string name)
        {
            var button = UI(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
            Label("Text", button.transform, name);
            button.onClick.AddListener(() => inv.UseMenuButton(name));
            return button;
        }

        /// <summary>A name entry: typing into the field updates its text, then the Inventory method the scene calls.</summary>
        static TextMeshProUGUI NameField(Transform parent, string name, Action changed)
        {
            var field = UI(name, parent, typeof(Image), typeof(TMP_InputField)).GetComponent<TMP_InputField>();
            field.textComponent = Label("Text", field.transform, "");
            field.onValueChanged.AddListener(_ => changed());
            return (TextMeshProUGUI)field.textComponent;
        }
    }
}
