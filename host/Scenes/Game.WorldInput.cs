using Pathfinding;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The player's clicks and buttons in the world: PlayerMouseInteractions and the gamepad's westButtonInput on
        /// the player's character, with its path walker (the walk to a clicked target, off until then) and its colliders;
        /// then what the world's clicks, keys and hovering reach that no other part of the scene has built.
        /// </summary>
        static partial void WorldInput(Inventory inv)
        {
            var player = inv.playerReference;
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.World(path) ?? plain(path);
            // The 2D box that the world's clicks meet on the player ("Player": feeding the player its held food).
            var body = new GameObject("Player") { tag = "Player" };
            body.transform.SetParent(player.transform, false);
            body.AddComponent<BoxCollider2D>();
            if (player.GetComponent<AIPath>() == null) player.AddComponent<AIPath>().enabled = false;
            if (player.GetComponent<AIDestinationSetter>() == null) player.AddComponent<AIDestinationSetter>().enabled = false;
            player.AddComponent<PlayerMouseInteractions>();
            Set(player.AddComponent<westButtonInput>(), "playerStats", player.GetComponent<playerStats>());
            inv.PlayerInputControllerRef = player.GetComponent<KinematicCharacterController.Examples.PlayerInputController>();

            // Each zone's ground grid (on its Terrain) and its placed objects' holder (SceneData).
            foreach (var zone in inv.ZoneReferences)
                if (zone != null)
                {
                    var terrain = zone.transform.Find("Terrain").gameObject;
                    if (terrain.GetComponent<groundGrid>() == null) terrain.AddComponent<groundGrid>();
                    var data = zone.transform.Find("SceneData").gameObject;
                    if (data.GetComponent<SceneData>() == null) data.AddComponent<SceneData>();
                }

            // The camera behind the player looking down at it (a perspective camera; its distance, height and field
            // of view are the settings menu's sliders, with the scene's defaults).
            inv.cam.orthographic = false;
            inv.playerDefaultCameraZoom = 1f;
            inv.playerDefaultCameraYOffset = 3.3f;
            inv.cameraZoomDistanceSlider ??= CameraSlider(inv, "Camera Zoom", 0.5f, 2f, 1f);
            inv.cameraYOffsetSlider ??= CameraSlider(inv, "Camera Height", 0f, 10f, 3.3f);
            inv.cameraFOVSlider ??= CameraSlider(inv, "Camera Field Of View", 20f, 90f, 40f);
            inv.cam.fieldOfView = 40f;

            // The gamepad's rumble, which hits and blasts ask for.
            if (Object.FindObjectOfType<RumbleManager>(true) == null) new GameObject("Rumble Manager").AddComponent<RumbleManager>();

            // The game window has the focus (a scene value that only a cutscene's end sets again): the player's
            // animations run.
            inv.GameHasFocus = true;

            // The zone that the scene opens on, active behind the title screen: the farm (the title hides its barn and
            // what shows only on the farm).
            inv.Current_ZoneReference ??= inv.ZoneReferences[0];
            inv.Current_ZoneReference.SetActive(true);

            // A rock on the farm beside where a new game puts the player: its sprite child meets the clicks in 2D.
            var rock = new GameObject("Small Rock");
            rock.transform.SetParent(inv.ZoneReferences[0].transform, false);
            rock.transform.position = new Vector3(78.8f, 10.75f, 37f);
            var stone = new GameObject("Rock", typeof(SpriteRenderer), typeof(BoxCollider2D));
            stone.transform.SetParent(rock.transform, false);
            stone.AddComponent<InteractableRock>();

            // The number keys select the hotbar's slots: the player input's actions Hotbar1..Hotbar9, Hotbar0 and
            // HotbarMinus call the Inventory's key bindings of those names.
            var events = Object.FindObjectOfType<KeyBindingEvents>(true);
            foreach (var key in new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "Minus" })
            {
                var action = new UnityEngine.InputSystem.InputAction("Hotbar" + key, "<Keyboard>/" + key.ToLowerInvariant());
                action.Enable();
                var call = (System.Action)System.Delegate.CreateDelegate(typeof(System.Action), inv, "CallKeyBinding_Hotbar" + key);
                events.Calls.Add((action, () => call()));
            }

            // The hover box's backgrounds (an item's, a tool's) and the keys' pictures that its hints show.
            if (inv.popupBGSprites == null || inv.popupBGSprites.Length < 2) inv.popupBGSprites = Art<Sprite>("Popup BG", 2);
            var keys = ScriptableObject.CreateInstance<keySprites>();
            Set(keys, "keys", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Distinct((KeyCode[])System.Enum.GetValues(typeof(KeyCode))),
                k => new keySprite { KeyType = k, Sprite = (Sprite)Placeholder.Make(typeof(Sprite), k.ToString()) })));
            var reader = Object.FindObjectOfType<NewInputSecondAttempt>(true);
            if (Get(reader, "keyboard") == null) Set(reader, "keyboard", keys);

            // The texts over the world that the clicks' hovering fills: a fixture's repair needs (five lines), and the magnifying glass's.
            inv.repairingInformationTextReference ??= TopInfo<GUITopInfoLogic>("Repairing Information");
            inv.repairingInformationTextReference2 ??= TopInfo<GUITopInfoLogic>("Repairing Information 2");
            inv.MagnifyingGlassInformationTextReference ??= TopInfo<GUITopLogicMagnifyingGlass>("Magnifying Glass Information");
        }

        /// <summary>After every area: the objects and prefabs that the world's clicks, keys and hovering reach and that no area has built.</summary>
        static partial void WorldInputRest(Inventory inv)
        {
            // The backpack upgrades for sale in the shop, shown by the backpack's size.
            for (int i = 1; i <= 3 && inv.BackpackUpgrade3ForSaleRef == null; i++)
            {
                var upgrade = new GameObject("Backpack Upgrade " + i);
                upgrade.transform.SetParent(inv.ZoneReferences[210].transform, false);
                upgrade.AddComponent<SpriteRenderer>();
                upgrade.AddComponent<ItemData>().itemName = "Backpack Upgrade " + i;
                typeof(Inventory).GetField("BackpackUpgrade" + i + "ForSaleRef").SetValue(inv, upgrade);
            }
            // The calendar's events, shown on the calendar as icons (by sprite number, up to 50).
            inv.CalendarEventPrefab ??= Engine.BuildAsset(() => UI("Calendar Event", null, typeof(Image), typeof(CalendarInfo)));
            if (inv.CalendarEventSprites == null || inv.CalendarEventSprites.Length < 51) inv.CalendarEventSprites = Art<Sprite>("Calendar Event", 51);
            // The prefabs whose script the code asks of each copy it makes: recipes and cooking ingredients (UI),
            // rock bonuses, treasure chests, enemies' status icons, the boss's projectiles, the stork.
            inv.RecipeItemInfoPrefab ??= UIPrefab<RecipeInfo>("Recipe Item Info");
            inv.cookingIngredientPrefab ??= UIPrefab<ItemData>("Cooking Ingredient");
            inv.referenceToBonusPrefab ??= Prefab<ItemData>("Bonus");
            inv.FishingTreasureChestPrefab ??= Prefab<TreasureChestLogic>("Fishing Treasure Chest");
            inv.HiddenTreasurePrefab ??= Prefab<TreasureChestLogic>("Hidden Treasure");
            inv.prefabStatusEffectIconEnemy ??= UIPrefab<StatusIcon>("Status Effect Icon");
            foreach (var name in new[] { "SlimeBossRooster_ProjectileExplodesPrefab", "SlimeBossRooster_ProjectileExplodesPrefab2", "SlimeBossRooster_ProjectileUpPrefab", "SlimeBossRooster_ProjectileUpPrefab2" })
                if (typeof(Inventory).GetField(name).GetValue(inv) == null) typeof(Inventory).GetField(name).SetValue(inv, Prefab<LavaCrabProjectile>(name));
            inv.storkPrefab ??= Prefab<StorkAI>("Stork");
            // The minigames' pieces: the chicken dance's faded poses and dancers.
            inv.FadedPoseRef ??= Prefab<FadedPoseScript>("Faded Pose");
            inv.DancingChickenPrefab ??= Prefab<DancingChicken>("Dancing Chicken");
            // The rest of the crafting menu's recipes (on the mining page), which skills and quests unlock.
            var items = Prefabs.List("Items/InventorySprites/itemSprites");
            foreach (var f in typeof(Inventory).GetFields())
                if (f.Name.EndsWith("_CraftingMenu_Reference") && f.FieldType == typeof(GameObject) && f.GetValue(inv) as GameObject == null)
                {
                    var item = System.Text.RegularExpressions.Regex.Replace(f.Name.Replace("_CraftingMenu_Reference", ""), "(?<=[a-z])(?=[A-Z])", " ");
                    if (System.Array.IndexOf(items, item + " Blueprint") >= 0) item += " Blueprint";
                    f.SetValue(inv, Recipe(inv.MiningRecipesPage_Reference, item));
                }
            // The journal's collection entry: an item icon (child 0) under its frame.
            inv.inventoryCompletionistItem ??= Engine.BuildAsset(() =>
            {
                var entry = new GameObject("Completionist Item", typeof(RectTransform));
                UI("Item", entry.transform, typeof(Image), typeof(ItemData)).GetComponent<ItemData>().isCompletionist = true;
                return entry;
            });
        }

        /// <summary>A prefab of the scene's: an object with its art and the game's script that the code asks it for.</summary>
        static GameObject Prefab<T>(string name) where T : Component => Engine.BuildAsset(() =>
        {
            var prefab = new GameObject(name, typeof(SpriteRenderer));
            prefab.AddComponent<T>();
            return prefab;
        });

        static object Get(object target, string field) =>
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(target);

        static Slider CameraSlider(Inventory inv, string name, float min, float max, float value)
        {
            var slider = UI(name, inv.EscapeSettingsMenuReference.transform, typeof(Slider)).GetComponent<Slider>();
            slider.minValue = min; slider.maxValue = max; slider.value = value;
            return slider;
        }

        static GameObject UIPrefab<T>(string name) where T : Component => Engine.BuildAsset(() => UI(name, null, typeof(Image), typeof(T)));

        static GameObject TopInfo<T>(string name) where T : Component
        {
            var info = new GameObject(name, typeof(RectTransform));
            for (int i = 0; i < 5; i++) new GameObject("Line " + i, typeof(MeshRenderer), typeof(TMPro.TextMeshPro)).transform.SetParent(info.transform, false);
            info.AddComponent<T>();
            return info;
        }
    }
}
