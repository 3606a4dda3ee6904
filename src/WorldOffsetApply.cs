/*
 * Every LateUpdate, in the editor too, sets the local position to worldOffset minus the parent's
 * local position.
 */
using UnityEngine;


[ExecuteInEditMode]
public class WorldOffsetApply : MonoBehaviour
{
	public Vector3 worldOffset;
	
	public void LateUpdate()
	{
		transform.localPosition = worldOffset - transform.parent.transform.localPosition;
	}
}
