/*
 * Drives a placed bomb from fuse to blast. Start rolls the bomb's damage, radius and fuse length
 * from its BombType, the card bonuses and the current zone, all read from the shared Inventory;
 * FixedUpdate then counts unpaused physics ticks until the fuse runs out and calls Explode.
 * Explode works in passes: it first sorts every object under the Inventory's scene containers that
 * lies inside the radius into one list per kind, then walks each list with a damage falloff that
 * peaks at the bomb's centre. Scene access, sounds, pop-ups, skill gain and card flags all go
 * through the Inventory fetched in Start, so Start has to run before the fuse or Explode use it.
 * After the damage, the bomb applies its type's world effects, spawns its visual effect, sound and
 * rumble, leaves a snow-clearing sphere behind and destroys its own GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

/// <summary>
/// Each instance lives on one bomb object and ends with Destroy(gameObject) in Explode, so its
/// fields describe a single blast and are rolled once in Start.
/// </summary>
public class bomb : MonoBehaviour
{
    /// <summary>
    /// Start overwrites whatever was assigned here in the Inspector with
    /// GameLoopHelper.inst.GetInventory().
    /// </summary>
    public Inventory inv;

    [Header("Bomb Settings")]
    public BombTypes BombType;
    /// <summary>
    /// When set, Explode does not collect creatures or players from the scene data and skips both
    /// the creature and the player damage loops. Enemies are still hurt.
    /// </summary>
    public bool ExplosionDoesntHurtPlayerOrPet;
    /// <summary>
    /// Halves bombDamage in Start. In Explode's scene-data pass it stops the type cascade after
    /// rocks and enemies, so stumps, mounds, fixtures, plants and the rest are not collected from
    /// that container. Creatures, pets and the player found through their own containers are still
    /// gathered.
    /// </summary>
    public bool ExplosionOnlyBreaksRocks;
    public enum BombTypes { Bomb, Soil, Dynamite, Magnetic, Nuke, Plastic, Spectra, Antimatter, Magic, Tiny, Egg, Cake, Ice, Offtune, Enchanted, Fast, ExplodingBarrel, Slingshot, Toxic, MagneticDynamite, Menacing, Golden, Sticky, Cherry, Time, Star, Spooky, Fireworks, SpiderWeb, RockTender, Slime, BigSlime, FatChicken, FatCow }
    /// <summary>
    /// Gates the whole stat setup in Start. A bomb with this false keeps the defaults below (55
    /// damage, radius 3, a 2 second fuse), plays no starting sound and gets no nudge, yet
    /// FixedUpdate still counts down and explodes it.
    /// </summary>
    public bool liveBomb = true;
    /// <summary>
    /// Base damage that Start scales in place, so after Start it holds the peak damage for a target
    /// at the bomb's centre.
    /// </summary>
    public int bombDamage = 55;
    public bool groundBomb = false;
    /// <summary>
    /// Scratch value that Explode rewrites for every target; it carries nothing from one target to
    /// the next.
    /// </summary>
    int finalDmgAmt = 0;
    /// <summary>
    /// Range in world units within which targets are collected. Start scales it by card, zone and
    /// type before Explode reads it.
    /// </summary>
    float explosionRadius = 3;
    /// <summary>
    /// Fuse length in seconds, which FixedUpdate turns into a tick threshold as fuseTimerSeconds ×
    /// 60.
    /// </summary>
    float fuseTimerSeconds = 2;
    /// <summary>
    /// When true, Start gives the bomb's Rigidbody a fixed impulse of (0, 5, 5).
    /// </summary>
    bool launches = false;
    /// <summary>
    /// When true, Start throws the bomb in a random direction scaled by randomLauncherStrength.
    /// Both this and launches need a Rigidbody on the same object.
    /// </summary>
    bool randomLauncher = false;
    /// <summary>
    /// Bound for each random impulse axis. The sideways axes range over ±strength and the upward
    /// axis over strength/2 to strength, so 10 gives a y between 5 and 10 and the throw always goes
    /// upward.
    /// </summary>
    float randomLauncherStrength = 10;
    /// <summary>
    /// Scales the one random nudge in repeatingShake. Only ExplodingBarrel raises it, to 5.
    /// </summary>
    float shakeAmtMultiplier = 1;
    /// <summary>
    /// When set, players gathered by Explode take no damage or status from this bomb.
    /// </summary>
    public bool ignorePlayer;
    /// <summary>
    /// When set, creatures and pets gathered by Explode take no damage, status or skill gain from
    /// this bomb.
    /// </summary>
    public bool ignorePets;
    public bool isBeingTossedOutOfShippingBin;
    /// <summary>
    /// While true, FixedUpdate keeps counting but never calls Explode, so the blast happens only if
    /// something calls the public Explode directly.
    /// </summary>
    public bool isCutsceneDynamite;

    /// <summary>
    /// Sets the fuse in whole seconds. Start overwrites fuseTimerSeconds for every live type it
    /// lists, so a value set before Start lasts only for a bomb with liveBomb false or a live type
    /// without a branch there. A value set after Start applies to the next tick comparison.
    /// </summary>
    public void SetFuseTimerSeconds(int t)
    {
        fuseTimerSeconds = t;
    }

    /// <summary>
    /// Plays the spawn sound picked by substring tests on the GameObject's name. The first chain
    /// stops at its first match, so order matters: "Tiny Bomb" is tested before the exact "Bomb"
    /// match, and a name containing "Magnetic Dynamite" reaches the "Dynamite" branch there. A name
    /// that matches none of the tests plays nothing.
    /// </summary>
    public void DoStartingSFX()
    {
        Vector3 pos = transform.position;
        if (name.Contains("Tiny Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Equals("Bomb"))
        {
            // Exact comparison, unlike the substring tests around it, so a name carrying any extra
            // text skips this branch.
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Fast Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Half Second Fuse", pos);
        }
        else if (name.Contains("Magic Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Magic Bomb", pos);
        }
        else if (name.Contains("Firework"))
        {
            inv.referenceAudioScript.PlaySFX("Firework", pos);
        }
        else if (name.Contains("Magnetic Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Magnetic Fuse", pos);
        }
        else if (name.Contains("Dynamite"))
        {
            inv.referenceAudioScript.PlaySFX("Dynamite Fuse", pos);
        }
        else if (name.Contains("Ice Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Ice Bomb Fuse", pos);
        }
        else if (name.Contains("Star Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Magic Fuse", pos);
        }
        else if (name.Contains("Soil Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Soil Bomb", pos);
        }
        else if (name.Contains("Cake Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Egg Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Enchanted Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Enchanted Bomb", pos);
        }
        else if (name.Contains("Sticky Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Sticky Bomb Fuse", pos);
        }
        else if (name.Contains("Cherry Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Toxic Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Toxic Bomb", pos);
        }
        else if (name.Contains("Plastic Explosive"))
        {
            inv.referenceAudioScript.PlaySFX("Plastic Explosive Fuse", pos);
        }

        // A second chain that runs after the first no matter what matched there. A "Magnetic
        // Dynamite" name therefore plays both "Dynamite Fuse" and "Magnetic Dynamite Fuse".
        if (name.Contains("Magnetic Dynamite"))
        {
            inv.referenceAudioScript.PlaySFX("Magnetic Dynamite Fuse", pos);
        }
        else if (name.Contains("Offtune Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Spooky Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Spooky Bomb", pos);
        }
        else if (name.Contains("Time Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Time Bomb", pos);
        }
        else if (name.Contains("Menacing Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Fuse", pos);
        }
        else if (name.Contains("Golden Bomb"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Golden Bomb", pos);
        }
        else if (name.Contains("Nuclear"))
        {
            inv.referenceAudioScript.PlaySFX("10s Fuse", pos);
        }
    }

    /// <summary>
    /// Counts unpaused FixedUpdate ticks since the component started; nothing in this class resets
    /// it.
    /// </summary>
    int detonateBombCounter = 0;
    /// <summary>
    /// Burns the fuse one tick per unpaused physics step. The threshold is truncated to int: 2 s
    /// gives 120 ticks, Fast's 0.5 s gives 30, and Soil's 2.09 s gives (int)125.4 = 125. Disabling
    /// the component after Explode keeps it from firing again in further physics steps before Unity
    /// removes the destroyed object.
    /// </summary>
    private void FixedUpdate()
    {
        // While paused the counter freezes, so paused time does not burn fuse.
        if (!inv.paused)
        {
            detonateBombCounter += 1;
            if (detonateBombCounter >= (int)(fuseTimerSeconds * 60) && !isCutsceneDynamite)
            {
                Explode();
                enabled = false;
            }
        }
    }

    /// <summary>
    /// Fetches the Inventory and, for live bombs, rolls the final stats. The order matters: the
    /// rocks-only halving and the card damage multiplier run first, then the card and zone radius
    /// changes, then the type multipliers, with each (int) cast truncating. For a plain Bomb with
    /// no cards: 55 × 3 = 165 damage at radius 3.
    /// </summary>
    private void Start()
    {
        // Every later use of inv, here and in FixedUpdate and Explode, relies on this assignment.
        inv = GameLoopHelper.inst.GetInventory();
        if (liveBomb == true)
        {
            DoStartingSFX();
            if (ExplosionOnlyBreaksRocks)
            {
                // Halved before the ×3 or ×4 below, so truncation happens on the base value first:
                // 55 → (int)27.5 = 27 → 81, not 82.
                bombDamage = (int)(bombDamage * 0.5f);
            }
            //  /2 bomb is broken state.
            if (inv.CardBonus_IncreasedBombDamage >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Increased Bomb Damage.", true, 215);
                bombDamage = bombDamage * 4;
            }
            else
            {
                // Default multiplier without the card: 55 becomes 165.
                bombDamage = bombDamage * 3;
            }

            // The card raises the radius by a quarter: 3 → 3.75.
            if (inv.CardBonus_IncreasedBombRadius >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Increased Bomb Radius.", true, 215);
                explosionRadius *= 1.25f;
            }

            // Zone 399 widens the radius by half again, on top of any card: 3.75 → 5.625, or 3 →
            // 4.5 without the card. The type multiplier below then applies to that value.
            if(inv.currentZoneNumber == 399)
            {
                explosionRadius *= 1.5f;
            }
            // Type chain. Each branch sets an absolute fuse and multiplies the damage and radius
            // already scaled above. Types with no branch here (Spectra, Antimatter, Slingshot,
            // SpiderWeb, RockTender) keep their existing fuse and the card-scaled values. Example,
            // Dynamite without cards: 165 × 3 = 495 damage, radius 3 × 1.2 = 3.6, fuse 5 s.
            if (BombType.Equals(BombTypes.Tiny))
            {
                fuseTimerSeconds = 2;
                // Truncation example: 165 × 0.5 = 82.5 becomes 82, and the radius 3 becomes 1.5.
                bombDamage = (int)(bombDamage * 0.5f);
                explosionRadius = explosionRadius * 0.5f;
            }
            else if (BombType.Equals(BombTypes.Bomb))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Fast))
            {
                fuseTimerSeconds = 0.5f;
                bombDamage = (int)(bombDamage * 0.75f);
                explosionRadius = explosionRadius * 0.75f;
            }
            else if (BombType.Equals(BombTypes.Magic))
            {
                fuseTimerSeconds = 3.8f;
                bombDamage = (int)(bombDamage * 2.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Fireworks))
            {
                fuseTimerSeconds = 2.2f;
                bombDamage = (int)(bombDamage * 0.7f);
                explosionRadius = explosionRadius * 0.7f;
            }
            else if (BombType.Equals(BombTypes.Magnetic))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Dynamite))
            {
                fuseTimerSeconds = 5;
                bombDamage = (int)(bombDamage * 3.00f);
                explosionRadius = explosionRadius * 1.2f;
            }
            else if (BombType.Equals(BombTypes.Ice))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Star))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 2.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Soil))
            {
                fuseTimerSeconds = 2.09f;
                bombDamage = (int)(bombDamage * 0.7f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Cake))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 0.40f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Egg))
            {
                fuseTimerSeconds = 2;
                // Egg, FatChicken and FatCow share the weakest multiplier: 165 × 0.2 = 33.
                bombDamage = (int)(bombDamage * 0.2f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.FatChicken))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 0.2f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.FatCow))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 0.2f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Enchanted))
            {
                fuseTimerSeconds = 1.89f;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Sticky))
            {
                fuseTimerSeconds = 3.7f;
                bombDamage = (int)(bombDamage * 1.5f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Cherry))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Toxic))
            {
                fuseTimerSeconds = 3.09f;
                bombDamage = (int)(bombDamage * 2.0f);
                explosionRadius = explosionRadius * 1.3f;
            }
            else if (BombType.Equals(BombTypes.Plastic))
            {
                fuseTimerSeconds = 5;
                bombDamage = (int)(bombDamage * 4.00f);
                explosionRadius = explosionRadius * 1.5f;
            }
            else if (BombType.Equals(BombTypes.MagneticDynamite))
            {
                fuseTimerSeconds = 5;
                bombDamage = (int)(bombDamage * 3.00f);
                explosionRadius = explosionRadius * 1.2f;
            }
            else if (BombType.Equals(BombTypes.Offtune))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.Spooky))
            {
                // Spooky and Time triple the radius, so with no cards they reach 9 units. Time
                // pairs that with a quarter of the damage: (int)41.25 = 41.
                fuseTimerSeconds = 4.27f;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 3.0f;
            }
            else if(BombType.Equals(BombTypes.Time))
            {
                fuseTimerSeconds = 5.49f;
                bombDamage = (int)(bombDamage * 0.25f);
                explosionRadius = explosionRadius * 3.0f;
            }
            else if (BombType.Equals(BombTypes.Menacing))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 2.00f);
                explosionRadius = explosionRadius * 2.0f;
            }
            else if (BombType.Equals(BombTypes.Golden))
            {
                fuseTimerSeconds = 4.9f;
                bombDamage = (int)(bombDamage * 2.5f);
                explosionRadius = explosionRadius * 1.3f;
            }
            else if (BombType.Equals(BombTypes.Nuke))
            {
                // Nuke has the largest values here: a 10 s fuse (600 ticks), 165 × 7 = 1155
                // damage, and radius 30 without cards.
                fuseTimerSeconds = 10;
                bombDamage = (int)(bombDamage * 7.0f);
                explosionRadius = explosionRadius * 10;
            }
            else if (BombType.Equals(BombTypes.ExplodingBarrel))
            {
                // Set before the nudge coroutine starts below, so the barrel's spawn nudge is five
                // times larger.
                shakeAmtMultiplier = 5;
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 0.75f);
                explosionRadius = explosionRadius * 0.75f;
            }
            else if (BombType.Equals(BombTypes.Slime))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 1.00f);
                explosionRadius = explosionRadius * 1.00f;
            }
            else if (BombType.Equals(BombTypes.BigSlime))
            {
                fuseTimerSeconds = 2;
                bombDamage = (int)(bombDamage * 2.5f);
                explosionRadius = explosionRadius * 1.5f;
            }

            // Sticky and Plastic bombs get no spawn nudge; every other live type gets one.
            if (!BombType.Equals(BombTypes.Sticky) && !BombType.Equals(BombTypes.Plastic))
            {
                StartCoroutine(repeatingShake(0.017f));
            }

            if (launches)
            {
                // Impulse mode, so the resulting speed depends on the Rigidbody's mass.
                // GetComponent has to find a Rigidbody on this object.
                gameObject.GetComponent<Rigidbody>().AddForce(0f, 5f, 5f, ForceMode.Impulse);
            }
            if (randomLauncher)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(-randomLauncherStrength, randomLauncherStrength), Random.Range((randomLauncherStrength / 2), randomLauncherStrength), Random.Range(-randomLauncherStrength, randomLauncherStrength), ForceMode.Impulse);
            }
        }
    }

    /// <summary>
    /// Waits waitTime seconds of scaled time, then translates the bomb once in its local space. The
    /// x offset is random within ±0.01 × shakeAmtMultiplier, the z offset within ±0.005 ×
    /// shakeAmtMultiplier, and y is unchanged. With the barrel's multiplier of 5 that is up to
    /// ±0.05 and ±0.025.
    /// </summary>
    IEnumerator repeatingShake(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        gameObject.transform.Translate(new Vector3(Random.Range(-0.01f * shakeAmtMultiplier, 0.01f * shakeAmtMultiplier), 0, Random.Range(-0.005f * shakeAmtMultiplier, 0.005f * shakeAmtMultiplier)));
    }

    /// <summary>
    /// Resolves the blast in three phases. First, one list per target kind is filled from the
    /// Inventory's containers, testing each container child's own position against explosionRadius.
    /// Second, falloff damage is applied list by list: rocks, stumps, mounds, creatures, enemies,
    /// players, fixtures, weeds, plants, destructables, blockages, NPCs. Third come type-specific
    /// world effects, visuals and the bomb's own destruction. It is public, so it can run without
    /// the fuse.
    /// </summary>
    public void Explode()
    {
        // Counts toward the card quest once per explosion, before any target checks, so a blast
        // that hits nothing still counts.
        inv.AddToCardQuestValue("Bomb Quest", 1);

        float ratio; //is the expanding wave of the explosion.
        InteractableRock temp_IR;
        InteractableStump temp_Stump;
        InteractableMound temp_Mound;
        CreatureStats temp_CS;
        enemyStats temp_ES;
        playerStats temp_PS;
        InteractableFixture temp_IF;
        Weed temp_Weed;
        PlantLogic temp_Plant;
        DestructableFixture temp_DF;
        Blockage temp_block;
        npcAnimation temp_npcAnim;

        // All lists are filled before any damage is dealt, so damage that removes or changes one
        // target cannot affect which others this blast hits.
        List<InteractableRock> rocks = new List<InteractableRock>();
        List<InteractableStump> stumps = new List<InteractableStump>();
        List<InteractableMound> mounds = new List<InteractableMound>();
        List<CreatureStats> creatures = new List<CreatureStats>();
        List<enemyStats> enemies = new List<enemyStats>();
        List<playerStats> players = new List<playerStats>();
        List<InteractableFixture> fixtures = new List<InteractableFixture>();
        List<Weed> weeds = new List<Weed>();
        List<PlantLogic> plants = new List<PlantLogic>();
        List<DestructableFixture> destructables = new List<DestructableFixture>();
        List<Blockage> blockages = new List<Blockage>();
        List<npcAnimation> npcs = new List<npcAnimation>();

        // In zone 0, stumps under inv.HoldsTheGiantLogOnFarmRef are added as well; the stump loop
        // below treats them like any other stump.
        if (inv.currentZoneNumber == 0)
        {
            foreach (Transform t in inv.HoldsTheGiantLogOnFarmRef.transform)
            {
                // The distance test uses the container child's position, while the component is
                // read from that child's first child. The childCount check guards GetChild(0)
                // against an empty slot.
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_Stump = t.transform.GetChild(0).GetComponent<InteractableStump>();
                    if (temp_Stump != null)
                    {
                        stumps.Add(temp_Stump);
                    }
                }
            }
        }

        // In zone 399, pots under inv.BonusRoomPotHolderRef are added as destructables, which the
        // destructable loop below removes outright.
        if (inv.currentZoneNumber == 399)
        {
            foreach (Transform t in inv.BonusRoomPotHolderRef.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_DF = t.transform.GetChild(0).GetComponent<DestructableFixture>();
                    if (temp_DF != null)
                    {
                        destructables.Add(temp_DF);
                    }
                }
            }
        }

        // During the intro only the road blockade's rocks are collected and damaged. The scene,
        // enemy, NPC, creature, pet and player passes are all skipped, so the later loops see only
        // what the zone passes above added.
        if (inv.currentlyDoingIntro)
        {
            foreach (Transform t in inv.introCutsceneRoadBlockadeRef2.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_IR = t.transform.GetChild(0).GetComponent<InteractableRock>();
                    if (temp_IR != null)
                    {
                        rocks.Add(temp_IR);
                    }
                }
            }
            // Falloff is ratio = 1 − distance / radius, which lies in (0, 1] for a target inside
            // the radius. Example: a Bomb with 165 damage and radius 3 hits a rock 1.5 away,
            // giving ratio 0.5 and (int)82.5 = 82. The result then goes through
            // inv.LimitNumberTo99 before use.
            foreach (InteractableRock rock in rocks)
            {
                float distance = Mathf.Abs(Vector3.Distance(transform.position, rock.transform.position));
                ratio = Mathf.Abs(1 - (distance / explosionRadius));
                if (ratio > 1) { ratio = 1; }
                finalDmgAmt = (int)(ratio * bombDamage);
                finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
                // Rocks with questRock above zero always get 100, whatever the distance. The
                // damage effect below still shows the falloff value.
                if (rock.questRock > 0)
                {
                    rock.SetRockStateBomb(100);
                    rock.totalDamageTaken = 100;
                }
                else
                {
                    rock.SetRockStateBomb(finalDmgAmt);
                    rock.totalDamageTaken = finalDmgAmt;
                }

                // Skill gain is skipped when the bomb's name contains "Webbed", here and at every
                // later skill award.
                if (!name.Contains("Webbed"))
                {
                    inv.IncreasePlayerSkill(8);
                }
                inv.AddDamageEffect(rock.gameObject, finalDmgAmt, 10);
            }
        }
        else
        {
            // Scene pass. Each in-range child of inv.referenceToSceneData is sorted by the first
            // matching component on its own first child, in a fixed priority, and lands in at most
            // one list.
            foreach (Transform t in inv.referenceToSceneData.transform)
            {
                //variables for rocks, stumps, creatures, enemies, player, fixtures,villager/npc, plants weeds, and destructables
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    // A rock match ends the cascade for this child, so a rock is never checked for
                    // an enemy or any later component.
                    temp_IR = t.transform.GetChild(0).GetComponent<InteractableRock>();
                    if (temp_IR != null)
                    {
                        rocks.Add(temp_IR);
                    }
                    else
                    {
                        // An object with enemyStats joins the enemy list; enemies are collected
                        // even by rocks-only bombs.
                        temp_ES = t.transform.GetChild(0).GetComponent<enemyStats>();
                        if (temp_ES != null && temp_ES != null)
                        {
                            enemies.Add(temp_ES);
                        }
                        else if (!ExplosionOnlyBreaksRocks)
                        {
                            temp_Stump = t.transform.GetChild(0).GetComponent<InteractableStump>();
                            if (temp_Stump != null)
                            {
                                stumps.Add(temp_Stump);
                            }
                            else
                            {
                                temp_Mound = t.transform.GetChild(0).GetComponent<InteractableMound>();
                                if (temp_Mound != null)
                                {
                                    mounds.Add(temp_Mound);
                                }
                                else
                                {
                                    // Creatures and players are looked for only when the bomb may
                                    // hurt them. Otherwise the object falls through to the fixture
                                    // check.
                                    if (!ExplosionDoesntHurtPlayerOrPet)
                                    {
                                        temp_CS = t.transform.GetChild(0).GetComponent<CreatureStats>();
                                        if (temp_CS != null)
                                        {
                                            creatures.Add(temp_CS);
                                            // continue skips the remaining checks for this child
                                            // once it has been classified.
                                            continue;
                                        }
                                        temp_PS = t.transform.GetChild(0).GetComponent<playerStats>();
                                        if (temp_PS != null)
                                        {
                                            players.Add(temp_PS);
                                            continue;
                                        }
                                    }
                                    // The remaining kinds are tried in the order fixture, weed,
                                    // plant, destructable, blockage, NPC. An object carrying two
                                    // of these components is handled only as the first.
                                    temp_IF = t.transform.GetChild(0).GetComponent<InteractableFixture>();
                                    if (temp_IF != null)
                                    {
                                        fixtures.Add(temp_IF);
                                    }
                                    else
                                    {
                                        temp_Weed = t.transform.GetChild(0).GetComponent<Weed>();
                                        if (temp_Weed != null)
                                        {
                                            weeds.Add(temp_Weed);
                                        }
                                        else
                                        {
                                            temp_Plant = t.transform.GetChild(0).GetComponent<PlantLogic>();
                                            if (temp_Plant != null)
                                            {
                                                plants.Add(temp_Plant);
                                            }
                                            else
                                            {
                                                temp_DF = t.transform.GetChild(0).GetComponent<DestructableFixture>();
                                                if (temp_DF != null)
                                                {
                                                    destructables.Add(temp_DF);
                                                }
                                                else
                                                {
                                                    temp_block = t.transform.GetChild(0).GetComponent<Blockage>();
                                                    if (temp_block != null)
                                                    {
                                                        blockages.Add(temp_block);
                                                    }
                                                    else
                                                    {
                                                        temp_npcAnim = t.transform.GetChild(0).GetComponent<npcAnimation>();
                                                        if (temp_npcAnim != null)
                                                        {
                                                            npcs.Add(temp_npcAnim);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Enemies, creatures and pets carry their component on the container child itself, not
            // on its first child, though the childCount check still requires a child to exist.
            foreach (Transform t in inv.enemiesInSceneReference.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_ES = t.transform.GetComponent<enemyStats>();
                    if (temp_ES != null)
                    {
                        enemies.Add(temp_ES);
                    }
                }
            }

            // NPCs from this container are collected only when their NPCStats age is at least 18.
            // The scene pass above adds npcAnimation objects without that check.
            foreach (Transform t in inv.npcsInSceneReference.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_npcAnim = t.transform.GetChild(0).GetComponent<npcAnimation>();
                    if (temp_npcAnim != null && temp_npcAnim.NPCStatsReference.age >= 18)
                    {
                        npcs.Add(temp_npcAnim);
                    }
                }
            }

            foreach (Transform t in inv.creaturesInSceneReference.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_CS = t.transform.GetComponent<CreatureStats>();
                    if (temp_CS != null)
                    {
                        creatures.Add(temp_CS);
                    }
                }
            }

            // Pets go into the same creatures list as wild creatures, so they share its damage,
            // status and ignorePets rules.
            foreach (Transform t in inv.petsReference.transform)
            {
                if (t.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, t.position)) < explosionRadius)
                {
                    temp_CS = t.transform.GetComponent<CreatureStats>();
                    if (temp_CS != null)
                    {
                        creatures.Add(temp_CS);
                    }
                }
            }



            // The player is tested through inv.playerStatsReference directly, and a null or
            // childless reference is skipped. ExplosionDoesntHurtPlayerOrPet does not stop the
            // player being collected here; it is checked at the player loop instead.
            if (inv.playerStatsReference != null && inv.playerStatsReference.transform.childCount > 0 && Mathf.Abs(Vector3.Distance(transform.position, inv.playerStatsReference.transform.position)) < explosionRadius)
            {
                temp_PS = inv.playerStatsReference.transform.GetComponent<playerStats>();
                if (temp_PS != null)
                {
                    players.Add(temp_PS);
                }
            }

            // The same rock handling as the intro branch, applied to rocks found by the scene
            // pass.
            foreach (InteractableRock rock in rocks)
            {
                float distance = Mathf.Abs(Vector3.Distance(transform.position, rock.transform.position));
                ratio = Mathf.Abs(1 - (distance / explosionRadius));
                if (ratio > 1) { ratio = 1; }
                finalDmgAmt = (int)(ratio * bombDamage);
                finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
                if (rock.questRock > 0)
                {
                    rock.SetRockStateBomb(100);
                    rock.totalDamageTaken = 100;
                }
                else
                {
                    rock.SetRockStateBomb(finalDmgAmt);
                    rock.totalDamageTaken = finalDmgAmt;
                }

                if (!name.Contains("Webbed"))
                {
                    inv.IncreasePlayerSkill(8);
                }
                inv.AddDamageEffect(rock.gameObject, finalDmgAmt, 10);
            }
        }

        // Stumps take the falloff damage through clickedOn with the "Bomb" source.
        // positionOfLastObjectThatHit is set first, so it already holds the bomb's position when
        // clickedOn runs.
        foreach (InteractableStump stump in stumps)
        {

            {
                float distance = Mathf.Abs(Vector3.Distance(transform.position, stump.transform.position));
                ratio = Mathf.Abs(1 - (distance / explosionRadius));
                if (ratio > 1) { ratio = 1; }
                finalDmgAmt = (int)(ratio * bombDamage);
                finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
                stump.positionOfLastObjectThatHit = transform.position;
                stump.clickedOn(finalDmgAmt, "Bomb", 0);
                if (!name.Contains("Webbed"))
                {
                    inv.IncreasePlayerSkill(8);
                }
                inv.AddDamageEffect(stump.transform.gameObject, finalDmgAmt, 10);
            }
        }

        // For mounds, the damage effect is spawned first, then totalDamageTaken is set before
        // SetRockStateBomb is called.
        foreach (InteractableMound mound in mounds)
        {

            float distance = Mathf.Abs(Vector3.Distance(transform.position, mound.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            InteractableMound mound_mod = mound;
            inv.AddDamageEffect(mound.transform.gameObject, finalDmgAmt, 10);

            mound_mod.totalDamageTaken = finalDmgAmt;
            mound_mod.SetRockStateBomb(finalDmgAmt);

            if (!name.Contains("Webbed"))
            {
                inv.IncreasePlayerSkill(8);
            }
        }

        // The creature list can also hold creatures and pets from their own containers, so this
        // guard, and not only the gathering step, is what spares them.
        if (!ExplosionDoesntHurtPlayerOrPet)
        {
            foreach (CreatureStats creature in creatures)
            {
                float distance = Mathf.Abs(Vector3.Distance(transform.position, creature.transform.position));
                ratio = Mathf.Abs(1 - (distance / explosionRadius));
                if (ratio > 1) { ratio = 1; }
                finalDmgAmt = (int)(ratio * bombDamage);
                finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
                if (!ignorePets)
                {
                    // Damage is dealt only while inv.questToDisplay is below 100 or exactly 108;
                    // the same gate applies to enemies and players.
                    if (inv.questToDisplay < 100 || inv.questToDisplay == 108)
                    {
                        // Creatures take a third of the falloff value by integer division, or half
                        // with the Take Less Bomb Damage card: 82 → 27, or 41 with the card. The
                        // card pop-up is queued once per creature hit.
                        int creatureDMG = (finalDmgAmt / 3);

                        if (inv.CardBonus_TakeLessBombDamage >= 1)
                        {
                            inv.addPopUpToList("Card Pack", 1, true, "Take Less Bomb Damage.", true, 215);
                            creatureDMG = (finalDmgAmt / 2);
                        }

                        // Logs each creature hit with its damage, distance, radius and ratio.
                        Debug.Log("DMG AMT: " + creatureDMG.ToString());
                        Debug.Log("Bomb Distance: " + distance.ToString() + " GameObject " + creature.gameObject + " Explosion Radius: " + explosionRadius.ToString() + " Ratio : " + ratio.ToString());

                        creature.takeDamage(creatureDMG, false, 0);
                        inv.AddDamageEffect(creature.transform.gameObject, creatureDMG, 11);

                        // Status effects follow the bomb type. Only the first matching branch
                        // runs, and types with no branch add none.
                        if (BombType.Equals(BombTypes.Toxic))
                        {
                            creature.CauseStatusEffect("Poisoned", false);
                        }
                        else if (BombType.Equals(BombTypes.Ice))
                        {
                            creature.CauseStatusEffect("Chilled", false);
                        }
                        else if (BombType.Equals(BombTypes.Nuke))
                        {
                            creature.CauseStatusEffect("Burning", false);
                            creature.CauseStatusEffect("Weakness", false);
                            creature.CauseStatusEffect("Stun", false);
                        }
                        else if (BombType.Equals(BombTypes.Offtune))
                        {
                            // Offtune wakes a sleeping creature instead of silencing it: it clears
                            // the zzz flag and counter, queues a pop-up and sets the creature's AI
                            // state to Nothing. The healing effect spawns at the bomb's position,
                            // not the creature's.
                            if (creature.status_zzz)
                            {
                                Instantiate(inv.HealingSpecialEffect, transform.position, Quaternion.identity);
                                creature.status_zzz = false;
                                creature.status_zzzCounter = 0;
                                inv.addPopUpToList("Zzz", 0, true, creature.creatureName + " woke up.", false, 215);
                                creature.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
                            }
                            else
                            {
                                creature.CauseStatusEffect("Silenced", false);
                            }
                        }
                        else if (BombType.Equals(BombTypes.Star))
                        {
                            // Star gives creatures both Magic Shield and Enlarge, while enemies
                            // and players get only Magic Shield.
                            creature.CauseStatusEffect("Magic Shield", false);
                            creature.CauseStatusEffect("Enlarge", false);
                        }
                        else if (BombType.Equals(BombTypes.Enchanted))
                        {
                            // Random.Range with int bounds excludes the upper bound, so rand runs
                            // from 0 to 6 and each of the seven effects has a 1 in 7 chance.
                            int rand = Random.Range(0, 7);
                            if (rand == 0)
                            {
                                creature.CauseStatusEffect("Poisoned", false);
                            }
                            else if (rand == 1)
                            {
                                creature.CauseStatusEffect("Chilled", false);
                            }
                            else if (rand == 2)
                            {
                                creature.CauseStatusEffect("Burning", false);
                            }
                            else if (rand == 3)
                            {
                                creature.CauseStatusEffect("Weakness", false);
                            }
                            else if (rand == 4)
                            {
                                creature.CauseStatusEffect("Silenced", false);
                            }
                            else if (rand == 5)
                            {
                                creature.CauseStatusEffect("Magic Shield", false);
                            }
                            else if (rand == 6)
                            {
                                creature.CauseStatusEffect("Regen", false);
                            }
                        }
                        else if (BombType.Equals(BombTypes.Menacing))
                        {
                            creature.CauseStatusEffect("Weakness", false);
                        }
                        else if (BombType.Equals(BombTypes.Golden))
                        {
                            creature.CauseStatusEffect("Regen", false);
                        }
                        else if (BombType.Equals(BombTypes.Dynamite) || BombType.Equals(BombTypes.Plastic) || BombType.Equals(BombTypes.MagneticDynamite))
                        {
                            // Dynamite, Plastic and MagneticDynamite share Burning plus Stun, here
                            // and for enemies and players.
                            creature.CauseStatusEffect("Burning", false);
                            creature.CauseStatusEffect("Stun", false);
                        }

                        if (!name.Contains("Webbed"))
                        {
                            inv.IncreasePlayerSkill(8);
                        }
                    }
                }
            }
        }

        // Enemies are hurt regardless of ExplosionDoesntHurtPlayerOrPet. They always take a third
        // of the falloff value with no card reduction, and are then aggroed onto the player.
        foreach (enemyStats enemy in enemies)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, enemy.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            if (inv.questToDisplay < 100 || inv.questToDisplay == 108)
            {
                int enemyDMG = (finalDmgAmt / 3);
                // hpChange takes a signed change, so the damage is passed negated.
                enemy.hpChange(-enemyDMG, false, true);
                enemy.aggroed = true;
                enemy.aggroTarget = inv.playerReference;
                // Runs after aggroTarget is assigned, so any use it makes of aggroTarget already
                // sees the player.
                enemy.setAStarPathTarget();

                if (BombType.Equals(BombTypes.Toxic))
                {
                    enemy.CauseStatusEffect("Poisoned");
                }
                else if (BombType.Equals(BombTypes.Ice))
                {
                    enemy.CauseStatusEffect("Chilled");
                }
                else if (BombType.Equals(BombTypes.Nuke))
                {
                    enemy.CauseStatusEffect("Burning");
                    enemy.CauseStatusEffect("Weakness");
                    enemy.CauseStatusEffect("Stun");
                }
                else if (BombType.Equals(BombTypes.Offtune))
                {
                    if (enemy.status_zzz)
                    {
                        Instantiate(inv.HealingSpecialEffect, transform.position, Quaternion.identity);
                        enemy.status_zzz = false;
                        enemy.status_zzzCounter = 0;
                        inv.addPopUpToList("Zzz", 0, true, enemy.enemyName + " woke up.", false, 215);
                        enemy.transform.GetComponentInChildren<enemyAnimation>().ChangeAIState(enemyAnimation.aiStates.Nothing);
                    }
                    else
                    {
                        enemy.CauseStatusEffect("Silenced");
                    }
                }
                else if (BombType.Equals(BombTypes.Star))
                {
                    enemy.CauseStatusEffect("Magic Shield");
                }
                else if (BombType.Equals(BombTypes.Enchanted))
                {
                    // For enemies, Enchanted applies Tiny instead of the random roll it uses on
                    // creatures, and skips even that during the intro.
                    if (!inv.currentlyDoingIntro)
                    {
                        enemy.CauseStatusEffect("Tiny");
                    }
                }
                else if (BombType.Equals(BombTypes.Menacing))
                {
                    enemy.CauseStatusEffect("Weakness");
                }
                else if (BombType.Equals(BombTypes.Golden))
                {
                    enemy.CauseStatusEffect("Regen");
                }
                else if (BombType.Equals(BombTypes.Dynamite) || BombType.Equals(BombTypes.Plastic) || BombType.Equals(BombTypes.MagneticDynamite))
                {
                    enemy.CauseStatusEffect("Burning");
                    enemy.CauseStatusEffect("Stun");
                }
                else if (BombType.Equals(BombTypes.Fireworks))
                {
                }
                else if (BombType.Equals(BombTypes.FatChicken))
                {
                    // FatChicken and FatCow always apply Tiny, then make two separate 1-in-5
                    // rolls, since Random.Range(0, 5) gives 0 to 4. An enemy may get Stun,
                    // Silenced, both (1 in 25) or neither (16 in 25).
                    enemy.CauseStatusEffect("Tiny");
                    if (UnityEngine.Random.Range(0, 5) == 0)
                    {
                        enemy.CauseStatusEffect("Stun");
                    }
                    if (UnityEngine.Random.Range(0, 5) == 0)
                    {
                        enemy.CauseStatusEffect("Silenced");
                    }
                }
                else if (BombType.Equals(BombTypes.FatCow))
                {
                    enemy.CauseStatusEffect("Tiny");
                    if (UnityEngine.Random.Range(0, 5) == 0)
                    {
                        enemy.CauseStatusEffect("Stun");
                    }
                    if (UnityEngine.Random.Range(0, 5) == 0)
                    {
                        enemy.CauseStatusEffect("Silenced");
                    }
                }

                if (!name.Contains("Webbed"))
                {
                    inv.IncreasePlayerSkill(8);
                }
                // The number shown is enemyDMG, the amount actually subtracted.
                inv.AddDamageEffect(enemy.transform.gameObject, enemyDMG, 10);
            }
        }

        if (!ExplosionDoesntHurtPlayerOrPet)
        {
            foreach (playerStats player in players)
            {
                float distance = Mathf.Abs(Vector3.Distance(transform.position, player.transform.position));
                ratio = Mathf.Abs(1 - (distance / explosionRadius));
                if (ratio > 1) { ratio = 1; }
                finalDmgAmt = (int)(ratio * bombDamage);
                finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
                if (!ignorePlayer)
                {
                    if (inv.questToDisplay < 100 || inv.questToDisplay == 108)
                    {
                        // Player damage can be halved twice. A falloff of 82 gives 27 by default
                        // and 41 with Take Less Bomb Damage. With Bomb Resistant as well, that
                        // becomes 20, or 13 without the first card.
                        int playerDMG = (finalDmgAmt / 3);

                        if (inv.CardBonus_TakeLessBombDamage >= 1)
                        {
                            inv.addPopUpToList("Card Pack", 1, true, "Take Less Bomb Damage.", true, 215);
                            playerDMG = (finalDmgAmt / 2);
                        }

                        if (inv.CardBonus_BombResistant >= 1)
                        {
                            inv.addPopUpToList("Card Pack", 1, true, "Bomb Resistant.", true, 215);
                            playerDMG = playerDMG / 2;
                        }

                        // gainHP takes a signed change, so the damage is passed negated.
                        player.gainHP(-playerDMG, false, 0);
                        inv.AddDamageEffect(player.transform.gameObject, playerDMG, 11);
                        if (BombType.Equals(BombTypes.Toxic))
                        {
                            player.CauseStatusEffect("Poisoned");
                        }
                        else if (BombType.Equals(BombTypes.Ice))
                        {
                            player.CauseStatusEffect("Chilled");
                        }
                        else if (BombType.Equals(BombTypes.Nuke))
                        {
                            player.CauseStatusEffect("Burning");
                            player.CauseStatusEffect("Weakness");
                            player.CauseStatusEffect("Stun");
                        }
                        else if (BombType.Equals(BombTypes.Offtune))
                        {
                            // The wake-up test reads the loop's player, but the state reset,
                            // pop-up and healing effect all go through inv.playerStatsReference
                            // and its position.
                            if (player.status_zzz)
                            {
                                Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                                inv.playerStatsReference.status_zzz = false;
                                inv.playerStatsReference.status_zzzCounter = 0;
                                inv.addPopUpToList("Zzz", 0, true, "You woke up.", false, 215);
                                inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                            }
                            else
                            {
                                player.CauseStatusEffect("Silenced");
                            }
                        }
                        else if (BombType.Equals(BombTypes.Star))
                        {
                            player.CauseStatusEffect("Magic Shield");
                        }
                        else if (BombType.Equals(BombTypes.Enchanted))
                        {
                            if (!inv.currentlyDoingIntro)
                            {
                                player.CauseStatusEffect("Tiny");
                            }
                        }
                        else if (BombType.Equals(BombTypes.Menacing))
                        {
                            player.CauseStatusEffect("Weakness");
                        }
                        else if (BombType.Equals(BombTypes.Golden))
                        {
                            player.CauseStatusEffect("Regen");
                        }
                        else if (BombType.Equals(BombTypes.Dynamite) || BombType.Equals(BombTypes.Plastic) || BombType.Equals(BombTypes.MagneticDynamite))
                        {
                            player.CauseStatusEffect("Burning");
                            player.CauseStatusEffect("Stun");
                        }
                    }
                }
            }
        }

        // Permanent fixtures and fixtures with a non-empty bookTitle are left untouched.
        foreach (InteractableFixture fixture in fixtures)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, fixture.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            if (!fixture.permanent && fixture.bookTitle.Equals(""))
            {
                fixture.damagedFixture(finalDmgAmt);
                inv.AddDamageEffect(fixture.transform.gameObject, finalDmgAmt, 10);
            }
        }

        // Weeds get the full falloff value through clickedOn, but give no skill and show no damage
        // number.
        foreach (Weed weed in weeds)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, weed.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            weed.clickedOn(finalDmgAmt, true);
        }
        // Plants take the full falloff value rather than a third, and award skill.
        foreach (PlantLogic plant in plants)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, plant.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            plant.takeDamage(finalDmgAmt);

            if (!name.Contains("Webbed"))
            {
                inv.IncreasePlayerSkill(8);
            }
        }

        // Every collected destructable is destroyed outright, whatever its distance.
        foreach (DestructableFixture destruct in destructables)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, destruct.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            destruct.Destroy();
        }

        // Every type except Tiny removes blockages. The damage number is shown even when a Tiny
        // bomb leaves the blockage standing.
        foreach (Blockage blockage in blockages)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, blockage.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            if (BombType != BombTypes.Tiny)
            {
                blockage.DestroyThis();
            }
            inv.AddDamageEffect(blockage.transform.gameObject, finalDmgAmt, 10);
        }


        // NPCs already in HitByBomb are skipped entirely, so a second blast while an NPC is still
        // in that state neither counts toward the achievement again nor restarts the state.
        foreach (npcAnimation npc in npcs)
        {
            float distance = Mathf.Abs(Vector3.Distance(transform.position, npc.transform.position));
            ratio = Mathf.Abs(1 - (distance / explosionRadius));
            if (ratio > 1) { ratio = 1; }
            finalDmgAmt = (int)(ratio * bombDamage);
            finalDmgAmt = inv.LimitNumberTo99(finalDmgAmt);
            npcAnimation npc_mod = npc;
            if (npc_mod.aiState != npcAnimation.aiStates.HitByBomb)
            {
                inv.ForAchievement_BombAnNPC();
                // Firework bombs and cutscenes still count toward the achievement, but leave the
                // NPC's state, stats and pathing as they are.
                if (!transform.name.Contains("Firework") && !inv.InACutscene)
                {
                    npc_mod.variation = 0;
                    npc_mod.ChangeAIState(npcAnimation.aiStates.HitByBomb);
                    // GetComponentInParent searches this object and then its parents. Disabling
                    // NPCStats and AIPath stops their per-frame behaviour for this NPC; nothing in
                    // this class enables them again.
                    npc_mod.GetComponentInParent<NPCStats>().enabled = false;
                    npc_mod.GetComponentInParent<AIPath>().enabled = false;
                }
            }
        }


        // Magnetic types start a suction sphere at the blast, using the final radius.
        if (BombType.Equals(BombTypes.Magnetic) || BombType.Equals(BombTypes.MagneticDynamite))
        {
            inv.Start_SuctionSphereAtPos(transform.position, explosionRadius);
        }
        // Soil always raises a mound at the truncated x, z and tries each of the four neighbours
        // with a 1-in-3 roll. At (4.6, 2.3) it raises (4, 2), then maybe (5, 2), (3, 2), (4, 3)
        // and (4, 1). The int cast truncates toward zero, so x = −1.7 becomes −1.
        if (BombType.Equals(BombTypes.Soil))
        {
            inv.SpawnMound((int)transform.position.x, (int)transform.position.z, false);
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.SpawnMound((int)transform.position.x + 1, (int)transform.position.z, false);
            }
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.SpawnMound((int)transform.position.x - 1, (int)transform.position.z, false);
            }
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.SpawnMound((int)transform.position.x, (int)transform.position.z + 1, false);
            }
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.SpawnMound((int)transform.position.x, (int)transform.position.z - 1, false);
            }
        }

        // The Inventory's shake starts only when inv.shaking is false, so overlapping blasts do
        // not stack shakes.
        if (!inv.shaking)
        {
            StartCoroutine(inv.Shake(.1f, .03f));
        }


        // Visual chain. Each type spawns its own effect prefab, usually with a sound and a rumble,
        // and the first match wins.
        if (BombType.Equals(BombTypes.Tiny))
        {
            Instantiate(inv.TinyBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Tiny Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 10, transform.position);
        }
        else if (BombType.Equals(BombTypes.Bomb))
        {
            Instantiate(inv.FireExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Fast))
        {
            Instantiate(inv.FireExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.1f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Magic))
        {
            Instantiate(inv.bombExplosion_MagicBomb, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Fireworks))
        {
            Instantiate(inv.TinyBombExplosionAndFireworks, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.1f, 15, transform.position);
        }
        else if (BombType.Equals(BombTypes.Magnetic))
        {
            Instantiate(inv.MagneticExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Magnetic Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.1f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Dynamite))
        {
            Instantiate(inv.DynamiteExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Dynamite", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.1f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Ice))
        {
            Instantiate(inv.IceBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Ice Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Star))
        {
            Instantiate(inv.MagicBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Magic Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Soil))
        {
            Instantiate(inv.FireExplosion, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 15, transform.position);
        }
        else if (BombType.Equals(BombTypes.Cake))
        {
            Instantiate(inv.CakeBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Cake Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Egg))
        {
            Instantiate(inv.EggBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Egg Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.FatChicken))
        {
            Instantiate(inv.EggBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Egg Bomb", gameObject.transform.position);
            // FatChicken and FatCow use the maximum rumble instead of the positional medium one.
            RumbleManager.inst.DoMaxRumble(1.0f, true);
        }
        else if (BombType.Equals(BombTypes.FatCow))
        {
            Instantiate(inv.EggBombExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Offtune Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMaxRumble(1.0f, true);
        }
        else if (BombType.Equals(BombTypes.Enchanted))
        {
            Instantiate(inv.EnchantedBombExplosion, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Sticky))
        {
            Instantiate(inv.bombExplosion_StickyBomb, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Sticky Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Cherry))
        {
            Instantiate(inv.bombExplosion_CherryBomb, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Cherry Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Toxic))
        {
            Instantiate(inv.bombExplosion_ToxicBomb, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Plastic))
        {
            Instantiate(inv.PlasticExplosiveExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Plastic Explosive", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.MagneticDynamite))
        {
            Instantiate(inv.MagneticExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Magnetic Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
            // MagneticDynamite layers the magnetic and dynamite effects and sounds on top of each
            // other.
            Instantiate(inv.DynamiteExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Dynamite", gameObject.transform.position);
        }
        else if (BombType.Equals(BombTypes.Offtune))
        {
            Instantiate(inv.bombExplosion_OfftuneBomb, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Offtune Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Spooky))
        {
            Instantiate(inv.bombExplosion_SpookyBomb, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Time))
        {
            Instantiate(inv.bombExplosion_TimeBomb, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoLightRumble(0.3f, false);
            // Sets Unity's global Time.timeScale, which slows every scaled-time system in the
            // game, including WaitForSeconds and physics steps, not just this bomb.
            Time.timeScale = 0.55f;
        }
        else if (BombType.Equals(BombTypes.Menacing))
        {
            Instantiate(inv.bombExplosion_MenacingBomb, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Tiny Bomb", gameObject.transform.position);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Menacing Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Golden))
        {
            Instantiate(inv.bombExplosion_GoldenBomb, gameObject.transform.position, Quaternion.identity);
            RumbleManager.inst.DoMeduimRumble(0.2f, 25, transform.position);
        }
        else if (BombType.Equals(BombTypes.Nuke))
        {
            Instantiate(inv.NuclearExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Nuclear Bomb", gameObject.transform.position);
            inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMaxRumble(0.8f, false);
        }
        else if (BombType.Equals(BombTypes.ExplodingBarrel))
        {
            Instantiate(inv.FireExplosion, gameObject.transform.position, Quaternion.identity);
            Instantiate(inv.FireExplosion, gameObject.transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 25, transform.position);
        }
        else if (BombType.Equals(BombTypes.Slingshot))
        {
            Instantiate(inv.miningExplodeEffectPrefab, gameObject.transform.position + new Vector3(0, 0, -0.2f), Quaternion.identity);
            Instantiate(inv.miningExplodeEffectPrefab, gameObject.transform.position + new Vector3(0, 0, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Destroyed Rock", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.SpiderWeb))
        {
            Instantiate(inv.SpiderWebExplodeEffectPrefab, gameObject.transform.position + new Vector3(0, 0, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Cake Bomb", gameObject.transform.position, 0.2f);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.RockTender))
        {
            Instantiate(inv.RockTenderExplodeEffectPrefab, gameObject.transform.position + new Vector3(0, 0, -0.2f), Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Destroyed Rock", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.Slime))
        {
            // Slime types load an extra effect by resource path through Spawn.Load and spawn it
            // alongside the usual fire or dynamite explosion.
            GameObject tempExplo = (GameObject)Instantiate(Spawn.Load("Effects/Pets/Combat/Slime Explosion"), gameObject.transform.position, Quaternion.identity);

            Instantiate(inv.FireExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 20, transform.position);
        }
        else if (BombType.Equals(BombTypes.BigSlime))
        {
            GameObject tempExplo = (GameObject)Instantiate(Spawn.Load("Effects/Pets/Combat/Slime Explosion"), gameObject.transform.position, Quaternion.identity);

            Instantiate(inv.DynamiteExplosion, gameObject.transform.position, Quaternion.identity);
            inv.referenceAudioScript.PlaySFX("Dynamite", gameObject.transform.position);
            RumbleManager.inst.DoMeduimRumble(0.2f, 25, transform.position);
        }

        // Every bomb leaves a snow-clearing tracker, whatever its type. Its track size is the
        // final radius × 18: 3 → 54, and a no-card Nuke's 30 → 540.
        GameObject tempSphere = Instantiate(inv.BombSnowRemoverPrefab, gameObject.transform.position, Quaternion.identity);
        tempSphere.GetComponent<MeshTracker.MeshTracker_Track>().TrackLayer[0].mmt_TrackSize = explosionRadius * 18.0f;
        // Parented to the Inventory's transform rather than to the bomb, so the Destroy below does
        // not take it along. The position is assigned again after parenting.
        tempSphere.transform.SetParent(inv.transform);
        tempSphere.transform.position = gameObject.transform.position;

        // Destroys the bomb object at the end of the frame. The effects spawned above are separate
        // objects and remain.
        Destroy(gameObject);

    }
}
