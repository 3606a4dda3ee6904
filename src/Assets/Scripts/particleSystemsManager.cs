/*
 * Holds a serialized list of particle systems and has no behaviour of its own.
 */
using UnityEngine;

public class particleSystemsManager : MonoBehaviour
{
   [SerializeField] private ParticleSystem[] ParticleSystems;

   
}
