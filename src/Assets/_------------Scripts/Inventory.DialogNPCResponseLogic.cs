/*
 * Turns the player's pick among three dialog options into new nodes in the running NPC
 * conversation. First it inserts the chosen response as a portrait-and-line pair at
 * CustomChildPosition, except for the one scene that writes its own opening. Then, keyed on the
 * scene value, it adds scene-specific follow-ups: extra lines, timed waits, named actions, saved
 * choice numbers, money, sounds, or the next choice node through the DialogChoice_ helpers. Every
 * insert lands at a position counted up from CustomChildPosition, so the order of the Add calls
 * sets the order of playback. After the inserts, ResetNodesAfterAddingMore runs on the
 * ConversationManager of the first child of DefaultConversationsRef, so the conversation walks the
 * new nodes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using VNEngine;



public partial class Inventory : MonoBehaviour
{


	/// <summary>
	/// Handles one selected option. dialogChoiceNumber is expected to be 1, 2 or 3; any other value
	/// matches no branch, so nothing is inserted and no reset happens. Only the response text that
	/// matches the number is used; the other two are ignored. CustomChildPosition is passed by
	/// value, so the many increments below only move a local insertion cursor and leave the
	/// caller's variable unchanged. With the default scene value Nothing, no scene branch matches,
	/// so only the standard response pair is added and then reset.
	/// </summary>
	public void DialogNPCResponseLogic(int dialogChoiceNumber, int CustomChildPosition, string DialogResponse1, string DialogResponse2, string DialogResponse3, DialogChoice_Scene TempDialogChoice_Scene = DialogChoice_Scene.Nothing)                        //TempDialogChoice_Scene is used to make sure if we accidentally run this function in the middle of conversation with NPC, we don't mess up the order of the dialog.
	{

		#region NPC Specific Logic 1


		#region Standard Dialogs
		if (dialogChoiceNumber == 1)                                                                    //In this chunk, we first add the dialog choice that was selected.
		{                                                                                               //Next, we reset the nodes so we can walk down the path of the new dialog choice.
			// The response is written as two nodes: the portrait expression at CustomChildPosition
			// and the line at CustomChildPosition + 1. FrozenInIceIntroDialog1 skips both because
			// its branch below writes its own opening from CustomChildPosition itself. The stored
			// expression int is cast to NPCDialog.PortraitExpressions, so the dialogChoice1_
			// fields must already hold valid values before this runs.
			if (TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1)
			{
				NPCDialogRef.AddSetPortraitExpression((NPCDialog.PortraitExpressions)dialogChoice1_PortraitExpressionInt, dialogChoice1_npcName, true, CustomChildPosition);
				NPCDialogRef.AddLineOfDialog(dialogChoice1_npcName, DialogResponse1, true, CustomChildPosition + 1);
			}



			if (TempDialogChoice_Scene != DialogChoice_Scene.BriannaVincentInLibrary1 &&                //This only runs if the dialog isn't one from a different session in a conversation with the same NPC.
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog2 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog4 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog5 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog6 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog7 &&
                TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1 &&
                TempDialogChoice_Scene != DialogChoice_Scene.HelpNaomi_7)
			{
				// The scenes listed above skip this call because their branches below insert more
				// nodes and then call the same reset once everything is in place. Unlisted scenes,
				// such as the Vincent, Rufus and Aderly ones, are reset here, and the Aderly
				// branches then call it again after their own inserts.
				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
			}
		}
		else if (dialogChoiceNumber == 2)
		{
			// Same two-node insert as choice 1, using the second option's expression field and
			// DialogResponse2.
			if (TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1)
			{
				NPCDialogRef.AddSetPortraitExpression((NPCDialog.PortraitExpressions)dialogChoice2_PortraitExpressionInt, dialogChoice1_npcName, true, CustomChildPosition);
				NPCDialogRef.AddLineOfDialog(dialogChoice2_npcName, DialogResponse2, true, CustomChildPosition + 1);
			}


			if (TempDialogChoice_Scene != DialogChoice_Scene.BriannaVincentInLibrary1 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog2 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog4 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog5 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog6 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog7 &&
                TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1 &&
                TempDialogChoice_Scene != DialogChoice_Scene.HelpNaomi_7)
			{
				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
			}
		}
		else if (dialogChoiceNumber == 3)
		{
			// Same two-node insert as choice 1, using the third option's expression field and
			// DialogResponse3.
			if (TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1)
			{
				NPCDialogRef.AddSetPortraitExpression((NPCDialog.PortraitExpressions)dialogChoice3_PortraitExpressionInt, dialogChoice1_npcName, true, CustomChildPosition);
				NPCDialogRef.AddLineOfDialog(dialogChoice3_npcName, DialogResponse3, true, CustomChildPosition + 1);
			}


			if (TempDialogChoice_Scene != DialogChoice_Scene.BriannaVincentInLibrary1 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog2 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog4 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog5 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog6 &&
                TempDialogChoice_Scene != DialogChoice_Scene.BriannaPracticeKissingDialog7 &&
			    TempDialogChoice_Scene != DialogChoice_Scene.FrozenInIceIntroDialog1 &&
			    TempDialogChoice_Scene != DialogChoice_Scene.HelpNaomi_7)
			{
				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
			}
		}
		#endregion Standard Dialogs



		#region Vincent
		// The scene branches start here as one if/else-if chain covering Vincent, Rufus, Brianna
		// and Nancy. The Naomi check below opens a separate chain, and the Aderly scenes hang from
		// that one. Because the scene is a single value, at most one branch in either chain runs.
		if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.Vincent_PickupLine1))
		{
			if (dialogChoiceNumber == 1)
			{
				// Only choice 1 draws a fresh line. With int arguments Random.Range excludes its
				// upper bound, so the index runs from 0 to Count - 1. The list must hold at least
				// one entry, or the lookup fails. The draw is stored in both the _1 field and
				// VincentPickupLineChosen.
				VincentPickupLineChosen_ToSayToBrianna_1 = ListOfVincentBriannaPickupLines[Random.Range(0, ListOfVincentBriannaPickupLines.Count)];
				VincentPickupLineChosen = VincentPickupLineChosen_ToSayToBrianna_1;
			}
			else if (dialogChoiceNumber == 2)
			{
				// Choices 2 and 3 reuse the lines already held in the _2 and _3 fields. Nothing in
				// this method fills those fields, so they must be set before this runs.
				VincentPickupLineChosen = VincentPickupLineChosen_ToSayToBrianna_2;
			}
			else if (dialogChoiceNumber == 3)
			{
				VincentPickupLineChosen = VincentPickupLineChosen_ToSayToBrianna_3;
			}
		}
		#endregion Vincent


        #region Rufus
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.MoneyFromRufus1))
		{
			if (dialogChoiceNumber == 1)
			{
				// The saved response keeps the option the player took, 1 to 3, beyond this call.
				// Only choice 1 has side effects here.
				MoneyFromRufus1_SavedResponse = 1;
				// The 500 passed to addMoney matches the amount in the pop-up text, so change both
				// together. The sound plays directly during this call instead of being queued as a
				// dialog node.
				playerStatsReference.addMoney(500);
				referenceAudioScript.PlaySFX("Spend Money", default(Vector3), 0.5f, 1f);
				addPopUpToList("Money3", 1, true, "Rufus added $500 to your pocket!", true, 400, false);
			}
			else if (dialogChoiceNumber == 2)
			{
				MoneyFromRufus1_SavedResponse = 2;
			}
			else if (dialogChoiceNumber == 3)
			{
				MoneyFromRufus1_SavedResponse = 3;
			}
		}
        #endregion Rufus


        #region Brianna
        else if(TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaVincentInLibrary1))
        {

            // The standard block has already filled CustomChildPosition and +1 with the chosen
            // response, so this scene's extra nodes start at +2. Each branch calls the reset
            // itself because this scene is in the exclusion list above.
            if (dialogChoiceNumber == 1)
            {
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Vincent", true, (CustomChildPosition + 2));
                NPCDialogRef.AddLineOfDialog("Vincent", "No, Brianna... It's just you and me...", true, (CustomChildPosition + 3));

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                // The same cough effect plays directly whatever gender string is stored. Nothing
                // is inserted into the conversation by this part.
                if (playerStatsReference.gender.Equals("Male"))
                {
					referenceAudioScript.PlaySFX("Cough", default(Vector3), 0.5f, 1f);
				}
                else if (playerStatsReference.gender.Equals("Female"))
                {
					referenceAudioScript.PlaySFX("Cough", default(Vector3), 0.5f, 1f);
				}
                else    //Other
                {
					referenceAudioScript.PlaySFX("Cough", default(Vector3), 0.5f, 1f);
				}

                // The nodes for this choice fill +2 to +6: a 0.5 second wait, then a Brianna
                // portrait-and-line pair and a Vincent pair, in that order.
                NPCDialogRef.AddWait(0.5f, (CustomChildPosition + 2));
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, (CustomChildPosition + 3));
                NPCDialogRef.AddLineOfDialog("Brianna", "Did you hear someone cough? What was that!?", true, (CustomChildPosition + 4));
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Vincent", true, (CustomChildPosition + 5));
                NPCDialogRef.AddLineOfDialog("Vincent", "No one is here Brianna. It's just us...", true, (CustomChildPosition + 6));

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
				// The rooster sound plays at once. The inserted nodes fill +2 to +8: a wait, then
				// three portrait-and-line pairs for Brianna, Vincent and Brianna.
				referenceAudioScript.PlaySFX("Rooster", default(Vector3), 0.5f, 1f);

				NPCDialogRef.AddWait(0.5f, (CustomChildPosition + 2));
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, (CustomChildPosition + 3));
                NPCDialogRef.AddLineOfDialog("Brianna", "Did you hear that!?", true, (CustomChildPosition + 4));
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Vincent", true, (CustomChildPosition + 5));
                NPCDialogRef.AddLineOfDialog("Vincent", "Did a rooster fly in here?", true, (CustomChildPosition + 6));
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, (CustomChildPosition + 7));
                NPCDialogRef.AddLineOfDialog("Brianna", "Am I losing my mind?", true, (CustomChildPosition + 8));

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
        }

        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaPracticeKissingDialog2))
        {
            if (dialogChoiceNumber == 1)
            {
                // Example with CustomChildPosition at 10. The two increments move past the
                // standard pair at 10 and 11. The portrait goes to 12, the line to 13 and the
                // first chained choice to 14. Index 15 is skipped, the second portrait lands at
                // 16, its line at 17 and the second chained choice at 18, which leaves the cursor
                // at 19.
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Can I really trust you?", true, CustomChildPosition);
                CustomChildPosition++;

                // The next choice is built by a helper that gets true and the current cursor. The
                // cursor then moves on, so the lines that follow do not reuse this position.
                DialogChoice_BriannaPracticeKissingDialog3(true, CustomChildPosition);

                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Okay... Do you think you could teach me?", true, CustomChildPosition);
                CustomChildPosition++;

                DialogChoice_BriannaPracticeKissingDialog4(true, CustomChildPosition);

                CustomChildPosition++;

                // The reset runs once, after both chained choices and their lead-in lines are
                // inserted, so the conversation picks them all up together.
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "I'm not sure there's anyone I can trust <bounce>that</bounce> much!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                // When isEnglish is true, the player's name is joined into the line; otherwise a
                // fixed line without the name is used. Both paths move the cursor by one, so later
                // positions do not depend on the language.
                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Anyways, thanks for your advice " + PlayerName + ". See you around!", true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Anyways, thanks for your advice! See you around!", true, CustomChildPosition);
				}

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Oh my teddy bear? I was thinking of y<bounce>...</bounce> Oh never mind!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Brianna", "Thanks for your advice " + PlayerName + ".", true, CustomChildPosition);
                }
                else
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Brianna", "Thanks for your advice!", true, CustomChildPosition);
                }


                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }


        }
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaPracticeKissingDialog4))
        {
            // Choices 1 and 2 of this scene end the exchange with a single portrait and line at +2
            // and +3. Only choice 3 goes on to the kiss sequence and the next choice.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "<shake>Please don't tell anyone about this!</shake>", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "<shake>Don't look at me! I need to go!</shake>", true, CustomChildPosition);

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                // The kiss is built from four nodes in order: hide the portrait and dialog GUI,
                // run the named kiss action, wait 6 seconds, then unhide. The wait sits between
                // the action and the unhide, so the GUI stays hidden for that time. Putting the
                // unhide before the wait would bring the GUI back early.
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(6f, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "That was...", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Actually not terrible!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "How was it?", true, CustomChildPosition);
                CustomChildPosition++;

                // After the kiss nodes at +2 to +5 and three expression-and-line pairs at +6 to
                // +11, the next choice is chained at CustomChildPosition + 12.
                DialogChoice_BriannaPracticeKissingDialog5(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }


        }
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaPracticeKissingDialog5))
        {
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "I know I can do better...Can we try again?", true, CustomChildPosition);
                CustomChildPosition++;

                // Choice 1 leads to another attempt by chaining the dialog-6 choice after
                // Brianna's line, at CustomChildPosition + 4.
                DialogChoice_BriannaPracticeKissingDialog6(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks for helping me " + PlayerName + "...", true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks for helping me...", true, CustomChildPosition);
				}
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Just please don't tell anyone about this!!!", true, CustomChildPosition);

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                // Choice 3 plays one kiss sequence, then rolls for up to two bonus rounds before
                // the closing lines.
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(6f, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);

                // Each roll is UnityEngine.Random.Range(0, 3) == 0. The upper bound is excluded,
                // so the values are 0, 1 or 2 and each roll succeeds one time in three. The two
                // rolls are independent: both succeed one time in nine, and neither succeeds four
                // times in nine. Each success adds seven nodes: a rare-dialogue action, a
                // portrait, a line, and another hide, kiss, wait and unhide sequence.
                if (UnityEngine.Random.Range(0, 3) == 0)
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("Rare Dialogue Spotted!", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Brianna", "I think I'm starting to get it... Can we try one more time?", true, CustomChildPosition);

                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddWait(6f, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                }
                if (UnityEngine.Random.Range(0, 3) == 0)
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("Rare Dialogue Spotted!", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Brianna", "Last one, I promise...", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddWait(6f, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                }

                // Whatever the rolls gave, the closing portrait and lines continue from the
                // advanced cursor, so they always follow the last kiss that was inserted.
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Brianna", "Thanks " + PlayerName + "... This has really helped me build the confidence I need...", true, CustomChildPosition);
                
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thank you... This has really helped me build the confidence I need...", true, CustomChildPosition);
				}
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Just, um, maybe don't mention this to Vincent or anyone... It'll be our little secret, okay?", true, CustomChildPosition);



                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }


        }
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaPracticeKissingDialog6))
        {
            // Choices 1 and 2 start with the same hide, kiss, wait and unhide nodes at +2 to +5.
            // They differ in what follows: choice 2 chains the dialog-7 choice at
            // CustomChildPosition + 8.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(6f, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks " + PlayerName + "! That was definitely better...", true, CustomChildPosition);
					
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks! That was definitely better...", true, CustomChildPosition);
				}
				CustomChildPosition++;
				NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddLineOfDialog("Brianna", "Just, ummm, please don't mention this to Vincent or anyone... It'll be our little secret, okay?", true, CustomChildPosition);

				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Normal Kiss", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(6f, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Infatuated, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Thanks for this kiss, Vincent.", true, CustomChildPosition);
                CustomChildPosition++;

                DialogChoice_BriannaPracticeKissingDialog7(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                // Choice 3 ends the exchange with one portrait and line at +2 and +3.
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "I have to go! Please don't tell anyone about this!!!", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();

            }

        }
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.BriannaPracticeKissingDialog7))
        {
            // This is the last Brianna step. Each choice closes with lines and chains no further
            // choice.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks so much for your help " + PlayerName + "! Let's just please keep this our secret, okay?", true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "Thanks so much for your help! Let's just please keep this our secret, okay?", true, CustomChildPosition);
				}

				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Geez, I'm pretty embarrassed!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Let's please keep this our secret!", true, CustomChildPosition);

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                // Both language paths place exactly one line, so the final portrait and line land
                // at +4 and +5 either way.
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "I'm soooo embarrassed! Don't hate me because of this " + PlayerName + "!", true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Brianna", "I'm soooo embarrassed! Don't hate me because of this!", true, CustomChildPosition);
				}
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Brianna", "Please keep this our secret!!! I have to go!!!", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();

            }

        }
        #endregion Brianna

        #region Nancy



        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.FrozenInIceIntroDialog1))
        {
            if (dialogChoiceNumber == 1)
            {
                // The standard pair and the shared reset both skip this scene. Its nodes therefore
                // start at CustomChildPosition itself, not +2, and each branch here must call the
                // reset on its own. The cursor moves after each insert here instead of before.
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Nancy", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Nancy", "<red><shake>This doesn't look good!</red></shake> I'm not sure there is anything we can do for them...", true, CustomChildPosition);

                // The rare lines need the second random NPC name to be "Aderly" and a one-in-three
                // roll. Because && short-circuits, the roll is made only when the name matches.
                if(rngNPCName2_FrozenInIce1.Equals("Aderly") && UnityEngine.Random.Range(0, 3) == 0)
                {
					CustomChildPosition++;
					NPCDialogRef.AddNPCDialogAction_WithinResponse("Rare Dialogue Spotted!", "Aderly", true, CustomChildPosition);
					
					// otherGender true gives "them". Otherwise the gender string "Male" gives
					// "him", and any other string, including "Female", gives "her".
					string genderStatus = playerStatsReference.otherGender ? "them" : playerStatsReference.gender.Equals("Male") ? "him" : "her";
                    CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Aderly", true, CustomChildPosition);
					if (TRRef.isEnglish())
					{ 
                        CustomChildPosition++;
                        // Only the English line includes the chosen pronoun; other languages get
                        // the fixed "them" version.
                        NPCDialogRef.AddLineOfDialog("Aderly", "I'm afraid not even my magic can help " + genderStatus + "...", true, CustomChildPosition);
                    }
					else
					{
                        CustomChildPosition++;
                        NPCDialogRef.AddLineOfDialog("Aderly", "I'm afraid not even my magic can help them...", true, CustomChildPosition);
                    }
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Munger", true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Munger", "...", true, CustomChildPosition);
				}



                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                // Choice 2 writes Nancy's and Munger's pairs at CustomChildPosition to +3, before
                // the part that depends on the name.
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Nancy", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Nancy", "The odds of surviving something like this are extremely low...", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Munger", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Munger", "...", true, CustomChildPosition);


                // "Pickle" and "Mr. Mochi" get a "Meow..." reply. Any other first NPC name gets
                // the question line, then Rufus's answer, and possibly the Aderly rare line.
                if (rngNPCName_FrozenInIce1.Equals("Pickle") || rngNPCName_FrozenInIce1.Equals("Mr. Mochi"))
                {
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, rngNPCName_FrozenInIce1, true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, "Meow...", true, CustomChildPosition);
				}
				else
				{
					// The subject pronoun follows the same rule as above: "they" when otherGender
					// is set, "he" for "Male", and "she" otherwise.
					string genderStatus = playerStatsReference.otherGender ? "they" : playerStatsReference.gender.Equals("Male") ? "he" : "she";
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, rngNPCName_FrozenInIce1, true, CustomChildPosition);
                    if (TRRef.isEnglish())
                    {
                        CustomChildPosition++;
                        NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, "Any idea who " + genderStatus + " might be?", true, CustomChildPosition);
                    }
                    else
                    {
                        CustomChildPosition++;
                        NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, "Any idea who they might be?", true, CustomChildPosition);
                    }
                    CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Rufus", true, CustomChildPosition);
					CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Rufus", "No one knows...", true, CustomChildPosition);

                    // This uses the same Aderly name check and one-in-three roll as choice 1. It
                    // sits inside the non-cat path, so it never runs when the first NPC is Pickle
                    // or Mr. Mochi.
                    if (rngNPCName2_FrozenInIce1.Equals("Aderly") && UnityEngine.Random.Range(0, 3) == 0)  //Rare Dialog
                    {
                        CustomChildPosition++;
                        NPCDialogRef.AddNPCDialogAction_WithinResponse("Rare Dialogue Spotted!", "Aderly", true, CustomChildPosition);

                        CustomChildPosition++;
                        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Aderly", true, CustomChildPosition);
                        CustomChildPosition++;
                        NPCDialogRef.AddLineOfDialog("Aderly", "*Whispers* <bounce>Could it be? After 100 years?!</bounce>", true, CustomChildPosition);
                    }
                }
                    
				


				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
			else if (dialogChoiceNumber == 3)
			{
				// Choice 3 opens by hiding the GUI and running the ice-shake action, with a 0.05
				// second wait, before the group reactions are queued.
				NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Rufus", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Shake In Ice", "Rufus", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddWait(0.05f, CustomChildPosition);

				CustomChildPosition++;
				// Rufus's exclamation uses the action name without the "No SFX" suffix. Winter,
				// Andre, Nancy, Munger and the first random NPC use the suffixed one.
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC", "Rufus", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", "Winter", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", "Andre", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", "Nancy", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", "Munger", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", rngNPCName_FrozenInIce1, true, CustomChildPosition);

				CustomChildPosition++;
				// Question-mark reactions follow for Rufus, Andre and the first random NPC.
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Question Mark Specific NPC", "Rufus", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Question Mark Specific NPC", "Andre", true, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Question Mark Specific NPC", rngNPCName_FrozenInIce1, true, CustomChildPosition);
				// An empty second name skips its reaction and leaves the cursor where it is. Any
				// non-empty name gets an exclamation without sound.
				if (!rngNPCName2_FrozenInIce1.Equals(""))
				{
					CustomChildPosition++;
					NPCDialogRef.AddNPCDialogAction_WithinResponse("Reaction Exclamation Mark Specific NPC - No SFX", rngNPCName2_FrozenInIce1, true, CustomChildPosition);
				}
				CustomChildPosition++;
				// The 1.45 second wait keeps the GUI hidden while the reactions play, and then the
				// unhide brings it back.
				NPCDialogRef.AddWait(1.45f, CustomChildPosition);
				CustomChildPosition++;
				NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Rufus", true, CustomChildPosition);


				// Nancy's reaction comes from one of three lists, chosen by the gender string:
				// "Male", "Female", or the general list for anything else. Each list needs at
				// least one entry, because Random.Range(0, 0) returns 0 and indexing an empty list
				// fails.
				if (playerStatsReference.gender.Equals("Male"))
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Nancy", true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Nancy", ListOfReactionsToPlayerMovementMale[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovementMale.Count)], true, CustomChildPosition);
				}
				else if (playerStatsReference.gender.Equals("Female"))
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Nancy", true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Nancy", ListOfReactionsToPlayerMovementFemale[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovementFemale.Count)], true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Nancy", true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Nancy", ListOfReactionsToPlayerMovement[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovement.Count)], true, CustomChildPosition);
				}

				// The frozen NPC's reply is chosen by name first: the two cat names always answer
				// "Meow!!!" whatever the gender. Otherwise the second-person lists are picked by
				// gender string, as for Nancy.
				if (rngNPCName_FrozenInIce1.Equals("Pickle") || rngNPCName_FrozenInIce1.Equals("Mr. Mochi"))
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, rngNPCName_FrozenInIce1, true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, "Meow!!!", true, CustomChildPosition);
				}
				else if (playerStatsReference.gender.Equals("Male"))
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, rngNPCName_FrozenInIce1, true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, ListOfReactionsToPlayerMovement_SecondPersonMale[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovement_SecondPersonMale.Count)], true, CustomChildPosition);
				}
				else if (playerStatsReference.gender.Equals("Female"))
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, rngNPCName_FrozenInIce1, true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, ListOfReactionsToPlayerMovement_SecondPersonFemale[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovement_SecondPersonFemale.Count)], true, CustomChildPosition);
				}
				else
				{
					CustomChildPosition++;
					NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, rngNPCName_FrozenInIce1, true, CustomChildPosition);
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog(rngNPCName_FrozenInIce1, ListOfReactionsToPlayerMovement_SecondPerson[UnityEngine.Random.Range(0, ListOfReactionsToPlayerMovement_SecondPerson.Count)], true, CustomChildPosition);
				}


				CustomChildPosition++;
				NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Nancy", true, CustomChildPosition);

				// Unlike the lists above, this pronoun checks otherGender first. A player with
				// otherGender set gets "them" even when the gender string is "Male" or "Female".
				string genderStatus = playerStatsReference.otherGender ? "them" : playerStatsReference.gender.Equals("Male") ? "him" : "her";

                if (TRRef.isEnglish())
                {
					CustomChildPosition++;
					NPCDialogRef.AddLineOfDialog("Nancy", "Do you think you can unthaw " + genderStatus + ", Andre?", true, CustomChildPosition);
				}
				else
				{
                    CustomChildPosition++;
                    NPCDialogRef.AddLineOfDialog("Nancy", "Do you think you can unthaw them, Andre?", true, CustomChildPosition);
				}
				// The reset is called once, after every node of this branch is in place.
				DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
			}
		}
		#endregion Nancy





		#region Naomi
		// This if starts a new chain instead of continuing the one above. Because the scene is one
		// value, a scene from the first chain and HelpNaomi_7 can never both match.
		if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.HelpNaomi_7))
        {
            if (dialogChoiceNumber == 1)
            {
                // The selected option, 1 to 3, is stored so it lasts beyond this call. The nodes
                // here start at CustomChildPosition, without the +2 offset the Brianna and Aderly
                // scenes use.
                HelpNaomi_7_DialogOptionSelected = 1;

                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Naomi", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Naomi", "<bounce>Great!</bounce> Put on this blindfold and I'll lead you home...", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                HelpNaomi_7_DialogOptionSelected = 2;

                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Naomi", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Naomi", "*Gulps* <shake>I hope you're feeling brave!</shake> Now just put on this blindfold and I'll lead you home...", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                HelpNaomi_7_DialogOptionSelected = 3;

                // Choice 3 adds an angry line and then a named action for the remote-control
                // sound.
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Naomi", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Naomi", "<bounce><shake><red>Hmmmf!</red> *Presses a button on a remote control*</shake></bounce>", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Naomi Presses Remote Control SFX", "Aderly", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
        }
        #endregion Naomi



        #region Aderly
        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_1))
        {
            // Choices 1 and 2 differ only in wording, and both chain the
            // AderlyGrowsYourCropsWithMagic_2 choice at CustomChildPosition + 8. Choice 3 chains
            // the fourth step instead.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                // The planted count sits between two fragments passed through TRRef.T and is
                // joined by string concatenation. With 7 plants the line is the translated first
                // fragment, then " 7 ", then the translated rest.
                NPCDialogRef.AddLineOfDialog("Aderly", TRRef.T("Ahhh yes! I can seen you've planted", true) + " " + numberOfPlantsInCurrentScene_ForAderlyCutscene + " " + TRRef.T("seeds. An interesting number!", true), true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "And they've sprouted quite nicely, indeed!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "It looks like you could use a little growing <rainb><bounce>Magic!</bounce></rainb>", true, CustomChildPosition);
                CustomChildPosition++;


                DialogChoice_AderlyGrowsYourCropsWithMagic_2(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }

            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "And I can seen you've planted " + numberOfPlantsInCurrentScene_ForAderlyCutscene + " delicious vegetable seeds. Quite an interesting number!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "And they've sprouted quite nicely, indeed!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "But it looks like you could use a little growing <rainb><bounce>Magic!</bounce></rainb>", true, CustomChildPosition);
                CustomChildPosition++;

                DialogChoice_AderlyGrowsYourCropsWithMagic_2(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();


            }

            else if (dialogChoiceNumber == 3)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "You should be nicer to strangers in big hats!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "And to think I came here to help you...", true, CustomChildPosition);

                CustomChildPosition++;


                // Choice 3's two pairs fill +2 to +5. The cursor then steps to +6, where the
                // fourth-step choice is placed.
                DialogChoice_AderlyGrowsYourCropsWithMagic_4(true, CustomChildPosition);

                CustomChildPosition++;
                // Aderly's scenes are not in the standard block's exclusion list, so the reset has
                // already run once above. This second call comes after the newly added nodes.
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
        }



        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_2))
        {
            // Choices 1 and 2 insert the same spell sequence. From a cursor P, the hide, casting
            // action, sound and first wait take P+2 to P+5, and the loop fills P+6 to P+71. Five
            // grow actions and a wait take P+72 to P+77, the finish and unhide take P+78 and P+79,
            // and the third-step choice lands at P+80, for 79 nodes in all.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Aderly Wizard Casting Spell to Grow Crops", "Aderly", true, CustomChildPosition);


                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables Only SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(0.45f, CustomChildPosition);
                // Each of the 22 passes adds three nodes: a partial grow without sound, the
                // sound-only action, and a 0.45 second wait. The loop adds 66 nodes and 9.9
                // seconds of waiting; with the 0.45 and 0.5 second waits around it, the waits
                // total 10.85 seconds. Changing the count shifts every later position by three per
                // pass.
                for (int i = 0; i < 22; i++)
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowSomeOfYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables Only SFX", "Aderly", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddWait(0.45f, CustomChildPosition);
                }

                CustomChildPosition++;
                // After the partial steps, one full grow with sound and four full grows without
                // sound are queued back to back, ahead of the last 0.5 second wait.
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(0.5f, CustomChildPosition);





                CustomChildPosition++;
                // The finish action and the unhide come after the final wait, so the GUI returns
                // only once the spell sequence has played.
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Aderly Wizard Casting Spell to Grow Crops - Finished", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;

                // The third-step choice is chained at P+80, after the unhide, so it shows with the
                // GUI visible again.
                DialogChoice_AderlyGrowsYourCropsWithMagic_3(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {

                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("HideDialogPortaitAndDialogGUI", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Aderly Wizard Casting Spell to Grow Crops", "Aderly", true, CustomChildPosition);


                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables Only SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(0.45f, CustomChildPosition);
                for (int i = 0; i < 22; i++)
                {
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowSomeOfYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables Only SFX", "Aderly", true, CustomChildPosition);
                    CustomChildPosition++;
                    NPCDialogRef.AddWait(0.45f, CustomChildPosition);
                }

                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("GrowAllYourVegetables No SFX", "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddWait(0.5f, CustomChildPosition);





                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("Aderly Wizard Casting Spell to Grow Crops - Finished", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;
                NPCDialogRef.AddNPCDialogAction_WithinResponse("UnHideDialogPortaitAndDialogGUI", "Aderly", true, CustomChildPosition);

                CustomChildPosition++;

                DialogChoice_AderlyGrowsYourCropsWithMagic_3(true, CustomChildPosition);

                CustomChildPosition++;

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }

            else if (dialogChoiceNumber == 3)
            {
                // Choice 3 turns the spell down and ends with one line, chaining nothing.
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "No magic, no fun...", true, CustomChildPosition);

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
        }

        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_3))
        {
            if (dialogChoiceNumber == 1)
            {

            }
            else if (dialogChoiceNumber == 2)
            {

            }
        }

        else if (TempDialogChoice_Scene.Equals(DialogChoice_Scene.AderlyGrowsYourCropsWithMagic_4))
        {
            // Choices 1 and 2 close with one sad line at +2 and +3. Only choice 3 goes on to the
            // seed-count lines.
            if (dialogChoiceNumber == 1)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "A wizard can tell when he is not wanted...", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 2)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Sad, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "I'll be on my way.", true, CustomChildPosition);
                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
            else if (dialogChoiceNumber == 3)
            {
                CustomChildPosition++;
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                // The count is joined into the untranslated text directly. For example, 12 gives
                // "...planted 12 seeds. A superb number!".
                NPCDialogRef.AddLineOfDialog("Aderly", "Well then... I can seen you've planted " + numberOfPlantsInCurrentScene_ForAderlyCutscene + " seeds. A superb number!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "And they've sprouted quite nicely, indeed!", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Aderly", true, CustomChildPosition);
                CustomChildPosition++;
                NPCDialogRef.AddLineOfDialog("Aderly", "Keep up the good work! I'll be sure to keep on eye on your progress!", true, CustomChildPosition);

                DefaultConversationsRef.transform.GetChild(0).transform.GetComponent<ConversationManager>().ResetNodesAfterAddingMore();
            }
        }
        #endregion Aderly

        #endregion NPC Specific Logic 1
    }






}
