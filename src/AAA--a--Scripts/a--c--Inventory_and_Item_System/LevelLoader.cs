/*
 * Starts an asynchronous load of scene index 1 once when the object starts. A coroutine then waits
 * until that load reports done. A separate method reads a per-save JSON file of global settings
 * and switches the screen between windowed and exclusive full-screen mode to match it.
 */
using System.Collections;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{
    public GameObject loadingScreen;
    public Slider slider;
    public TextMeshProUGUI progressText;

    bool loaded = false;
    private void Start()
    {
        // The loaded flag makes sure Start begins the scene load only once.
        if (!loaded)
        {
            loaded = true;
            LoadLevel(1);
        }
    }

    public void DoLoadGlobalGameInformationAcrossEntireGameOnTitleScreen(string saveFileNumber = "0")
    {
        SavedGameData data = GameObject.Find("System").GetComponentInChildren<SavedGameData>();
        // The path joins persistentDataPath, a prefix from SavedGameData, a fixed name and the
        // save number; save "0" ends in "_0.json". If the file is missing or empty, or the parse
        // gives null, the screen mode is left unchanged.
        string path = Application.persistentDataPath + data.return_stringPath_Start() + "GlobalGameInformationAcrossEntireGameOnTitleScreen_" + saveFileNumber + ".json";
        if (File.Exists(path))
        {
            string dataToLoad = File.ReadAllText(path);
            if (dataToLoad != null && dataToLoad.Length > 0)
            {
                GlobalGameInformationAcrossEntireGameOnTitleScreen data2;
                data2 = JsonUtility.FromJson<GlobalGameInformationAcrossEntireGameOnTitleScreen>(dataToLoad);

                if (data2 != null)
                {
                    if (data2.windowedMode)
                    {
                        // The mode is assigned only when it differs from the current one, which
                        // avoids needless display mode switches.
                        if (!Screen.fullScreenMode.Equals(FullScreenMode.Windowed))
                        {
                            Screen.fullScreenMode = FullScreenMode.Windowed;
                        }
                    }
                    else
                    {
                        if (!Screen.fullScreenMode.Equals(FullScreenMode.ExclusiveFullScreen))
                        {
                            Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
                        }
                    }
                }
            }
        }
    }

    public void LoadLevel(int sceneIndex)
    {
        StartCoroutine(LoadAsynchronously(sceneIndex));
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

        // Yields one frame at a time until the load finishes; no progress is reported anywhere.
        while (!operation.isDone)
        {
            yield return null;
        }
    }
}
