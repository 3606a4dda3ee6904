using TMPro;
using UnityEngine;

public class CranePrizeInfo : MonoBehaviour
{
    //0 square
    //1 circle
    //2 triangle
    //3 scratch ticket -  ONLY IN SHAPE PRIZE
    public int shape;//0 square, 1 circle, 2 triangle, 3 scratch ticket
    /// <summary>
    /// Shape picks the prize list in SpawnPrizes, which only assigns 0, 1 or 2.
    /// </summary>
    public string itemName = "";
    public int quantity = 1;

    void Start()
    {

    }
}
