/*
 * Part of the Inventory MonoBehaviour that picks random racing pet names and animal types, stores
 * recipes, refills the held watering can, and turns tool clicks into effects on mounds, weeds,
 * plants, tree stumps and enemies. The click handlers do not find their target themselves: they
 * act on savedInteractionGameObject or savedInteractionGameObject_Combat and on the point
 * savedInteractionV3, all of which must be set before the call. The mound, weed and tree handlers
 * follow the same path. They rumble the controller, grant 1 exp and tool TP, and classify the
 * target. Then they spawn hit effects and hand the hit to the target's own component, so damage
 * and drop rules live on those components. Skill levels (tillingSkillLevel, scytheSkillLevel) only
 * widen chances and radii here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using UnityEngine.Audio;
using UnityEngine.Rendering;
using System;
using System.Linq;
using UnityEngine.EventSystems;

using System.Runtime.CompilerServices;
using System.Security.Cryptography;

public partial class Inventory : MonoBehaviour
{




  /// <summary>
  /// Builds a fresh list of common names on every call and returns one at random. A name added
  /// twice, such as Prairie, Sparrow, Pebble or Pumpkin, is twice as likely to be picked as the
  /// others.
  /// </summary>
  public string ReturnRacingPetName() {
    List<string> randomPetName = new List<string>();
    randomPetName.Add("Nightcrawler");
    randomPetName.Add("Horseshoe");
    randomPetName.Add("Barley");
    randomPetName.Add("Judge");
    randomPetName.Add("Assault");
    randomPetName.Add("Rocket");
    randomPetName.Add("Spirit");
    randomPetName.Add("Gunpowder");
    randomPetName.Add("Silver");
    randomPetName.Add("Wildfire");
    randomPetName.Add("Captain");
    randomPetName.Add("Fury");
    randomPetName.Add("Cheyenne");
    randomPetName.Add("Cloud");
    randomPetName.Add("Chief");
    randomPetName.Add("Apache");
    randomPetName.Add("Navajo");
    randomPetName.Add("Cherokee");
    randomPetName.Add("Iroquois");
    randomPetName.Add("Star");
    randomPetName.Add("Sequoia");
    randomPetName.Add("River");
    randomPetName.Add("Thunder");
    randomPetName.Add("Stardust");
    randomPetName.Add("Stormchaser");
    randomPetName.Add("Harvest");
    randomPetName.Add("Wind Dancer");
    randomPetName.Add("Sunrise");
    randomPetName.Add("Goldenrod");
    randomPetName.Add("Comet");
    randomPetName.Add("Rodeo");
    randomPetName.Add("Dreamweaver");
    randomPetName.Add("Meadow");
    randomPetName.Add("Chestnut");
    randomPetName.Add("Willow");
    randomPetName.Add("Blossom");
    randomPetName.Add("Lightning");
    randomPetName.Add("Earthquake");
    randomPetName.Add("Pioneer");
    randomPetName.Add("Trailblazer");
    randomPetName.Add("Quicksilver");
    randomPetName.Add("Galloper");
    randomPetName.Add("Strawberry");
    randomPetName.Add("Dandelion");
    randomPetName.Add("Azalea");
    randomPetName.Add("Eclipse");
    randomPetName.Add("Whisper");
    randomPetName.Add("Majesty");
    randomPetName.Add("Rustler");
    randomPetName.Add("Bluebell");
    randomPetName.Add("Sundance");
    randomPetName.Add("Firefly");
    randomPetName.Add("Drifter");
    randomPetName.Add("Sagebrush");
    randomPetName.Add("Prairie");
    randomPetName.Add("Tornado");
    randomPetName.Add("Shamrock");
    randomPetName.Add("Breeze");
    randomPetName.Add("Blizzard");
    randomPetName.Add("Blackjack");
    randomPetName.Add("Haystack");
    randomPetName.Add("Lariat");
    randomPetName.Add("Pebble");
    randomPetName.Add("Buttercup");
    randomPetName.Add("Pumpkin");
    randomPetName.Add("Moonbeam");
    randomPetName.Add("Whirlwind");
    randomPetName.Add("Coral");
    randomPetName.Add("Gemstone");
    randomPetName.Add("Cowboy");
    randomPetName.Add("Wrangler");
    randomPetName.Add("Lonestar");
    randomPetName.Add("Rainmaker");
    randomPetName.Add("Twister");
    randomPetName.Add("Pegasus");
    randomPetName.Add("Lullaby");
    randomPetName.Add("Tumbleweed");
    randomPetName.Add("Frostbite");
    randomPetName.Add("Timber");
    randomPetName.Add("Juniper");
    randomPetName.Add("Buckaroo");
    randomPetName.Add("Copper");
    randomPetName.Add("Meteor");
    randomPetName.Add("Alpine");
    randomPetName.Add("Harmony");
    randomPetName.Add("Tranquil");
    randomPetName.Add("Treasure");
    randomPetName.Add("Saddlebag");
    randomPetName.Add("Freckles");
    randomPetName.Add("Fern");
    randomPetName.Add("Bramble");
    randomPetName.Add("Topaz");
    randomPetName.Add("Bounty");
    randomPetName.Add("Patchwork");
    randomPetName.Add("Polaris");
    randomPetName.Add("Honeysuckle");
    randomPetName.Add("Meridian");
    randomPetName.Add("Snowfall");
    randomPetName.Add("Cobblestone");
    randomPetName.Add("Sparrow");
    randomPetName.Add("Cinder");
    randomPetName.Add("Pistachio");
    randomPetName.Add("Sunflower");
    randomPetName.Add("Crimson");
    randomPetName.Add("Sapphire");
    randomPetName.Add("Glacier");
    randomPetName.Add("Flint");
    randomPetName.Add("Orchid");
    randomPetName.Add("Ripple");
    randomPetName.Add("Blitz");
    randomPetName.Add("Cascade");
    randomPetName.Add("Zephyr");
    randomPetName.Add("Valiant");
    randomPetName.Add("Mystic");
    randomPetName.Add("Snickers");
    randomPetName.Add("Evergreen");
    randomPetName.Add("Huckleberry");
    randomPetName.Add("Cabernet");
    randomPetName.Add("Boulder");
    randomPetName.Add("Picasso");
    randomPetName.Add("Calypso");
    randomPetName.Add("Vesper");
    randomPetName.Add("Haven");
    randomPetName.Add("Mirage");
    randomPetName.Add("Moonshine");
    randomPetName.Add("Seashell");
    randomPetName.Add("Acorn");
    randomPetName.Add("Drizzle");
    randomPetName.Add("Kestrel");
    randomPetName.Add("Maple");
    randomPetName.Add("Prairie");
    randomPetName.Add("Zinnia");
    randomPetName.Add("Paprika");
    randomPetName.Add("Marmalade");
    randomPetName.Add("Dove");
    randomPetName.Add("Biscuit");
    randomPetName.Add("Skydancer");
    randomPetName.Add("Sparrow");
    randomPetName.Add("Harlequin");
    randomPetName.Add("Blueberry");
    randomPetName.Add("Marzipan");
    randomPetName.Add("Hurricane");
    randomPetName.Add("Mint");
    randomPetName.Add("Raven");
    randomPetName.Add("Tempest");
    randomPetName.Add("Mango");
    randomPetName.Add("Turquoise");
    randomPetName.Add("Peppermint");
    randomPetName.Add("Clover");
    randomPetName.Add("Biscotti");
    randomPetName.Add("Rambler");
    randomPetName.Add("Wisteria");
    randomPetName.Add("Cosmo");
    randomPetName.Add("Caramel");
    randomPetName.Add("Cyclone");
    randomPetName.Add("Raindrop");
    randomPetName.Add("Lagoon");
    randomPetName.Add("Basil");
    randomPetName.Add("Clementine");
    randomPetName.Add("Sonnet");
    randomPetName.Add("Lilac");
    randomPetName.Add("Mushroom");
    randomPetName.Add("Snowflake");
    randomPetName.Add("Cirrus");
    randomPetName.Add("Champagne");
    randomPetName.Add("Jellybean");
    randomPetName.Add("Hawthorn");
    randomPetName.Add("Canary");
    randomPetName.Add("Firecracker");
    randomPetName.Add("Cardinal");
    randomPetName.Add("Banjo");
    randomPetName.Add("Daffodil");
    randomPetName.Add("Cadence");
    randomPetName.Add("Halo");
    randomPetName.Add("Pomegranate");
    randomPetName.Add("Marshmallow");
    randomPetName.Add("Sorbet");
    randomPetName.Add("Truffle");
    randomPetName.Add("Sunbeam");
    randomPetName.Add("Rosemary");
    randomPetName.Add("Cherry");
    randomPetName.Add("Bud");
    randomPetName.Add("Merlot");
    randomPetName.Add("Squash");
    randomPetName.Add("Raspberry");
    randomPetName.Add("Saffron");
    randomPetName.Add("Cobalt");
    randomPetName.Add("Hibiscus");
    randomPetName.Add("Peacock");
    randomPetName.Add("Lobster");
    randomPetName.Add("Sesame");
    randomPetName.Add("Vanilla");
    randomPetName.Add("Cranberry");
    randomPetName.Add("Slate");
    randomPetName.Add("Raisin");
    randomPetName.Add("Cornflower");
    randomPetName.Add("Pebble");
    randomPetName.Add("Violet");
    randomPetName.Add("Cider");
    randomPetName.Add("Peony");
    randomPetName.Add("Bluejay");
    randomPetName.Add("Pumpkin");
    randomPetName.Add("Thistle");
    randomPetName.Add("Cappuccino");
    randomPetName.Add("Flamingo");
    randomPetName.Add("Sage");
    randomPetName.Add("Rhubarb");
    randomPetName.Add("Magnolia");
    randomPetName.Add("Plum");
    randomPetName.Add("Indigo");
    randomPetName.Add("Marmot");
    randomPetName.Add("Lychee");

    // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to Count
    // - 1 and can never go out of range. With the 212 entries above, that is 0 to 211.
    int randnum = UnityEngine.Random.Range(0, randomPetName.Count);
    return randomPetName[randnum];
  }

  /// <summary>
  /// Same scheme as ReturnRacingPetName, but draws from a separate list of 40 rare names, each
  /// listed once, so each has a 1 in 40 chance.
  /// </summary>
  public string ReturnRacingRarePetName() {
    List<string> randomPetName = new List<string>();

    randomPetName.Add("Ghostreaper");
    randomPetName.Add("Vortex");
    randomPetName.Add("Nightmare");
    randomPetName.Add("Hellion");
    randomPetName.Add("Doomfire");
    randomPetName.Add("Wraith");
    randomPetName.Add("Venombite");
    randomPetName.Add("Abyss");
    randomPetName.Add("Ghoulbane");
    randomPetName.Add("Terrorstrike");

    randomPetName.Add("Gloomgourd");
    randomPetName.Add("Scarecrowe");
    randomPetName.Add("Spookspud");
    randomPetName.Add("Cobgoblin");
    randomPetName.Add("Ghoulmato");
    randomPetName.Add("Creepcorn");
    randomPetName.Add("Pumpking");
    randomPetName.Add("Shadyleek");
    randomPetName.Add("Frightfruit");
    randomPetName.Add("Berrywraith");
    randomPetName.Add("Pearanoia");
    randomPetName.Add("Squashadow");
    randomPetName.Add("Veghemoth");
    randomPetName.Add("Freakale");
    randomPetName.Add("Peastilence");
    randomPetName.Add("Radiclaw");
    randomPetName.Add("Zombeet");
    randomPetName.Add("Screambean");
    randomPetName.Add("Trolltato");
    randomPetName.Add("Grapeling");
    randomPetName.Add("Phantomato");
    randomPetName.Add("Spudspecter");
    randomPetName.Add("Beetlejuice");
    randomPetName.Add("Carrotpse");
    randomPetName.Add("Hauntcorn");
    randomPetName.Add("Scarycherry");
    randomPetName.Add("Bansheeberry");
    randomPetName.Add("Apparitionapple");
    randomPetName.Add("Kalekraken");
    randomPetName.Add("Mushroomort");

    int randnum = UnityEngine.Random.Range(0, randomPetName.Count);
    return randomPetName[randnum];
  }

  /// <summary>
  /// Returns one of three animal type strings with equal odds. Callers that match on the result
  /// must use these exact spellings.
  /// </summary>
  public string ReturnRacingRandomAnimalType() {
    List<string> returnList = new List<string>();

    returnList.Add("Chicken");
    returnList.Add("Rooster");
    returnList.Add("Cow");

    int randnum = UnityEngine.Random.Range(0, returnList.Count);
    return returnList[randnum];
  }

  /// <summary>
  /// Three parallel arrays for cooking, where index i is meant to pair ingredient 1, ingredient 2
  /// and the result at the same position.
  /// </summary>
  public string[] cookingIngredient1Array;
  public string[] cookingIngredient2Array;
  public string[] cookingResultArray;

  /// <summary>
  /// Replaces all three cooking arrays with new 5-slot arrays whose entries start as null. Any
  /// earlier contents are dropped, and indexes 0 to 4 are the only valid slots.
  /// </summary>
  public void AddDictionaryRecipes() {
    cookingIngredient1Array = new string[5];
    cookingIngredient2Array = new string[5];
    cookingResultArray = new string[5];
  }







  /// <summary>
  /// AUDIO
  /// </summary>





  public Vector3 waterHitPoint;

  /// <summary>
  /// Refills the watering can in the active hotbar slot to full. The parameter hides the field of
  /// the same name, so the field is not written here. The can is taken as the child of the
  /// inventory slot container at index hotbarLocation, and its ItemData is looked up in that
  /// child's hierarchy.
  /// </summary>
  public void RefillWateringCan(Vector3 waterHitPoint) {
    GameObject savedActiveWateringCanObj = this.referenceTo_InventorySlots.transform.GetChild(this.hotbarLocation).gameObject;
    // Secondary durability is set straight to its maximum, so one refill always fills the can
    // completely whatever its current level.
    savedActiveWateringCanObj.transform.GetComponentInChildren<ItemData>().durabilityAmt2 = savedActiveWateringCanObj.transform.GetComponentInChildren<ItemData>().durabilityAmtMax2;
    // The durability bar does not follow the value on its own, so it must be redrawn after the
    // change.
    savedActiveWateringCanObj.transform.GetComponentInChildren<ItemData>().SetDurabilityImage();
    this.playerAnimationReference.doActionWateringCanRefillAnimation = true;
    // Resetting the counter restarts the refill animation from its first frame even if a previous
    // refill was still playing.
    this.playerAnimationReference.doActionWateringCanRefillAnimationCounter = 0;
    this.RotateTowardsObjectV3(waterHitPoint);
    this.playerStatsReference.loseEnergyTick();
  }

  /// <summary>
  /// Particle prefab spawned at the hit point when a tree is struck, alongside the mining sparkle.
  /// </summary>
  public GameObject loggingBitsClickEffectPrefab;
  /// <summary>
  /// Particle prefab spawned at the hit point when a mound is struck, alongside the mining sparkle.
  /// </summary>
  public GameObject moundBitsClickEffectPrefab;




  /// <summary>
  /// Recipes keyed by their first ingredient name, so only one recipe can exist per first
  /// ingredient.
  /// </summary>
  public Dictionary<string, RecipeDictionaryInfo> recipeDictionary = new Dictionary<string, RecipeDictionaryInfo>();

  /// <summary>
  /// Stores item2, the result and a description under the key item1; item1 itself is not copied
  /// into the value. Dictionary.Add throws ArgumentException if item1 is already a key, so a second
  /// recipe with the same first ingredient fails instead of replacing the first.
  /// </summary>
  public void AddRecipeToDictionary(string itemResult, string item1, string item2, string description) {
    // Filling the fields one by one without new compiles only because RecipeDictionaryInfo is a
    // struct. Every one of its fields must be assigned before the value is used.
    RecipeDictionaryInfo info;
    info.item2 = item2;
    info.itemResult = itemResult;
    info.description = description;
    recipeDictionary.Add(item1, info);
  }





  /// <summary>
  /// Handles a tool hit on a mound target. The order of checks decides the target: a
  /// DestructableFixture anywhere under the object wins, then a ClickOnBonusOnRock on the direct
  /// parent, and otherwise it is treated as a mound. The object must have a parent, and for mounds
  /// a grandparent, or the transform lookups throw.
  /// </summary>
  public void PlayerClickedOnMound(int hitAmt = 1, bool tempHitCriticalHit = false, bool wasSpecial = false) {

    if (savedInteractionGameObject != null) {
      RumbleManager.inst.DoLightRumble(0.1f, true);

      PlayerGainExp(1);
      IncreaseToolTP();

      // 0 means mound, 1 means destructible fixture, 5 means a bonus on the rock. Only the mound
      // case spawns the sparkle and mound-bits effects.
      int typeOfTarget = 0;
      if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
        typeOfTarget = 1;
      }
      else if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
        typeOfTarget = 5;
      }
      else {
        typeOfTarget = 0;
        var clickEffect = Instantiate(miningSparkleClickEffectPrefab, savedInteractionV3, Quaternion.identity);
        var logEffect = Instantiate(moundBitsClickEffectPrefab, savedInteractionV3, Quaternion.identity);
      }


      if (typeOfTarget == 0) {
        // A strong hit (hitAmt of 10 or more) makes any bonus children more visible by 0.5. Child
        // 0 is skipped because the loop starts at index 1, and nothing runs when there is only one
        // child.
        if (hitAmt >= 10 && savedInteractionGameObject.transform.childCount > 1) {
          for (int i = 1; i < savedInteractionGameObject.transform.childCount; i++) {
            if (savedInteractionGameObject.transform.GetChild(i) != null) {
              if (savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>() != null) {
                savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>().increaseVisibility(0.5f);
              }
            }
          }
        }
        // The mound component is searched from the grandparent, so the clicked collider is
        // expected to sit two levels below the object that holds InteractableMound.
        if (savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>() != null) {

          // Special hits only roll for hidden bonus items once tilling skill is at least 5. The
          // two rolls are independent, so one hit can add zero, one or two items.
          if (wasSpecial && tillingSkillLevel > 4) {
            if (tillingSkillLevel <= 9) {
              // Range(0, 101) yields 0 to 100 inclusive, 101 values. At skill 5 to 9, roll <= 50
              // succeeds 51 times in 101 (about 50.5%) and the second roll <= 15 succeeds 16 in
              // 101 (about 15.8%).
              int randomRoll = UnityEngine.Random.Range(0, 100 + 1);
              if (randomRoll <= 50) {
                savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().addBonusItem(true);
                // Reads the name back from the mound right after addBonusItem, so the popup names
                // the item that call just added.
                string tempBonusAdded = savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().LastBonusItemAdded_Name;
                addPopUpToList(tempBonusAdded, 0, true, TRRef.T("Hidden") + " " + TRRef.T(tempBonusAdded) + " " + TRRef.T("spotted in Mound!"), true);
              }

              randomRoll = UnityEngine.Random.Range(0, 100 + 1);
              if (randomRoll <= 15) {
                savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().addBonusItem(true);
                string tempBonusAdded = savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().LastBonusItemAdded_Name;
                addPopUpToList(tempBonusAdded, 0, true, TRRef.T("Hidden") + " " + TRRef.T(tempBonusAdded) + " " + TRRef.T("spotted in Mound!"), true);
              }
            }
            else {
              // At skill 10 and above the chances rise: <= 75 succeeds 76 in 101 (about 75%) and
              // <= 30 succeeds 31 in 101 (about 31%).
              int randomRoll = UnityEngine.Random.Range(0, 100 + 1);
              if (randomRoll <= 75) {
                savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().addBonusItem(true);
                string tempBonusAdded = savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().LastBonusItemAdded_Name;
                addPopUpToList(tempBonusAdded, 0, true, TRRef.T("Hidden") + " " + TRRef.T(tempBonusAdded) + " " + TRRef.T("spotted in Mound!"), true);
              }

              randomRoll = UnityEngine.Random.Range(0, 100 + 1);
              if (randomRoll <= 30) {
                savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().addBonusItem(true);
                string tempBonusAdded = savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().LastBonusItemAdded_Name;
                addPopUpToList(tempBonusAdded, 0, true, TRRef.T("Hidden") + " " + TRRef.T(tempBonusAdded) + " " + TRRef.T("spotted in Mound!"), true);
              }
            }
          }

          // The hit itself is applied after any bonus items are added. Those items are already on
          // the mound when clickedOn processes damage. An empty string and 0 are passed for its
          // second and third arguments.
          savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
        }
      }
      else if (typeOfTarget == 1) {
        // Checked again before use, so a fixture that is gone by now is ignored instead of
        // throwing.
        if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
          savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>().Destroy();
        }
      }
      else if (typeOfTarget == 5) {
        // Passes wasSpecial through so the bonus can react differently to a special hit.
        if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
          savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>().clickedOnBonus(wasSpecial);
        }
        else if (savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>() != null) {
          savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableMound>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
        }
      }
    }
  }

  /// <summary>
  /// Handles a normal tool hit on a single weed or plant. As with mounds, a DestructableFixture
  /// under the target takes priority, and the sparkle effect is spawned only when it is not a
  /// fixture.
  /// </summary>
  public void PlayerClickedOnWeed(int hitAmt = 1) {



    if (savedInteractionGameObject != null) {
      RumbleManager.inst.DoLightRumble(0.1f, true);

      PlayerGainExp(1);
      IncreaseToolTP();

      int typeOfTarget = 0;
      if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
        typeOfTarget = 1;
      }
      else {
        typeOfTarget = 0;
        var clickEffect = Instantiate(miningSparkleClickEffectPrefab, savedInteractionV3, Quaternion.identity);
      }


      if (typeOfTarget == 0) {
        // A Weed component wins over PlantLogic. For a plant, hitAmt is applied as direct damage.
        if (savedInteractionGameObject.transform.GetComponentInChildren<Weed>() != null) {
          // The false flag marks this as an ordinary hit; the area version passes true.
          savedInteractionGameObject.transform.GetComponentInChildren<Weed>().clickedOn(hitAmt, false);
        }
        else if (savedInteractionGameObject.transform.GetComponentInChildren<PlantLogic>() != null) {
          savedInteractionGameObject.transform.GetComponentInChildren<PlantLogic>().takeDamage(hitAmt);
        }
      }
      else if (typeOfTarget == 1) {
        if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
          savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>().Destroy();
        }
      }

    }
  }

  /// <summary>
  /// Area version of the weed hit. It affects every collider within a radius of savedInteractionV3
  /// instead of only the clicked object. Exp, tool TP and rumble are granted once per call, however
  /// many things are hit.
  /// </summary>
  public void PlayerClickedOnWeedSpecial(int hitAmt = 1) {
    if (savedInteractionGameObject != null) {
      PlayerGainExp(1);
      IncreaseToolTP();

      RumbleManager.inst.DoLightRumble(0.1f, true);

      // Radius by scythe skill: below 5 it is 2.5, 5 to 9 it is 3.5, and 10 or more it is 4.5. For
      // example, skill 7 fails the first test and passes < 10, giving 3.5.
      float tempRadius = 2.5f;

      if (scytheSkillLevel < 5) {
        tempRadius = 2.5f;
      }
      else if (scytheSkillLevel < 10) {
        tempRadius = 3.5f;
      }
      else {
        tempRadius = 4.5f;
      }

      // OverlapSphere returns colliders, so an object with more than one collider inside the
      // sphere is processed once per collider.
      var colliders = Physics.OverlapSphere(savedInteractionV3, tempRadius);

      foreach (var hitCollider in colliders) {
        // Each collider gets the first match of Weed, then PlantLogic, then DestructableFixture.
        // Only matched colliders get a sparkle, raised 0.3 above their position.
        if (hitCollider.transform.GetComponentInChildren<Weed>() != null) {
          hitCollider.transform.GetComponentInChildren<Weed>().clickedOn(hitAmt, true);
          var sparkleEffect = Instantiate(sparkleEffectPrefab, hitCollider.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
        }
        else if (hitCollider.transform.GetComponentInChildren<PlantLogic>() != null) {
          // Plant tiers use their own thresholds, up to 15, separate from the radius tiers. Below
          // skill 5 plants simply take damage like a normal hit.
          if(scytheSkillLevel < 5) {
            hitCollider.transform.GetComponentInChildren<PlantLogic>().takeDamage(hitAmt);
          }
          else if(scytheSkillLevel < 10) {
            // Skill 5 to 9 gives a 51 in 101 chance per plant. A mature plant (age at or past
            // maturity) is harvested; otherwise it ages one day with the flag true and a popup is
            // shown.
            int randomRoll = UnityEngine.Random.Range(0, 100 + 1);
            if (randomRoll <= 50) {
              PlantLogic plant = hitCollider.transform.GetComponentInChildren<PlantLogic>();
              if (plant.totalAgeInDays >= plant.ageOfMaturityInDays) {
                plant.HarvestVegetables();
              }
              else {
                plant.AgeUpPlantByOneDay(true);
                addPopUpToList(plant.vegetableName, 0, true, TRRef.T(plant.vegetableName) + " " + TRRef.T("plant aged up."), true);
              }
            }
          }
          else if (scytheSkillLevel < 15) {
            // Skill 10 to 14 raises the chance to 76 in 101, and ageing passes false instead of
            // true.
            int randomRoll = UnityEngine.Random.Range(0, 100 + 1);
            if (randomRoll <= 75) {
              PlantLogic plant = hitCollider.transform.GetComponentInChildren<PlantLogic>();
              if (plant.totalAgeInDays >= plant.ageOfMaturityInDays) {
                plant.HarvestVegetables();
              }
              else {
                plant.AgeUpPlantByOneDay(false);
                addPopUpToList(plant.vegetableName, 0, true, TRRef.T(plant.vegetableName) + " " + TRRef.T("plant aged up."), true);
              }
            }
          }
          else {
            // At skill 15 and above the roll is 0 to 100 and the test is <= 100, so every plant in
            // range is harvested or aged.
            int randomRoll = UnityEngine.Random.Range(0, 100 + 1);
            if (randomRoll <= 100) {
              PlantLogic plant = hitCollider.transform.GetComponentInChildren<PlantLogic>();
              if (plant.totalAgeInDays >= plant.ageOfMaturityInDays) {
                plant.HarvestVegetables();
              }
              else {
                plant.AgeUpPlantByOneDay(false);
                addPopUpToList(plant.vegetableName, 0, true, TRRef.T(plant.vegetableName) + " " + TRRef.T("plant aged up."), true);
              }
            }
          }
          // Every plant in range gets the sparkle, including ones whose roll failed.
          var sparkleEffect = Instantiate(sparkleEffectPrefab, hitCollider.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
        }
        else if (hitCollider.transform.GetComponentInChildren<DestructableFixture>() != null) {
          // Fixtures in range are destroyed outright regardless of hitAmt or skill.
          hitCollider.transform.GetComponentInChildren<DestructableFixture>().Destroy();
          var sparkleEffect = Instantiate(sparkleEffectPrefab, hitCollider.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
        }
      }
    }
  }



  /// <summary>
  /// Handles an axe hit on a tree stump, with the same target order as the mound handler: fixture,
  /// then a bonus on the direct parent, then the stump. A special hit uses a medium rumble instead
  /// of the light one.
  /// </summary>
  public void PlayerClickedOnTree(int hitAmt = 1, bool tempHitCriticalHit = false, bool wasSpecial = false) {

    if (savedInteractionGameObject != null) {
      if (wasSpecial) {
        RumbleManager.inst.DoMeduimRumble(0.15f, true);
      }
      else {
        RumbleManager.inst.DoLightRumble(0.1f, true);
      }

      PlayerGainExp(1);
      IncreaseToolTP();

      int typeOfTarget = 0;
      if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
        typeOfTarget = 1;
      }
      else if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
        typeOfTarget = 5;
      }
      else {
        typeOfTarget = 0;
        var clickEffect = Instantiate(miningSparkleClickEffectPrefab, savedInteractionV3, Quaternion.identity);
        var logEffect = Instantiate(loggingBitsClickEffectPrefab, savedInteractionV3, Quaternion.identity);
      }


      if (typeOfTarget == 0) {
        // Unlike mounds, bonus children are revealed by wasSpecial rather than by hitAmt, again
        // skipping child 0.
        if (wasSpecial && savedInteractionGameObject.transform.childCount > 1) {
          for (int i = 1; i < savedInteractionGameObject.transform.childCount; i++) {
            if (savedInteractionGameObject.transform.GetChild(i) != null) {
              if (savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>() != null) {
                savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>().increaseVisibility(0.5f);
              }
            }
          }
        }
        // In the plain case the stump is looked up under the clicked object itself, while the
        // bonus case below looks from the grandparent.
        if (savedInteractionGameObject.transform.GetComponentInChildren<InteractableStump>() != null) {
          // The player's position is stored before clickedOn, so the stump already has the current
          // hit origin when it processes the hit.
          savedInteractionGameObject.transform.GetComponentInChildren<InteractableStump>().positionOfLastObjectThatHit = this.playerReference.transform.position;
          savedInteractionGameObject.transform.GetComponentInChildren<InteractableStump>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
        }
      }
      else if (typeOfTarget == 1) {
        if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
          savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>().Destroy();
        }
      }
      else if (typeOfTarget == 5) {
        if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
          savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>().clickedOnBonus(wasSpecial);
        }
        else if (savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableStump>() != null) {
          // Same order as above: the hit origin is set first, then the hit is applied to the stump
          // found from the grandparent.
          savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableStump>().positionOfLastObjectThatHit = this.playerReference.transform.position;
          savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableStump>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
        }
      }
    }
  }




  /// <summary>
  /// Applies a player attack to the enemy in savedInteractionGameObject_Combat. type 0 is a normal
  /// hit that also grants tool TP; type 1 applies PlayerHitEnemy_DoDamage(1) only while the enemy
  /// has hp above 0 and grants no TP. Other values run only the prickly checks. The target must
  /// have enemyStats, or the first lookup throws.
  /// </summary>
  public void PlayerHitEnemy(int type = 0) {
    if (savedInteractionGameObject_Combat != null) {
      RumbleManager.inst.DoLightRumble(0.1f, true);

      // The enemy sorts its child positions before any damage or effects are applied.
      savedInteractionGameObject_Combat.GetComponent<enemyStats>().SortEnemyChildPosition();

      // A prickly enemy hurts the attacker. Random.Range(1, 2) with ints always returns 1, negated
      // to -1 for gainHP, and the popup shows its absolute value, 1. Only this first block plays
      // the effect and sound.
      if (savedInteractionGameObject_Combat != null && savedInteractionGameObject_Combat.transform.GetComponent<enemyStats>().status_prickly) {
        var hitEffect = Instantiate(Spawn.Load("Effects/Status/Prickly Effect"), playerReference.transform.position, Quaternion.identity);
        referenceAudioScript.PlaySFX("Prickly", playerReference.transform.position, 0.5f, 1.0f);
        int tempDamage = -UnityEngine.Random.Range(1, 2);
        playerStatsReference.gainHP(tempDamage);
        AddDamageEffect(playerReference, Mathf.Abs(tempDamage), 1);
      }

      // Second unconditional prickly hit, so a prickly enemy always costs 2 HP per attack.
      if (savedInteractionGameObject_Combat != null && savedInteractionGameObject_Combat.transform.GetComponent<enemyStats>().status_prickly) {
        int tempDamage = -UnityEngine.Random.Range(1, 2);
        playerStatsReference.gainHP(tempDamage);
        AddDamageEffect(playerReference, Mathf.Abs(tempDamage), 1);
      }

      // Range(0, 2) returns 0 or 1, so this third point of damage lands half the time. Total
      // prickly cost per attack is 2 or 3 HP.
      if (UnityEngine.Random.Range(0, 2) == 0 && savedInteractionGameObject_Combat != null && savedInteractionGameObject_Combat.transform.GetComponent<enemyStats>().status_prickly) {
        int tempDamage = -UnityEngine.Random.Range(1, 2);
        playerStatsReference.gainHP(tempDamage);
        AddDamageEffect(playerReference, Mathf.Abs(tempDamage), 1);
      }



      // Rechecked because the object could be destroyed by the time the prickly damage is done.
      if (savedInteractionGameObject_Combat != null) {
        if (type == 0) {
          PlayerHitEnemy_DoDamage();
          IncreaseToolTP();
        }
        else if (type == 1) {
          if (savedInteractionGameObject_Combat.transform.GetComponent<enemyStats>().hp > 0) {
            // The enemy is put into its TakenDamage state before damage is applied, so the
            // reaction starts even if this hit brings hp to 0.
            savedInteractionGameObject_Combat.transform.GetComponentInChildren<enemyAnimation>().ChangeAIState(enemyAnimation.aiStates.TakenDamage);
            PlayerHitEnemy_DoDamage(1);
          }
        }
      }
    }
  }
}
