/*
 * Selects which stored scale getScale returns and which scalableItems respond.
 */
using UnityEngine;


public enum ScaleType
{
    SidePopup,
    QuestCard,
    HoveringUI,
    SideControllerSprite
}
