/*
 * Holds static game-wide event delegates and two state values that any script can read. It also
 * loads a text resource and splits it line by line into string arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class GameUtility
{
    public static Action OnReturnToTitleScreen { get; set; }
    public static Action<int> OnChangeGameState { get; set; }
    public static Action OnPause { get; set; }
    public static Action OnUnpause { get; set; }
    public static Action OnStartCutscene { get; set; }
    public static Action<bool> OnChangeBackpackStatus { get; set; }

    public static int GameState { get; private set; }
    public static GlobalState GlobalState { get; private set; }
    public static void ChangeState(GlobalState state)
    {
        GlobalState = state;
    }
    public static void SetGameState(int state)
    {
        // Listeners run before GameState is assigned, so during the callback GameState still holds
        // the previous value.
        OnChangeGameState?.Invoke(state);
        GameState = state;
    }

    public static List<string[]> getData(string path, string splitStr = ", ")
    {
        // Only the empty string is rejected here.
        if (path == "")
        {
            throw new Exception("should be pass csv path.");
        }

        List<string[]> result = new List<string[]>();
        // The path is a Resources path.
        StringReader reader = new StringReader((Resources.Load(path) as TextAsset).text);
        while (reader.Peek() != -1)
        {
            string line = reader.ReadLine();
            // Example: the line "a, b, , c" with the default separator splits into "a", "b", "",
            // "c", and dropping empty entries leaves three values.
            string[] values = line.Split(new string[] { splitStr }, StringSplitOptions.RemoveEmptyEntries);
            result.Add(values);
        }

        return result;
    }
}
