/*
 * Builds visual-novel conversations at runtime by instantiating node prefabs and parenting them so
 * they sit in sibling order: actor entrances, portrait changes, NPC actions, dialogue lines, waits
 * and exits. ActorsEnterAndSetTheirImages creates the shared goConversation, and most later Add
 * calls append to it. When goConversation is null, nodes go under the first child of
 * inv.DefaultConversationsRef instead, and a custom-position flag puts them there at a chosen
 * sibling index. AddLineOfDialog also rewrites each line, either wrapping known names in effect
 * tags or stripping all tags. ActorsAllExit adds nothing unless goConversation exists, so it must
 * run after ActorsEnterAndSetTheirImages.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class NPCDialog : MonoBehaviour
{

    /// <summary>
    /// Copies up to four expression and line pairs into a new DialogInfo and appends it to
    /// DialogInfo_List. Slots the caller leaves out keep Normal and an empty string. Nothing is
    /// validated, and calling twice with the same npcName and dialogNumber appends two entries.
    /// </summary>
    public void AddDialogInfo(string npcName, int dialogNumber,
        PortraitExpressions DialogExpression1, string Dialog1,
        PortraitExpressions DialogExpression2 = PortraitExpressions.Normal, string Dialog2 = "",
        PortraitExpressions DialogExpression3 = PortraitExpressions.Normal, string Dialog3 = "",
        PortraitExpressions DialogExpression4 = PortraitExpressions.Normal, string Dialog4 = "")
    {
        DialogInfo d1 = new DialogInfo();
        d1.npcName = npcName;
        d1.dialogNumber = dialogNumber;
        d1.DialogExpression1 = DialogExpression1;
        d1.Dialog1 = Dialog1;
        d1.DialogExpression2 = DialogExpression2;
        d1.Dialog2 = Dialog2;
        d1.DialogExpression3 = DialogExpression3;
        d1.Dialog3 = Dialog3;
        d1.DialogExpression4 = DialogExpression4;
        d1.Dialog4 = Dialog4;
        DialogInfo_List.Add(d1);
    }

    /// <summary>
    /// Same field-by-field copy as AddDialogInfo, into the same DialogInfo_List, with the same
    /// defaults for unused slots.
    /// </summary>
    public void AddDialogInfo2(string npcName, int dialogNumber,
    PortraitExpressions DialogExpression1, string Dialog1,
    PortraitExpressions DialogExpression2 = PortraitExpressions.Normal, string Dialog2 = "",
    PortraitExpressions DialogExpression3 = PortraitExpressions.Normal, string Dialog3 = "",
    PortraitExpressions DialogExpression4 = PortraitExpressions.Normal, string Dialog4 = "")
    {
        DialogInfo d1 = new DialogInfo();
        d1.npcName = npcName;
        d1.dialogNumber = dialogNumber;
        d1.DialogExpression1 = DialogExpression1;
        d1.Dialog1 = Dialog1;
        d1.DialogExpression2 = DialogExpression2;
        d1.Dialog2 = Dialog2;
        d1.DialogExpression3 = DialogExpression3;
        d1.Dialog3 = Dialog3;
        d1.DialogExpression4 = DialogExpression4;
        d1.Dialog4 = Dialog4;
        DialogInfo_List.Add(d1);
    }

    /// <summary>
    /// Raises the talk event, rewrites the text, then creates a Dialogue node whose actor and title
    /// are the speaker name and places it. Placement follows the shared rule: goConversation if it
    /// exists, the default conversation otherwise, or the default conversation at
    /// CustomChildPosition when setAtCustomChildPosition is true.
    /// </summary>
    public void AddLineOfDialog(string name, string text,  bool setAtCustomChildPosition = false, int CustomChildPosition = 0) // if speaker speaks 1 line of dialog
    {



        // Raised once for every line added, not once per conversation, and skipped when there are
        // no subscribers.
        inv.OnStartedTalkingToNPC?.Invoke(name);



        // With effects on, known words gain markup tags. With effects off, every <...> tag is
        // removed, including any tags already written into the line.
        if(inv.SettingsOption_textEffects){



            // Each gender branch applies the same rainbow wrap to the player name, so the result
            // does not depend on which branch runs.
            if(inv.playerStatsReference.gender.Equals("Male")){

                // Regex.Escape keeps punctuation in the player name literal, and the \b anchors
                // stop "Sam" from matching inside "Samuel".
                string pattern2 = @"\b" + Regex.Escape(inv.PlayerName) + @"\b";
                // The name is used as the replacement, so a lowercase mention takes the stored
                // spelling: with PlayerName "Sam", "hi sam!" becomes "hi <rainb>Sam</rainb>!". A
                // "$" in the name is doubled so it is not read as a substitution.
                text = Regex.Replace(text,pattern2, "<rainb>"+inv.PlayerName.Replace("$", "$$")+"</rainb>", RegexOptions.IgnoreCase);
             }
            else if(inv.playerStatsReference.gender.Equals("Female")){
                string pattern3 = @"\b" + Regex.Escape(inv.PlayerName) + @"\b";
                text = Regex.Replace(text,pattern3,  "<rainb>"+inv.PlayerName.Replace("$", "$$")+"</rainb>", RegexOptions.IgnoreCase);
            }
            else{
                string pattern1 = @"\b" + Regex.Escape(inv.PlayerName) + @"\b";
                text = Regex.Replace(text, pattern1, "<rainb>"+inv.PlayerName.Replace("$", "$$")+"</rainb>", RegexOptions.IgnoreCase);
            }



            // Each word list below runs in turn over the already-tagged text. $& re-inserts the
            // whole match with its original casing, including any possessive. For example, "the
            // Soup's broth" becomes "the <cookingfestivaltheme>Soup's</cookingfestivaltheme>
            // broth", because the \b alternative ends the match before the space.
            string startTag = "<cookingfestivaltheme>";
            string endTag = "</cookingfestivaltheme>";
            // The (?i) prefix makes each theme word case-insensitive, so "SOUP" and "soup" are
            // both wrapped.
            foreach (string word in inv.Return_FestivalThemes_Fancy_Spaced())
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, startTag + "$&" + endTag);
            }




            // Cooked food names get a bounce effect around a cookedfood style tag. The matching
            // rules are the same as for festival themes.
            string BounceStartTag = "<bounce><cookedfood>";
            string BounceEndTag = "</cookedfood></bounce>";
            foreach (string word in inv.Return_Collectionist_ListOf_CookedFood())
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag + "$&" + BounceEndTag);
            }







            // bounce to highlight special item names
            string BounceStartTag2 = "<bounce><specialitem>";
            // Special item names get the same bounce wrapper with a specialitem style tag.
            string BounceEndTag2 = "</specialitem></bounce>";
            foreach (string word in inv.Return_Collectionist_ListOf_SpecialItems())
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag2 + "$&" + BounceEndTag2);
            }



            // bounce to highlight npc names
            string BounceStartTag3 = "<bounce><npcname>";
            string BounceEndTag3 = "</npcname></bounce>";
            // The extra (?!\w) lookahead means a match cannot end where a word character follows.
            // For example, an NPC named "Ann" is not tagged inside "Annabel", and "Ann'x" falls
            // back to tagging just "Ann".
            foreach (string word in Collectionist_ListOf_NPCS)
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(?!\w)(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag3 + "$&" + BounceEndTag3);
            }






            // Add tags to highlight important location name locations
            string BounceStartTag4 = "<bounce><orange>";
            string BounceEndTag4 = "</orange></bounce>";
            // Procedural zone names and the important locations below share the same bounce and
            // orange tags.
            foreach (string word in ProceduralZoneNames)
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag4 + "$&" + BounceEndTag4);
            }




            // Add tags to highlight important location name locations
            string BounceStartTag5 = "<bounce><orange>";
            string BounceEndTag5 = "</orange></bounce>";
            // A name that appears in both this list and ProceduralZoneNames is wrapped twice, with
            // the tags interleaved.
            foreach (string word in ImportantLocation)
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag5 + "$&" + BounceEndTag5);
            }




            // Add tags to festival names
            string BounceStartTag6 = "<wave><rainb>";
            string BounceEndTag6 = "</rainb></wave>";
            // Festival names get a wave and rainbow wrapper instead of bounce.
            foreach (string word in FestivalNames)
            {
                // Create a regular expression pattern to match the word with optional 's or ' at the end followed by a word boundary or punctuation
                string pattern = @"(?i)\b" + word + @"('s|')?(\b|\.|,|;|:|-|!|\?|…)";

                // Replace the matched word with the word enclosed in tags (case-insensitive)
                text = Regex.Replace(text, pattern, BounceStartTag6 + "$&" + BounceEndTag6);
            }




            // Runs once, after all tagging passes, so that directly repeated identical tags are
            // collapsed.
            text = ReplaceAngleBrackets(text);
        }
        else{
            // With effects off, the player name and the word lists are never applied.
            text = RemoveTextEffects(text);
        }


        // The node is instantiated at the origin. Naming it speaker + "Dialogue" makes it
        // identifiable in the hierarchy.
        GameObject conversation = (GameObject)Instantiate(Spawn.Load("Dialog/Dialogue"), Vector3.zero, Quaternion.identity);
        conversation.name = name + "Dialogue";
        conversation.GetComponent<VNEngine.DialogueNode>().actor = name;
        conversation.GetComponent<VNEngine.DialogueNode>().textbox_title = name;


        // These are substring checks and they do not exclude one another. Any speaker whose name
        // contains "Baby", "Toddler" or "Child" shows the custom baby name when one is set, and an
        // empty custom name keeps the speaker name. Only the title changes; actor stays the
        // original name.
        if(name.Contains("Baby")){
            if(inv.CustomName_ForYourBaby != ""){
                conversation.GetComponent<VNEngine.DialogueNode>().textbox_title = inv.CustomName_ForYourBaby;
            }
        }

        if(name.Contains("Toddler")){
            if(inv.CustomName_ForYourBaby != ""){
                conversation.GetComponent<VNEngine.DialogueNode>().textbox_title = inv.CustomName_ForYourBaby;
            }
        }

        if(name.Contains("Child")){
            if(inv.CustomName_ForYourBaby != ""){
                conversation.GetComponent<VNEngine.DialogueNode>().textbox_title = inv.CustomName_ForYourBaby;
            }
        }

        // For example, with CustomName_ForYourDog set to "Rex", a line spoken by "Munger" shows
        // "Rex" as its title.
        if(name.Contains("Munger")){
            if(inv.CustomName_ForYourDog != ""){
                conversation.GetComponent<VNEngine.DialogueNode>().textbox_title = inv.CustomName_ForYourDog;
            }
        }




        // Stores the text after tagging or stripping, not the raw input.
        conversation.GetComponent<VNEngine.DialogueNode>().text = text;


        // In the default mode, goConversation wins when it exists. The early return only skips the
        // goConversation parenting.
        if(!setAtCustomChildPosition){
            if (goConversation == null)
            {
                conversation.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
                return;
            }

            conversation.transform.SetParent(goConversation.transform);
        }
        else if(setAtCustomChildPosition){
            // Custom placement always targets the default conversation and ignores goConversation.
            // SetSiblingIndex then moves the node among that parent's existing children.
            conversation.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
            conversation.transform.SetSiblingIndex(CustomChildPosition);
        }
    }

    /// <summary>
    /// Unlike Wait, this always goes under the default conversation at CustomChildPosition and
    /// never under goConversation.
    /// </summary>
    public void AddWait(float wait_for_seconds, int CustomChildPosition)
    {

        GameObject wait = (GameObject)Instantiate(Spawn.Load("Dialog/Wait"), Vector3.zero, Quaternion.identity);
        wait.name = "Wait";
        VNEngine.WaitNode wn = wait.GetComponent<VNEngine.WaitNode>();
        wn.wait_for_seconds = wait_for_seconds;

        wait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
        wait.transform.SetSiblingIndex(CustomChildPosition);
    }

    /// <summary>
    /// The lazy .*? removes each tag on its own, so "&lt;b&gt;Hi&lt;/b&gt; there" becomes "Hi
    /// there" rather than losing everything between the first &lt; and the last &gt;. A lone "&lt;"
    /// with no later "&gt;" is left in place.
    /// </summary>
    public string RemoveTextEffects(string input)
{
    string pattern = "<.*?>"; // Regular expression pattern to match text within < >

    // Replace the matched text with an empty string
    string cleanText = Regex.Replace(input, pattern, "");

    return cleanText;
}

    /// <summary>
    /// First collapses doubled brackets, then uses the \1 backreference to reduce runs of one
    /// identical tag. For example, "&lt;bounce&gt;&lt;bounce&gt;x&lt;/bounce&gt;&lt;/bounce&gt;"
    /// becomes "&lt;bounce&gt;x&lt;/bounce&gt;". Different adjacent tags are left alone.
    /// </summary>
    private string ReplaceAngleBrackets(string text)
    {
        // Replace consecutive angle brackets with a single bracket
        text = text.Replace("<<", "<");
        // String.Replace works left to right without overlap, so "<<<" becomes "<<" rather than
        // "<", and likewise for ">>>".
        text = text.Replace(">>", ">");

        // Replace consecutive opening tags with a single opening tag
        text = Regex.Replace(text, @"(<\w+>)(\1)+", "$1");

        // Replace consecutive closing tags with a single closing tag
        text = Regex.Replace(text, @"(</\w+>)(\1)+", "$1");


        return text;
    }



    /// <summary>
    /// Queues a cheering action, then the competitor's reply. Munger, Pickle and Mr. Mochi reply
    /// only with "!". Everyone else gets a random expression and thanks line.
    /// </summary>
    public void ExpressThanks(string firstCompetitor){
                           

            // Uses the default placement, an empty npcName, sound on and no dialog choices.
            AddNPCDialogAction("Cheering1", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing, false, 0);

            // These names use exact string comparison, so case or spacing differences fall through
            // to the random replies.
            if(firstCompetitor.Equals("Munger") || firstCompetitor.Equals("Pickle") || firstCompetitor.Equals("Mr. Mochi")){
                AddLineOfDialog(firstCompetitor, "!");
            }
            else{
                
                // Thank Choice Order 1:
                if(UnityEngine.Random.Range(0,3) == 0){
                    // Picks an index from 0 to Count - 1. Each options list must hold at least one
                    // entry, since an empty list would be indexed at 0.
                    string thankResponse = thanksOptionsSurprised[UnityEngine.Random.Range(0,thanksOptionsSurprised.Count)];
                    // The Surprised expression also queues an exclamation-mark action, added
                    // before the portrait node when goConversation exists.
                    AddSetPortraitExpression(PortraitExpressions.Surprised, firstCompetitor);
                    AddLineOfDialog(firstCompetitor, thankResponse);
                }
                else if(UnityEngine.Random.Range(0,3) == 0){
                    string thankResponse = thanksOptionsScared[UnityEngine.Random.Range(0,thanksOptionsScared.Count)];
                    AddSetPortraitExpression(PortraitExpressions.Scared, firstCompetitor);
                    AddLineOfDialog(firstCompetitor, thankResponse);
                }
                else{
                    string thankResponse = thanksOptions[UnityEngine.Random.Range(0,thanksOptions.Count)];
                    AddSetPortraitExpression(PortraitExpressions.Happy, firstCompetitor);
                    AddLineOfDialog(firstCompetitor, thankResponse);
                }
            }
    }






    /// <summary>
    /// Creates an NPCDialogAction node and copies every argument onto its NPCDialogActionScript.
    /// Placement follows the same rule as dialogue lines. CurrentDialogChoiceScene and the three
    /// choice/sprite pairs travel with the node.
    /// </summary>
    public void AddNPCDialogAction(string actionType, string npcName = "", bool hasSFX = true,
        dialogChoice_SpriteType dialogChoice1_SpriteType = dialogChoice_SpriteType.Normal, string dialogChoice1 = "",
        dialogChoice_SpriteType dialogChoice2_SpriteType = dialogChoice_SpriteType.Normal, string dialogChoice2 = "",
        dialogChoice_SpriteType dialogChoice3_SpriteType = dialogChoice_SpriteType.Normal, string dialogChoice3 = "",
        Inventory.DialogChoice_Scene CurrentDialogChoiceScene = Inventory.DialogChoice_Scene.Nothing, bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        GameObject goNPCDialogAction = (GameObject)Instantiate(Spawn.Load("Dialog/NPCDialogAction"), Vector3.zero, Quaternion.identity);
        goNPCDialogAction.name = "NPCDialogAction";

        // GetComponentInChildren also checks the root object, so the script may sit on the prefab
        // root or on any child.
        NPCDialogActionScript npcdialogactionScript = goNPCDialogAction.GetComponentInChildren<NPCDialogActionScript>();
        // The animation and stats references are copied only when this NPCDialog has them, so a
        // null here leaves the prefab's own values.
        if (referenceTo_npcAnimation != null)
        {
            npcdialogactionScript.referenceTo_npcAnimation = referenceTo_npcAnimation;
        }
        if (referenceTo_NPCStats != null)
        {
            npcdialogactionScript.referenceTo_NPCStats = referenceTo_NPCStats;
        }


        npcdialogactionScript.actionType = actionType;
        npcdialogactionScript.npcName = npcName;
        npcdialogactionScript.hasSFX = hasSFX;
        npcdialogactionScript.dialogChoice1 = dialogChoice1;
        npcdialogactionScript.dialogChoice2 = dialogChoice2;
        npcdialogactionScript.dialogChoice3 = dialogChoice3;
        npcdialogactionScript.dialogChoice1_SpriteType = dialogChoice1_SpriteType;
        npcdialogactionScript.dialogChoice2_SpriteType = dialogChoice2_SpriteType;
        npcdialogactionScript.dialogChoice3_SpriteType = dialogChoice3_SpriteType;
        npcdialogactionScript.CurrentDialogChoiceScene = CurrentDialogChoiceScene;

        if (!setAtCustomChildPosition)
        {
            if (goConversation == null)
            {
                goNPCDialogAction.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
                return;
            }
            goNPCDialogAction.transform.SetParent(goConversation.transform);
        }
        else if (setAtCustomChildPosition)
        {
            goNPCDialogAction.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
            goNPCDialogAction.transform.SetSiblingIndex(CustomChildPosition);
        }
    }

    /// <summary>
    /// Creates a SetNPCPortrait node for either this NPC or overRideNPCName, and records the
    /// expression in PortraitExpression.
    /// </summary>
    public void AddSetPortraitExpression(PortraitExpressions tempPortraitExpression, string overRideNPCName = "", bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        // The exclamation action always uses the default placement, even when
        // setAtCustomChildPosition is true. It is added only when goConversation exists, so it
        // lands before the portrait node.
        if (tempPortraitExpression.Equals(PortraitExpressions.Surprised))
        {
            if (goConversation != null)
            {
                AddNPCDialogAction("Reaction Exclamation Mark Specific NPC No Sound No Popout", overRideNPCName);
            }
        }

        // This field is updated as soon as the node is queued. It holds the last requested
        // expression, not the one currently on screen.
        PortraitExpression = tempPortraitExpression;
        GameObject setNPCPortrait = (GameObject)Instantiate(Spawn.Load("Dialog/SetNPCPortrait"), Vector3.zero, Quaternion.identity);
        setNPCPortrait.name = "SetNPCPortrait";
        setNPCPortrait.GetComponent<SetNPCPortrait>().PortraitExpression = tempPortraitExpression;
        // An empty override means this NPC's own npcName is used.
        if (overRideNPCName.Equals(""))
        {
            setNPCPortrait.GetComponent<SetNPCPortrait>().npcName = npcName;
        }
        else
        {
            setNPCPortrait.GetComponent<SetNPCPortrait>().npcName = overRideNPCName;
        }


        if (!setAtCustomChildPosition)
        {
            if (goConversation == null)
            {
                setNPCPortrait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
                return;
            }
            setNPCPortrait.transform.SetParent(goConversation.transform);
        }
        else if (setAtCustomChildPosition)
        {
            setNPCPortrait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
            setNPCPortrait.transform.SetSiblingIndex(CustomChildPosition);
        }
    }








    /// <summary>
    /// A lighter form of AddNPCDialogAction that sets only actionType, npcName and the references.
    /// Sound, choices, sprite types and scene keep the prefab's values.
    /// </summary>
    public void AddNPCDialogAction_WithinResponse(string actionType, string npcName = "",bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        GameObject goNPCDialogAction = (GameObject)Instantiate(Spawn.Load("Dialog/NPCDialogAction"), Vector3.zero, Quaternion.identity);
        goNPCDialogAction.name = "NPCDialogAction";

        NPCDialogActionScript npcdialogactionScript = goNPCDialogAction.GetComponentInChildren<NPCDialogActionScript>();
        if (referenceTo_npcAnimation != null)
        {
            npcdialogactionScript.referenceTo_npcAnimation = referenceTo_npcAnimation;
        }
        if (referenceTo_NPCStats != null)
        {
            npcdialogactionScript.referenceTo_NPCStats = referenceTo_NPCStats;
        }
        npcdialogactionScript.actionType = actionType;
        npcdialogactionScript.npcName = npcName;


        if (!setAtCustomChildPosition)
        {
            if (goConversation == null)
            {
                goNPCDialogAction.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
                return;
            }
            goNPCDialogAction.transform.SetParent(goConversation.transform);
        }
        else if (setAtCustomChildPosition)
        {
            goNPCDialogAction.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
            goNPCDialogAction.transform.SetSiblingIndex(CustomChildPosition);
        }
    }

    // Characters move from off screen to left or right
    public void ActorsEnterAndSetTheirImages()
    {

        // Creates the conversation master object
        goConversation = (GameObject)Instantiate(Spawn.Load("Dialog/Conversation"), Vector3.zero, Quaternion.identity);
        // Each call replaces the shared goConversation, so later Add calls go to the newest
        // conversation. Any exception while parenting is swallowed, which leaves the conversation
        // at the scene root.
        try
        {
            if (inv.DefaultConversationsRef != null)
            {
                goConversation.transform.SetParent(inv.DefaultConversationsRef.transform);
            }
        }
        catch
        {
        }
        goConversation.name = "Generated Conversation";
        // The conversation is marked destroy_when_finished on its ConversationManager.
        goConversation.GetComponent<VNEngine.ConversationManager>().destroy_when_finished = true;






        // Any exception here silently skips the rest of this block. The player and NPC nodes below
        // are still added.
        try
        {
            GameObject setStateToDialog = (GameObject)Instantiate(Spawn.Load("Dialog/Set GameState to Dialog"), Vector3.zero, Quaternion.identity);
            setStateToDialog.transform.SetParent(goConversation.transform);
            setStateToDialog.name = "Set GameState to Dialog";
            // The dialog-state node receives the same animation and stats references as the action
            // nodes, even when they are null.
            setStateToDialog.GetComponent<SetGameStateToDialogScript>().referenceTo_npcAnimation = referenceTo_npcAnimation;
            setStateToDialog.GetComponent<SetGameStateToDialogScript>().referenceTo_NPCStats = referenceTo_NPCStats;



            // The pet enters only when petsReference has at least one child. It slides in on the
            // LEFT before the player does.
            if (inv.petsReference.transform.childCount > 0)
            {
                GameObject goPet = (GameObject)Instantiate(Spawn.Load("Dialog/Enter Actor"), Vector3.zero, Quaternion.identity);
                goPet.transform.SetParent(goConversation.transform);
                goPet.name = "Enter Actor Pet";
                goPet.GetComponent<VNEngine.EnterActorNode>().actor_name = "Pet";
                goPet.GetComponent<VNEngine.EnterActorNode>().entrance_type = VNEngine.Entrance_Type.Slide_In;
                goPet.GetComponent<VNEngine.EnterActorNode>().destination = VNEngine.Actor_Positions.LEFT;
            }
       
        }
        catch
        {
        }


        // Spawns player
        GameObject goL = (GameObject)Instantiate(Spawn.Load("Dialog/Enter Actor"), Vector3.zero, Quaternion.identity);
        // Child order so far is: dialog state, pet entrance, player entrance, then NPC entrance.
        // Nodes added by later calls follow these.
        goL.transform.SetParent(goConversation.transform);
        goL.name = "Enter Actor You";
        goL.GetComponent<VNEngine.EnterActorNode>().actor_name = "You";
        goL.GetComponent<VNEngine.EnterActorNode>().entrance_type = VNEngine.Entrance_Type.Slide_In;
        goL.GetComponent<VNEngine.EnterActorNode>().destination = VNEngine.Actor_Positions.LEFT;


        // Spawns NPC
        GameObject goR = (GameObject)Instantiate(Spawn.Load("Dialog/Enter Actor"), Vector3.zero, Quaternion.identity);
        // The NPC's entrance node is named after npcName and slides in on the RIGHT.
        goR.transform.SetParent(goConversation.transform);
        goR.name = "Enter Actor " + npcName;
        goR.GetComponent<VNEngine.EnterActorNode>().actor_name = npcName;
        goR.GetComponent<VNEngine.EnterActorNode>().entrance_type = VNEngine.Entrance_Type.Slide_In;
        goR.GetComponent<VNEngine.EnterActorNode>().destination = VNEngine.Actor_Positions.RIGHT;





        // Uses the same pet condition as the entrance, so a pet image node is added only when the
        // pet was given an entrance. This check is outside the try block.
        if (inv.petsReference.transform.childCount > 0)
        {
            // Sets pet image
            GameObject goPC = (GameObject)Instantiate(Spawn.Load("Dialog/Change Image"), Vector3.zero, Quaternion.identity);
            goPC.transform.SetParent(goConversation.transform);
            goPC.name = "Change Pet Image";
            goPC.GetComponent<VNEngine.ChangeActorImageNode>().actor_name = "Pet";
        }

        // Sets npc image
        GameObject goRC = (GameObject)Instantiate(Spawn.Load("Dialog/Change Image"), Vector3.zero, Quaternion.identity);
        // The image nodes run in this order: pet, NPC, then player.
        goRC.transform.SetParent(goConversation.transform);
        goRC.name = "Change Actor Image";
        goRC.GetComponent<VNEngine.ChangeActorImageNode>().actor_name = npcName;

        // Sets player image
        GameObject goLC = (GameObject)Instantiate(Spawn.Load("Dialog/Change Image"), Vector3.zero, Quaternion.identity);
        goLC.transform.SetParent(goConversation.transform);
        goLC.name = "Change Player Image";
        goLC.GetComponent<VNEngine.ChangeActorImageNode>().actor_name = "You";



        // Passes npcName to inv.SetNPCDialogIndex only after all opening nodes are in place.
        inv.SetNPCDialogIndex(npcName);
    }

    // All characters move off screen left or right
    public void ActorsAllExit()
    {
        // Appends the closing nodes in order: clear text, exit all actors, UI toggle, then game
        // state back to playing. With no goConversation, nothing is added.
        if (goConversation != null)
        {
            // Clear the Dialog Box Text
            GameObject goClearText = (GameObject)Instantiate(Spawn.Load("Dialog/Clear Text"), Vector3.zero, Quaternion.identity);
            goClearText.transform.SetParent(goConversation.transform);
            goClearText.name = "Clear Text";


            // Exit Actor Left | Right
            GameObject goExitActor = (GameObject)Instantiate(Spawn.Load("Dialog/Exit All Actors"), Vector3.zero, Quaternion.identity);
            goExitActor.transform.SetParent(goConversation.transform);
            goExitActor.name = "Exit All Actors";


            GameObject showHideGameUI = (GameObject)Instantiate(Spawn.Load("Dialog/Hide Show UI"), Vector3.zero, Quaternion.identity);
            showHideGameUI.transform.SetParent(goConversation.transform);
            showHideGameUI.name = "Hide Show UI";



            // Restore Previous GameState
            GameObject setStateToPlaying = (GameObject)Instantiate(Spawn.Load("Dialog/Set GameState to Playing"), Vector3.zero, Quaternion.identity);
            setStateToPlaying.transform.SetParent(goConversation.transform);
            setStateToPlaying.name = "Set GameState to Playing";
            // Uses the same SetGameStateToDialogScript component type as the opening node, with
            // the same references.
            setStateToPlaying.GetComponent<SetGameStateToDialogScript>().referenceTo_npcAnimation = referenceTo_npcAnimation;
            setStateToPlaying.GetComponent<SetGameStateToDialogScript>().referenceTo_NPCStats = referenceTo_NPCStats;
        }
    }

    /// <summary>
    /// Appends to goConversation when it exists, otherwise to the end of the default conversation.
    /// There is no custom index. A length of 1.5 names the node "Wait 1.5 seconds.".
    /// </summary>
    public void Wait(float waitLength)
    {
        GameObject wait = (GameObject)Instantiate(Spawn.Load("Dialog/Wait"), Vector3.zero, Quaternion.identity);
        VNEngine.WaitNode wn = wait.GetComponent<VNEngine.WaitNode>();
        wn.wait_for_seconds = waitLength;

        wait.name = "Wait " + waitLength.ToString() + " seconds.";
        if (goConversation != null)
        {
            wait.transform.SetParent(goConversation.transform);
            return;
        }
        wait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
    }

    /// <summary>
    /// Places a WaitForChoiceNode using the same default or custom rule as dialogue lines.
    /// </summary>
    public void WaitForChoiceNode(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        GameObject wait = (GameObject)Instantiate(Spawn.Load("Dialog/WaitForChoiceNode"), Vector3.zero, Quaternion.identity);
        wait.name = "WaitForChoiceNode";

        if (!setAtCustomChildPosition)
        {
            if (goConversation == null)
            {
                wait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
                return;
            }
            wait.transform.SetParent(goConversation.transform);
        }
        else if (setAtCustomChildPosition)
        {
            // Custom placement ignores goConversation and inserts at CustomChildPosition under the
            // default conversation.
            wait.transform.SetParent(inv.DefaultConversationsRef.transform.GetChild(0).transform);
            wait.transform.SetSiblingIndex(CustomChildPosition);
        }
    }


}
