using UnityEngine;
using UnityEngine.UI.Extensions;
using UnityEngine.UI;
using MoreMountains.Tools;
using Random = UnityEngine.Random;
using UnityEngine.AI;
using FMODUnity;
using UnityEngine.UIElements;
using Pathfinding;
using System.Diagnostics.Tracing;
using IngameDebugConsole;
using TMPro;
using Pathfinding.Serialization.JsonFx;
using Newtonsoft.Json.Bson;
using UnityEngine.Events;
using FMOD.Studio;

using Cinemachine;
using static InventoryPart2;
using Convert = System.Convert;
using GameKit.Dependencies.Utilities;

using static Inventory;
using UnityEngine.UIElements.Collections;

using static System.Math;

using System;

using Steamworks;


using MoreMountains.Feedbacks;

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
