using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;

/// <summary>
/// A single node in a pet's skill tree. Clicking it spends the pet's skill points to unlock the
/// node and turn on the matching ability.
/// </summary>
public class PetSkillTreeNode : MonoBehaviour
{
    [Header("Slot Attributes")]
    public int id = 0;
    public Inventory inv;
    public Sprite inventoryslotSpriteSaved;
    public Sprite hotbarSpriteSaved;

    private bool hovering = false;
    private Vector3 mouseOffset = new Vector3(0f, 0f, 0f);
    private Vector3 clickedMousePosition = new Vector3(0f, 0f, 0f);
    public Camera mainCamera;
    private bool justHovered = false;

    public string skillName = ""; // "Lay Eggs", "Milkable", "Stomp"
    public string skillDescription = ""; // "Your Pet has learned to Lay Eggs", "Your Pet has learned to Produce Milk", "Your Pet has learned to Stomp on Enemies"
    public int skillPointsToUnlock = 1; // 1 for base level, 3 for higher level, 5 for main node
    public int skillPositionNumber = 0; // place in skill tree of pet
    public int unlockedSkill = 0; // 0 = locked, 1 = unlocked
    public int clickOffsetSizeHalf = 30; // 50% of size from node center, for example, 25 pixel x 25 px = 12 pixel from center

    private GameObject refToChild;

    private bool youHaveMaterialToCraft = false;
    public int positionAsChildOfParentObject = 0; // where we are in general order of parent

    void Start()
    {
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory();

        mouseOffset = new Vector3(50, -50);
    }

    public void setHoverON()
    {
        hovering = true;
    }

    public void setHoverOFF()
    {
        hovering = false;
    }

    public void ClickedOn()
    {
        // Only reacts while hovered, and only on a locked node. This prevents paying twice for the
        // same node.
        if (hovering == true && unlockedSkill == 0)
        {
            // The parent must have a PetInventoryWindow whose pet has CreatureStats.
            CreatureStats petReferenceLogic = transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>();
            if (petReferenceLogic.skillTreePoints >= skillPointsToUnlock)
            {
                //play unlock sound
                if (skillPointsToUnlock == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Unlock Pet Genetic Skill Small");
                }
                else
                {
                    inv.referenceAudioScript.PlaySFX("Unlock Pet Genetic Skill Large");
                }


                //update pet reference
                petReferenceLogic.skillTreePoints -= skillPointsToUnlock;
                if (petReferenceLogic.skillTreePoints < 0)
                {
                    petReferenceLogic.skillTreePoints = 0;
                }

                unlockedSkill = 1;
                // The pet's skillTreeArray must contain an entry with this skillPositionNumber.
                // Otherwise Find returns null and this line throws.
                petReferenceLogic.skillTreeArray.Find(s => s.skillPositionNumber == skillPositionNumber).unlockedSkill = 1;

                // update images of skill node
                Sprite[] sprites = Resources.LoadAll<Sprite>("GUI/Pet GUI/Genetic Tree/Genetic_Skills/");

                // Find the Sprite by name
                Sprite tmp = null;

                // unlockedSkill is 1 at this point. Single throws unless exactly one sprite in the
                // folder is named skillName.
                if (unlockedSkill == 1)
                {
                    tmp = sprites.Single(s => s.name == skillName);
                }
                else
                {
                    if (skillPointsToUnlock == 1)
                    {
                        tmp = sprites.Single(s => s.name == "Unknown");
                    }
                    else
                    {
                        tmp = sprites.Single(s => s.name == "Unknown Large");
                    }
                }

                transform.GetChild(0).GetComponent<Image>().sprite = tmp;

                //update pet with skill applied to them so they can use said skill
                if (skillName.Equals("Lay Eggs"))
                {
                    petReferenceLogic.skill_NumberOfTimesCanLayEgg = 1;
                    petReferenceLogic.skill_LayEggs = 1;
                }
                else if (skillName.Equals("Milkable"))
                {
                    petReferenceLogic.skill_MilkingLevel = 1;
                }
                else if (skillName.Equals("Stomp"))
                {
                    petReferenceLogic.skill_SlashSkill = 1;
                }

                petReferenceLogic.UpdateCreatureGUI();
                petReferenceLogic.UpdateSmallPetGUIBG();
                petReferenceLogic.UpdatePetSkillTreeSettingsOnPet();
            }
        }
    }
}
