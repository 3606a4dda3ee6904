using System.Collections.Generic;
using UnityEngine;

public partial class NPCDialog : MonoBehaviour
{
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

    // Dialog numbers of this NPC's regular conversations (NPCStats reads DialogInfo_List[500 + n]).
    const int RegularDialogStartNumber = 500;

    /// <summary>
    /// Fills DialogInfo_List so that entry n is this NPC's dialog number n: empty entries up to the regular
    /// conversations, then one entry per line of the NPC's regular dialog (NPCStats counts them from 500 up to the
    /// first empty one).
    /// </summary>
    public void AddRegularDialog()
    {
        DialogInfo_List.Clear();
        for (int i = 0; i < RegularDialogStartNumber; i++)
        {
            AddDialogInfo(npcName, i, PortraitExpressions.Normal, "");
        }

        List<string> regularDialog = null;
        List<PortraitExpressions> regularDialogExpressions = null;
        if (npcName.Equals("Tsuyoshi"))
        {
            regularDialog = Tsuyoshi_RegularDialog;
            regularDialogExpressions = Tsuyoshi_RegularDialog_PortraitExpressions;
        }

        if (regularDialog == null)
        {
            return;
        }

        for (int i = 0; i < regularDialog.Count; i++)
        {
            PortraitExpressions expression = PortraitExpressions.Normal;
            if (regularDialogExpressions != null && i < regularDialogExpressions.Count)
            {
                expression = regularDialogExpressions[i];
            }
            AddDialogInfo(npcName, RegularDialogStartNumber + i, expression, regularDialog[i]);
        }
    }

    /// <summary>
    /// Builds the conversation of dialog number dialogNumber with tNPCName as the first child of
    /// inv.DefaultConversationsRef (where NPCStats starts it from): the actors enter, the NPC's lines are said
    /// with their portrait expressions, the actors exit and the game state goes back to playing.
    /// The lines are the NPC's own dialog of that number (DialogInfo_List), else the generic responses of
    /// that number (gifts, dating, engagement, married life, being bombed or hit, busy...).
    /// </summary>
    public void GenerateNPCDialog(string tNPCName, int dialogNumber)
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        npcName = tNPCName;
        if (DialogInfo_List.Count == 0 || !DialogInfo_List[0].npcName.Equals(tNPCName))
        {
            AddRegularDialog();
        }

        ActorsEnterAndSetTheirImages();
        goConversation.transform.SetAsFirstSibling();

        DialogInfo dialogInfo = ReturnDialogInfo(tNPCName, dialogNumber);
        if (dialogInfo != null)
        {
            AddDialogInfoLine(tNPCName, dialogInfo.DialogExpression1, dialogInfo.Dialog1);
            AddDialogInfoLine(tNPCName, dialogInfo.DialogExpression2, dialogInfo.Dialog2);
            AddDialogInfoLine(tNPCName, dialogInfo.DialogExpression3, dialogInfo.Dialog3);
            AddDialogInfoLine(tNPCName, dialogInfo.DialogExpression4, dialogInfo.Dialog4);
        }
        else
        {
            PortraitExpressions expression;
            List<string> responses = ReturnGenericResponses(tNPCName, dialogNumber, out expression);
            if (responses == null)
            {
                Debug.LogWarning("No dialog " + dialogNumber + " for " + tNPCName + ", saying a busy response.");
                responses = ListOf_GenericBusyResponses;
                expression = PortraitExpressions.Normal;
            }
            AddSetPortraitExpression(expression, tNPCName);
            AddLineOfDialog(tNPCName, responses[Random.Range(0, responses.Count)]);
        }

        // Rufus on the intro's road: the starting tools at the first blockade (51000), the bombs at the second (51002).
        if (tNPCName.Equals("Rufus") && dialogNumber == 51000)
        {
            AddNPCDialogAction("Starting Tools Gift", tNPCName);
        }
        else if (tNPCName.Equals("Rufus") && dialogNumber == 51002)
        {
            AddNPCDialogAction("Roadblockade Bombs", tNPCName);
        }

        ActorsAllExit();
    }

    DialogInfo ReturnDialogInfo(string tNPCName, int dialogNumber)
    {
        foreach (DialogInfo dialogInfo in DialogInfo_List)
        {
            if (dialogInfo.dialogNumber == dialogNumber && dialogInfo.npcName.Equals(tNPCName) && dialogInfo.Dialog1 != "")
            {
                return dialogInfo;
            }
        }
        return null;
    }

    void AddDialogInfoLine(string tNPCName, PortraitExpressions expression, string dialog)
    {
        if (string.IsNullOrEmpty(dialog))
        {
            return;
        }
        AddSetPortraitExpression(expression, tNPCName);
        AddLineOfDialog(tNPCName, dialog);
    }

    /// <summary>The generic responses of a dialog number (the numbers NPCStats.TalkToNPC asks for), null if none.</summary>
    List<string> ReturnGenericResponses(string tNPCName, int dialogNumber, out PortraitExpressions expression)
    {
        expression = PortraitExpressions.Normal;

        // Gifts: 100500 + 100 * heart level change (-5 to 5, 6 for a favorite gift)
        if (dialogNumber >= 100000 && dialogNumber <= 101100 && dialogNumber % 100 == 0)
        {
            int giftRating = (dialogNumber - 100500) / 100;
            if (giftRating <= -3) expression = PortraitExpressions.Angry;
            else if (giftRating < 0) expression = PortraitExpressions.Sad;
            else if (giftRating >= 6) expression = PortraitExpressions.Excited;
            else if (giftRating > 0) expression = PortraitExpressions.Happy;
            return ReturnGiftResponses(tNPCName, giftRating);
        }

        switch (dialogNumber)
        {
            // Busy, and busy during Rufus's intro (tools, then bombs)
            case 10: return ListOf_GenericBusyResponses;
            case 11: return ListOf_GenericBusyResponses_RufusIntro;
            case 12: return ListOf_GenericBusyResponses_RufusIntroBombs;

            // Bombed, hit by a tool, irritated, angry, very angry (the Vanilla lists for NPCs under 16)
            case 15: expression = PortraitExpressions.Angry; return ListOf_GenericBombedResponses;
            case 16: expression = PortraitExpressions.Angry; return ListOf_GenericBombedResponsesVanilla;
            case 20: expression = PortraitExpressions.Angry; return ListOf_GenericHitByToolResponses;
            case 21: expression = PortraitExpressions.Angry; return ListOf_GenericHitByToolResponsesVanilla;
            case 25: expression = PortraitExpressions.Angry; return ListOf_GenericAngryResponses;
            case 26: expression = PortraitExpressions.Angry; return ListOf_GenericAngryResponsesVanilla;
            case 30: expression = PortraitExpressions.VeryAngry; return ListOf_GenericVeryAngryResponses;
            case 31: expression = PortraitExpressions.VeryAngry; return ListOf_GenericVeryAngryResponsesVanilla;
            case 35: expression = PortraitExpressions.Sad; return ListOf_GenericIrritatedResponses;
            case 36: expression = PortraitExpressions.Sad; return ListOf_GenericIrritatedResponsesVanilla;

            // Munger not fed for 3, then 6 days
            case 80: expression = PortraitExpressions.Sad; return ListOf_GenericMungerHungryResponses;
            case 81: expression = PortraitExpressions.Sad; return ListOf_GenericMungerVeryHungryResponses;

            // Dating gift: rejected (single, married, widowed, too young), accepted
            case 100: return ListOf_Generic_RejectedDatingDefault_Responses;
            case 101: return ListOf_Generic_RejectedDatingMarriedAlready_Responses;
            case 102: return ListOf_Generic_RejectedDatingWidowAlready_Responses;
            case 103: return ListOf_Generic_RejectedDatingTooYoung_Responses;
            case 110: expression = PortraitExpressions.Happy; return ListOf_Generic_AcceptedDating_Responses;

            // Engagement ring: rejected (not dating, married, widowed, hardly knows you, too young, heart level too low), accepted
            case 150: return ListOf_Generic_NotDatingRejectedEngagementDefault_Responses;
            case 151: return ListOf_Generic_RejectedEngagementMarriedAlready_Responses;
            case 152: return ListOf_Generic_RejectedEngagementWidowAlready_Responses;
            case 153: return ListOf_Generic_RejectedEngagementSingleHardlyKnowsYou_Responses;
            case 154: return ListOf_Generic_RejectedEngagementTooYoung_Responses;
            case 155: expression = PortraitExpressions.Sad; return ListOf_Generic_DatingRejectedEngagementHeartLevelNotHighEnough_Responses;
            case 160: expression = PortraitExpressions.Happy; return ListOf_Generic_AcceptedEngagement_Responses;

            // Soft Plush Bunny: anyone, dating you, engaged to you, married to you
            case 170: expression = PortraitExpressions.Happy; return ReturnGiftResponses(tNPCName, 1);
            case 171: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreDatingYouDialog_Responses;
            case 172: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreEngagedToYouDialog_Responses;
            case 173: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreMarriedToYouDialog_Responses;

            // Talking to the one who is dating, engaged or married to you (and when you have a baby)
            case 300: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreDatingYouDialog_Responses;
            case 350: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreEngagedToYouDialog_Responses;
            case 400: expression = PortraitExpressions.Happy; return ListOf_Generic_TheyAreMarriedToYouDialog_Responses;
            case 425:
                expression = PortraitExpressions.Happy;
                switch (Random.Range(0, 4))
                {
                    case 0: return ListOf_GenericHadABabyResponses;
                    case 1: return ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses;
                    case 2: return ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses2;
                    default: return ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses3;
                }
        }
        return null;
    }

    /// <summary>Gift responses for a heart level change of giftRating (6 = favorite), for cats, babies, toddlers, children or others.</summary>
    List<string> ReturnGiftResponses(string tNPCName, int giftRating)
    {
        giftRating = Mathf.Clamp(giftRating, -5, 6);
        if (tNPCName.Equals("Pickle") || tNPCName.Equals("Mr. Mochi"))
        {
            return new List<string>[] { ListOf_GiftResponses_m5_Cat, ListOf_GiftResponses_m4_Cat, ListOf_GiftResponses_m3_Cat, ListOf_GiftResponses_m2_Cat, ListOf_GiftResponses_m1_Cat, ListOf_GiftResponses_0_Cat, ListOf_GiftResponses_1_Cat, ListOf_GiftResponses_2_Cat, ListOf_GiftResponses_3_Cat, ListOf_GiftResponses_4_Cat, ListOf_GiftResponses_5_Cat, ListOf_GiftResponses_Favorite_Cat }[giftRating + 5];
        }
        if (tNPCName.Contains("Baby"))
        {
            return new List<string>[] { ListOf_GiftResponses_m5_Baby, ListOf_GiftResponses_m4_Baby, ListOf_GiftResponses_m3_Baby, ListOf_GiftResponses_m2_Baby, ListOf_GiftResponses_m1_Baby, ListOf_GiftResponses_0_Baby, ListOf_GiftResponses_1_Baby, ListOf_GiftResponses_2_Baby, ListOf_GiftResponses_3_Baby, ListOf_GiftResponses_4_Baby, ListOf_GiftResponses_5_Baby, ListOf_GiftResponses_Favorite_Baby }[giftRating + 5];
        }
        if (tNPCName.Contains("Toddler"))
        {
            return new List<string>[] { ListOf_GiftResponses_m5_Toddler, ListOf_GiftResponses_m4_Toddler, ListOf_GiftResponses_m3_Toddler, ListOf_GiftResponses_m2_Toddler, ListOf_GiftResponses_m1_Toddler, ListOf_GiftResponses_0_Toddler, ListOf_GiftResponses_1_Toddler, ListOf_GiftResponses_2_Toddler, ListOf_GiftResponses_3_Toddler, ListOf_GiftResponses_4_Toddler, ListOf_GiftResponses_5_Toddler, ListOf_GiftResponses_Favorite_Toddler }[giftRating + 5];
        }
        if (tNPCName.Contains("Child"))
        {
            return new List<string>[] { ListOf_GiftResponses_m5_Child, ListOf_GiftResponses_m4_Child, ListOf_GiftResponses_m3_Child, ListOf_GiftResponses_m2_Child, ListOf_GiftResponses_m1_Child, ListOf_GiftResponses_0_Child, ListOf_GiftResponses_1_Child, ListOf_GiftResponses_2_Child, ListOf_GiftResponses_3_Child, ListOf_GiftResponses_4_Child, ListOf_GiftResponses_5_Child, ListOf_GiftResponses_Favorite_Child }[giftRating + 5];
        }
        return new List<string>[] { ListOf_GiftResponses_m5, ListOf_GiftResponses_m4, ListOf_GiftResponses_m3, ListOf_GiftResponses_m2, ListOf_GiftResponses_m1, ListOf_GiftResponses_0, ListOf_GiftResponses_1, ListOf_GiftResponses_2, ListOf_GiftResponses_3, ListOf_GiftResponses_4, ListOf_GiftResponses_5, ListOf_GiftResponses_Favorite }[giftRating + 5];
    }
}
