/*
 * Every frame, places this object 10 units above and 10 units behind the player on z.
 */
using UnityEngine;

public class cameraFollowTest : MonoBehaviour
{
    public GameObject PlayerReference;
    void Start()
    {
    }

    void Update()
    {
        transform.position = PlayerReference.transform.position + new Vector3(0, 10, -10);
    }
}
