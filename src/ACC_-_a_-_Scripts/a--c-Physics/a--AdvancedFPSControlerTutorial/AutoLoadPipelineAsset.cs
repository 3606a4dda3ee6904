/*
 * An empty component marked ExecuteAlways; it defines no behaviour in either mode.
 */
using UnityEngine;

[ExecuteAlways]
public class AutoLoadPipelineAsset : MonoBehaviour
{
}
