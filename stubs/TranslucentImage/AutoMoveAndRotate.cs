// Stands in for Translucent Image (LeTai.Asset.TranslucentImage): its demo script AutoMoveAndRotate, which the game
// puts on the steam train, the intro truck, the festival crate and the cutscene tractor to move and turn them each frame.
using System;
using UnityEngine;

namespace LeTai.Asset.TranslucentImage.Demo
{
    public class AutoMoveAndRotate : MonoBehaviour
    {
        public Vector3andSpace moveUnitsPerSecond = new Vector3andSpace();
        public Vector3andSpace rotateDegreesPerSecond = new Vector3andSpace();
        public bool ignoreTimescale;

        private float m_LastRealTime;

        private void Start()
        {
            m_LastRealTime = Time.realtimeSinceStartup;
        }

        private void Update()
        {
            float deltaTime = Time.deltaTime;
            if (ignoreTimescale)
            {
                deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
                m_LastRealTime = Time.realtimeSinceStartup;
            }
            transform.Translate(moveUnitsPerSecond.value * deltaTime, moveUnitsPerSecond.space);
            transform.Rotate(rotateDegreesPerSecond.value * deltaTime, moveUnitsPerSecond.space);
        }

        [Serializable]
        public class Vector3andSpace
        {
            public Vector3 value;
            public Space space = Space.Self;
        }
    }
}
