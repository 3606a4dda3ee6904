// Stand-in for AutoMoveAndRotate of the Translucent Image package's demo (LeTai.Asset.TranslucentImage.Demo, after
// Unity's standard-assets utility): moves its transform by moveUnitsPerSecond.value every second, in its space.
using System;
using UnityEngine;

namespace LeTai.Asset.TranslucentImage.Demo
{
    public class AutoMoveAndRotate : MonoBehaviour
    {
        public Vector3andSpace moveUnitsPerSecond = new Vector3andSpace();

        private void Update()
        {
            transform.Translate(moveUnitsPerSecond.value * Time.deltaTime, moveUnitsPerSecond.space);
        }

        [Serializable]
        public class Vector3andSpace
        {
            public Vector3 value;
            public Space space = Space.Self;
        }
    }
}
