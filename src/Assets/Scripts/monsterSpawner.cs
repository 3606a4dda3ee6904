/*
 * Keeps a group of monsters stocked around a spawn point. When enabled in game state 50, it counts
 * the parent's children whose enemyStats carry its spawner number, spawns a monster at a random
 * offset, and recurses until the count reaches maxPlaceholders. The first true isBasic flag,
 * checked in a fixed order, picks which Inventory prefab array to draw from; with no flag set, it
 * uses its own monster or specialMonster prefab. Each monster is tagged with the spawner number
 * and moved under the parent so later counts see it. Area monsters on maps whose grandparent name
 * contains Generated also get extra maximum HP by tier.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class monsterSpawner : MonoBehaviour
{
    /// <summary>
    /// The shared Inventory is fetched in Awake and supplies gameState and the per-area prefab
    /// arrays.
    /// </summary>
    private Inventory inv;
    /// <summary>
    /// This prefab is used when no isBasic flag is set and the special roll fails. It must carry an
    /// enemyStats component.
    /// </summary>
    public GameObject monster;
    /// <summary>
    /// This prefab is used by the one-in-specialMonsterRate roll in the no-flag branch.
    /// </summary>
    public GameObject specialMonster;
    /// <summary>
    /// Reset and recounted at the start of each SpawnMonster call. The last call in a recursion
    /// chain leaves the final count in it.
    /// </summary>
    public int amtSpawned;
    /// <summary>
    /// Target number of monsters tagged with this spawner's number. Spider spawns can push the
    /// total up to two past it.
    /// </summary>
    public int maxPlaceholders = 8;
    /// <summary>
    /// Half-width of the square, not a circle, in which spawn offsets fall. x and z are each drawn
    /// independently from minus to plus this value, and the y offset is zero.
    /// </summary>
    public float spawnRadius = 10f;
    /// <summary>
    /// Random.Range(0, rate) on integers excludes the upper bound. The default of 10 therefore
    /// gives a special monster only when 0 is drawn, one time in ten, and a rate of 1 makes every
    /// no-flag spawn special.
    /// </summary>
    public int specialMonsterRate = 10;
    /// <summary>
    /// This number is written onto each spawned monster's enemyStats and compared when counting.
    /// Spawners sharing a parent therefore need different numbers, or they count each other's
    /// monsters.
    /// </summary>
    public int monsterSpawnerNumber;
    /// <summary>
    /// Area selectors. If several are set, the first true one wins, in the order OldMines,
    /// BeachCaves, SlimeCaves, LavaCaves, FrozenCaves, ForestCaves, Slime, Spider; Slime is checked
    /// before Spider.
    /// </summary>
    public bool isBasic_OldMinesEnemy;
    public bool isBasic_BeachCavesEnemy;
    public bool isBasic_SlimeCavesEnemy;
    public bool isBasic_LavaCavesEnemy;
    public bool isBasic_FrozenCavesEnemy;
    public bool isBasic_ForestCavesEnemy;
    public bool isBasic_SpiderEnemy;
    public bool isBasic_SlimeEnemy;

    /// <summary>
    /// Clears every selector, so the spawner falls back to its own monster and specialMonster
    /// prefabs until another flag is set.
    /// </summary>
    public void TurnOffAllIsBasicEnemy() {
        isBasic_OldMinesEnemy = false;
        isBasic_BeachCavesEnemy = false;
        isBasic_SlimeCavesEnemy = false;
        isBasic_LavaCavesEnemy = false;
        isBasic_FrozenCavesEnemy = false;
        isBasic_ForestCavesEnemy = false;
        isBasic_SpiderEnemy = false;
        isBasic_SlimeEnemy = false;
    }

    /// <summary>
    /// GameLoopHelper.inst must already exist when this runs. Unity calls Awake before OnEnable, so
    /// inv is set before the spawn check.
    /// </summary>
    void Awake() {
        inv = GameLoopHelper.inst.GetInventory();
    }

    /// <summary>
    /// Runs on each enable, not only the first, so switching the object off and on restocks the
    /// spawner.
    /// </summary>
    void OnEnable() { if (inv.gameState == 50) { SpawnMonster(); } }

    public void SpawnMonster()
    {
        // The count starts from zero each call because the loop below rebuilds it from the scene
        // hierarchy.
        amtSpawned = 0;
        //Count amount of already spawned monsters from the same spawner
        for (int i = 0; i < this.transform.parent.childCount; i++) {
            // Only direct children of the parent are checked, and children without enemyStats are
            // skipped.
            if (this.transform.parent.GetChild(i).GetComponent<enemyStats>() != null) {
                if (this.transform.parent.GetChild(i).GetComponent<enemyStats>().monsterSpawnerNumber == this.monsterSpawnerNumber) {
                    amtSpawned++;
                }
            }
        }

        //Restock monsters up to max
        if (amtSpawned < maxPlaceholders) {
            if (isBasic_OldMinesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                // Random.Range(0, Length) returns an index from 0 to Length minus 1. An empty
                // array makes the lookup throw IndexOutOfRangeException.
                GameObject tmp = Instantiate(inv.BasicOldMinesMonsters[Random.Range(0, inv.BasicOldMinesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                // The prefab must carry enemyStats; otherwise stats is null and the next
                // assignment throws.
                enemyStats stats = tmp.GetComponent<enemyStats>();
                // wanderingCenterPoint receives the spawner's position, not the random spawn
                // point.
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                // Moving the clone from this spawner to the spawner's parent makes it a sibling,
                // which is where the counting loop looks. SetParent keeps its world position.
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;
                
                if (currentMapName.Contains("Generated") == true) {
                    // Tier is the first run of digits in the name minus one, and hp_max grows 15%
                    // per tier, truncated. For example, a name whose digits are 3 gives tier 2, so
                    // hp_max 45 becomes (int)(45 + 45 * 2 * 0.15) = (int)58.5 = 58. Digits 1 give
                    // tier 0 and no change. A name that contains Generated but no digits makes
                    // int.Parse throw a FormatException.
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    // Current HP is reset to the raised maximum so the monster starts at full
                    // health.
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_BeachCavesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicBeachCavesMonsters[Random.Range(0, inv.BasicBeachCavesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_SlimeCavesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicSlimeCavesMonsters[Random.Range(0, inv.BasicSlimeCavesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_LavaCavesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicLavaCavesMonsters[Random.Range(0, inv.BasicLavaCavesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_FrozenCavesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicFrozenCavesMonsters[Random.Range(0, inv.BasicFrozenCavesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_ForestCavesEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicForestCavesMonsters[Random.Range(0, inv.BasicForestCavesMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_SlimeEnemy == true) {
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicSlimeMonsters[Random.Range(0, inv.BasicSlimeMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }
            } else if (isBasic_SpiderEnemy == true) {
                //spawns a little more than 1 each time, best used in small spawners
                Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                GameObject tmp = Instantiate(inv.BasicSpiderMonsters[Random.Range(0, inv.BasicSpiderMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                enemyStats stats = tmp.GetComponent<enemyStats>();
                stats.wanderingCenterPoint = this.transform.position;
                stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                tmp.name = stats.enemyName;
                tmp.transform.SetParent(this.transform.parent);
                //increase hp based on level
                string currentMapName = this.transform.parent.transform.parent.name;

                if (currentMapName.Contains("Generated") == true) {
                    int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                    stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                    stats.hp = stats.hp_max;
                }

                //50% chance to spawn another spider
                if (Random.Range(0, 2) == 0) {
                    // Each extra spider rolls Random.Range(0, 2), which returns 0 or 1,
                    // independently. One call therefore spawns 1, 2 or 3 spiders with chances 1/4,
                    // 1/2 and 1/4, averaging 2.
                    randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                    tmp = Instantiate(inv.BasicSpiderMonsters[Random.Range(0, inv.BasicSpiderMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                    stats = tmp.GetComponent<enemyStats>();
                    stats.wanderingCenterPoint = this.transform.position;
                    stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                    tmp.name = stats.enemyName;
                    tmp.transform.SetParent(this.transform.parent);
                    //increase hp based on level
                    currentMapName = this.transform.parent.transform.parent.name;

                    if (currentMapName.Contains("Generated") == true) {
                        int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                        stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                        stats.hp = stats.hp_max;
                    }
                }

                //another 50% chance to spawn another spider
                if (Random.Range(0, 2) == 0) {
                    // Reuses the tmp, stats and randomLocation locals from above; each earlier
                    // clone is fully set up before they are overwritten.
                    randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                    tmp = Instantiate(inv.BasicSpiderMonsters[Random.Range(0, inv.BasicSpiderMonsters.Length)], this.transform.position + randomLocation, Quaternion.identity, this.transform);
                    stats = tmp.GetComponent<enemyStats>();
                    stats.wanderingCenterPoint = this.transform.position;
                    stats.monsterSpawnerNumber = this.monsterSpawnerNumber;
                    tmp.name = stats.enemyName;
                    tmp.transform.SetParent(this.transform.parent);
                    //increase hp based on level
                    currentMapName = this.transform.parent.transform.parent.name;

                    if (currentMapName.Contains("Generated") == true) {
                        int currentMapTier = int.Parse(Regex.Match(currentMapName, @"\d+").Value) - 1;
                        stats.hp_max = (int)(stats.hp_max + stats.hp_max * currentMapTier * 0.15f);
                        stats.hp = stats.hp_max;
                    }
                }
            } else {
                //check for special mobs
                if (Random.Range(0, specialMonsterRate) == 0) {
                    // This is the default branch, taken when no area flag is set. Neither prefab
                    // here gets the tier HP scaling that the area branches apply.
                    Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                    GameObject tmp = Instantiate(this.specialMonster, this.transform.position + randomLocation, Quaternion.identity, this.transform);
                    tmp.GetComponent<enemyStats>().wanderingCenterPoint = this.transform.position;
                    tmp.GetComponent<enemyStats>().monsterSpawnerNumber = this.monsterSpawnerNumber;
                    tmp.name = tmp.GetComponent<enemyStats>().enemyName;
                    // Uses the same reparenting as the area branches, so the counting loop finds
                    // these monsters too.
                    tmp.transform.SetParent(this.transform.parent);
                } else {
                    Vector3 randomLocation = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0f, Random.Range(-spawnRadius, spawnRadius));
                    GameObject tmp = Instantiate(this.monster, this.transform.position + randomLocation, Quaternion.identity, this.transform);
                    tmp.GetComponent<enemyStats>().wanderingCenterPoint = this.transform.position;
                    tmp.GetComponent<enemyStats>().monsterSpawnerNumber = this.monsterSpawnerNumber;
                    tmp.name = tmp.GetComponent<enemyStats>().enemyName;
                    tmp.transform.SetParent(this.transform.parent);
                }


            }
            // Adds only one even when the spider branch created up to three. The next call's
            // recount corrects this, which is how the total can end past maxPlaceholders: for
            // example, 7 existing plus 3 spiders gives 10 with a maximum of 8.
            amtSpawned++;
        }

        // Recursion refills one monster per call. With maxPlaceholders 8 and 5 existing,
        // successive calls spawn the sixth, seventh and eighth monsters, then this check fails and
        // the chain ends. If the count already starts at or above the maximum, nothing is spawned.
        if (amtSpawned < maxPlaceholders) {
            this.SpawnMonster();
        }


    }





}
