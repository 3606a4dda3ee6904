/*
 * Maps a value linearly between ranges: 5 in 0..10 becomes 50 in 0..100.
 */
using UnityEngine;

public static class MathExtensions
{
    public static float Remap(float value, float from1, float to1, float from2, float to2)
    {
        return (value - from1) * (to2 - from2) / (to1 - from1) + from2;
    }
}
