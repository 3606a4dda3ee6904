using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The title screen's parts beyond its menu: character creation's appearance tabs (buttons and colour sliders),
        /// the intro switch, the loading menu with the save slots, and the Save-anywhere button.
        /// </summary>
        static partial void TitleAndSaves(Inventory inv)
        {
            Appearance(inv);
            SaveAnywhere(inv);
            LoadingMenu(inv);
            Translations(inv);
            VideoSettings(inv);
            VolumeHandles(inv);
        }

        /// <summary>Each volume slider's handle in its slide area, where the pointer takes hold of it.</summary>
        static void VolumeHandles(Inventory inv)
        {
            foreach (var slider in inv.EscapeSettingsMenuReference.GetComponentsInChildren<Slider>(true).Where(s => s.name == "Volume"))
            {
                var area = UI("Handle Slide Area", slider.transform).transform;
                slider.handleRect = (RectTransform)UI("Handle", area, typeof(Image)).transform;
                slider.handleRect.sizeDelta = new Vector2(20, 20);
            }
        }

        /// <summary>The settings menu's video part: the controls that the settings keeper GameSettingsExtention listens to.</summary>
        static void VideoSettings(Inventory inv)
        {
            var extention = UnityEngine.Object.FindObjectOfType<GameSettingsExtention>(true);
            var video = UI("Video", inv.EscapeSettingsMenuReference.transform).transform;
            foreach (var (name, field, options) in new[] { ("Shadows", "shadowQuality_dropdown", new[] { "Low", "Medium", "High", "Very High" }),
                ("Water", "WaterQuality_dropdown", new[] { "Low", "Medium", "High" }) })
            {
                var dropdown = UI(name, video, typeof(Image), typeof(TMPro.TMP_Dropdown)).GetComponent<TMPro.TMP_Dropdown>();
                // The caption, which the game writes itself, is named "NO...": the translation manager leaves it alone.
                dropdown.captionText = Label("NOLabel", dropdown.transform, options[0]);
                dropdown.options.AddRange(options.Select(o => new TMPro.TMP_Dropdown.OptionData { text = o }));
                Set(extention, field, dropdown);
            }
            // Resolution and windowed mode, which the game keeps itself (the resolution options it fills from its own list).
            var resolution = UI("Resolution", video, typeof(Image), typeof(TMPro.TMP_Dropdown)).GetComponent<TMPro.TMP_Dropdown>();
            resolution.captionText = Label("NOLabel", resolution.transform, "");
            resolution.onValueChanged.AddListener(_ => inv.DropDownSetScreenResolution());
            inv.ScreenResolutionDropDownRef = resolution;
            inv.titleScreenWindowedButtonImageReference = Button(video, "Windowed", inv.ClickOnTitleScreenWindowedButton).GetComponent<Image>();
            foreach (var (name, field) in new[] { ("Water Reflections", "WaterRefectionQuality_slider"), ("Quest Cards Size", "QuestCardScaling_slider"),
                ("Side Popups Size", "SidePopUpsScaling_slider"), ("Controller Buttons Size", "SideControllerSpritesScaling_slider"), ("Hovering Size", "Hovering_slider") })
            {
                var slider = UI(name, video, typeof(Slider)).GetComponent<Slider>();
                if (name == "Water Reflections") { slider.maxValue = 10; slider.wholeNumbers = true; }
                Set(extention, field, slider);
            }
            foreach (var (name, field) in new[] { ("Interior Sparkles", "InteriorsSparkle_toggle"), ("Rumble", "Rumble_toggle"), ("Low Health", "LowHealth_toggle"),
                ("Controller Hints", "ControllerHints_toggle"), ("Target Indicator", "ControllerTargetIndicator_toggle"), ("Chromatic Aberration", "ChromaticAberration_toggle") })
            {
                var toggle = UI(name, video, typeof(Image), typeof(Toggle)).GetComponent<Toggle>();
                Label("Label", toggle.transform, name);
                Set(extention, field, toggle);
            }
        }

        /// <summary>The texts that the language table translates: the settings menu's, character creation's and the title menu's.</summary>
        static void Translations(Inventory inv)
        {
            var translation = UnityEngine.Object.FindObjectOfType<TranslationManager>(true);
            translation.SettingsGameObjectRef = inv.EscapeSettingsMenuReference;
            translation.CharacterCustomizationGameObjectRef = inv.referenceToCharacterSelectionScreen;
            translation.tmpComponentsUGUI_Misc = inv.referenceToStartingMenuScreen.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
        }

        /// <summary>
        /// The title's loading menu: one entry a save file (cloned from the save file prefab, filled in by SavedGameData),
        /// a click loads it, its delete button opens the confirm-delete screen.
        /// </summary>
        static void LoadingMenu(Inventory inv)
        {
            var canvas = inv.titleScreenObjects.transform.parent;
            MenuButton(inv, inv.referenceToStartingMenuScreen.transform, "Loading Menu");
            inv.titleScreenGUIButtonSprites = Art<Sprite>("Title Button", 8);
            inv.LoadingMenuRef = UI("Loading Menu", canvas);
            inv.LoadingMenuRef.SetActive(false);
            inv.LoadingCanvasRef = UI("Save Files", inv.LoadingMenuRef.transform);
            MenuButton(inv, inv.LoadingMenuRef.transform, "Title Screen");

            inv.ConfirmDeleteFileScreenRef = UI("Confirm Delete File", canvas);
            inv.ConfirmDeleteFileScreenRef.SetActive(false);
            UI("Save File To Delete", inv.ConfirmDeleteFileScreenRef.transform);
            MenuButton(inv, inv.ConfirmDeleteFileScreenRef.transform, "Yes Delete File");
            MenuButton(inv, inv.ConfirmDeleteFileScreenRef.transform, "Loading Menu").name = "No";

            // The player whose look each entry's picture is drawn from.
            var look = new GameObject("Loading Sprite Player");
            look.AddComponent<playerStats>();
            var sprite = new GameObject("Sprite");
            sprite.transform.SetParent(look.transform, false);
            sprite.AddComponent<SpriteRenderer>();
            sprite.AddComponent<SpriteMaker>();
            sprite.AddComponent<PlayerSpriteConstruction>();
            inv.UsedForCreatingPlayerLoadingSpriteRef = look;
            // Each sprite builder draws with the sprite maker and renderer beside it.
            foreach (var builder in new[] { sprite, inv.playerReference.transform.Find("Sprite").gameObject }.Select(s => s.GetComponent<PlayerSpriteConstruction>()))
            {
                builder.SpriteMakerReference = builder.GetComponent<SpriteMaker>();
                builder.SpriteRendererReference = builder.GetComponent<SpriteRenderer>();
            }

            inv.SaveFilePrefab = UnityEngine.StandIn.Engine.BuildAsset(() =>
            {
                var prefab = new GameObject("Save File", typeof(RectTransform));
                prefab.AddComponent<SaveFile>();
                var panel = UI("Panel", prefab.transform, typeof(Image), typeof(Button), typeof(UIOnHoverEvent));
                // By child number: the slot's number, the picture (2), player (4), farm (6), date (7), money (9),
                // day saved (10), play time (11) and the delete button (12).
                foreach (var name in new[] { "Number", "Frame", "Picture", "Player Label", "Player", "Farm Label", "Farm", "Date", "Money Label", "Money", "Saved On", "Play Time" })
                    if (name == "Frame" || name == "Picture") UI(name, panel.transform, typeof(Image)); else Label(name, panel.transform, "");
                UI("Delete", panel.transform, typeof(Image), typeof(Button));
                prefab.AddComponent<SaveFileButtons>();
                return prefab;
            });
        }

        /// <summary>The player's GUI opens the settings menu, whose in-game part holds Save (save anywhere).</summary>
        static void SaveAnywhere(Inventory inv)
        {
            if (inv.mainGUIReference == null) inv.mainGUIReference = UI("Player GUI", GameObject.Find("Game Canvas").transform);
            // At the screen's top right (beside the quest display's toggle), clear of the player at the centre.
            ((RectTransform)Button(inv.mainGUIReference.transform, "Settings", () => inv.OpenCloseEscapeSettingsMenu(true)).transform).anchoredPosition = new Vector2(790, 490);
            // Off on the title: the game turns the player's GUI on at New Game and Continue.
            inv.mainGUIReference.SetActive(false);
            Button(inv.SettingsMenu_OnlyForInGame2Ref.transform, "Save", inv.SaveAnywhere);
            // The pet that stopped following for the night: none until one does (a save looks for it to follow again).
            Wire.LeftEmpty.Add("Inventory.PetThatStoppedFollowingOverNightRef");
        }

        /// <summary>Character creation's tabs: a row of tab buttons over the pages, each page with its choices.</summary>
        static void Appearance(Inventory inv)
        {
            var creation = inv.referenceToCharacterSelectionScreen.transform;
            // Pages by tab number; the eighth tab (her outfit, shown for her in place of shirt and pants) opens the pants page.
            var tabNames = new[] { "Body", "Face", "Hair", "Shirt", "Pants", "Shoes", "Birthday" };
            var tabButtons = UI("Tab Buttons", creation);
            var tabs = UI("Tabs", creation);
            inv.CharacterCustomizationTabsButtons = tabButtons;
            inv.CharacterCustomizationTabs = tabs;
            var pages = new Transform[tabNames.Length];
            for (int i = 0; i < tabNames.Length; i++)
            {
                int tab = i;
                Button(tabButtons.transform, tabNames[i], () => inv.A_ChangeToCharacterCustomizationTab(tab));
                pages[i] = UI(tabNames[i], tabs.transform).transform;
                pages[i].gameObject.SetActive(false);
            }
            Button(tabButtons.transform, "Outfit", () => inv.A_ChangeToCharacterCustomizationTab(4)).gameObject.SetActive(false);

            Button(creation, "Male", inv.CharacterSelectionScreen_MakeMaleButtonOnly);
            Button(creation, "Female", inv.CharacterSelectionScreen_MakeFemaleButtonOnly);
            Button(creation, "Randomize", () => inv.CharacterSelectionScreen_RandomizeCharacter());
            inv.ArrowMale = UI("Arrow Male", creation);
            inv.ArrowFemale = UI("Arrow Female", creation);
            inv.ArrowOther = UI("Arrow Other", creation);

            // Body: skin colours and the skin sliders, the body arrows.
            inv.CharacterCustomization_SkinColorButtons = Choices(pages[0], "Skin Color", 7, inv.CharacterSelectionScreen_SetSkinColor);
            Arrows(pages[0], "Body", inv.CharacterSelectionScreen_LeftArrowBody, inv.CharacterSelectionScreen_RightArrowBody);
            Arrows(pages[0], "Body Color", inv.CharacterSelectionScreen_LeftArrowBodyColor, inv.CharacterSelectionScreen_RightArrowBodyColor);
            ColourSliders(inv, pages[0], "Skin", () => inv.MovedSkinColorSlider());
            // Face: faces and eye colours.
            inv.CharacterCustomization_FaceButtons = Choices(pages[1], "Face", 3, inv.CharacterSelectionScreen_SetFace);
            inv.CharacterCustomization_EyeColorButtons = Choices(pages[1], "Eye Color", 13, inv.CharacterSelectionScreen_SetEyeColor);
            Arrows(pages[1], "Face", inv.CharacterSelectionScreen_LeftArrowFace, inv.CharacterSelectionScreen_RightArrowFace);
            Arrows(pages[1], "Eye Color", inv.CharacterSelectionScreen_LeftArrowEyeColor, inv.CharacterSelectionScreen_RightArrowEyeColor);
            // Hair: the hair styles (two pages of 12) for him and for her, the hair colours and sliders.
            inv.refTo_HairGUIParent = new[] { UI("Hair Styles", pages[2]), UI("Female Hair Styles", pages[2]) };
            inv.CharacterCustomization_HairTypeButtons = Choices(inv.refTo_HairGUIParent[0].transform, null, 24, inv.CharacterSelectionScreen_SetHairType);
            Choices(inv.refTo_HairGUIParent[1].transform, null, 24, inv.CharacterSelectionScreen_SetHairType);
            inv.CharacterSelection_Hair_MaxRange = inv.CharacterSelection_HairFemale_MaxRange = 23;
            inv.CharacterCustomization_HairColorButtons = Choices(pages[2], "Hair Color", 13, inv.CharacterSelectionScreen_SetHairColor);
            Arrows(pages[2], "Hair", inv.CharacterSelectionScreen_LeftArrowHair, inv.CharacterSelectionScreen_RightArrowHair);
            Arrows(pages[2], "Hair Color", inv.CharacterSelectionScreen_LeftArrowHairColor, inv.CharacterSelectionScreen_RightArrowHairColor);
            ColourSliders(inv, pages[2], "Hair", () => inv.MovedHairColorSlider());
            // Shirt and pants: types and colours, and their sliders.
            inv.CharacterCustomization_ShirtTypeButtons = Choices(pages[3], "Shirt Type", 8, inv.CharacterSelectionScreen_SetShirtType);
            inv.CharacterCustomization_ShirtColorButtons = Choices(pages[3], "Shirt Color", 13, inv.CharacterSelectionScreen_SetShirtColor);
            Arrows(pages[3], "Shirt Color", inv.CharacterSelectionScreen_LeftArrowBodyShirtColor, inv.CharacterSelectionScreen_RightArrowBodyShirtColor);
            ColourSliders(inv, pages[3], "Shirt", () => inv.MovedShirtColorSlider());
            inv.CharacterCustomization_PantsTypeButtons = Choices(pages[4], "Pants Type", 8, inv.CharacterSelectionScreen_SetPantsType);
            inv.CharacterCustomization_PantsColorButtons = Choices(pages[4], "Pants Color", 13, inv.CharacterSelectionScreen_SetPantsColor);
            Arrows(pages[4], "Pants Color", inv.CharacterSelectionScreen_LeftArrowPantsColor, inv.CharacterSelectionScreen_RightArrowPantsColor);
            ColourSliders(inv, pages[4], "Pants", () => inv.MovedPantsColorSlider());
            Arrows(pages[5], "Shoes Color", inv.CharacterSelectionScreen_LeftArrowShoesColor, inv.CharacterSelectionScreen_RightArrowShoesColor);
            ColourSliders(inv, pages[5], "Shoes", () => inv.MovedShoesColorSlider());
            ColourSliders(inv, pages[5], "Accessories", () => inv.MovedAccessoriesColorSlider());
            // Birthday: one button a season.
            inv.CharacterCustomization_BirthdayButtons = Choices(pages[6], "Birthday", 4, inv.CharacterSelectionScreen_SetBirthday);

            // The intro switch: on, New Game plays the intro; its looks (on: 0 to 2, off: 3 to 5).
            inv.IntroButtonRef = Button(creation, "Intro", inv.ToggleIntroMode);
            inv.IntroButtonSprites = Art<Sprite>("Intro", 6);
        }

        /// <summary>A group of numbered buttons, each calling the choice with its number.</summary>
        static GameObject[] Choices(Transform parent, string name, int n, Action<int> choose)
        {
            var group = name == null ? parent : UI(name, parent).transform;
            return Enumerable.Range(0, n).Select(i => Button(group, i.ToString(), () => choose(i)).gameObject).ToArray();
        }

        static void Arrows(Transform parent, string name, Action<int> left, Action<int> right)
        {
            Button(parent, name + " Left", () => left(0));
            Button(parent, name + " Right", () => right(0));
        }

        /// <summary>Hue, saturation and light sliders (0 to 100) of one part, with their value texts; moving one recolours it.</summary>
        static void ColourSliders(Inventory inv, Transform parent, string part, Action moved)
        {
            foreach (var (kind, text) in new[] { ("", "Hue"), ("Saturation", "Saturation"), ("Light", "Light") })
            {
                var slider = UI(part + " " + text, parent, typeof(Slider)).GetComponent<Slider>();
                slider.maxValue = 100;
                // The bar (child 0) and the fill area with its bar (child 1, its child 0) show the gradient; the handle slides in its area.
                UI("Background", slider.transform, typeof(Image));
                slider.fillRect = (RectTransform)UI("Fill", UI("Fill Area", slider.transform).transform, typeof(Image)).transform;
                slider.handleRect = (RectTransform)UI("Handle", UI("Handle Slide Area", slider.transform).transform, typeof(Image)).transform;
                slider.handleRect.sizeDelta = new Vector2(20, 20);
                typeof(Inventory).GetField("refTo" + part + kind + "ColorSlider").SetValue(inv, slider);
                typeof(Inventory).GetField(part + text + "Value_Text").SetValue(inv, Label("Value", slider.transform, ""));
                slider.onValueChanged.AddListener(_ => moved());
            }
        }
    }

    /// <summary>The save file prefab's clicks, as its scene events hold them: the panel loads the slot, Delete asks to delete it.</summary>
    class SaveFileButtons : MonoBehaviour
    {
        void Awake()
        {
            var file = GetComponent<SaveFile>();
            var panel = transform.GetChild(0);
            panel.GetComponent<Button>().onClick.AddListener(file.LoadThisSaveFile);
            panel.GetChild(12).GetComponent<Button>().onClick.AddListener(file.DeleteThisSaveFile);
        }
    }
}
