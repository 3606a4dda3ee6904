/*
 * Drives up to three pet objects from the object this component sits on. Each frame, for every
 * filled pet slot, it turns on that slot's child inventory display and copies the pet's
 * CreatureStats values into it. When the pet has neither an enemy target nor an interaction
 * target, it also eases the pet toward this object on the x and z axes. Empty slots, or slots
 * whose object has been destroyed, get their display turned off instead. The three slots run the
 * same steps independently, so children named pet1InventoryDisplay to pet3InventoryDisplay must
 * sit directly under this object.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class PetsFollowingPlayer : MonoBehaviour
{

    /// <summary>
    /// Pet slots are assigned from outside and any of them may be left empty. A destroyed pet
    /// object also counts as empty, because a destroyed Unity object converts to false.
    /// </summary>
    public GameObject pet1;
    public GameObject pet2;
    public GameObject pet3;

    // Start is called before the first frame update
    void Start()
    {
        // Hides all three displays before the first frame; Update turns each one back on only
        // while its slot holds a pet. transform.Find searches direct children only, so a missing
        // or renamed child makes the GetComponent call throw a NullReferenceException.
        gameObject.transform.Find("pet1InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
        gameObject.transform.Find("pet2InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
        gameObject.transform.Find("pet3InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (pet1) {
            gameObject.transform.Find("pet1InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = true;
            // The stats are copied on every frame the slot is filled, so the display picks up
            // changes to the pet's values within one frame.
            gameObject.transform.Find("pet1InventoryDisplay").GetComponent<creatureInventoryDisplay>().setStats(
                pet1.GetComponent<CreatureStats>().creatureName,
                pet1.GetComponent<CreatureStats>().gender,
                pet1.GetComponent<CreatureStats>().inHeat,
                pet1.GetComponent<CreatureStats>().hp,
                pet1.GetComponent<CreatureStats>().hp_max,
                pet1.GetComponent<CreatureStats>().energy,
                pet1.GetComponent<CreatureStats>().energy_max,
                pet1.GetComponent<CreatureStats>().attack,
                pet1.GetComponent<CreatureStats>().defense,
                pet1.GetComponent<CreatureStats>().level,
                pet1.GetComponent<CreatureStats>().exp,
                pet1.GetComponent<CreatureStats>().expToLevel,
                pet1.GetComponent<CreatureStats>().bondSkillLevel,
                pet1.GetComponent<CreatureStats>().combatSkill,
                pet1.GetComponent<CreatureStats>().miningSkill,
                pet1.GetComponent<CreatureStats>().diggingSkill,
                pet1.GetComponent<CreatureStats>().foragingSkill);
            // Following is skipped entirely while either target field is set.
            if (!pet1.GetComponent<CreatureStats>().enemyTarget && !pet1.GetComponent<CreatureStats>().interactionTarget) {
                // This is the Lerp fraction per frame. At 60 frames per second, step is about
                // 0.0167, so the pet closes roughly 1.7% of the remaining x and z gap each frame
                // and slows as it nears. Mathf.Lerp clamps the fraction to 1 if a single frame
                // lasts longer than a second.
                float step = 1f * Time.deltaTime;
                Vector3 position = pet1.transform.position;
                // Distance is measured in 3D, including y, while only x and z are moved below. A
                // pet within 0.3 units stays where it is.
                if (Vector3.Distance(position, transform.position) > 0.3f) {
                    // y keeps the pet's own value, so pets hold their height while following.
                    position.x = Mathf.Lerp(pet1.transform.position.x, transform.position.x, step);
                    position.z = Mathf.Lerp(pet1.transform.position.z, transform.position.z, step);
                    pet1.transform.position = position;
                }
            }
        } else {
            // Clearing or destroying a pet hides its display on the next frame.
            gameObject.transform.Find("pet1InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
        }

        // Applies the same display and follow steps as the first slot, here for pet2 and its
        // pet2InventoryDisplay child.
        if (pet2) {
            gameObject.transform.Find("pet2InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = true;
            gameObject.transform.Find("pet2InventoryDisplay").GetComponent<creatureInventoryDisplay>().setStats(
                pet2.GetComponent<CreatureStats>().creatureName,
                pet2.GetComponent<CreatureStats>().gender,
                pet2.GetComponent<CreatureStats>().inHeat,
                pet2.GetComponent<CreatureStats>().hp,
                pet2.GetComponent<CreatureStats>().hp_max,
                pet2.GetComponent<CreatureStats>().energy,
                pet2.GetComponent<CreatureStats>().energy_max,
                pet2.GetComponent<CreatureStats>().attack,
                pet2.GetComponent<CreatureStats>().defense,
                pet2.GetComponent<CreatureStats>().level,
                pet2.GetComponent<CreatureStats>().exp,
                pet2.GetComponent<CreatureStats>().expToLevel,
                pet2.GetComponent<CreatureStats>().bondSkillLevel,
                pet2.GetComponent<CreatureStats>().combatSkill,
                pet2.GetComponent<CreatureStats>().miningSkill,
                pet2.GetComponent<CreatureStats>().diggingSkill,
                pet2.GetComponent<CreatureStats>().foragingSkill);
            if (!pet2.GetComponent<CreatureStats>().enemyTarget && !pet2.GetComponent<CreatureStats>().interactionTarget) {
                float step = 1f * Time.deltaTime;
                Vector3 position = pet2.transform.position;
                if (Vector3.Distance(position, transform.position) > 0.3f) {
                    position.x = Mathf.Lerp(pet2.transform.position.x, transform.position.x, step);
                    position.z = Mathf.Lerp(pet2.transform.position.z, transform.position.z, step);
                    pet2.transform.position = position;
                }
            }
        } else {
            gameObject.transform.Find("pet2InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
        }

        // Applies the same steps again for the third slot.
        if (pet3) {
            gameObject.transform.Find("pet3InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = true;
            gameObject.transform.Find("pet3InventoryDisplay").GetComponent<creatureInventoryDisplay>().setStats(
                pet3.GetComponent<CreatureStats>().creatureName,
                pet3.GetComponent<CreatureStats>().gender,
                pet3.GetComponent<CreatureStats>().inHeat,
                pet3.GetComponent<CreatureStats>().hp,
                pet3.GetComponent<CreatureStats>().hp_max,
                pet3.GetComponent<CreatureStats>().energy,
                pet3.GetComponent<CreatureStats>().energy_max,
                pet3.GetComponent<CreatureStats>().attack,
                pet3.GetComponent<CreatureStats>().defense,
                pet3.GetComponent<CreatureStats>().level,
                pet3.GetComponent<CreatureStats>().exp,
                pet3.GetComponent<CreatureStats>().expToLevel,
                pet3.GetComponent<CreatureStats>().bondSkillLevel,
                pet3.GetComponent<CreatureStats>().combatSkill,
                pet3.GetComponent<CreatureStats>().miningSkill,
                pet3.GetComponent<CreatureStats>().diggingSkill,
                pet3.GetComponent<CreatureStats>().foragingSkill);
            if (!pet3.GetComponent<CreatureStats>().enemyTarget && !pet3.GetComponent<CreatureStats>().interactionTarget) {
                float step = 1f * Time.deltaTime;
                Vector3 position = pet3.transform.position;
                if (Vector3.Distance(position, transform.position) > 0.3f) {
                    position.x = Mathf.Lerp(pet3.transform.position.x, transform.position.x, step);
                    position.z = Mathf.Lerp(pet3.transform.position.z, transform.position.z, step);
                    pet3.transform.position = position;
                }
            }
        } else {
            gameObject.transform.Find("pet3InventoryDisplay").GetComponent<creatureInventoryDisplay>().enabled = false;
        }
    }
}
