/*
 * Holds the references that snowboarding triggers look up to reach the player sprite and the game
 * logic.
 */
using UnityEngine;

public class SnowboardingManager : MonoBehaviour
{
    public SpriteRenderer PlayerSpriteRef;

    public SnowboardingLogic SnowboardingLogicRef;
}
