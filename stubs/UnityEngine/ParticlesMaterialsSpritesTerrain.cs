// Stand-in for Unity members that the player and world scripts call and the core lacks: particle
// system loop and renderer flip, material arrays, a sprite's physics shape, terrain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class ParticleSystem
    {
        /// <summary>Unity's older shortcut to main.loop.</summary>
        public bool loop { get => settings.loop; set => settings.loop = value; }
    }

    public partial class ParticleSystemRenderer
    {
        public Vector3 flip { get; set; }
    }

    public partial class Material
    {
        public void SetVectorArray(string name, Vector4[] values) => props[name] = (Vector4[])values.Clone();
        public void SetFloatArray(string name, float[] values) => props[name] = (float[])values.Clone();
    }

    public partial class Sprite
    {
        /// <summary>The sprite's physics shape: without authored outlines, one shape around its rectangle.</summary>
        public int GetPhysicsShapeCount() => 1;

        public int GetPhysicsShape(int shapeIdx, List<Vector2> physicsShape)
        {
            if (shapeIdx != 0) throw new IndexOutOfRangeException("shapeIdx");
            physicsShape.Clear();
            var b = bounds;
            var offset = new Vector2(rect.width * 0.5f - pivot.x, rect.height * 0.5f - pivot.y) / pixelsPerUnit;
            physicsShape.Add(new Vector2(-b.extents.x, -b.extents.y) + offset);
            physicsShape.Add(new Vector2(-b.extents.x, b.extents.y) + offset);
            physicsShape.Add(new Vector2(b.extents.x, b.extents.y) + offset);
            physicsShape.Add(new Vector2(b.extents.x, -b.extents.y) + offset);
            return physicsShape.Count;
        }
    }

    /// <summary>A terrain in the scene (nothing is drawn).</summary>
    public partial class Terrain : Behaviour
    {
    }
}
