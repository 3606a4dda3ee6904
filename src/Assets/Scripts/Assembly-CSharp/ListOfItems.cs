/*
 * Empty MonoBehaviour component; it declares no fields or methods.
 */
using UnityEngine;

public class ListOfItems : MonoBehaviour
{
    
}
