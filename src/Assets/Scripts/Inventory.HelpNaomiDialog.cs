/*
 * Presents Naomi's three-option dialog choices and her replies. Each DialogChoice_HelpNaomi_N
 * queues a choice node through NPCDialogRef with three mood sprites and player lines, tagged with
 * its DialogChoice_Scene value, then waits for the pick. The matching
 * DialogChoice_NPCResponse_HelpNaomi_N passes the chosen number and three reply lines to
 * DialogNPCResponseLogic, with DialogChoice_Scene.Nothing as the next scene. Two further methods
 * hide and show the dialog portrait and GUI.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    public void DialogChoice_HelpNaomi_2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true,
        NPCDialog.dialogChoice_SpriteType.Happy, "No worries at all!",
        NPCDialog.dialogChoice_SpriteType.Scared, "Hold on! Were you secretly photographing and spying on me?",
        NPCDialog.dialogChoice_SpriteType.Sad, "This is serious, Naomi. I might have to report you for spying!",
        Inventory.DialogChoice_Scene.HelpNaomi_2);
        // Called right after the choice is queued, so the node being waited on is this one.
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_HelpNaomi_2(int dialogChoiceNumber, int customChildPosition)
    {
        // The three replies are given in the same order as the options in
        // DialogChoice_HelpNaomi_2: happy, scared, sad. DialogNPCResponseLogic gets the chosen
        // number to select among them.
        string[] customDialogText = new string[] { "What a relief!", "I really wasn't! I swear, it was all about bird-watching for my blog.", "Please don't! I know it looks bad, but I can explain everything." };
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, customDialogText[0], customDialogText[1], customDialogText[2], Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_HelpNaomi_3()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true,
        NPCDialog.dialogChoice_SpriteType.Happy, "Of course!",
        NPCDialog.dialogChoice_SpriteType.Surprised, "Maybe...",
        NPCDialog.dialogChoice_SpriteType.Angry, "Can you stop this non-sense and tell me what is going on already?",
        Inventory.DialogChoice_Scene.HelpNaomi_3);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_HelpNaomi_3(int dialogChoiceNumber, int customChildPosition)
    {
        // Replies follow the option order of DialogChoice_HelpNaomi_3: happy, surprised, angry.
        string[] customDialogText = new string[] { "Great!", "Don't mislead me... I can see you.", "Please be patient!" };
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, customDialogText[0], customDialogText[1], customDialogText[2], Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_HelpNaomi_4()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true,
        NPCDialog.dialogChoice_SpriteType.Happy, "Never heard of it!",
        NPCDialog.dialogChoice_SpriteType.Surprised, "It sounds a bit familiar...",
        NPCDialog.dialogChoice_SpriteType.Angry, "Are we just going to pretend you didn't drop a box on my head?",
        Inventory.DialogChoice_Scene.HelpNaomi_4);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_HelpNaomi_4(int dialogChoiceNumber, int customChildPosition)
    {
        // The third reply carries inline red and shake tags for the dialog text display.
        string[] customDialogText = new string[] { "Let me explain!", "Maybe your memory isn't completely lost...", "<red><shake>I told you, I have to take utmost precautions!</shake></red>" };
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, customDialogText[0], customDialogText[1], customDialogText[2], Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_HelpNaomi_5()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true,
        NPCDialog.dialogChoice_SpriteType.Happy, "My lips are sealed!",
        NPCDialog.dialogChoice_SpriteType.Surprised, "I doubt it's that secret!",
        NPCDialog.dialogChoice_SpriteType.Angry, "I swear if you drop another box on me!",
        Inventory.DialogChoice_Scene.HelpNaomi_5);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_HelpNaomi_5(int dialogChoiceNumber, int customChildPosition)
    {
        // Replies follow the option order of DialogChoice_HelpNaomi_5.
        string[] customDialogText = new string[] { "Perfect!", "You'd be suprised!", "Who do you think I am?" };
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, customDialogText[0], customDialogText[1], customDialogText[2], Inventory.DialogChoice_Scene.Nothing);
    }

    /// <summary>
    /// Turns off the portrait, the dialog GUI and the player, quest and pet GUI together.
    /// </summary>
    public void HideDialogPortaitAndDialogGUI()
    {
        DialogPortrait_GameObjectReference.SetActive(false);
        DialogGUIForHidingDuringChickenDanceRef.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
    }

    /// <summary>
    /// Restores only the portrait and dialog GUI. The player, quest and pet GUI hidden by
    /// HideDialogPortaitAndDialogGUI stay off.
    /// </summary>
    public void UnHideDialogPortaitAndDialogGUI()
    {
        DialogPortrait_GameObjectReference.SetActive(true);
        DialogGUIForHidingDuringChickenDanceRef.SetActive(true);
    }
}
