using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;

public partial class NPCDialog : MonoBehaviour
{

    public List<DialogInfo> DialogInfo_List;

    public GameObject goConversation;
    public Inventory inv;
    public NPCStats referenceTo_NPCStats;
    public npcAnimation referenceTo_npcAnimation;
    string npcName;
    public GameObject referenceTo_RegularConversations;
    public GameObject referenceTo_DefaultConversations;

    public enum PortraitExpressions { Normal, Angry, VeryAngry, Sad, Happy, Cute, Shy, Shocked, Bushed, Flirty, Excited };
    public PortraitExpressions PortraitExpression;


    // 0 Generic Dating Rejection
    List<string> ListOf_Generic_RejectedDatingDefault_Responses;

    // 2 Generic Dating Rejection
    List<string> ListOf_Generic_RejectedDatingMarriedAlready_Responses;

    // 3 Generic Dating Rejection
    List<string> ListOf_Generic_RejectedDatingWidowAlready_Responses;


    // 4 Generic Dating Rejection
    List<string> ListOf_Generic_RejectedDatingTooYoung_Responses;


    // 5 Generic Dating Acceptance
    List<string> ListOf_Generic_AcceptedDating_Responses;


    // 6 Generic Engagement Rejection
    List<string> ListOf_Generic_NotDatingRejectedEngagementDefault_Responses;


    // 7 Generic Engagement Rejection
    List<string> ListOf_Generic_RejectedEngagementMarriedAlready_Responses;

    // 8 Generic Engagement Rejection
    List<string> ListOf_Generic_RejectedEngagementWidowAlready_Responses;


    // 8.5 Generic Engagement Rejection
    List<string> ListOf_Generic_RejectedEngagementSingleHardlyKnowsYou_Responses;
    
    
    // 9 Generic Engagement Rejection
    List<string> ListOf_Generic_RejectedEngagementTooYoung_Responses;


    // 10 Generic Engagement Rejection
    List<string> ListOf_Generic_DatingRejectedEngagementHeartLevelNotHighEnough_Responses;

    // 11 Generic Engagement Acceptance
    List<string> ListOf_Generic_AcceptedEngagement_Responses;


    // 12 Generic "I am dating you" blurb
    List<string> ListOf_Generic_TheyAreDatingYouDialog_Responses;

    // 13 Generic "I am engaged to you" blurb
    List<string> ListOf_Generic_TheyAreEngagedToYouDialog_Responses;

    // 14 Generic "I am married to you" blurb
    List<string> ListOf_Generic_TheyAreMarriedToYouDialog_Responses;

    // 15 Generic "I am married to you, we just had a baby" blurb
    List<string> ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses;

    // 15 GenericVar "I am married to you, we just had a baby" blurb
    List<string> ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses2;

    // 15 GenericVar "I am married to you, we just had a baby" blurb
    List<string> ListOf_Generic_TheyAreMarriedToYouJustHadBabyDialog_Responses3;

    // 20 Generic Busy Response
    List<string> ListOf_GenericBusyResponses;


    List<string> ListOf_GenericHadABabyResponses;

    // 20.5 Generic Busy Response (for during Rufus's intro)
    List<string> ListOf_GenericBusyResponses_RufusIntro;
    List<string> ListOf_GenericBusyResponses_RufusIntroBombs;


    // 21 Generic gotbombed Response 
    List<string> ListOf_GenericBombedResponses;
    List<string> ListOf_GenericBombedResponsesVanilla;


    // 22 Generic GotHitByTool Response
    List<string> ListOf_GenericHitByToolResponses;
    List<string> ListOf_GenericHitByToolResponsesVanilla;


    // 23 Generic Irritated Response
    List<string> ListOf_GenericIrritatedResponses;
    List<string> ListOf_GenericIrritatedResponsesVanilla;


    // 24 Generic Angry Response
    List<string> ListOf_GenericAngryResponses;
    List<string> ListOf_GenericAngryResponsesVanilla;


    // 25 Generic VeryAngry Response
    List<string> ListOf_GenericVeryAngryResponses;
    List<string> ListOf_GenericVeryAngryResponsesVanilla;


    // 26 Generic "Mung, I'm hungry" Response
    List<string> ListOf_GenericMungerHungryResponses;


    // 27 Generic "Mung, I'm very hungry" Response
    List<string> ListOf_GenericMungerVeryHungryResponses;


    List<string> ListOf_GiftResponses_m5;
    List<string> ListOf_GiftResponses_m4;

    List<string> ListOf_GiftResponses_m3;
    List<string> ListOf_GiftResponses_m2;
    List<string> ListOf_GiftResponses_m1;
    List<string> ListOf_GiftResponses_0;
    List<string> ListOf_GiftResponses_1;
    List<string> ListOf_GiftResponses_2;
    List<string> ListOf_GiftResponses_3;
    List<string> ListOf_GiftResponses_4;
    List<string> ListOf_GiftResponses_5;
    List<string> ListOf_GiftResponses_Favorite;


    List<string> ListOf_GiftResponses_m5_Cat;
    List<string> ListOf_GiftResponses_m4_Cat;

    List<string> ListOf_GiftResponses_m3_Cat;
    List<string> ListOf_GiftResponses_m2_Cat;
    List<string> ListOf_GiftResponses_m1_Cat;
    List<string> ListOf_GiftResponses_0_Cat;
    List<string> ListOf_GiftResponses_1_Cat;
    List<string> ListOf_GiftResponses_2_Cat;
    List<string> ListOf_GiftResponses_3_Cat;
    List<string> ListOf_GiftResponses_4_Cat;
    List<string> ListOf_GiftResponses_5_Cat;
    List<string> ListOf_GiftResponses_Favorite_Cat;




    List<string> ListOf_GiftResponses_m5_Baby;
    List<string> ListOf_GiftResponses_m4_Baby;

    List<string> ListOf_GiftResponses_m3_Baby;
    List<string> ListOf_GiftResponses_m2_Baby;
    List<string> ListOf_GiftResponses_m1_Baby;
    List<string> ListOf_GiftResponses_0_Baby;
    List<string> ListOf_GiftResponses_1_Baby;
    List<string> ListOf_GiftResponses_2_Baby;
    List<string> ListOf_GiftResponses_3_Baby;
    List<string> ListOf_GiftResponses_4_Baby;
    List<string> ListOf_GiftResponses_5_Baby;
    List<string> ListOf_GiftResponses_Favorite_Baby;




    List<string> ListOf_GiftResponses_m5_Toddler;
    List<string> ListOf_GiftResponses_m4_Toddler;

    List<string> ListOf_GiftResponses_m3_Toddler;
    List<string> ListOf_GiftResponses_m2_Toddler;
    List<string> ListOf_GiftResponses_m1_Toddler;
    List<string> ListOf_GiftResponses_0_Toddler;
    List<string> ListOf_GiftResponses_1_Toddler;
    List<string> ListOf_GiftResponses_2_Toddler;
    List<string> ListOf_GiftResponses_3_Toddler;
    List<string> ListOf_GiftResponses_4_Toddler;
    List<string> ListOf_GiftResponses_5_Toddler;
    List<string> ListOf_GiftResponses_Favorite_Toddler;



    List<string> ListOf_GiftResponses_m5_Child;
    List<string> ListOf_GiftResponses_m4_Child;

    List<string> ListOf_GiftResponses_m3_Child;
    List<string> ListOf_GiftResponses_m2_Child;
    List<string> ListOf_GiftResponses_m1_Child;
    List<string> ListOf_GiftResponses_0_Child;
    List<string> ListOf_GiftResponses_1_Child;
    List<string> ListOf_GiftResponses_2_Child;
    List<string> ListOf_GiftResponses_3_Child;
    List<string> ListOf_GiftResponses_4_Child;
    List<string> ListOf_GiftResponses_5_Child;
    List<string> ListOf_GiftResponses_Favorite_Child;


    List<PortraitExpressions> Tsuyoshi_RegularDialog_PortraitExpressions;
    List<string> Tsuyoshi_RegularDialog;


    List<string> ProceduralZoneNames;
    List<string> ImportantLocation;
    List<string> FestivalNames;


    List<string> Collectionist_ListOf_NPCS;


    List<string> thanksOptions;
    List<string> thanksOptionsSurprised;
    List<string> thanksOptionsScared;
}
