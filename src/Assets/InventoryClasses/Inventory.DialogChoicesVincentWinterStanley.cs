/*
 * Builds scripted dialog for several NPC cutscenes on the shared Inventory class and routes the
 * player's dialog choice back to the matching reply text. Each Dialog_ or CutsceneDialog_ method
 * queues portrait expressions, lines and actions on NPCDialogRef in call order. At each point
 * where the player must pick among three options, it calls a DialogChoice_ method, which adds a
 * choice action tagged with a DialogChoice_Scene value followed by a wait node.
 * GenerateDialogChoiceCode uses CurrentDialogChoiceScene to find, by reflection, the
 * DialogChoice_NPCResponse_ method named after that scene, and invokes it with the chosen number
 * and the node position after the current one. StartCutscene_AppleGemstoneFruitQuest0B stages the
 * first cutscene, and its completed flag stops it from running again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Pathfinding;
using KinematicCharacterController;
using VNEngine;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Read by GenerateDialogChoiceCode to choose which response method to invoke. Each enum value
    /// name must match the suffix of a public DialogChoice_NPCResponse_ method in this class;
    /// otherwise the lookup only logs a warning and no reply method runs.
    /// </summary>
    public DialogChoice_Scene CurrentDialogChoiceScene;


    /// <summary>
    /// Set to true the first time StartCutscene_AppleGemstoneFruitQuest0B runs. While it is true,
    /// later calls to that method skip all of their body.
    /// </summary>
    public bool completed_Cutscene_AppleGemstoneFruitQuest0B;
    /// <summary>
    /// Every line, portrait change, action and choice in this class is queued through this
    /// reference, so it must be assigned before any Dialog_, CutsceneDialog_ or DialogChoice_
    /// method runs.
    /// </summary>
    public NPCDialog NPCDialogRef;



    /// <summary>
    /// Inserted into the English greeting of Dialog_Vincent_PickupLine; the non-English version of
    /// that line leaves it out.
    /// </summary>
    public string PlayerName;


    /// <summary>
    /// Hidden at the start of the first cutscene.
    /// </summary>
    public GameObject playerTorchRef;

    /// <summary>
    /// Deactivated when the first cutscene begins, so the skip button is not shown during it.
    /// </summary>
    public GameObject SkipCutsceneButtonRef;






    #region Cutscene_01
    /// <summary>
    /// Sets up the first cutscene. It switches to dialog state, freezes NPCs and hides the skip
    /// button, torch and first pet. It then places the player at a fixed point facing rotation 0,
    /// and frees one NPC and sends it to a point beside the player, where dialog 50501 is
    /// triggered. Music and a screen fade come last. Because of the outer flag check, only the
    /// first call does anything.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest0B()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest0B == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            // Freezes NPCs before the single NPC below is re-enabled. With the calls in this
            // order, that one NPC ends up able to walk to its target while the others stay put.
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Relies on the player's first child carrying the SpriteRenderer. GetChild(0) throws
            // if the player has no children.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            playerTorchRef.transform.gameObject.SetActive(false);
            // Needed because GetChild(0) throws when the pets object has no children. With no pet
            // present, the hide step is skipped.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // Moves the player through the kinematic motor rather than the transform, so the
            // character controller's own position follows the move.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(202.54f, 5, 54.36f));

            // Turns the player to rotation 0 after the move, so the facing applies at the new
            // spot.
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            // Placed after the general freeze above so that this NPC is the one exception.
            MakeItSoNPCCanWalk("Vincent");
            // The target point (200.54, 5, 54.36) is 2 units lower on x than the player's spot
            // (202.54, 5, 54.36), which puts the NPC right beside the player.
            MakeNPCSwitchToZone("Vincent", "Town Zone", new Vector3(200.54f, 5, 54.36f), true,true,0,true, false);
            // Uses the same point as the zone switch, so the NPC walks to the spot it was placed
            // at. On arrival it opens dialog 50501 with the player.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Vincent", new Vector3(200.54f, 5, 54.36f), 50501);

            //Play song
            referenceAudioScript.PlaySong(53);

            RotateNPC("Vincent", 1);

            if (completed_Cutscene_AppleGemstoneFruitQuest0B == false)
            {
                completed_Cutscene_AppleGemstoneFruitQuest0B = true;
            }

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Queues the whole pickup-line conversation in order: two nervous lines, a turn toward the
    /// player, a greeting, the first choice, three lines asking for advice, the second choice, and
    /// a closing pair. Each choice call sits exactly where the player's pick must interrupt the
    /// flow. Lines queued after it come after that pause.
    /// </summary>
    public void Dialog_Vincent_PickupLine()
    {

        // Each portrait call is placed right before the line it should accompany; the same
        // expression is set again for every line.
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "<shake>Come on, Vincent, you can do this!</shake>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "<shake>Just be yourself, be confident...</shake>");

        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Vincent", true);

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Vincent");
        // English gets the shaking greeting that includes PlayerName. Other languages get a plain
        // line without the name or tags.
        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Vincent", "<shake>Oh! Uh, hi " + PlayerName + "! Didn't see you there!</shake>");
        } 
        else
        {

            NPCDialogRef.AddLineOfDialog("Vincent", "Oh! Uh, hi! Didn't see you there!");
        }


        // Placed after the greeting, so the player answers the nervous greeting before the request
        // for advice is queued.
        DialogChoice_Vincent_PickupLine0();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "Actually, I could use some advice...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "There's someone I've known for ages... Brianna. But I've never found the courage to ask her out.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "Do you know any good pickup lines or... anything?");

        // The second choice comes right after the question about pickup lines, so the player's
        // answer sits between the question and the closing lines.
        DialogChoice_Vincent_PickupLine1();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "<shake>*GULP*</shake> Okay, I think I'm ready to try!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Vincent");
        NPCDialogRef.AddLineOfDialog("Vincent", "...");

    }

    /// <summary>
    /// Adds a three-option choice tagged Vincent_PickupLine0, with each option paired with the
    /// sprite type listed before it. The wait node after it pauses the conversation for the pick.
    /// The tag later selects DialogChoice_NPCResponse_Vincent_PickupLine0.
    /// </summary>
    public void DialogChoice_Vincent_PickupLine0()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Vincent", true, NPCDialog.dialogChoice_SpriteType.Scared, "You seem a bit nervous. Everything okay?", NPCDialog.dialogChoice_SpriteType.Surprised, "Practicing a speech? You got this!", NPCDialog.dialogChoice_SpriteType.Angry, "You're not losing it, are you, Vincent?", DialogChoice_Scene.Vincent_PickupLine0);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// Passes the three replies in the same order as the options of the matching choice. The
    /// "nervous" option gets the first string, "practicing a speech" the second, and "losing it"
    /// the third. When GenerateDialogChoiceCode calls this, CustomChildPosition is the current node
    /// plus one.
    /// </summary>
    public void DialogChoice_NPCResponse_Vincent_PickupLine0(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "Yeah, just a bit jittery. It's a big step, you know?";
        string surprised = "Oh! Yeah, just trying to boost my confidence a bit.";
        string angry = "No, no, I'm fine! Just... working up some courage is all.";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, surprised, angry);

    }

    /// <summary>
    /// Same pattern as the first choice, tagged Vincent_PickupLine1, so its pick is routed to
    /// DialogChoice_NPCResponse_Vincent_PickupLine1.
    /// </summary>
    public void DialogChoice_Vincent_PickupLine1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Vincent", true, NPCDialog.dialogChoice_SpriteType.Scared, "Maybe just be yourself, Vincent. Genuine connections are made from heartfelt conversations.", NPCDialog.dialogChoice_SpriteType.Surprised, "Try this one, 'Are you a new chapter? Because every moment with you turns the page to something exciting.'", NPCDialog.dialogChoice_SpriteType.Happy, "How about simply saying, 'Your smile brightens my day more than the sunniest day on the farm.'", DialogChoice_Scene.Vincent_PickupLine1);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// Unlike the other response methods here, this one also passes its scene value to
    /// DialogNPCResponseLogic as an extra argument. The replies follow the option order: "be
    /// yourself", then the poetic line, then the smile line.
    /// </summary>
    public void DialogChoice_NPCResponse_Vincent_PickupLine1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "You're right. Maybe I should just speak from the heart. Thanks for the advice.";
        string surprised = "Hmm, that's kind of poetic! I'll give it a shot, thanks!";
        string angry = "That's really sweet. I think she'll like that. Thanks for helping me out!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, surprised, angry, DialogChoice_Scene.Vincent_PickupLine1);

    }

    /// <summary>
    /// Builds a choice tagged Vincent_PickupLine2 in the same format, with a wait node after it.
    /// </summary>
    public void DialogChoice_Vincent_PickupLine2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Vincent", true, NPCDialog.dialogChoice_SpriteType.Happy, "I wouldn't worry, Vincent. It sounded like just casual chit-chat to me.", NPCDialog.dialogChoice_SpriteType.Sad, "It did seem a bit flirtatious, but maybe it's not as serious as it looks.", NPCDialog.dialogChoice_SpriteType.Angry, "Yeah, it looked like they might be planning to meet up. But don't jump to conclusions yet!", DialogChoice_Scene.Vincent_PickupLine2);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// The three replies line up with the three options in order: casual chit-chat, a bit
    /// flirtatious, planning to meet up.
    /// </summary>
    public void DialogChoice_NPCResponse_Vincent_PickupLine2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "Phew, thanks. I might be overthinking this whole thing.";
        string surprised = "That stings a bit... I guess I should just talk to her about it.";
        string angry = "Oh man, this is tough. But you're right, I should find out more before getting upset.";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, surprised, angry);

    }

    /// <summary>
    /// Finds the response method for the current choice by name and invokes it. It walks each
    /// DialogChoice_Scene value until one equals CurrentDialogChoiceScene. It then builds the name
    /// DialogChoice_NPCResponse_ followed by that value and invokes that public instance method
    /// with the choice number and VNSceneManager.current_conversation.cur_node + 1. For example,
    /// Winter_VisitsFarm_2 with the current node at 7 calls
    /// DialogChoice_NPCResponse_Winter_VisitsFarm_2(choice, 8). If no value matches, nothing is
    /// invoked or logged.
    /// </summary>
    private void GenerateDialogChoiceCode(int dialogChoiceNumber)
    {

        // Loop through all Scenes in the Enum
        foreach (DialogChoice_Scene scene in Enum.GetValues(typeof(DialogChoice_Scene)))
        {
            // Get the name of the Scene
            string sceneName = scene.ToString();

            // Prepare the method name based on the Scene name
            string methodName = $"DialogChoice_NPCResponse_{sceneName}";

            // Check if CurrentDialogChoiceScene equals the current scene
            if (CurrentDialogChoiceScene.Equals(scene))
            {
                // Logs, as text, the direct if-statement that would call the same method, with the
                // enum and method names filled in. The log has no effect on the reflective call
                // below.
                Debug.Log($"if (CurrentDialogChoiceScene.Equals(DialogChoice_Scene.{sceneName}))\n{{\n    {methodName}(dialogChoiceNumber, VNSceneManager.current_conversation.cur_node + 1);\n}}");

                // Exceptions from the lookup or the invocation are caught and logged here, so they
                // do not propagate out of this method.
                try
                {
                    // Use reflection to get the method
                    var method = this.GetType().GetMethod(methodName,
                                                          System.Reflection.BindingFlags.Instance |
                                                          System.Reflection.BindingFlags.Public);

                    // GetMethod returns null when no public instance method has this exact name.
                    // If overloads share the name, it throws AmbiguousMatchException, which the
                    // catch below logs.
                    if (method != null)
                    {
                        // The target must accept exactly two int arguments. A different parameter
                        // list makes Invoke throw, and the catch below handles that.
                        Debug.Log("Invoking method: " + methodName);

                        // Prepare the parameters
                        object[] methodParameters = new object[] { dialogChoiceNumber, VNSceneManager.current_conversation.cur_node + 1 };

                        // Invoke the method
                        method.Invoke(this, methodParameters);
                    }
                    else
                    {
                        Debug.LogWarning($"Method {methodName} not found.");
                    }
                }
                catch (Exception e)
                {
                    // An exception thrown inside the invoked method arrives wrapped in a
                    // TargetInvocationException. The message logged is therefore the wrapper's
                    // text, not the inner error.
                    Debug.LogError($"Error invoking method {methodName}: {e.Message}");
                }
                // Stops after the first value equal to CurrentDialogChoiceScene, so at most one
                // method is invoked per call.
                return;
            }
        }
    }

    #endregion Cutscene_01
    #region Cutscene_02: Winter Visits Farm

    /// <summary>
    /// Choice tagged Winter_VisitsFarm_1. It is inserted right after the line about small ships and
    /// galleons, so the options answer that remark.
    /// </summary>
    public void DialogChoice_Winter_VisitsFarm_1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Winter", true, NPCDialog.dialogChoice_SpriteType.Surprised, "I'll navigate any sea, no matter how dangerous!", NPCDialog.dialogChoice_SpriteType.Angry, "Shallow waters are for those who fear the deep.", NPCDialog.dialogChoice_SpriteType.Happy, "Maybe you're right. I should stick to calmer waters.", DialogChoice_Scene.Winter_VisitsFarm_1);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// Queues the farm-visit conversation with three choice points and a gift of a cooking pot and
    /// recipe cards. Demo and full builds diverge after the gift: the demo ends early, and the full
    /// build queues extra cards, a question about the mines, the third choice and a final warning.
    /// </summary>
    public void Dialog_Winter_VisitsFarm_1()
    {
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Wow, you're back on your feet and full of energy!");
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Don't forget, I was the one who saved you back there...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Remember, small ships stick to shallow waters, only the galleons dare to sail the open sea.");

        // The first choice follows the ship remark. The line after it, about becoming a formidable
        // vessel, is what the second choice answers.
        DialogChoice_Winter_VisitsFarm_1();

        NPCDialogRef.AddLineOfDialog("Winter", "But worry not, in time, you'll become a formidable vessel.");

        DialogChoice_Winter_VisitsFarm_2();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "<red>And <wiggle>please</wiggle>, stay away from those treacherous mines!</red>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Maybe you'd be better off tending to your crops and enjoying your peaceful homestead...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "<bounce>I'm not really suited for these daring rescue missions...</bounce>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Here, take this Cooking Pot. It should keep you busy and safe at home...");
        // Queues the Cooking Pot action with an empty NPC name. The scratch-card actions below use
        // the same pattern.
        NPCDialogRef.AddNPCDialogAction("Cooking Pot", "", true);


        // In demo builds, one scratch-card action is queued here. Full builds instead queue three
        // in the else branch below.
        if (isDemo) NPCDialogRef.AddNPCDialogAction("Cooking Recipe Scratch Card 2", "", true);


        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "One of my servants damaged it. I don't need it anymore.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "...");

        if (isDemo)
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Winter");
            NPCDialogRef.AddLineOfDialog("Winter", "Oh, I almost forgot! You can't use it until the full version is out! <bounce>Hahaha!</bounce>");
            // Returning here means demo builds never queue the question about going back, the
            // third choice or the closing warning.
            return;
        }
        else
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Winter");
            NPCDialogRef.AddLineOfDialog("Winter", "Ah, yes! You're all set for this. Let the culinary journey begin!");
            // Queued three times, so the three card actions run one after another.
            NPCDialogRef.AddNPCDialogAction("Cooking Recipe Scratch Card 2", "", true);
            NPCDialogRef.AddNPCDialogAction("Cooking Recipe Scratch Card 2", "", true);
            NPCDialogRef.AddNPCDialogAction("Cooking Recipe Scratch Card 2", "", true);
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Winter");
            NPCDialogRef.AddLineOfDialog("Winter", "Go ahead, take these. They might be a bit worn, but they're still valuable. I'm sure you'll find them useful.");
        }

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Wait... You're not planning to go back in there, are you?");

        // Asked only in full builds, since the demo branch has already returned.
        DialogChoice_Winter_VisitsFarm_3();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Winter");
        NPCDialogRef.AddLineOfDialog("Winter", "Keep in mind, those mines are no place for inexperienced adventurers. It's safer to stick to the comfort of your stove...");

    }

    /// <summary>
    /// Replies are listed in the order of the options: "Oh really?" answers the first (any sea),
    /// "Grrr..." the second (shallow waters), and "Smart move!" the third (calmer waters). The
    /// arguments are matched by position, not by the local variable names.
    /// </summary>
    public void DialogChoice_NPCResponse_Winter_VisitsFarm_1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "Oh really?";
        string angry = "Grrr...";
        string surprised = "Smart move!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, angry, surprised);
    }

    /// <summary>
    /// Choice tagged Winter_VisitsFarm_2, offered right after the formidable-vessel line.
    /// </summary>
    public void DialogChoice_Winter_VisitsFarm_2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Winter", true, NPCDialog.dialogChoice_SpriteType.Surprised, "A formidable vessel needs a daring captain. That's me!", NPCDialog.dialogChoice_SpriteType.Angry, "In time? I am ready now to sail the high seas!", NPCDialog.dialogChoice_SpriteType.Happy, "I appreciate your concern, Winter. Safety first.", DialogChoice_Scene.Winter_VisitsFarm_2);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// In option order: "Huh?" for the daring captain, "No way!" for ready now, and "Good." for
    /// safety first.
    /// </summary>
    public void DialogChoice_NPCResponse_Winter_VisitsFarm_2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "Huh?";
        string angry = "No way!";
        string surprised = "Good.";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, angry, surprised);
    }

    /// <summary>
    /// Choice tagged Winter_VisitsFarm_3. Its third option is a plain "...", paired with the Normal
    /// sprite type.
    /// </summary>
    public void DialogChoice_Winter_VisitsFarm_3()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Winter", true, NPCDialog.dialogChoice_SpriteType.Angry, "You don't own me! I'll make my own decisions!", NPCDialog.dialogChoice_SpriteType.Happy, "I don't plan on it...", NPCDialog.dialogChoice_SpriteType.Normal, "...", DialogChoice_Scene.Winter_VisitsFarm_3);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// In option order: "You brat!" for the defiant answer, "Great!" for not planning to return,
    /// and "Hmmm..." for the silent option.
    /// </summary>
    public void DialogChoice_NPCResponse_Winter_VisitsFarm_3(int dialogChoiceNumber, int CustomChildPosition)
    {
        string kind = "You brat!";
        string angry = "Great!";
        string surprised = "Hmmm...";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, kind, angry, surprised);
    }
    #endregion Cutscene_02
    #region Cutscene_03 Stanley Losing Package
    /// <summary>
    /// Choice tagged Stanley_LostPackage_1, asking whether the player will help search.
    /// </summary>
    public void DialogChoice_Stanley_LostPackage_1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Stanley", true, NPCDialog.dialogChoice_SpriteType.Happy, "Absolutely, Stanley! Happy to help out.", NPCDialog.dialogChoice_SpriteType.Sad, "Sorry, but that's not really my problem.", NPCDialog.dialogChoice_SpriteType.Scared, "I need to think... This seems tricky.", DialogChoice_Scene.Stanley_LostPackage_1);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// Turns the NPC toward the player before any line is shown, then ends with the choice. Nothing
    /// is queued after the choice in this method.
    /// </summary>
    public void Dialog_Stanley_LostPackage_1()
    {
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Stanley", true);

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "<shake>Oh dear... Oh dear... Oh dear!</shake>");

        NPCDialogRef.AddLineOfDialog("Stanley", "I've misplaced an <shake><yellow>essential parcel!</yellow></shake> Any ideas on where it might be?");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "<shake><red>Blast it!</red></shake> I must have left it around Seedling Square. I need to backtrack my steps if I have any chance of finding it.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "<shake>Will you help me?!</shake>");

        DialogChoice_Stanley_LostPackage_1();

    }

    /// <summary>
    /// Replies follow the option order: the grateful line for agreeing, the shaking line for
    /// refusing, and the disappointed line for hesitating.
    /// </summary>
    public void DialogChoice_NPCResponse_Stanley_LostPackage_1(int dialogChoiceNumber, int customChildPosition)
    {

        string kind = "You're a true friend! I'm so grateful.";
        string scared = "<shake>Oh no... What am I going to do now?</shake>";
        string angry = "I was hoping for more help. This is a tough spot.";
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, kind, scared, angry);
    }

    /// <summary>
    /// Choice tagged Stanley_LostPackage_2, asking whether the player will deliver the package.
    /// </summary>
    public void DialogChoice_Stanley_LostPackage_2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Stanley", true, NPCDialog.dialogChoice_SpriteType.Happy, "No problem, Stanley! Always happy to lend a hand.", NPCDialog.dialogChoice_SpriteType.Sad, "I'll try, but I can't promise anything.", NPCDialog.dialogChoice_SpriteType.Scared, "Me? Deliver this? You've got to be kidding!", DialogChoice_Scene.Stanley_LostPackage_2);

        NPCDialogRef.WaitForChoiceNode(false);

    }

    /// <summary>
    /// Runs once the package is found. It thanks the player, explains the fear of the recipient,
    /// and ends with the delivery request choice.
    /// </summary>
    public void Dialog_Stanley_LostPackage_2()
    {
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Stanley", true);

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "Hooray! You located the <yellow><bounce>package!</bounce></yellow> I was beginning to panic.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "Gosh, if I made up any more reasons for this delay, Richard would have skewered me! He has quite the powerful connections let me tell you!");

        NPCDialogRef.AddLineOfDialog("Stanley", "Phew, that was a narrow escape! If I had been fired over this, I might have ended up a street entertainer. Can you picture me juggling turnips in the Seedling Square for loose change?");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Stanley");
        NPCDialogRef.AddLineOfDialog("Stanley", "Could you do me a massive favor and deliver this package for me?");

        NPCDialogRef.AddLineOfDialog("Stanley", "I'm fearful of Richard's fury and could do with some assistance. Also, I'll give you a free hug as a token of gratitude. <bounce>Deal?</bounce>");

        DialogChoice_Stanley_LostPackage_2();

    }

    /// <summary>
    /// Feeds two sets of replies. The first set goes to customChildPosition and the second to
    /// customChildPosition + 2. For example, with customChildPosition 5, the first set targets
    /// position 5 and the second position 7, and both receive the same dialogChoiceNumber.
    /// </summary>
    public void DialogChoice_NPCResponse_Stanley_LostPackage_2(int dialogChoiceNumber, int customChildPosition)
    {

        string kind = "You're a lifesaver! I owe you one.";
        string scared = "<shake>Oh, really? Well... I appreciate the effort.</shake>";
        string angry = "Come on, don't let me down! We go way back, remember?";
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, kind, scared, angry);

        kind = "<bounce>Thanks a ton! You're the best!</bounce>";
        scared = "Just give it your best shot, okay?";
        angry = "I'm counting on you - no backing out now!";
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition + 2, kind, scared, angry);
    }

    /// <summary>
    /// Night covers hours 22 through 24 and 0 through 5, inclusive. Hours 23, 0 and 5 give true;
    /// hours 6, 12 and 21 give false.
    /// </summary>
    public bool IsNightTime()
    {
        return (timeHour >= 22 && timeHour <= 24) || (timeHour >= 0 && timeHour <= 5);
    }

    /// <summary>
    /// The night check runs when the lines are queued, so the hour at that moment decides which
    /// opening line is added.
    /// </summary>
    public void CutsceneDialog_DeliveringPackageToRichard()
    {

        // Uses the "Rotate To 1" action rather than the toward-player action used in the other
        // scenes.
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Richard", true);

        if (IsNightTime())
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Richard");
            NPCDialogRef.AddLineOfDialog("Richard", "<shake><red>What's this? Delivering at night? You think you can just waltz in here whenever you please?</red></shake>");

        }
        else
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Richard");
            NPCDialogRef.AddLineOfDialog("Richard", "This isn't right. You're not Stanley the Mailman. What are you up to with my package?");

        }

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Richard");
        // The special animation action is queued between the portrait change and the demand line,
        // so it plays as that line is reached.
        NPCDialogRef.AddNPCDialogAction("NPC Special Animation Variation 1", "Richard", true);
        NPCDialogRef.AddLineOfDialog("Richard", "Explain yourself immediately! This better be good.");

        // Places the explanation choice between the demand and the final warning, so the warning
        // comes after the reply to the pick.
        DialogChoice_Stanley_LostPackage_3();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Richard");
        NPCDialogRef.AddLineOfDialog("Richard", "<shake>Don't ever come around here again with your excuses and tall tales!</shake>");

    }

    /// <summary>
    /// Choice tagged Stanley_LostPackage_3. It is raised by the package recipient, so it uses that
    /// NPC's name rather than the mailman's.
    /// </summary>
    public void DialogChoice_Stanley_LostPackage_3()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Richard", true, NPCDialog.dialogChoice_SpriteType.Surprised, "I'm just helping Stanley. He couldn't make it today, so I stepped in.", NPCDialog.dialogChoice_SpriteType.Angry, "Stanley lost it and left me to deal with your temper. Thanks a lot, Stanley!", NPCDialog.dialogChoice_SpriteType.Scared, "I thought this package looked suspicious, like it could be a bomb. Better safe than sorry, right?", DialogChoice_Scene.Stanley_LostPackage_3);
        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// Picks the reply text from the hour at the moment this method runs, not when the choice was
    /// queued. At hour 23 the night array is used; at hour 12 the day array. Indexes 0 to 2 follow
    /// the three options in order, and the third reply is the same in both arrays. The closing set
    /// from endGameResponses goes to customChildPosition + 2.
    /// </summary>
    public void DialogChoice_NPCResponse_Stanley_LostPackage_3(int dialogChoiceNumber, int customChildPosition)
    {
        string[] nightResponses = new string[]
        {
            "Helping Stanley? At night? That's hardly convincing!",
            "Stanley lost it? And left you to face me? The nerve of some people!",
            "You think this is a joke? A bomb threat? I won't tolerate this madness!"
        };

        string[] dayResponses = new string[]
        {
            "Stepping in for Stanley, huh? I suppose I should be grateful...",
            "You're covering for Stanley's mistake? That man is more trouble than he's worth.",
            "You think this is a joke? A bomb threat? I won't tolerate this madness!"
        };

        // Because the hour is read again here, a scene queued in daytime can still get the night
        // replies if the hour has reached 22 by the time the pick is handled.
        string[] timeBasedResponses = IsNightTime() ? nightResponses : dayResponses;
        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, timeBasedResponses[0], timeBasedResponses[1], timeBasedResponses[2]);

        string[] endGameResponses = new string[]
        {
            "I've had enough of this. Just leave the package and go.",
            "Well, the deed is done. Now leave, and tell Stanley he had sleep with one eye open!",
            "Enough! I'm having you banned from this property!"
        };

        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition + 2, endGameResponses[0], endGameResponses[1], endGameResponses[2]);
    }

    #endregion Cutscene_03
    #region Cutscene_04
    /// <summary>
    /// Queues the scene at the bridge. The NPC turns toward the player and asks for help, the first
    /// choice is offered, then the release animation and a thank-you line. The second choice
    /// follows, and the scene closes with an invitation and a goodbye.
    /// </summary>
    public void CutsceneDialog_HelpNaomiWithFoot()
    {

        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Naomi", true);
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "Oh no! I'm stuck; my foot's wedged in the bridge. Could you help me, please?");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "<shake>Is someone out there? I could really use some assistance here!</shake>");

        DialogChoice_HelpNaomi_1();

        // Queued after the first choice, so the release animation plays only once the player has
        // answered the plea.
        NPCDialogRef.AddNPCDialogAction("Naomi Foot Released Animation", "Naomi", true);
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "<bounce>Thank you so much! I'm free and feeling much better, all thanks to you!</bounce>");

        DialogChoice_HelpNaomi_2();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "Okay... Okay... I'm sorry for being sneaky. There's a mystery I'm trying to solve, and I think you might be the key to it.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "Meet me at the Granary tonight! It's about something important and top secret!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Naomi");
        NPCDialogRef.AddLineOfDialog("Naomi", "I should get going now. I'll see ya later <green><bounce>alligator!</bounce></green>");

    }

    /// <summary>
    /// Choice tagged HelpNaomi_1, with three reassuring options that differ only in tone and sprite
    /// type.
    /// </summary>
    public void DialogChoice_HelpNaomi_1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true, NPCDialog.dialogChoice_SpriteType.Happy, "Fear not, my friend! I'll have you free in a jiffy.", NPCDialog.dialogChoice_SpriteType.Surprised, "Well, this is an unexpected twist! Hold tight; rescue is on the way.", NPCDialog.dialogChoice_SpriteType.Sad, "Oh, the irony of a spy needing help! Don't worry, I've got your back.", DialogChoice_Scene.HelpNaomi_1);

        NPCDialogRef.WaitForChoiceNode(false);
    }



    /// <summary>
    /// The three replies are passed by index in option order: 0 for "free in a jiffy", 1 for
    /// "unexpected twist", and 2 for "the irony of a spy".
    /// </summary>
    public void DialogChoice_NPCResponse_HelpNaomi_1(int dialogChoiceNumber, int customChildPosition)
    {

        string[] testObjects = new string[]
        {
            "You're a hero! I thought I'd be stuck here forever.",
            "Your help means a lot. I'll take more care in the future.",
            "No tricks, I assure you. I'm truly thankful for your help.",
        };

        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, testObjects[0], testObjects[1], testObjects[2]);
    }
    #endregion Cutscene_04
}
