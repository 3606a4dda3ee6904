using UnityEngine;

public class ThisIsMyScript : MonoBehaviour 
{
	int counter = 0;
	public GameObject myObjectToSpawn;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Logs once on every rendered frame.
		Debug.Log("Position of my cube -> " +  gameObject.transform.position.ToString());

	}

	void FixedUpdate()
	{
		// Counts physics ticks since the component started.
		counter += 1;
	}	
}
