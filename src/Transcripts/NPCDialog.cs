/*
 * Unity component whose public fields are filled in the Inspector with one NPC's dialog content:
 * talk, unlockable and event text, a coin reward, four choice lines with sprite types, and four
 * portrait expressions. It declares no methods.
 */
using UnityEngine;

public class NPCDialog : MonoBehaviour
{
    /// <summary>
    /// Unity draws a header above the next field only, so this label sits above the first
    /// expression and the other three follow unlabeled.
    /// </summary>
    [Header("Chose Expression for Each Dialog Interaction")]
    public PortraitExpressions DialogPortraitExpression1;
    public PortraitExpressions DialogPortraitExpression2;
    public PortraitExpressions DialogPortraitExpression3;
    public PortraitExpressions DialogPortraitExpression4;

    [Header("Talk Dialog")]
    [Header("Dialog of [NPC NAME]")]
    [TextArea(3, 5)]
    public string DialogueText; //this will hold what the npc says when you talk with them.

    [Header("Unlock Dialog - (Optional)")]
    [Header("Extra Dialog of [NPC NAME] Unlocked After Future Event")]
    [TextArea(3, 5)]
    public string UnlockDialogue; //this holds Dialogue that changes based on the story progress
    public string unlockedDialogIDName;

    [Header("Event Dialog - (Optional)")]
    [Header("Dialog Used In Some Custom Events")]
    [TextArea(3, 5)]
    public string eventDialogue;

    [Header("Item Reward")]
    ///amount of coins given for reward
    public int rewardAmount;
    ///Text to show what other reward you get
    [TextArea(3, 5)]
    public string rewardText;
    /// <summary>
    /// Space(5) inserts five pixels of Inspector gap before each choice block.
    /// </summary>
    [Space(5)]
    [Header("Dialogue Choice #1")]
    public dialogChoice_SpriteType dialogChoice1_type = dialogChoice_SpriteType.Normal;
    [TextArea(3, 5)]
    public string dialogChoice1_Dialog;
    [Space(5)]
    [Header("Dialogue Choice #2")]
    public dialogChoice_SpriteType dialogChoice2_type = dialogChoice_SpriteType.Normal;
    [TextArea(3, 5)]
    public string dialogChoice2_Dialog;
    [Space(5)]
    [Header("Dialogue Choice #3")]
    public dialogChoice_SpriteType dialogChoice3_type = dialogChoice_SpriteType.Normal;
    [TextArea(3, 5)]
    public string dialogChoice3_Dialog;
    [Space(5)]
    [Header("Dialogue Choice #4")]
    public dialogChoice_SpriteType dialogChoice4_type = dialogChoice_SpriteType.Normal;
    [TextArea(3, 5)]
    public string dialogChoice4_Dialog;

    public enum PortraitExpressions
    {
        Normal,
        Angry,
        Scared,
        Happy,
        Sad,
        Surprised,
        Attracted,
        InLove,
        Infatuated,
        Wedding
    }

    /// <summary>
    /// Names and order match PortraitExpressions up to Infatuated, so casting through int maps
    /// those nine one-to-one; Wedding has no counterpart here.
    /// </summary>
    public enum dialogChoice_SpriteType
    {
        Normal,
        Angry,
        Scared,
        Happy,
        Sad,
        Surprised,
        Attracted,
        InLove,
        Infatuated,
    }
}
