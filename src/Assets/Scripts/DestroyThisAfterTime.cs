/*
 * Removes a spawned effect or item after a delay each time it is enabled, unless DontDestroy is
 * set. Objects named TimeBombExplosion first reset Time.timeScale to 1, and objects named
 * FireworkSFX play two explosion sounds. The object then goes back to the PoolingManager if it has
 * a pool id, or is destroyed otherwise.
 */
using UnityEngine;

public interface IPoolable
{
    void ReturnToPool();
    void SetID(string id);
}
public class DestroyThisAfterTime : MonoBehaviour, IPoolable
{
    public float destroyInSeconds = 6.0f;
    private Inventory inv;
    public bool DontDestroy;


    private void OnEnable()
    {
        inv = GameLoopHelper.inst.GetInventory();


        if (!DontDestroy)
        {
            // Invoke looks the method up by its name string, so renaming OnItemDestroy stops the
            // timer. Because OnEnable runs again when a pooled object is reactivated, the timer
            // restarts on each reuse.
            Invoke("OnItemDestroy", destroyInSeconds);
        }
    }
    private string id = "";
    public void SetID(string id)
    {
        this.id = id;
    }
    void OnItemDestroy()
    {
        if (gameObject.name.Contains("TimeBombExplosion"))
        {
            Time.timeScale = 1.0f;
        }
        else if(gameObject.name.Contains("FireworkSFX"))
        {
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Fireworks", transform.position, 0.5f, 1.0f);
            inv.referenceAudioScript.PlaySFX("Bomb Explosion Fireworks 2", transform.position, 0.5f, 1.0f);


        }

        // Only an id of two or more characters counts as pooled; an empty or one-character id is
        // treated as not pooled.
        if (id.Length>1)
        {
            ReturnToPool();
        }
        else
        {
            if (!DontDestroy)
            {
                Destroy(gameObject); //(don't forget, this is to allow the audio to play out fully before destroying it)
            }
        }
    }

    public void ReturnToPool()
    {
        PoolingManager.inst.RetrunToPool(this.gameObject, id);
    }
}
