using UnityEngine;

public class SetLanguageButton : MonoBehaviour
{

    Inventory inv;

    public int LanguageInt;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void SetLanguageBasedOnChildPos()
    {
        // inv is assigned in Start, so it is null before then.
        inv.SetLanguageBasedOnChildPos(LanguageInt);
    }
}
