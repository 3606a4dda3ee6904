/*
 * Puts inventory items into the world: it drops the held item at the cursor, spawns a named item
 * at a given point, checks whether the cursor is in bomb range, and turns a held or hotbar bomb
 * into its live version. The cursor-driven paths cast a ray from the camera through the mouse
 * position, accept the hit only when RayWithinPlayerDropItemRange passes, raise the hit point by
 * 0.42, instantiate a prefab through Spawn.Load and parent it under referenceToSceneData. After a
 * successful placement the inventory side is updated: the item is destroyed, or its stack is
 * decremented and its count label refreshed. The methods share selectedInventoryItemReference,
 * clickDelayCounter and referenceAudioScript, which plays a drop sound on success or a denied
 * sound when the target is out of range.
 */
using UnityEngine;
using UnityEngine.InputSystem;

using TMPro;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

using MoreMountains.Tools;

using MoreMountains.Feedbacks;



public partial class Inventory : MonoBehaviour
{
    
    /// <summary>
    /// When true, DropItemOnGround shows a pop-up and returns before any raycast, so nothing is
    /// spawned and the held item stays on the cursor.
    /// </summary>
    public bool doingCutsceneStopUpdatingNPCs;





    /// <summary>
    /// Layers the bomb raycasts can hit, used by ReturnTrueIfCanPlaceBombRange and UseBomb; plain
    /// item drops use terrainMask instead, so the two can accept different surfaces.
    /// </summary>
    public LayerMask bombMask;




    /// <summary>
    /// Drops the item on the cursor where the mouse points, copying every stored value from
    /// tempItem into a fresh world item and then removing the held inventory object. A ray miss
    /// does nothing at all, and a hit out of range only plays the denied sound, so the item stays
    /// held in both cases.
    /// </summary>
    public void DropItemOnGround(ItemData tempItem)
    {
        // Checked first so that a blocked drop touches neither the scene nor the inventory.
        if (doingCutsceneStopUpdatingNPCs)
        {
            addPopUpToList("Player Face", 1, true, "I can't drop anything right now..");

            return;
        }

        // The object that gets destroyed below is the first child of the picked-up holder, not
        // tempItem itself; tempItem only supplies the values that are copied.
        selectedInventoryItemReference = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();

        RaycastHit hit;
        // Screen-to-world ray from the current mouse position, limited to 100 units and to
        // terrainMask; if nothing is hit within that distance, the method returns silently.
        if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out hit, 100, terrainMask))
        {
            Vector3 tempV3_ = hit.point;


            // Only hits the player can reach are accepted; the else branch at the end of this
            // block plays the denied sound instead.
            if (RayWithinPlayerDropItemRange(hit))
            {
                int tempInt_ = 0;

                // Lifts the spawn point 0.42 above the hit surface so the item starts above the
                // ground rather than at the contact point.
                tempV3_.y += 0.42f;
                // Every drop uses the same generic prefab; the item's identity comes only from the
                // values copied in below.
                GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Default Item"), tempV3_, Quaternion.identity);
                ItemData tempD_ = tempObj_.transform.GetComponent<ItemData>(); //To keep track of the data being dropped, so it is recreated when it is picked up again

                // 750/1000f evaluates to 0.75, so the in-transition starts from (0, 0.75, 0)
                // before TransitionIn() plays it.
                tempD_.GetComponent<TransitionMove>().InConfig.StartPosition = new Vector3(0, 750/1000f, 0);
                tempD_.GetComponent<TransitionMove>().TransitionIn();

                RotateTowardsObject(tempObj_);


                // itemName is set before setSprite() is called, then stack, durability, fuel, the
                // chicken gender, colour and part values, and SpecialItemValueModifier are copied
                // one by one; a new field on ItemData has to be added here too, or it is lost when
                // the item is dropped.
                tempD_.itemName = tempItem.itemName;
                tempD_.setSprite();
                tempD_.stackAmt = tempItem.stackAmt;
                tempD_.durabilityAmt = tempItem.durabilityAmt;
                tempD_.durabilityAmtMax = tempItem.durabilityAmtMax;
                tempD_.durabilityAmt2 = tempItem.durabilityAmt2;
                tempD_.durabilityAmtMax2 = tempItem.durabilityAmtMax2;
                tempD_.fuelAmt = tempItem.fuelAmt;

                tempD_.gender = tempItem.gender;
                tempD_.chickenBeakColorR = tempItem.chickenBeakColorR;
                tempD_.chickenBeakColorG = tempItem.chickenBeakColorG;
                tempD_.chickenBeakColorB = tempItem.chickenBeakColorB;
                tempD_.chickenHeadColorR = tempItem.chickenHeadColorR;
                tempD_.chickenHeadColorG = tempItem.chickenHeadColorG;
                tempD_.chickenHeadColorB = tempItem.chickenHeadColorB;
                tempD_.chickenBodyColorR = tempItem.chickenBodyColorR;
                tempD_.chickenBodyColorG = tempItem.chickenBodyColorG;
                tempD_.chickenBodyColorB = tempItem.chickenBodyColorB;
                tempD_.chickenFeetColorR = tempItem.chickenFeetColorR;
                tempD_.chickenFeetColorG = tempItem.chickenFeetColorG;
                tempD_.chickenFeetColorB = tempItem.chickenFeetColorB;
                tempD_.chickenBeakType = tempItem.chickenBeakType;
                tempD_.chickenHeadType = tempItem.chickenHeadType;
                tempD_.chickenBodyType = tempItem.chickenBodyType;
                tempD_.chickenFeetType = tempItem.chickenFeetType;

                tempD_.SpecialItemValueModifier = tempItem.SpecialItemValueModifier;

                // Parenting under referenceToSceneData puts the dropped item with the other scene
                // objects, and naming it after the item makes it easy to tell apart in the
                // hierarchy.
                tempObj_.transform.parent = referenceToSceneData.transform;
                tempObj_.name = tempItem.itemName;

                // The first branch removes the whole held stack: it destroys the object, clears
                // the reference and resets the picked-up state through SetAsNotItemIsPickedUp.
                if (tempInt_ == 0)
                {
                    Destroy(selectedInventoryItemReference.gameObject);
                    selectedInventoryItemReference = null;
                    SetAsNotItemIsPickedUp();
                }
                else
                {
                    // Takes one off the stack and rewrites the count label; for example a stack of
                    // 3 becomes 2 and shows "2", while a stack of 2 becomes 1 and the label is
                    // blanked, because a single item shows no number.
                    selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt--;
                    selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt.ToString();
                    if (selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt <= 1)
                    {
                        selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                }


                // Plays the drop sound only after the spawn and the inventory update have both
                // finished.
                referenceAudioScript.PlaySFX("Drop Item On Ground", Vector3.zero);

                // clickDelayCounter is reset to 0 only after a successful drop; a denied drop
                // leaves it unchanged.
                clickDelayCounter = 0;
            }
            else
            {
                // Out-of-range hits get audible feedback instead of a drop.
                referenceAudioScript.PlaySFX("Pickaxe Denied", Vector3.zero);
            }
        }
    }

    /// <summary>
    /// Spawns an item by name at a given world position, with no cutscene check, no range check and
    /// no change to the inventory. Apart from itemName and the sprite, every ItemData value stays
    /// at the prefab's defaults.
    /// </summary>
    public void DropItemOnGroundAtPosition(string tItemName, Vector3 tempV3_)
    {
        // Gets the same 0.42 lift as the cursor drop, so items placed this way sit at the same
        // height above the surface.
        tempV3_.y += 0.42f;
        GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Default Item"), tempV3_, Quaternion.identity);
        ItemData tempD_ = tempObj_.transform.GetComponent<ItemData>(); //To keep track of the data being dropped, so it is recreated when it is picked up again

        // The in-transition starts from the raised target point itself, unlike DropItemOnGround,
        // which starts it from a fixed (0, 0.75, 0).
        tempD_.GetComponent<TransitionMove>().InConfig.StartPosition = tempV3_;
        tempD_.GetComponent<TransitionMove>().TransitionIn();

        // Only the name is set, so this path suits items whose look and behaviour follow from
        // their name alone.
        tempD_.itemName = tItemName;
        tempD_.setSprite();

        tempObj_.transform.parent = referenceToSceneData.transform;
        tempObj_.name = tItemName;

        // Plays the same drop sound and resets clickDelayCounter to 0 the same way as a cursor
        // drop.
        referenceAudioScript.PlaySFX("Drop Item On Ground", Vector3.zero);

        clickDelayCounter = 0;
    }

    /// <summary>
    /// Gives true only when the mouse ray hits something on bombMask within 100 units and that hit
    /// passes RayWithinPlayerDropItemRange; a miss and an out-of-range hit both give false. Nothing
    /// is spawned here.
    /// </summary>
    public bool ReturnTrueIfCanPlaceBombRange()
    {
        RaycastHit hit;
        if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out hit, 100, bombMask))
        {
            Vector3 tempV3_ = hit.point;
            if (RayWithinPlayerDropItemRange(hit))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Replaces one bomb-type inventory item with its live prefab at the target point and returns
    /// true when a live bomb was placed or recycled, and false when no surface was found or the
    /// target was out of range. wasUsedFromHotbar picks the item source, and IsSmartInteraction
    /// swaps the mouse ray for a downward ray from UseBomb_SmartInteractionV3.
    /// </summary>
    public bool UseBomb(bool wasUsedFromHotbar = false, bool IsSmartInteraction = false)
    {
        ItemData tempItem;

        // Hotbar use reads the ItemData under slot hotbarLocation of referenceTo_InventorySlots;
        // otherwise it reads the item on the cursor holder. The removal code below must go through
        // the same source that was read here.
        if (wasUsedFromHotbar)
        {
            tempItem = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
        }
        else
        {
            tempItem = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
        }

        //Place the bomb as a live bomb, so when it hits the ground it explodes
        Ray ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));

        RaycastHit hit;
        Vector3 tempV3_ = Vector3.zero;
        bool FoundLocationToPlaceBomb_ = false;


        // Smart interaction ignores the mouse and probes straight down at a stored world point, so
        // the bomb can be placed without aiming the cursor.
        if (IsSmartInteraction)
        {
            // The ray starts 0.5 above the stored point and reaches 3 units, so it finds a
            // bombMask surface from 0.5 above the point down to 2.5 below it.
            if (Physics.Raycast(new Ray(UseBomb_SmartInteractionV3 + new Vector3(0, 0.5f, 0), Vector3.down), out hit, 3, bombMask))
            {
                tempV3_ = hit.point;
                FoundLocationToPlaceBomb_ = true;
            }
        }
        else if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out hit, 100, bombMask))
        {
            tempV3_ = hit.point;
            FoundLocationToPlaceBomb_ = true;
        }


        // This flag is set only by a successful raycast in either branch, so hit is only used when
        // it holds a real contact.
        if (FoundLocationToPlaceBomb_)
        {
            // Both placement modes still pass through the same reach check; a failure plays the
            // denied sound and the method returns false.
            if (RayWithinPlayerDropItemRange(hit))
            {
                // Becomes true when the source stack holds more than one item; the removal code
                // then decrements the stack instead of destroying it.
                bool tempBool_ = false;

                // Raised by 0.42 before the facing call and before any spawn, so all live bombs,
                // including the bonus tiny bombs, start from the lifted point.
                tempV3_.y += 0.42f;

                RotateTowardsObjectV3(tempV3_);


                // With the card bonus active, five extra live tiny bombs are spawned along with
                // any bomb, each 2 units above the target and offset randomly by up to 1.4 on x
                // and z, so they fall around the main bomb.
                if (CardBonus_DropTinyBombsWithBombs >= 1)
                {
                    //Spawns 5 tiny bombs with bombs
                    GameObject tempObj1_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_ + new Vector3(Random.Range(-1.4f, 1.4f), 2, Random.Range(-1.4f, 1.4f)), Quaternion.identity);
                    tempObj1_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj1_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj1_.transform.parent = referenceToSceneData.transform;
                    tempObj1_.name = tempItem.itemName;
                    
                    GameObject tempObj2_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_ + new Vector3(Random.Range(-1.4f, 1.4f), 2, Random.Range(-1.4f, 1.4f)), Quaternion.identity);
                    tempObj2_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj2_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj2_.transform.parent = referenceToSceneData.transform;
                    tempObj2_.name = tempItem.itemName;
                    
                    GameObject tempObj3_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_ + new Vector3(Random.Range(-1.4f, 1.4f), 2, Random.Range(-1.4f, 1.4f)), Quaternion.identity);
                    tempObj3_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj3_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj3_.transform.parent = referenceToSceneData.transform;
                    tempObj3_.name = tempItem.itemName;
                    
                    GameObject tempObj4_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_ + new Vector3(Random.Range(-1.4f, 1.4f), 2, Random.Range(-1.4f, 1.4f)), Quaternion.identity);
                    tempObj4_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj4_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj4_.transform.parent = referenceToSceneData.transform;
                    tempObj4_.name = tempItem.itemName;
                    
                    GameObject tempObj5_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_ + new Vector3(Random.Range(-1.4f, 1.4f), 2, Random.Range(-1.4f, 1.4f)), Quaternion.identity);
                    tempObj5_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj5_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj5_.transform.parent = referenceToSceneData.transform;
                    tempObj5_.name = tempItem.itemName;




                    // Adds 1 to the card quest counter for each bomb use that triggers the bonus,
                    // whatever the five extra bombs do afterwards.
                    AddToCardQuestValue("Drop Tiny Bombs With Bombs", 1);
                }






                // The bomb type is chosen from the item name, in order. Contains accepts any name
                // holding the phrase, so the order of these checks decides which prefab wins when
                // one name contains more than one phrase. If no check matches, no live bomb spawns
                // and tempBool_ stays false, so the removal code below destroys the whole item.
                if (tempItem.itemName.Contains("Tiny Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Tiny Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Tiny Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Equals("Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Fast Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Fast Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Fast Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Magic Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Magic Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Magic Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Firework"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Firework"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Firework";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Magnetic Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Magnetic Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Magnetic Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Equals("Dynamite"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Dynamite"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Dynamite";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Ice Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Ice Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Ice Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Star Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Star Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Star Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Soil Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Soil Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Soil Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Cake Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Cake Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Cake Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Egg Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Egg Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Egg Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Enchanted Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Enchanted Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Enchanted Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Sticky Bomb"))
                {

                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    // Shifts the spawn point back on z by a random 0.01 to 0.05 before the object
                    // is attached to the surface it hit.
                    tempV3_ = tempV3_ + new Vector3(0, 0, -Random.Range(0.01f, 0.05f));

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Sticky Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Sticky Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    // Parented to the collider that was hit instead of the scene root, so the
                    // sticky bomb moves with that object; destroying the hit object would also
                    // destroy the bomb as its child.
                    tempObj_.transform.parent = hit.collider.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Cherry Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Cherry Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Cherry Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Toxic Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Toxic Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Toxic Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Plastic Explosive"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    // Plastic explosive uses the same small random z nudge and collider parenting
                    // as the sticky bomb.
                    tempV3_ = tempV3_ + new Vector3(0, 0, -Random.Range(0.01f, 0.05f));

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Plastic Explosive"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Plastic Explosive";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = hit.collider.transform;
                    tempObj_.name = tempItem.itemName;
                }
                // A new if-chain starts here, so this exact-name check runs whether or not a
                // branch above matched; the else-if branches that follow belong to this second
                // chain.
                if (tempItem.itemName.Equals("Magnetic Dynamite"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Magnetic Dynamite"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Magnetic Dynamite";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Offtune Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Offtune Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Offtune Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Spooky Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Spooky Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Spooky Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Time Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Time Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Time Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Menacing Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Menacing Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Menacing Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }
                else if (tempItem.itemName.Contains("Golden Bomb"))
                {
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Golden Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Golden Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;


                    // A separate bombExplosion_GoldenBomb instance is created at the same point
                    // and parented to the live golden bomb, so it moves with it and is destroyed
                    // along with it.
                    GameObject tempObj2_ = Instantiate((GameObject)bombExplosion_GoldenBomb, tempV3_, Quaternion.identity);
                    tempObj2_.transform.SetParent(tempObj_.transform);
                }
                else if (tempItem.itemName.Contains("Nuclear"))
                {
                    // Any name containing "Nuclear" maps to the live nuclear bomb prefab.
                    if (tempItem.stackAmt > 1)
                    {
                        tempBool_ = true;
                    }

                    GameObject tempObj_ = Instantiate((GameObject)Spawn.Load("Items/Live Nuclear Bomb"), tempV3_, Quaternion.identity);
                    tempObj_.transform.GetComponent<ItemData>().itemName = "Live Nuclear Bomb";
                    tempObj_.transform.GetComponent<ItemData>().stackAmt = 1; //Used to declare how many to spawn
                    tempObj_.transform.parent = referenceToSceneData.transform;
                    tempObj_.name = tempItem.itemName;
                }

                // With the recycle bonus active, Random.Range(0, 5) on integers returns 0 to 4, so
                // there is a 1-in-5 (20%) chance that the item is not used up at all; only a
                // pop-up is shown.
                if (this.CardBonus_BombRecycleChance >= 1 && Random.Range(0, 1 * 5) == 0)
                {
                    addPopUpToList(tempItem.itemName, 1, true, "Bomb Recycle Chance.");
                }
                else
                    if (wasUsedFromHotbar)
                {
                    // For a hotbar bomb, a single item is destroyed and updateHotbarInfo()
                    // refreshes the bar; a larger stack is only decremented in place.
                    if (!tempBool_)
                    {
                        Destroy(tempItem.gameObject);

                        updateHotbarInfo();
                    }
                    else
                    {
                        // For example, a hotbar stack of 4 becomes 3 and shows "3"; a stack of 2
                        // becomes 1 and its label is blanked.
                        tempItem.stackAmt--;
                        tempItem.GetComponentInChildren<TextMeshProUGUI>().text = tempItem.stackAmt.ToString();
                        if (tempItem.stackAmt <= 1)
                        {
                            tempItem.GetComponentInChildren<TextMeshProUGUI>().text = "";
                        }
                    }
                }
                else
                {

                    // For a bomb on the cursor, removal goes through
                    // selectedInventoryItemReference rather than tempItem, so this path relies on
                    // that reference pointing at the held item.
                    if (!tempBool_)
                    {
                        // Clears the reference and resets the picked-up state after destroying,
                        // the same way as the item drop path, so nothing keeps pointing at the
                        // destroyed object.
                        Destroy(selectedInventoryItemReference.gameObject);
                        selectedInventoryItemReference = null;
                        SetAsNotItemIsPickedUp();
                    }
                    else
                    {
                        selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt--;
                        selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt.ToString();
                        if (selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt <= 1)
                        {
                            selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = "";
                        }
                    }
                }

                // The drop sound plays on every successful placement, including a recycled one.
                referenceAudioScript.PlaySFX("Drop Item On Ground", Vector3.zero);


                // True means a live bomb was placed or the item was recycled.
                return true;
            }
            else
            {
                // The target surface was found but is out of reach, so nothing is spawned or
                // consumed.
                referenceAudioScript.PlaySFX("Pickaxe Denied", Vector3.zero);
            }
        }

        // Reached when no surface was found or the range check failed.
        return false;
    }
}
