/*
 * Hides up to three mesh renderers and one GameObject while the collider named "Character" is
 * inside this trigger, and restores them when it leaves. If no first renderer is assigned, Start
 * falls back to the parent's MeshRenderer. Each slot is null-checked, so any of them may be left
 * empty. Nothing is hidden while either transition-screen alpha in the shared Inventory is above
 * 0.05.
 */
using UnityEngine;

public class TriggerDisabler : MonoBehaviour
{
    public MeshRenderer meshRenderer;
    public MeshRenderer meshRenderer2;
    public MeshRenderer meshRenderer3;

    public GameObject GameObjectToDisable;

    private Inventory inv;

    private void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        if (meshRenderer == null)
        {
            meshRenderer = transform.parent.GetComponent<MeshRenderer>();
        }
    }

    private void OnEnable()
    {
        // Each time the component is enabled, TurnBackOn runs half a second later and restores
        // anything that is still hidden.
        Invoke("TurnBackOn", 0.5f); //Turn back on mesh renderers, game object
    }

    //Use this when you want to turn off the mesh renderer (so you don't see a part of the level) while you're moving around it.
    private void OnTriggerEnter(Collider other)
    {
        // The test matches the exact object name, so only a collider named "Character" hides the
        // parts.
        if (other.name.Equals("Character"))
        {
            //Make sure we're not fading out
            if(inv.transitionScreenSpecial_Alpha <= 0.05f && inv.transitionScreen_Alpha <= 0.05f)
            {
                if (meshRenderer != null)
                {
                    meshRenderer.enabled = false;
                }
                
                if(meshRenderer2 != null)
                {
                    meshRenderer2.enabled = false;
                }
                
                if(meshRenderer3 != null)
                {
                    meshRenderer3.enabled = false;
                }
                
                if(GameObjectToDisable != null)
                {
                    GameObjectToDisable.SetActive(false);
                }          
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name.Equals("Character"))
        {
            TurnBackOn();
        }
    }

    /// <summary>
    /// Each slot is null-checked, so this can be called at any time, either directly or through
    /// Invoke.
    /// </summary>
    public void TurnBackOn()
    {
        if (meshRenderer != null)
        {
            meshRenderer.enabled = true;
        }
        
        if(meshRenderer2 != null)
        {
            meshRenderer2.enabled = true;
        }
        
        if(meshRenderer3 != null)
        {
            meshRenderer3.enabled = true;
        }
        
        if(GameObjectToDisable != null)
        {
            GameObjectToDisable.SetActive(true);
        }
    }
}
