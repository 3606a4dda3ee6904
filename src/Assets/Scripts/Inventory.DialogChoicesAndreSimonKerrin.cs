/*
 * Builds scripted NPC conversations by queueing steps, in order, on the shared NPCDialogRef:
 * facing changes, portrait expressions, spoken lines, item-named actions and three-option choices.
 * Each conversation method calls its DialogChoice_ helper at the exact point the question should
 * appear, and that helper queues a "Dialog Choice" action tagged with a DialogChoice_Scene value,
 * followed by WaitForChoiceNode. Each DialogChoice_NPCResponse_ method takes the chosen option
 * number and hands three reply strings, in the same order as the options, to
 * DialogNPCResponseLogic. When TRRef.isEnglish() is false, the player's name is left out of the
 * guarded lines. The final method stages a one-time cutscene, using a flag to block repeats.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Guard for StartCutscene_AppleGemstoneFruitQuest0. It starts false, is set to true once the
    /// cutscene has been staged, and from then on further calls do nothing.
    /// </summary>
    public bool completed_Cutscene_AppleGemstoneFruitQuest0;
    //Choice 1
    public void Dialog_Andre_Collect5Slime()
    {
        // The four facing actions are queued before any line, so the NPCs turn before the first
        // speech box. They pass empty option texts and DialogChoice_Scene.Nothing because they are
        // not choices.
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Penelope", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Camellia", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Rotate To 1", "Andre", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        // An expression is queued just before the line it belongs to, so each speaker's portrait
        // is set before their text is shown. Reordering these calls would show a line with the
        // previous expression.
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Penelope");
        NPCDialogRef.AddLineOfDialog("Penelope", "Oh no, my poor plant seems to be wilting...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "How odd... You've been following my care tips to the letter.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Andre");
        NPCDialogRef.AddLineOfDialog("Andre", "A tricky case indeed. I'm a doctor, not a botanist, but I may have a peculiar solution for you, Penelope.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Andre");
        // The angle-bracket tags in the text are inline markup read by the dialog display, not
        // part of the spoken words.
        NPCDialogRef.AddLineOfDialog("Andre", "Did you know that <green><bounce>slime</bounce></green> can work wonders for plants? It's like a superfood for your garden!");
        // Unlike the lines guarded by isEnglish, this line adds PlayerName for every language.
        NPCDialogRef.AddLineOfDialog("Andre", PlayerName + ", would you mind helping Penelope out by collecting 5 slimes? It could be the perfect fix!");
        // The choice is queued between the request and the reply, so the lines queued after this
        // call come after the player has picked an option.
        DialogChoice_Andre_Collect5Slime_1();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Penelope");
        // For English text the player's name and a wiggle tag are added. Other languages get a
        // plain sentence without the name, as in every isEnglish branch in this file.
        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Penelope", "Oh, " + PlayerName + ", I would be so thankful! I'd go myself, but I'm a bit <wiggle>squeamish</wiggle> around those slimes!");
        }
        else
        {
            NPCDialogRef.AddLineOfDialog("Penelope", "Oh, I would be so thankful! I'd go myself, but I'm a bit squeamish around those slimes!");
        }
    }

    public void DialogChoice_Andre_Collect5Slime_1()
    {
        // Argument layout used by every choice in this file: action name, NPC, a flag, then three
        // (sprite type, option text) pairs for options 1 to 3, then the scene tag. The tag
        // Andre_Collect5Slime_1 marks this choice, where plain actions pass Nothing.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Andre", true, NPCDialog.dialogChoice_SpriteType.Happy, "Of course! Anything for a friend!", NPCDialog.dialogChoice_SpriteType.Surprised, "Time to get my slime-hunting gear on!", NPCDialog.dialogChoice_SpriteType.Sad, "Alright, but only because it's important...", Inventory.DialogChoice_Scene.Andre_Collect5Slime_1);

        // Every choice helper queues WaitForChoiceNode right after its choice action, so the
        // conversation pauses on the options instead of running on to the next queued line.
        NPCDialogRef.WaitForChoiceNode();
    }

    /// <summary>
    /// dialogChoiceNumber picks among the three replies below, and CustomChildPosition is passed
    /// through unchanged. Reply 1 pairs with option 1 in DialogChoice_Andre_Collect5Slime_1, and so
    /// on.
    /// </summary>
    public void DialogChoice_NPCResponse_Andre_Collect5Slime_1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "That's the spirit! Thanks a bunch!";
        string responseOption2 = "Ah, a brave adventurer! Good luck out there!";
        string responseOption3;
        // Only the third reply depends on the language. It adds PlayerName in English and ends
        // without a name otherwise.
        if (TRRef.isEnglish())
        {
            responseOption3 = "Every bit helps, even if reluctantly. Thanks, " + PlayerName + ".";
        }
        else
        {
            responseOption3 = "Every bit helps, even if reluctantly. Thanks.";
        }
        // Passing DialogChoice_Scene.Nothing as the last argument, as every response method here
        // does, means no further tagged choice follows the reply.
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    //Choice 2
    public void Dialog_Simon_FavoriteFlavor()
    {
        // Unlike the other conversations, no facing actions are queued first. The exchange starts
        // directly with an expression and a line.
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Simon");
        NPCDialogRef.AddLineOfDialog("Simon", "Bravo! With ingredients of this caliber, my culinary creations will be nothing short of <bounce>spectacular</bounce>!");
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Simon");
        NPCDialogRef.AddLineOfDialog("Simon", "By the way, what's your flavor preference? I'm always curious about the tastes of my patrons.");
        // The flavour question sits between the question line and the thank-you line, so the gift
        // lines wait until an option has been picked.
        DialogChoice_Simon_FavoriteFlavor();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Simon");
        NPCDialogRef.AddLineOfDialog("Simon", "In appreciation of your help, please savor this dish from my latest gourmet experiments.");
        // An action named after an item is queued right after the line that offers it, with no NPC
        // options, so it runs once that line has been shown.
        NPCDialogRef.AddNPCDialogAction("Escargots a la Bourguignonne", "Simon", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddLineOfDialog("Simon", "And, since I've heard about your ongoing collection, accept this rare gem as a token of my gratitude.");
        // Two item-named actions are queued back to back after a single line, so they run in
        // sequence with no dialog between them.
        NPCDialogRef.AddNPCDialogAction("Lemon Tree Sapling", "Simon", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Lemon Gemstone", "Simon", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_Simon_FavoriteFlavor()
    {
        // All three options use the Happy sprite type, so the icon is the same whichever flavour
        // the player picks.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Simon", true, NPCDialog.dialogChoice_SpriteType.Happy, "I've got a sweet tooth.", NPCDialog.dialogChoice_SpriteType.Happy, "Definitely a fan of salty flavors.", NPCDialog.dialogChoice_SpriteType.Happy, "I enjoy a good sour tang.", Inventory.DialogChoice_Scene.Simon_FavoriteFlavor);

        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_Simon_FavoriteFlavor(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "Sweet? A classic choice for many delightful desserts!";
        string responseOption2 = "Ah, salty. Perfect for savory, heartwarming meals.";
        string responseOption3 = "Sour? An adventurous palate! Excellent for exotic dishes.";
        // Replies 1 to 3 match the sweet, salty and sour options in that order.
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    //Choice 3
    public void Dialog_RufusRoseRoger1()
    {
        // All three NPCs are turned toward the player before the first line.
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Rose", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Roger", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Rufus", "Hey " + PlayerName + ", good to see you!");
        }else
        {
            NPCDialogRef.AddLineOfDialog("Rufus", "Hey, good to see you!");
        }

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rose");
        NPCDialogRef.AddLineOfDialog("Rose", "How are you finding life on the farm?");

        // The first question (Rufus's choice) follows Rose's line, and the second (Roger's choice)
        // follows Roger's line at 121. Each waits for its own answer before the next line.
        DialogChoice_RufusRoseRoger1();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Roger");
        NPCDialogRef.AddLineOfDialog("Roger", "Everything going smoothly on your end?");

        DialogChoice_RufusRoseRoger2();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", "Roger, remember we talked about fixing up those old buildings?");
        NPCDialogRef.AddLineOfDialog("Rufus", "It's a big project, but it'll be worth it!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Roger");
        NPCDialogRef.AddLineOfDialog("Roger", "Yes, it's definitely doable with the right resources!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Rose");
        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Rose", "That means " + PlayerName + " will need to gather lots of materials.");
        }else
        {
            NPCDialogRef.AddLineOfDialog("Rose", "That means they will need to gather lots of materials.");
        }
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Roger");
        NPCDialogRef.AddLineOfDialog("Roger", "And don't forget about the funds too!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", "Heh, sounds like a plan.");

        // Two extra lines are queued only when the demo flag is set. Otherwise the scene moves
        // straight to the shipping bin check.
        if (isDemo)
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus");
            NPCDialogRef.AddLineOfDialog("Rufus", "Wait up, Roger! That's something for the full version...");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Roger");
            NPCDialogRef.AddLineOfDialog("Roger", "Rufus, no fourth wall breaking here! Let's keep on track.");
        }

        // ShippingBinRepaired selects one of two branches. The repaired branch gives three
        // interior blueprint actions. The other branch plays a question-mark reaction and gives
        // only the firewood and poker blueprints.
        if (ShippingBinRepaired)
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
            // The exclamation reaction is queued after Rufus's expression and before his line, so
            // it plays before he speaks.
            NPCDialogRef.AddNPCDialogAction("Reaction Exclamation Mark Specific NPC", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddLineOfDialog("Rufus", "Oh, you fixed the <yellow>shipping bin!</yellow> Great job!");
            NPCDialogRef.AddLineOfDialog("Rufus", "I brought some old furniture over. Better than tossing it, right?");
            // Blueprint actions pass an empty NPC name, unlike the speaker-bound actions above.
            NPCDialogRef.AddNPCDialogAction("Waffle Maker Interior Blueprint", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddNPCDialogAction("Firewood Pile Interior Blueprint", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddNPCDialogAction("Fireplace Pokers Interior Blueprint", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Roger");
            NPCDialogRef.AddLineOfDialog("Roger", "The <yellow>Shipping Bin</yellow> is back! Nice going!");
        }
        else
        {
            NPCDialogRef.AddNPCDialogAction("Reaction Question Mark Specific NPC", "Roger", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Roger");
            NPCDialogRef.AddLineOfDialog("Roger", "Still no fix on that <orange>Shipping Bin</orange>?");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Rufus");
            NPCDialogRef.AddLineOfDialog("Rufus", "You haven't got around to the shipping bin yet?");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
            NPCDialogRef.AddLineOfDialog("Rufus", "No worries. I've brought some old furniture anyway.");
            NPCDialogRef.AddNPCDialogAction("Firewood Pile Interior Blueprint", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddNPCDialogAction("Fireplace Pokers Interior Blueprint", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

        }
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Roger");
        // FarmName is added for every language, unlike PlayerName, which this method guards with
        // isEnglish.
        NPCDialogRef.AddLineOfDialog("Roger", "With your efforts, " + FarmName + " will be thriving in no time!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", "Just keep at it. Farming's all about perseverance and smarts.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", "And hey, don't forget the essentials: checklists, pet care, chimney cleaning, being neighborly, staying hydrated...");
        // otherGender is checked first, so it takes priority over the gender string. For example,
        // otherGender true with gender "Male" still takes this Rose branch. Only an exact,
        // case-sensitive "Male" reaches the Roger branch, and any other string falls to the last
        // branch.
        if (playerStatsReference.otherGender)
        {
            NPCDialogRef.AddLineOfDialog("Rufus", "And remember... <shake>*Interrupted by Rose*</shake>");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rose");
            NPCDialogRef.AddLineOfDialog("Rose", "Easy there, Rufus! You're overwhelming them. They're doing great!");
        }
        else if (playerStatsReference.gender.Equals("Male"))
        {
            NPCDialogRef.AddLineOfDialog("Rufus", "And don't forget... <shake>*Interrupted by Roger*</shake>");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Roger");
            NPCDialogRef.AddLineOfDialog("Roger", "Relax, Rufus! He's got this under control.");
        }
        else
        {
            NPCDialogRef.AddLineOfDialog("Rufus", "And remember... <shake>*Interrupted by Rose*</shake>");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rose");
            NPCDialogRef.AddLineOfDialog("Rose", "Rufus, take a breath! She's doing just fine.");
        }


        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Roger");
        NPCDialogRef.AddLineOfDialog("Roger", "Anyway, I should get back. Lots to do!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", "Yep, I'm off too. Catch you later!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Rose");
        if (TRRef.isEnglish())
        {
            NPCDialogRef.AddLineOfDialog("Rose", "I need to check on my casserole! Great work, " + PlayerName + ", keep it up!");
        }
        else
        {
            NPCDialogRef.AddLineOfDialog("Rose", "I need to check on my casserole! Great work, keep it up!");
        }
    }

    public void DialogChoice_RufusRoseRoger1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Happy, "Loving it! There's nothing like life on the farm.", NPCDialog.dialogChoice_SpriteType.Surprised, "It's a whole new world for me, but I'm learning something new every day!", NPCDialog.dialogChoice_SpriteType.Sad, "Honestly, it's been quite challenging. I didn't expect it to be this hard.", Inventory.DialogChoice_Scene.RufusRoseRoger1);

        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_RufusRoseRoger1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "Glad to hear that! There's nothing more rewarding than farm life.";
        string responseOption2 = "It's all about getting your hands dirty and learning as you go. Keep at it!";
        string responseOption3 = "Every farmer starts somewhere. Remember, the best crops come from the toughest soil!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_RufusRoseRoger2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Roger", true, NPCDialog.dialogChoice_SpriteType.Happy, "Things are shaping up nicely! Each day brings something new.", NPCDialog.dialogChoice_SpriteType.Surprised, "To be honest, it's been up and down. Farming's full of surprises!", NPCDialog.dialogChoice_SpriteType.Sad, "It's a bit overwhelming. Any tips would be greatly appreciated.", Inventory.DialogChoice_Scene.RufusRoseRoger2);

        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_RufusRoseRoger2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "That's the spirit! A farm is always full of surprises and opportunities.";
        string responseOption2 = "Farming is like the weather - unpredictable but always fascinating.";
        string responseOption3 = "I understand it can be a lot. Come by my shop sometime, and I'll share some tips.";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    //Choice 4
    public void DialogChoice_GiftedBabyChick()
    {
        // This choice is tagged GiftedBabyChick. No method in this file queues it; it is only
        // defined here with its response method.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Rose", true, NPCDialog.dialogChoice_SpriteType.Happy, "This is amazing! Thank you so much, Rose and Rufus! I'll take great care of it.", NPCDialog.dialogChoice_SpriteType.Surprised, "Oh, I was kind of hoping for a cow... But a chick is wonderful too!", NPCDialog.dialogChoice_SpriteType.Sad, "I'm not sure I'm ready for this... A chick seems like a lot to handle.", Inventory.DialogChoice_Scene.GiftedBabyChick);

        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_GiftedBabyChick(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "It's our pleasure! We know you'll be a fantastic caretaker for this little one.";
        string responseOption2 = "A cow's a big responsibility for a beginner, but you'll get there. This chick's a good start!";
        string responseOption3 = "Don't worry, everyone feels that way at first. You'll do great, and we're here to help!";
        // Replies follow the option order: grateful, hoping for a cow, unsure.
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }
    //Choice 5
    public void Dialog_KerrinGivesYouAMilker()
    {
        NPCDialogRef.AddNPCDialogAction("Reaction Exclamation Mark Specific NPC", "Kerrin", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        // The longer greeting, with a facing change, plays only when currentZoneNumber is not 210
        // and ReturnTrueIf_FestivalToday_AndInFestivalArea returns false. In zone 210, or whenever
        // that check returns true, only the short calf line plays.
        if(currentZoneNumber != 210 && ReturnTrueIf_FestivalToday_AndInFestivalArea() == false)
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Kerrin");
            NPCDialogRef.AddLineOfDialog("Kerrin", "Is that a new calf I see? Amazing!");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Kerrin");
            NPCDialogRef.AddLineOfDialog("Kerrin", "Incredible! The aura of magic here is wonderful. I never thought I'd run into you in such a mystical place!");

            // The facing action comes between two Kerrin lines, so the NPC turns partway through
            // the greeting.
            NPCDialogRef.AddNPCDialogAction("Rotate To 0", "Kerrin", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Kerrin");
            NPCDialogRef.AddLineOfDialog("Kerrin", "Looks like your farming endeavors are flourishing, aren't they?");
        }
        else
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Kerrin");
            NPCDialogRef.AddLineOfDialog("Kerrin", "Ah, you've got yourself a calf! Stepping up your farming game, I see?");
        }
        // Both of Kerrin's questions split the conversation. The first comes before the cow line,
        // and the second, at 303, comes after the milk question.
        DialogChoice_KerrinGivesYouAMilker1();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Kerrin");
        NPCDialogRef.AddLineOfDialog("Kerrin", "<rainb><bounce>Cows, such noble creatures!</bounce></rainb> They require love, care, and maybe a bit of racing spirit! Ever thought of entering cow races?");
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Kerrin");
        NPCDialogRef.AddLineOfDialog("Kerrin", "Here, take this. It'll come in handy!");
        // The Milker action has an empty NPC name and follows the line that hands it over.
        NPCDialogRef.AddNPCDialogAction("Milker", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Kerrin");
        NPCDialogRef.AddLineOfDialog("Kerrin", "By the way, what's your favorite milk flavor? I'm a bit curious.");
        DialogChoice_KerrinGivesYouAMilker2();
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Kerrin");
        NPCDialogRef.AddLineOfDialog("Kerrin", "Good luck with your farming ventures!");
    }

    public void DialogChoice_KerrinGivesYouAMilker1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Kerrin", true, NPCDialog.dialogChoice_SpriteType.Happy, "Absolutely, I can't wait to start!", NPCDialog.dialogChoice_SpriteType.Surprised, "Born for this! Farming's in my blood.", NPCDialog.dialogChoice_SpriteType.Sad, "Honestly, I'm more into the final product than the process...", Inventory.DialogChoice_Scene.KerrinGivesYouAMilker1);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_KerrinGivesYouAMilker1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "That's the enthusiasm I like to see!";
        string responseOption2 = "Well then, you're in for a treat with farming life!";
        string responseOption3 = "Ah, well, sometimes the journey's as rewarding as the destination. You might find joy in it yet!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    public void DialogChoice_KerrinGivesYouAMilker2()
    {
        // Option 1 uses the InLove sprite type, the only choice in this file that does.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Kerrin", true, NPCDialog.dialogChoice_SpriteType.InLove, "Chocolate milk, it's like a treat!", NPCDialog.dialogChoice_SpriteType.Surprised, "Nothing beats the classic taste of raw cow's milk.", NPCDialog.dialogChoice_SpriteType.Happy, "Strawberry milk! It's sweet and fun.", Inventory.DialogChoice_Scene.KerrinGivesYouAMilker2);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_KerrinGivesYouAMilker2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseOption1 = "Ah, after my own heart! Chocolate milk is a delight!";
        string responseOption2 = "A true connoisseur's choice! There's something special about the raw, natural flavor.";
        string responseOption3 = "Sweet and delightful, just like a sunny day on the farm. A great choice!";
        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseOption1, responseOption2, responseOption3, Inventory.DialogChoice_Scene.Nothing);
    }

    //Misc Cutscenes
    public void StartCutscene_AppleGemstoneFruitQuest0()
    {
        // The whole cutscene runs only while the completion flag is false, so later calls return
        // without changing any state.
        if (completed_Cutscene_AppleGemstoneFruitQuest0 == false)
        {
            // These steps put the game into dialog mode, stop NPC walking, mark the cutscene
            // active, hide the skip button, show the player's first child sprite and hide the
            // torch. They must finish before the player is moved and the NPC staged.
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            playerTorchRef.transform.gameObject.SetActive(false);
            // The first pet child is hidden only when one exists, because GetChild(0) on an object
            // with no children would throw.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // The player is placed directly through the character motor at (212, 5, 54). The NPC
            // is then placed at (210, 5, 54), two units along x from the player, and both are
            // rotated to 0 so they face the same set direction.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(212, 5, 54));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            // Walking is re-enabled for Vincent alone after all NPCs were frozen above, so he can
            // move into the zone and walk to the spot before dialog 50500 triggers.
            MakeItSoNPCCanWalk("Vincent");
            MakeNPCSwitchToZone("Vincent", "Town Zone", new Vector3(210, 5, 54), true, true, 0, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Vincent", new Vector3(210, 5, 54), 50500);

            //AudioBegin
            referenceAudioScript.PlaySong(52);
            //AudioEnd

            RotateNPC("Vincent", 0);
            if (completed_Cutscene_AppleGemstoneFruitQuest0 == false)
            {
                // The card grant runs as a coroutine on this MonoBehaviour, so it finishes over
                // later frames rather than within this call.
                StartCoroutine(AddSpecificCard_IEnumerator(1, "Apple Gemstone", true));
            }

            // The flag is set in the same call that starts the scene, so a second call before the
            // fade ends is already blocked.
            completed_Cutscene_AppleGemstoneFruitQuest0 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            // The NPC's introduction dialog is skipped so the triggered conversation is the one
            // that plays.
            ReturnNPCStatsOfSpecificNPC("Vincent").SkipIntroductionDialog();
            FadeScreenOffThenOnForCutscene();
        }
    }
}
