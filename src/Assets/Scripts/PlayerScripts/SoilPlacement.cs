/*
 * Lets the player paint or erase soil patches on a DecalManager with the mouse. FixedUpdate
 * raycasts from the inventory camera through the cursor against layerMask and keeps the last hit
 * point. Update adds or removes a patch there every frame the left button is held, depending on
 * which tool flag is set. The four toggle handlers keep at most one tool active by switching the
 * other toggles and flags off, and Escape clears them all.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace Torvatra.WelroRex
{
    public class SoilPlacement : MonoBehaviour
    {
        public DecalManager decalManager;
        public string soilPatchName = "Normal_Basic_Dry";
        /// <summary>
        /// -1 sets every bit, so the raycast hits all layers unless changed in the Inspector.
        /// </summary>
        public LayerMask layerMask = -1;

        private Vector3 hitPoint;

        // Toggles
        private bool addSoil;
        private bool removeSoil;
        private bool watering;
        private bool MagnifyingGlass;

        public UnityEngine.UI.Toggle addSoilToggle;
        public UnityEngine.UI.Toggle removeSoilToggle;
        public UnityEngine.UI.Toggle wateringSoilToggle;
        public UnityEngine.UI.Toggle MagnifyingGlassToggle;
        public Inventory inv;

        private void Update()
        {
            // Checks a held button, not a click, so a patch is written each frame the cursor moves
            // over cells; the decal manager ignores points outside its area.
            if (Mouse.current.leftButton.isPressed)
            {
                if (addSoil)
                    decalManager.AddSoilPatch(hitPoint, soilPatchName);

                if (removeSoil)
                    decalManager.RemoveSoilPatch(hitPoint);
            }
            if((watering || addSoil || removeSoil || MagnifyingGlass)&& Input.GetKeyDown(KeyCode.Escape))
            {
                DisableToggles();
            }
        }

        private void Awake()
        {
            // The inventory supplies the camera used by the raycast in FixedUpdate.
            inv = GameLoopHelper.inst.GetInventory();
        }

        private void FixedUpdate() 
        {
            //PointerHit
            if (Physics.Raycast(inv.cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())),
                out RaycastHit raycastHit, 100f, layerMask))
            {
                // On a miss hitPoint keeps its previous value, so painting continues at the last
                // surface point.
                hitPoint = raycastHit.point;
            }
        }

        /// <summary>
        /// Receives the toggle's new state. Turning a tool on clears every other toggle and flag,
        /// while turning it off leaves the others alone. Setting isOn raises a toggle's
        /// onValueChanged event when the value changes.
        /// </summary>
        public void AddSoilToggle(bool active)
        {
            addSoil = active;
            if (active)
            {
                removeSoilToggle.isOn = false;
                wateringSoilToggle.isOn = false;
                MagnifyingGlassToggle.isOn = false;

                removeSoil = false;
                watering = false;
                MagnifyingGlass = false;
            }
        }

        public void RemoveSoilToogle(bool active)
        {
            removeSoil = active;
            if (active)
            {
                addSoilToggle.isOn = false;
                wateringSoilToggle.isOn = false;
                MagnifyingGlassToggle.isOn = false;

                addSoil = false;
                watering = false;
                MagnifyingGlass = false;
            }
        }

        public void WateringToggle(bool active)
        {
            watering = active;
            if (active)
            {
                addSoilToggle.isOn = false;
                removeSoilToggle.isOn = false;
                MagnifyingGlassToggle.isOn = false;

                addSoil = false;
                removeSoil = false;
                MagnifyingGlass = false;
            }
        }
        public void MagnifyingGlassToggleFunction(bool active)
        {
            MagnifyingGlass = active;
            if (active)
            {
                addSoilToggle.isOn = false;
                removeSoilToggle.isOn = false;
                wateringSoilToggle.isOn = false;

                addSoil = false;
                removeSoil = false;
                watering = false;
            }
        }
        /// <summary>
        /// Used by the Escape check; watering and MagnifyingGlass are read in this script only for
        /// that check.
        /// </summary>
        private void DisableToggles()
        {
            addSoilToggle.isOn = false;
            removeSoilToggle.isOn = false;
            wateringSoilToggle.isOn = false;
            MagnifyingGlassToggle.isOn = false;

            addSoil = false;
            removeSoil = false;
            watering = false;
            MagnifyingGlass = false;
        }
    }
}
