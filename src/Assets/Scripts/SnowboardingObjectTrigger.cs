/*
 * Scoring pickup on the snowboarding course. It finds the manager by object name on wake; on
 * player contact it adds its PointValue, spawns an explosion effect and removes itself.
 */
using UnityEngine;

public class SnowboardingObjectTrigger : MonoBehaviour
{
    public SnowboardingManager SnowboardingManagerRef;

    public int PointValue = 1;

    private void Awake()
    {
        SnowboardingManagerRef = GameObject.Find("Snowboarding Manager").GetComponent<SnowboardingManager>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            // Any failure while scoring or spawning is swallowed, so the pickup is still destroyed
            // below.
            try
            {
                SnowboardingManagerRef.SnowboardingLogicRef.AddPoints(PointValue);

                GameObject.Instantiate(SnowboardingManagerRef.SnowboardingLogicRef.inv.IceBombExplosion, this.gameObject.transform.position, Quaternion.identity);
            }
            catch
            {

            }

            Destroy(this.gameObject);
        }
    }
}
