/*
 * An empty component that declares no fields, methods or behavior.
 */
using UnityEngine;

public class TargetFramerate : MonoBehaviour
{
}
