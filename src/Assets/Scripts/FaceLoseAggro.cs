/*
 * Makes every Ogre drop its aggro while any collider stays inside this object's trigger. For each
 * such collider and physics step, it walks the children of the inventory's enemy container, going
 * one level deeper into children whose name contains Spawner, and calls LoseAggroFaceThing on each
 * object whose name contains Ogre.
 */
using UnityEngine;

public class FaceLoseAggro : MonoBehaviour
{
    private Inventory inv;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnTriggerStay(Collider other)
    {
        for (int i = 0; i < inv.enemiesInSceneReference.transform.childCount; i++)
        {
            if (inv.enemiesInSceneReference.transform.GetChild(i).name.Contains("Spawner"))
            {
                for (int j = 0; j < inv.enemiesInSceneReference.transform.GetChild(i).transform.childCount; j++)
                {
                    if (inv.enemiesInSceneReference.transform.GetChild(i).transform.GetChild(j).name.Contains("Ogre"))
                    {
                        // Each Ogre-named object must carry enemyStats, or the call throws.
                        inv.enemiesInSceneReference.transform.GetChild(i).transform.GetChild(j).GetComponent<enemyStats>().LoseAggroFaceThing();
                    }
                }
            }
            else
            {
                if (inv.enemiesInSceneReference.transform.GetChild(i).name.Contains("Ogre"))
                {
                    inv.enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>().LoseAggroFaceThing();
                }
            }
        }
    }
}
