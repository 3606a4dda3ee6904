using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;

public partial class NPCDialog : MonoBehaviour
{


    /// <summary>
    /// Unity serializes these public fields and fills them from the Inspector. Any left unassigned
    /// stay null at runtime.
    /// </summary>
    public GameObject goConversation;
    public Inventory inv;
    public NPCStats referenceTo_NPCStats;
    public npcAnimation referenceTo_npcAnimation;
    public GameObject referenceTo_RegularConversations;
    public GameObject referenceTo_DefaultConversations;

    /// <summary>
    /// Unity saves enum fields as their integer value, so inserting or reordering members here
    /// changes the expression already stored in scenes and prefabs. Add new ones at the end.
    /// </summary>
    public enum PortraitExpressions { Normal, Angry, VeryAngry, Sad, Happy, Cute, Shy, Shocked, Bushed, Flirty, Excited, Surprised, Scared, Infatuated };
    public PortraitExpressions PortraitExpression;


    // 0 Generic Dating Rejection

    // 2 Generic Dating Rejection

    // 3 Generic Dating Rejection


    // 4 Generic Dating Rejection


    // 5 Generic Dating Acceptance


    // 6 Generic Engagement Rejection


    // 7 Generic Engagement Rejection

    // 8 Generic Engagement Rejection


    // 8.5 Generic Engagement Rejection
    
    
    // 9 Generic Engagement Rejection


    // 10 Generic Engagement Rejection

    // 11 Generic Engagement Acceptance


    // 12 Generic "I am dating you" blurb

    // 13 Generic "I am engaged to you" blurb

    // 14 Generic "I am married to you" blurb

    // 15 Generic "I am married to you, we just had a baby" blurb

    // 15 GenericVar "I am married to you, we just had a baby" blurb

    // 15 GenericVar "I am married to you, we just had a baby" blurb

    // 20 Generic Busy Response



    // 20.5 Generic Busy Response (for during Rufus's intro)


    // 21 Generic gotbombed Response 


    // 22 Generic GotHitByTool Response


    // 23 Generic Irritated Response


    // 24 Generic Angry Response


    // 25 Generic VeryAngry Response


    // 26 Generic "Mung, I'm hungry" Response


    // 27 Generic "Mung, I'm very hungry" Response




























}
