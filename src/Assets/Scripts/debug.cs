/*
 * Logs a message when it wakes, then loads the scene at build index 0 on Start.
 */
using UnityEngine;

public class debug : MonoBehaviour
{
    private void Awake()
    {
        Debug.Log("form initial Debug Awake");
    }
    private void Start()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }
}
