/*
 * Ends a snowboarding run when a Player-tagged collider enters this trigger: the player is first
 * moved back to the start position, then the manager's logic closes the game.
 */
using UnityEngine;

public class SnowboardingFinishLineDetector : MonoBehaviour
{
    public SnowboardingManager SnowboardingManagerRef;

    public GameObject startPositionRef;
    public GameObject snowboardingPlayerRef;
    
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            snowboardingPlayerRef.transform.position = startPositionRef.transform.position;
            SnowboardingManagerRef.SnowboardingLogicRef.CloseSnowboardingGame();
        }
    }
}
