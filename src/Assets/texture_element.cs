// The slots of a creature's construction texture array (the layers, bottom to top) and, from UI_BODY on, the
// slots of its animation's sprites array that hold the pictures for the interface.
public enum texture_element
{
    BODY_BACK = 0,
    BASE_BODY = 1,
    FEET = 2,
    BODY_TOP = 3,
    JETPACK = 4,
    LEFT_ARM = 5,
    RIGHT_ARM = 6,
    HEAD = 7,
    BACKPACK = 8,
    HEADGEAR = 9,
    BEAK = 10,
    FACE = 11,
    WEAPON_LEFT = 12,
    WEAPON_RIGHT = 13,
    UTILITY_LEFT = 14,
    UTILITY_RIGHT = 15,
    ITEM_LEFT = 16,
    ITEM_RIGHT = 17,
    UI_BODY = 18,
    UI_PORTRAIT = 19,
}
