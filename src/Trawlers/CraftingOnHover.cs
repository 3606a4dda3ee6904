/*
 * Drives one slot of a crafting menu: pointer events set a hover flag, FixedUpdate cycles the
 * slot's sprite frames while hovered, and Update shows and moves the Inventory's shared tooltip to
 * follow the mouse. Pressing a recipe slot has the Inventory check materials, then fills the
 * highlighted-object panel with the item image and up to three requirements, shown in black when
 * the slot is locked. The press also copies the item name and lock state onto the panel's eighth
 * child, a CraftingOnHover that acts as the craft button. Pressing that button crafts the item and
 * replays the last slot's press so the counts refresh. SetAsDefaultSprite unlocks a slot and sets
 * the Inventory flag that matches its item name.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CraftingOnHover : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler
{
  /// <summary>
  /// Set true by SetAsDefaultSprite and false by SetAsNotUnlocked. It picks the tooltip branch in
  /// Update, blacks out the panel in PointerDownLogic, and gates OnPressCrafting; PointerDownLogic
  /// copies it onto the craft button.
  /// </summary>
  public bool unlocked = false;
  /// <summary>
  /// Index 0 is the still frame shown when idle, entered, exited or selected; entries from index 1
  /// up to the first null form the hover loop. Awake reads index 0 unconditionally, so the array
  /// needs at least one entry.
  /// </summary>
  public Sprite[] sprites;
  public Sprite[] sprites_silhouettes;
  /// <summary>
  /// When false, SetAsDefaultSprite, Animate and the pointer enter and exit handlers leave the
  /// Image sprite alone; Awake still assigns frame 0 regardless.
  /// </summary>
  public bool UpdateSprite = true;
  /// <summary>
  /// Chooses the press behaviour: true makes the slot a recipe selector that fills the highlight
  /// panel; when false, a press crafts only if isCraftingButton is set, and otherwise does nothing.
  /// </summary>
  public bool isCraftingSelectionButton = true;
  /// <summary>
  /// Counts FixedUpdate ticks while hovered; Animate moves to the next frame once it passes 10.
  /// </summary>
  private int animationCounter;
  /// <summary>
  /// Starts at 1, not 0, so the hover loop never includes the still frame.
  /// </summary>
  private int animationIndex = 1;
  /// <summary>
  /// Shared Inventory that holds the tooltip, highlight panel, material counts, unlock flags and
  /// the crafting calls this component drives.
  /// </summary>
  private Inventory inv;
  /// <summary>
  /// Overwritten with (0.5, 0, 0) before each use, so the tooltip always sits half a world unit to
  /// the right of the cursor.
  /// </summary>
  private Vector3 mouseOffset = new Vector3(0.0f, 0.0f, 0.0f);
  /// <summary>
  /// Set by OnPointerEnter and cleared by OnPointerExit; craft buttons never set it.
  /// </summary>
  public bool hovering;
  private Image ImageRef;
  /// <summary>
  /// Number of leading non-null entries in sprites, filled in by Awake.
  /// </summary>
  private int numberOfSpritesInAnimation;
  private int numberOfSpritesInAnimation_silhouettes;
  /// <summary>
  /// Key for the unlock flags, tooltip text, material check and crafting. Matching is exact and
  /// case-sensitive, and an empty value makes Update hide the tooltip.
  /// </summary>
  public string craftingItem = "";
  /// <summary>
  /// Marks the craft button: it ignores hover, and a press crafts instead of selecting.
  /// </summary>
  public bool isCraftingButton;

  /// <summary>
  /// Caches the Inventory and Image, counts the usable animation frames and shows frame 0. It must
  /// run before any pointer event, since the handlers use the cached Image and Inventory.
  /// </summary>
  private void Awake()
  {
    this.inv = GameLoopHelper.inst.GetInventory();
    this.ImageRef = this.GetComponent<Image>();
    this.numberOfSpritesInAnimation = 0;
    for (int index = 0; index < this.sprites.Length; ++index)
    {
      // Counting stops at the first null, so with sprites = [a, b, null, c] the count is 2 and c
      // is never shown.
      if (!((UnityEngine.Object) this.sprites[index] != (UnityEngine.Object) null))
        break;
      ++this.numberOfSpritesInAnimation;
    }
    // Silhouette frames are counted the same way, but only when that array is assigned.
    if (this.sprites_silhouettes != null)
    {
      this.numberOfSpritesInAnimation_silhouettes = 0;
      for (int index = 0; index < this.sprites_silhouettes.Length; ++index)
      {
        if (!((UnityEngine.Object) this.sprites_silhouettes[index] != (UnityEngine.Object) null))
          break;
        ++this.numberOfSpritesInAnimation_silhouettes;
      }
    }
    this.GetComponent<Image>().sprite = this.sprites[0];
  }

  /// <summary>
  /// An opaque black tint turns the sprite into a silhouette; the Inventory's unlock flag for the
  /// item is not cleared here.
  /// </summary>
  public void SetAsNotUnlocked()
  {
    this.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.unlocked = false;
  }

  /// <summary>
  /// Reverses SetAsNotUnlocked (frame 0, white tint, unlocked = true) and records the unlock on the
  /// Inventory by matching craftingItem against fixed item names.
  /// </summary>
  public void SetAsDefaultSprite()
  {
    // Fetches the Inventory again if Awake has not cached it yet, because the flag writes below
    // need it.
    if ((UnityEngine.Object) this.inv == (UnityEngine.Object) null)
      this.inv = GameLoopHelper.inst.GetInventory();
    if (this.UpdateSprite)
      this.GetComponent<Image>().sprite = this.sprites[0];
    // White leaves the sprite's own colours unchanged, removing the black silhouette tint.
    this.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.unlocked = true;
    // String.Equals here is ordinal and case-sensitive. For example, "furnace blueprint" sets no
    // flag, and a name not listed anywhere leaves every flag untouched while the slot still shows
    // as unlocked.
    if (this.craftingItem.Equals("Furnace Blueprint"))
      this.inv.Furnace_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Tumbler Blueprint"))
      this.inv.Tumbler_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Crystallizer Blueprint"))
      this.inv.Crystallizer_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Forge Blueprint"))
      this.inv.Forge_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Storm Spike Blueprint"))
      this.inv.StormSpike_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Miners Treat"))
      this.inv.MinersTreat_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Miners Burger"))
      this.inv.MinersBurger_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Miners Pie"))
      this.inv.MinersPie_CraftingMenu_Unlocked = true;
    // A new if-chain starts here, so this check runs even when the chain above matched. Because
    // every listed name differs, at most one flag is set per call across all the chains.
    if (this.craftingItem.Equals("Saw Blueprint"))
      this.inv.Saw_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Sander Blueprint"))
      this.inv.Sander_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Grinder Blueprint"))
      this.inv.Grinder_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bee Colony Blueprint"))
      this.inv.BeeColony_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Aging Barrel Blueprint"))
      this.inv.AgingBarrel_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Mushroom Bag Blueprint"))
      this.inv.MushroomBag_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Ash Tree Sapling"))
      this.inv.AshTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Spruce Tree Sapling"))
      this.inv.SpruceTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Birch Tree Sapling"))
      this.inv.BirchTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Pine Tree Sapling"))
      this.inv.PineTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Elm Tree Sapling"))
      this.inv.ElmTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fir Tree Sapling"))
      this.inv.FirTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Maple Tree Sapling"))
      this.inv.MapleTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Willow Tree Sapling"))
      this.inv.WillowTreeSapling_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Kiki Nut"))
      this.inv.KikiNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Pae Nut"))
      this.inv.PaeNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Pira Nut"))
      this.inv.PiraNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Puta Nut"))
      this.inv.PutaNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Mipta Nut"))
      this.inv.MiptaNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Eho Nut"))
      this.inv.EhoNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Gubu Nut"))
      this.inv.GubuNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Dudu Nut"))
      this.inv.DuduNut_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fence Blueprint"))
      this.inv.Fence_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fence Gate Blueprint"))
      this.inv.FenceGate_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Compost Bin Blueprint"))
      this.inv.CompostBin_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Worm Composter Blueprint"))
      this.inv.WormComposter_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Recycling Bin Blueprint"))
      this.inv.RecyclingBin_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Kiln Blueprint"))
      this.inv.Kiln_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bag of Sand"))
      this.inv.BagOfSand_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bag of Clay"))
      this.inv.BagOfClay_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bag of Silt"))
      this.inv.BagOfSilt_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Tapping Bucket"))
      this.inv.TappingBucket_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Sprinkler Blueprint"))
      this.inv.Sprinkler_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Mythril Sprinkler Blueprint"))
      this.inv.MythrilSprinkler_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Rainbow Sprinkler Blueprint"))
      this.inv.RainbowSprinkler_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Seed Extractor Blueprint"))
      this.inv.SeedExtractor_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Wild Root Seeds"))
      this.inv.WildRootSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Rooted Seeds"))
      this.inv.RootedSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Leafy Seeds"))
      this.inv.LeafySeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Plump Seeds"))
      this.inv.PlumpSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fibrous Seeds"))
      this.inv.FibrousSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Carrot Seeds"))
      this.inv.CarrotSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Lettuce Seeds"))
      this.inv.LettuceSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Tomato Seeds"))
      this.inv.TomatoSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bean Seeds"))
      this.inv.BeanSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Rice Seeds"))
      this.inv.RiceSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Wheat Seeds"))
      this.inv.WheatSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Barley Seeds"))
      this.inv.BarleySeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Rye Seeds"))
      this.inv.RyeSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Oats Seeds"))
      this.inv.OatsSeeds_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Millet Seeds"))
      this.inv.MilletSeeds_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Sewing Wheel Blueprint"))
      this.inv.SewingWheel_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Dairy Densifier Blueprint"))
      this.inv.DairyDensifier_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Incubator Blueprint"))
      this.inv.Incubator_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Butter Churn Blueprint"))
      this.inv.ButterChurn_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Mayonizer Blueprint"))
      this.inv.Mayonizer_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Yogurt Maker Blueprint"))
      this.inv.YogurtMaker_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Honey Centrifuge Blueprint"))
      this.inv.HoneyCentrifuge_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Pet Treat"))
      this.inv.PetTreat_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Tasty Pet Treat"))
      this.inv.TastyPetTreat_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Delicious Pet Treat"))
      this.inv.DeliciousPetTreat_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Gourmet Pet Treat"))
      this.inv.GourmetPetTreat_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Compactor Blueprint"))
      this.inv.Compactor_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fish Trap Blueprint"))
      this.inv.FishTrap_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Basic Fishing Bait"))
      this.inv.BasicFishingBait_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Good Fishing Bait"))
      this.inv.GoodFishingBait_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Superior Fishing Bait"))
      this.inv.SuperiorFishingBait_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Canner Blueprint"))
      this.inv.Canner_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Juicer Blueprint"))
      this.inv.Juicer_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Icecream Maker Blueprint"))
      this.inv.IcecreamMaker_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Mixer Blueprint"))
      this.inv.Mixer_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Oil Extractor Blueprint"))
      this.inv.OilExtractor_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Dehydrator Blueprint"))
      this.inv.Dehydrator_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Distiller Blueprint"))
      this.inv.Distiller_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Male Scarecrow Blueprint"))
      this.inv.MaleScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Female Scarecrow Blueprint"))
      this.inv.FemaleScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Spooky Scarecrow Blueprint"))
      this.inv.SpookyScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Vintage Male Scarecrow Blueprint"))
      this.inv.VintageMaleScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Vintage Female Scarecrow Blueprint"))
      this.inv.VintageFemaleScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Melon Scarecrow Blueprint"))
      this.inv.MelonScarecrow_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Gourmet Processor Blueprint"))
      this.inv.GourmetProcessor_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Tiny Bomb"))
      this.inv.TinyBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Bomb"))
      this.inv.Bomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fast Bomb"))
      this.inv.FastBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Magic Bomb"))
      this.inv.MagicBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Fireworks"))
      this.inv.Fireworks_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Magnetic Bomb"))
      this.inv.MagneticBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Dynamite"))
      this.inv.Dynamite_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Ice Bomb"))
      this.inv.IceBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Star Bomb"))
      this.inv.StarBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Soil Bomb"))
      this.inv.SoilBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Cake Bomb"))
      this.inv.CakeBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Egg Bomb"))
      this.inv.EggBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Enchanted Bomb"))
      this.inv.EnchantedBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Sticky Bomb"))
      this.inv.StickyBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Cherry Bomb"))
      this.inv.CherryBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Toxic Bomb"))
      this.inv.ToxicBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Plastic Explosive"))
      this.inv.PlasticExplosive_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Magnetic Dynamite"))
      this.inv.MagneticDynamite_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Offtune Bomb"))
      this.inv.OfftuneBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Spooky Bomb"))
      this.inv.SpookyBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Time Bomb"))
      this.inv.TimeBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Menacing Bomb"))
      this.inv.MenacingBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Golden Bomb"))
      this.inv.GoldenBomb_CraftingMenu_Unlocked = true;
    else if (this.craftingItem.Equals("Nuclear Bomb"))
      this.inv.NuclearBomb_CraftingMenu_Unlocked = true;
    if (this.craftingItem.Equals("Chest Blueprint"))
      this.inv.Chest_CraftingMenu_Unlocked = true;
    // The last check returns early, so only "Underground Ladder Blueprint" reaches the flag below.
    if (!this.craftingItem.Equals("Underground Ladder Blueprint"))
      return;
    this.inv.UndergroundLadder_CraftingMenu_Unlocked = true;
  }

  /// <summary>
  /// Runs every frame. While hovered, and while the Inventory's itemIsPickedUp is false, an
  /// unlocked slot shows its recipe in green and a locked slot shows only its translated name in
  /// cyan. The empty-name check at the end runs in every case.
  /// </summary>
  private void Update()
  {
    if (this.hovering && this.unlocked)
    {
      // While itemIsPickedUp is set, the tooltip is neither shown nor moved for this slot.
      if (!((Component) this.inv).GetComponent<Inventory>().itemIsPickedUp)
      {
        this.inv.craftingInformationTextReference.SetActive(true);
        this.mouseOffset.x = 0.5f;
        this.mouseOffset.y = 0.0f;
        // Converts the mouse pixel position to world space with the orthographic camera. The
        // Vector2 cast drops z, so the converted z comes from the camera's near plane.
        Vector3 worldPoint = this.inv.referenceTo_OrthoCamera.ScreenToWorldPoint((Vector3) new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue()));
        worldPoint += this.mouseOffset;
        // The world x and y become the tooltip's anchoredPosition. For example, a cursor mapping
        // to world (2, 1) places the tooltip at (2.5, 1).
        this.inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = (Vector2) worldPoint;
        // The Inventory fills the recipe text first; the green colour is applied after it.
        this.inv.Display_UnlockedRecipeText(this.craftingItem);
        ((Graphic) this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>()).color = Color.green;
        // For recipe slots, the material check repeats every frame while hovered, so the
        // Inventory's requirement fields follow the hovered item.
        if (this.isCraftingSelectionButton)
          this.inv.CheckIfYouHaveMaterialsToCraftItem(this.craftingItem);
      }
    }
    else if (this.hovering && !((Component) this.inv).GetComponent<Inventory>().itemIsPickedUp)
    {
      this.inv.craftingInformationTextReference.SetActive(true);
      this.mouseOffset.x = 0.5f;
      this.mouseOffset.y = 0.0f;
      Vector3 worldPoint = this.inv.referenceTo_OrthoCamera.ScreenToWorldPoint((Vector3) new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue()));
      worldPoint += this.mouseOffset;
      this.inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = (Vector2) worldPoint;
      // A locked slot shows only the tooltip's first child, its name line, and hides children 1 to
      // 3.
      this.inv.craftingInformationTextReference.transform.GetChild(0).transform.gameObject.SetActive(true);
      this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(false);
      this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
      this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
      ((TMP_Text) this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont(this.craftingItem, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());
      ((Graphic) this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>()).color = Color.cyan;
    }
    // This check runs even when not hovering, so any instance with an empty craftingItem hides the
    // shared tooltip every frame. That also hides the tooltip another slot has just shown if this
    // Update runs later in the frame.
    if (!this.craftingItem.Equals(""))
      return;
    this.inv.craftingInformationTextReference.SetActive(false);
  }

  /// <summary>
  /// Animation runs on the fixed timestep, so its speed does not depend on the rendering frame
  /// rate.
  /// </summary>
  private void FixedUpdate()
  {
    if (!this.hovering)
      return;
    this.Animate();
  }

  /// <summary>
  /// Cycles the Image through frames 1 to count-1, advancing on every 11th fixed tick.
  /// </summary>
  private void Animate()
  {
    // A single usable frame has nothing to cycle, so the still frame stays.
    if (this.numberOfSpritesInAnimation <= 1)
      return;
    // For example, counter ticks 1 to 10 return early; on tick 11 it resets to 0 and the frame
    // advances.
    ++this.animationCounter;
    if (this.animationCounter <= 10)
      return;
    this.animationCounter = 0;
    ++this.animationIndex;
    // With 4 usable frames the index runs 2, 3, 1, 2, 3, … and never returns to 0.
    if (this.animationIndex > this.numberOfSpritesInAnimation - 1)
      this.animationIndex = 1;
    // The counter and index still advance when UpdateSprite is false; only the sprite assignment
    // is skipped.
    if (!this.UpdateSprite)
      return;
    this.ImageRef.sprite = this.sprites[this.animationIndex];
  }

  /// <summary>
  /// Press handling lives in PointerDownLogic so that OnPressCrafting can replay it without event
  /// data.
  /// </summary>
  public void OnPointerDown(PointerEventData eventData) => this.PointerDownLogic();

  /// <summary>
  /// A recipe slot asks the Inventory to check materials, then reads the results it left behind
  /// (craftingReqNAmt, craftingReqNName and amtMatNFound). The check must run first, or the panel
  /// shows the previous item's numbers.
  /// </summary>
  public void PointerDownLogic()
  {
    // The panel children are laid out as 0 for the item image, then 1/2, 3/4 and 5/6 as the
    // icon/text pairs for requirements one to three, and 7 for the craft button.
    if (this.isCraftingSelectionButton)
    {
      if (!this.isCraftingButton)
        this.inv.referenceAudioScript.PlaySFX("ClickingOnASingleCraftingRecipe");
      // Recipe slots play the click sound first, unless isCraftingButton is also set.
      this.inv.CheckIfYouHaveMaterialsToCraftItem(this.craftingItem);
      this.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
      ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(0).GetComponent<Image>()).sprite = this.sprites[0];
      ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(0).GetComponent<Image>()).color = new Color(1f, 1f, 1f, 1f);
      // Shows the requirement as the translated name, then found/required; for example, 3 found of
      // 5 needed reads "Name 3/5". A zero amount clears the icon, makes it transparent and empties
      // its text.
      if (this.inv.craftingReq1Amt > 0)
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq1Name);
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).color = new Color(1f, 1f, 1f, 1f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont(this.inv.craftingReq1Name, this.inv.HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TextMeshPro>()) + " " + this.inv.amtMat1Found.ToString() + "/" + this.inv.craftingReq1Amt.ToString();
      }
      else
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).sprite = (Sprite) null;
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TextMeshPro>()).text = "";
      }
      if (this.inv.craftingReq2Amt > 0)
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq2Name);
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).color = new Color(1f, 1f, 1f, 1f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont(this.inv.craftingReq2Name, this.inv.HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + this.inv.amtMat2Found.ToString() + "/" + this.inv.craftingReq2Amt.ToString();
      }
      else
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).sprite = (Sprite) null;
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TextMeshPro>()).text = "";
      }
      if (this.inv.craftingReq3Amt > 0)
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq3Name);
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).color = new Color(1f, 1f, 1f, 1f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont(this.inv.craftingReq3Name, this.inv.HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TextMeshPro>()) + " " + this.inv.amtMat3Found.ToString() + "/" + this.inv.craftingReq3Amt.ToString();
      }
      else
      {
        ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).sprite = (Sprite) null;
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TextMeshPro>()).text = "";
      }
      // For a locked slot, this block overwrites what was written above: the slot and item image
      // turn black, each present requirement's icon is blacked out, and its text becomes the
      // translated "Unknown Item" followed by "?/?".
      if (!this.unlocked)
      {
        this.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 1f);
        ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(0).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 1f);
        if (this.inv.craftingReq1Amt > 0)
        {
          ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq1Name);
          ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 1f);
          ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont("Unknown Item", this.inv.HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TextMeshPro>()) + " ?/?";
        }
        if (this.inv.craftingReq2Amt > 0)
        {
          ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq2Name);
          ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 1f);
          ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont("Unknown Item", this.inv.HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TextMeshPro>()) + " ?/?";
        }
        if (this.inv.craftingReq3Amt > 0)
        {
          ((Image) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).sprite = this.inv.ReturnInventorySpriteForScratchCard(this.inv.craftingReq3Name);
          ((Graphic) this.inv.HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>()).color = new Color(0.0f, 0.0f, 0.0f, 1f);
          ((TMP_Text) this.inv.HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TextMeshPro>()).text = this.inv.TRRef.GetTranslationAndSetFont("Unknown Item", this.inv.HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TextMeshPro>()) + " ?/?";
        }
      }
      // The craft button receives this slot's item and lock state, so OnPressCrafting crafts the
      // selected recipe only when it is unlocked.
      CraftingOnHover component = this.inv.HighlightedCraftingObjectRef.transform.GetChild(7).gameObject.GetComponent<CraftingOnHover>();
      component.craftingItem = this.craftingItem;
      component.unlocked = this.unlocked;
      // The Inventory keeps this slot so a craft can refresh the panel by pressing it again.
      this.inv.RefToLastCrafted = ((Component) this).gameObject;
    }
    else if (this.isCraftingButton)
    {
      // A craft button runs its crafting logic.
      this.OnPressCrafting();
    }
  }

  /// <summary>
  /// Crafts the item when unlocked, then replays the last selected slot's press so the panel's
  /// found counts reflect the materials just consumed.
  /// </summary>
  public void OnPressCrafting()
  {
    // The lock state comes from PointerDownLogic on the selected slot, so a locked recipe cannot
    // be crafted.
    if (!this.unlocked)
      return;
    this.inv.CraftInventoryItem(this.craftingItem);
    // With no slot selected yet, the craft still happens but the panel is not refreshed.
    if (!((UnityEngine.Object) this.inv.RefToLastCrafted != (UnityEngine.Object) null))
      return;
    // The replay runs the full selection path again, including the material check, click sound and
    // panel fill.
    this.inv.RefToLastCrafted.GetComponent<CraftingOnHover>().PointerDownLogic();
  }

  /// <summary>
  /// Craft buttons ignore hover, so they never animate or show a tooltip.
  /// </summary>
  public void OnPointerEnter(PointerEventData eventData)
  {
    if (this.isCraftingButton)
      return;
    this.hovering = true;
    // The frame index goes back to the start of the loop, but animationCounter is kept, so the
    // first advance can come sooner than 11 ticks.
    this.animationIndex = 1;
    // An empty array or UpdateSprite = false leaves the current sprite in place.
    if (this.sprites.Length == 0 || !this.UpdateSprite)
      return;
    this.ImageRef.sprite = this.sprites[0];
  }

  /// <summary>
  /// Craft buttons ignore exit as well; other slots stop animating and go back to the still frame.
  /// </summary>
  public void OnPointerExit(PointerEventData eventData)
  {
    if (this.isCraftingButton)
      return;
    this.hovering = false;
    // This makes sure an animated slot never stays on a loop frame after the pointer leaves.
    if (this.sprites.Length == 0 || !this.UpdateSprite)
      return;
    this.ImageRef.sprite = this.sprites[0];
  }
}
