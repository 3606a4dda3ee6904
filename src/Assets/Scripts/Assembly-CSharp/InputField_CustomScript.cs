/*
 * Copies whether an input field is being typed in onto the Inventory found by tag in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputField_CustomScript : MonoBehaviour
{
	private void Awake()
	{
		this.inv = GameObject.FindWithTag("Inventory").GetComponent<Inventory>();
	}

	public void Changed(bool typing)
	{
		this.inv.isTyping = typing;
	}

	public Inventory inv;
}
