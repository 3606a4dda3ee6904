/*
 * Simulates an ingredient floating in cooking water. While the ingredient sits in a trigger tagged
 * CookingWater and is not being dragged, FixedUpdate pushes it upward with a random-strength force
 * that grows with its cooking time. Update advances that time only while the inventory's cooking
 * is on and the water manager is past three quarters of its boiling time, and winds it back toward
 * zero when cooking is off; the same time drives a red heat tint in the sprite's shader. At twice
 * timeToCook the ingredient is replaced by cooked items through CookSingleIngredient, and at
 * timeToBurn it is renamed to burnt food. If it falls below the view it is returned to the
 * inventory. Awake must fill the inventory, item data, sprite and MoveObjects references before
 * any of this runs.
 */
using UnityEngine;
using Water2DTool;
using UnityEngine.Rendering;

namespace Torvatra.WelroRex
{
    public class CookingIngredientData : MonoBehaviour
    {
        private SpriteRenderer spriteRenderer;
        /// <summary>
        /// Base upward force used in FixedUpdate, scaled by the heat multiplier and halved in the
        /// weaker random branch.
        /// </summary>
        public float tempMaxForceForTesting2 = 12f;
        private MoveObjects MoveObjectsRef;
        /// <summary>
        /// Set and cleared by the trigger callbacks for colliders tagged CookingWater; FixedUpdate
        /// only pushes while it is true.
        /// </summary>
        private bool isInWater;

        /// <summary>
        /// Cooking progress in seconds, raised only in Update's overcooking branch and drained
        /// toward zero when cooking is off; it sets the push strength, the tint, the cooked result
        /// at 50 and burning at 75.
        /// </summary>
        public float timePassed;
        public float rawForce = 0.5f;
        public float cookedForce = 1f;
        /// <summary>
        /// Lerped between rawForce and cookedForce by cooking progress and read through
        /// GetCurrentForce; Awake starts it at rawForce.
        /// </summary>
        private float currentForce;
        private float timeToCook = 25f;
        private float timeToBurn = 75f;
        public bool isBurnt;
        /// <summary>
        /// Set by CookSingleIngredient so cooking and the off-screen return do not fire again in
        /// the frame before Unity removes the destroyed object.
        /// </summary>
        private bool isCooked;

        //For Checking For Shopping Recipe Udpdate
        public bool checkingRecipeAdded;

        public Inventory inv;
        private ItemData itemData;
        private CookingIngredientData cookingIngredientData;

        public void FixedUpdate()
        {
            if (!MoveObjectsRef.clickedOn && isInWater)
            {
                var grabRigidbody = MoveObjectsRef.objRigidbody2D;
                Vector2 worldCenterOfMass = grabRigidbody.worldCenterOfMass;
                //Calculate and Add force to the Item
                float heatMultiplier = 0;
                // Up to 1 the ratio scales the force linearly; past 1 it becomes 1 plus a tenth of
                // the ratio, e.g. timePassed 50 with timeToCook 25 gives 2, which becomes 1.2.
                heatMultiplier = timePassed / timeToCook;
                if(heatMultiplier > 1)
                {
                    heatMultiplier = 1f + (heatMultiplier * 0.1f);
                }

                // Integer Random.Range excludes the upper bound, so this yields 0 to 100; 76 of
                // those 101 values take the full force, about three in four fixed steps.
                int randNum = UnityEngine.Random.Range(0, 100 + 1);
                //If a random number less than or equal to 75 is selected
                if (randNum <= 75)
                {
                    // The force is purely vertical and applied at the centre of mass, so it lifts
                    // the item without adding spin.
                    grabRigidbody.AddForceAtPosition(new Vector2(0, tempMaxForceForTesting2 * heatMultiplier), worldCenterOfMass);
                }
                else
                {
                    //Add A lesser Force for the other branch
                    grabRigidbody.AddForceAtPosition(new Vector2(0, tempMaxForceForTesting2 * heatMultiplier * 0.5f), worldCenterOfMass);
                }
            }

            //After timeToCook * 2 the ingredient turns into cooked food
            if (!MoveObjectsRef.clickedOn && timePassed >= (timeToCook*2) && !itemData.cookingCombined && !isCooked)
            {
                //Create Cooked Food Here
                if (itemData.itemName.Equals("Bread"))
                {
                    // Each branch maps an ingredient name to a cooked result and how many copies
                    // to spawn, e.g. Bread yields three Toast; names with no branch, burnt food
                    // included, never cook here.
                    CookSingleIngredient(itemData, "Toast", 3);
                }
                else if (itemData.itemName.Equals("Bread Slice"))
                {
                    CookSingleIngredient(itemData, "Toast");
                }
                else if (itemData.itemName.Equals("Small Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg");
                }
                else if (itemData.itemName.Equals("Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 1);
                }
                else if (itemData.itemName.Equals("Large Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 2);
                }
                else if (itemData.itemName.Equals("Gold Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 3);
                }
                else if (itemData.itemName.Equals("Small Duck Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg");
                }
                else if (itemData.itemName.Equals("Duck Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 2);
                }
                else if (itemData.itemName.Equals("Large Duck Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 3);
                }
                else if (itemData.itemName.Equals("Gold Duck Egg"))
                {
                    CookSingleIngredient(itemData, "Fried Egg", 2);
                }
                else if (itemData.itemName.Equals("Small Corn"))
                {
                    CookSingleIngredient(itemData, "Popcorn");
                }
                else if (itemData.itemName.Equals("Corn"))
                {
                    CookSingleIngredient(itemData, "Popcorn", 2);
                }
                else if (itemData.itemName.Equals("Large Corn"))
                {
                    CookSingleIngredient(itemData, "Popcorn", 3);
                }
                else if (itemData.itemName.Equals("Small Rice"))
                {
                    CookSingleIngredient(itemData, "Cooked Rice");
                }
                else if (itemData.itemName.Equals("Rice"))
                {
                    CookSingleIngredient(itemData, "Cooked Rice", 2);
                }
                else if (itemData.itemName.Equals("Large Rice"))
                {
                    CookSingleIngredient(itemData, "Cooked Rice", 3);
                }
            }

            //Check IF Ingredient left the view due to Collider not Stopping it
            if (!isCooked && ((RectTransform)this.GetComponent<RectTransform>()).position.y < -6)
            {
                // The ingredient has fallen below y -6, so one of it goes back to the inventory
                // with its durability and value modifier, and the script is disabled so no more
                // updates run before Destroy removes it.
                ItemData tData = gameObject.GetComponent<ItemData>();
                this.inv.AddItemToInventory(tData.itemName, 1, "", tData.durabilityAmt, tData.durabilityAmtMax, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, tData.SpecialItemValueModifier);
                enabled = false;
                UnityEngine.Object.Destroy(gameObject);
            }
        }

        private void Update()
        {
            // Progress exactly equal to timeToCook leaves timer, force and tint untouched for that
            // frame.
            if (timePassed == timeToCook)
                return;
            
            //Below is a time decrease if timer is not on, affects how much is taken dependent on some factors
            if (!inv.cookingOn)
            {
                // With cooking off, progress drains in real time and is floored at 0; e.g. at 12.5
                // seconds the lerp factor is 0.5, giving a force of 0.75 with the default 0.5 and
                // 1.
                timePassed -= Time.deltaTime;
                timePassed = Mathf.Max(timePassed, 0f);
                currentForce = Mathf.Lerp(rawForce, cookedForce, Mathf.Clamp01(timePassed / timeToCook));
            }
            //below is a burning check, where if cooking is on it sees if the ingredient has been over cooked, if the cooking is on
            else
            {
                //OverCooking
                if (inv.referenceTo_CookingWaterManager.timePassed / inv.referenceTo_CookingWaterManager.boilingTime > 0.75f)
                {
                    // Progress only advances once the water manager's own timer has passed 75% of
                    // its boiling time.
                    timePassed += Time.deltaTime;
                    // isBurnt makes the conversion run once even though progress keeps growing.
                    if(!this.isBurnt && timePassed >= timeToBurn)
                    {
                        //Turn into Burnt Food Here
                        this.isBurnt = true;
                        string resultName;
                        resultName = "Burnt Food";
                        // Renames the item in place rather than spawning a new one, then reruns
                        // setExtraItemInfo and setSprite after the name change.
                        itemData.itemName = resultName;
                        itemData.SpecialItemValueModifier = 1f;
                        itemData.setExtraItemInfo(resultName);
                        itemData.setSprite();
                        gameObject.name = resultName;
                        inv.AddToCardQuestValue("Cooking Quest", 1, 3);
                    }
                    // The force only follows progress here while the ingredient is in the water.
                    if (isInWater)
                    {
                        currentForce = Mathf.Lerp(rawForce, cookedForce, Mathf.Clamp01(timePassed / timeToCook));
                    }
                }
            }

            //Below Sets the Shader which makes something red, checks clamped value values * 0.5f given max heat value is 0.5f
            spriteRenderer.material.SetFloat("_HeatIntensity", Mathf.Clamp01(timePassed / timeToCook) * 0.5f);
        }

        /// <summary>
        /// Exposes the lerped force; the pushes in FixedUpdate use tempMaxForceForTesting2 instead.
        /// </summary>
        public float GetCurrentForce()
        {
            return currentForce;
        }

        /// <summary>
        /// Both trigger callbacks only toggle isInWater, and only for colliders tagged
        /// CookingWater.
        /// </summary>
        private void OnTriggerEnter2D(Collider2D other)
        {
            if (other.CompareTag("CookingWater"))
            {
                isInWater = true;
            }
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.CompareTag("CookingWater"))
            {
                isInWater = false;
            }
        }

        /// <summary>
        /// The update methods dereference these references every frame, so MoveObjects, ItemData,
        /// SpriteRenderer and the inventory must all be present.
        /// </summary>
        private void Awake()
        {
            //For Referencing
            inv = GameLoopHelper.inst.GetInventory();
            itemData = GetComponent<ItemData>();
            cookingIngredientData = GetComponent<CookingIngredientData>();
            //For Random Cooking Water
            currentForce = rawForce;
            spriteRenderer = GetComponent<SpriteRenderer>();
            MoveObjectsRef = GetComponent<MoveObjects>();
        }

        /// <summary>
        /// Spawns amt copies of the result at c's position under the inventory's cooking ingredient
        /// container, each with a random rotation, the result's name, info and sprite, cookedAmt
        /// 40, a sound and a pop-up. It then marks this ingredient cooked and destroys this
        /// component's own GameObject, not c's.
        /// </summary>
        public void CookSingleIngredient(ItemData c, string resultName, int amt = 1)
        {
            //Create Food Here
            for(int i = 0; i < amt; i++)
            {
                inv.referenceAudioScript.PlaySFX("Pickup Item");
                // Takes the world x and y of c's RectTransform, dropping z.
                Vector2 tempPos = new Vector2(((RectTransform)c.GetComponent<RectTransform>()).position.x, ((RectTransform)c.GetComponent<RectTransform>()).position.y);
                GameObject cookedStuffPrefab = UnityEngine.Object.Instantiate(inv.cookingIngredientPrefab, tempPos, Quaternion.identity);
                cookedStuffPrefab.transform.SetParent(inv.referenceToCookingIngredients.transform);
                ItemData toastData = cookedStuffPrefab.GetComponent<ItemData>();
                ((RectTransform)cookedStuffPrefab.GetComponent<RectTransform>()).rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360));
                toastData.itemName = resultName;
                toastData.setExtraItemInfo(toastData.itemName);
                toastData.setSprite();
                toastData.cookedAmt = 40; 
                inv.addPopUpToList(toastData.itemName, 1, true, "Created " + toastData.itemName, false, 215);
            }
            isCooked = true;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
