using UnityEngine;
using UnityEngine.UI; //for custom UI
using TMPro; //for TextMeshProUGUI

public class PlayerControl : MonoBehaviour  {
    //MOVEMENT FOR PLATFORMER, CAN ADAPT BY CHANGING GRAVITY AND HAVING X OR Z MOVEMENT
    float movementSpeed = 1;
    float maxMovementSpeed = 5;
    float x;
    float z;
    //FPS COUNTER
    int m_frameCounter = 0;
    float m_timeCounter = 0.0f;
    float m_lastFramerate = 0.0f;
    public float m_refreshTime = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The deltaTime scaling gives 1 unit per second at full input whatever the frame rate.
        // Translate works in local space, so movement follows the object's own x and z axes.
        x = Input.GetAxis("Horizontal") * movementSpeed * Time.deltaTime;
        z = Input.GetAxis("Vertical") * movementSpeed * Time.deltaTime;
        transform.Translate(x,0,z);
    }
}
