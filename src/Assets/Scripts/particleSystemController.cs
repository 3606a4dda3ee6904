/*
 * Keeps one particle system in step with the global sparkles setting: the current value is applied
 * on enable, then followed through its change event until disable.
 */
using UnityEngine;

public class particleSystemController : MonoBehaviour
{
   [SerializeField] private ParticleSystem ParticleSystems;

   private void OnEnable()
   {
      OnSparklesChanged(GameSettingsExtention.IsSparklesOn);

      GameSettingsExtention.OnSparklesChanged += OnSparklesChanged;
   }

   void OnSparklesChanged(bool isOn)
   {
      if (!isOn)
      {
         // Stopping with clear removes live particles at once; false limits Stop and Play to this
         // system, not its children.
         ParticleSystems.Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
      }
      else
      {
         ParticleSystems.Play(false);
      }
   }


   private void OnDisable()
   {
      GameSettingsExtention.OnSparklesChanged -= OnSparklesChanged;
   }
}
