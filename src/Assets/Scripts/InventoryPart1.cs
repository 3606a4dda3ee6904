using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;
using Random = UnityEngine.Random;
using Pathfinding;
using System.Diagnostics.Tracing;
using IngameDebugConsole;
using TMPro;
using Newtonsoft.Json.Bson;
using UnityEngine.Events;

using Convert = System.Convert;

using static Inventory;

using static System.Math;

using System;

using Steamworks;


using MoreMountains.Feedbacks;

/// <summary>
/// Start and Update are both empty, so this component does nothing at runtime beyond being attached
/// to its GameObject.
/// </summary>
public class InventoryPart1 : MonoBehaviour
{
    #region Start

    // Start is called before the first frame update
    void Start()
    {

    }

    #endregion




    // Update is called once per frame
    void Update()
    {
    }


}
