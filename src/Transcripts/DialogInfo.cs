/*
 * Plain data record holding an NPC name, a dialog number and up to four dialog lines, each paired
 * with a portrait expression.
 */
using UnityEngine;

public class DialogInfo
{
    public string npcName;
    public int dialogNumber;
    public NPCDialog.PortraitExpressions DialogExpression1;
    public string Dialog1;
    public NPCDialog.PortraitExpressions DialogExpression2;
    public string Dialog2;
    public NPCDialog.PortraitExpressions DialogExpression3;
    public string Dialog3;
    public NPCDialog.PortraitExpressions DialogExpression4;
    public string Dialog4;
}
