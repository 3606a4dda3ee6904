/*
 * Two fixed pools of lines, each read by its own method that returns one entry at random.
 * Random.Range with int arguments excludes the upper bound, so the index runs from 0 to Length -
 * 1.
 */
using UnityEngine;

// Lines that pop up for Munger while playing catch: one picked at random each time.
public static class AirBalloonDialog
{
    private static readonly string[] mungerExcitementExpressions =
    {
        "Woof! Woof!",
        "*Happy barking*",
        "*Tail wagging intensifies*",
        "Arf! Again! Again!",
        "*Munger is very proud of that catch*",
    };

    /// <summary>
    /// Falling off the map draws from this smaller pool of three lines.
    /// </summary>
    private static readonly string[] funnyMapFellDialogues =
    {
        "*Munger fell off the map... and came right back!*",
        "Arf?! *Munger looks around, confused*",
        "*Munger shakes it off like nothing happened*",
    };

    public static string MungerExcitementExpressions()
    {
        return mungerExcitementExpressions[Random.Range(0, mungerExcitementExpressions.Length)];
    }

    public static string FunnyMapFellDialogues()
    {
        return funnyMapFellDialogues[Random.Range(0, funnyMapFellDialogues.Length)];
    }
}
