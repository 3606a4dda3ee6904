/*
 * Points inv.creaturesInSceneReference at the "CreaturesInScene"-tagged child of the current zone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;

public partial class SavedGameData : MonoBehaviour
{
    private void SetCreaturesInSceneReference()
    {
        foreach (Transform tr in inv.Current_ZoneReference.transform)
        {
           // Only direct children are checked; with several matches the last wins, and with none
           // the old reference stays.
           if(tr.tag == "CreaturesInScene")
            {
                inv.creaturesInSceneReference = tr.gameObject;
                
            }
        }
       

    }
   
}
