/*
 * Scrolls the water's bubble animation by adding frame time scaled by bubblesSpeed (negative by
 * default, so the value falls) and sending the total to _BubblesTime every frame.
 */
using UnityEngine;

namespace Torvatra.WelroRex
{
    public class CookingWater_Data : MonoBehaviour
    {
        public float bubblesSpeed = -0.5f;
        private MeshRenderer waterRenderer;
        private float timePassed;

        private void Start()
        {
            waterRenderer = GetComponent<MeshRenderer>();
        }

        private void Update()
        {
            timePassed += Time.deltaTime * bubblesSpeed;
            waterRenderer.material.SetFloat("_BubblesTime", timePassed);
        }

    }
}
