using UnityEngine;

/// <summary>
/// Set per prefab in the Inspector. The default 0 marks a log section, not the bomb.
/// </summary>
public class ChopperSectionInfo : MonoBehaviour
{
    public int ChopperType = 0; // 0 - 3 = log sections (their colours), 4 = the bomb at the top of the log
}
