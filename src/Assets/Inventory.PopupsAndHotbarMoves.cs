/*
 * Shows pickup and status notification popups under PickedUpPopupsReference, manages the fishing
 * bait slot, and moves items between hotbar and backpack slots. CreateNewPopup builds a popup
 * directly, with icons for items, cards, NPCs and player or NPC faces. addPopUpToList2 and
 * addPopUpToList3 first look for a live popup with the same stored name and merge into it,
 * otherwise they fall back to CreateNewPopup2, which takes its icon from a creature object. The
 * bait methods read the item under BaitSlotRef, where the card bonus fields change the outcome,
 * and report through popups. Slots 0 to 10 of referenceTo_InventorySlots act as the hotbar and 11
 * onward as the backpack, and the coroutine wrappers must be started with StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    // 存储本地语言

    public Sprite[] cardSprites; // 卡牌图片数组，Inspector指定顺序和数量必须对应


    public Image BaitSlotBG_ImageRef; // 鱼饵背景图片
    /// <summary>
    /// Index 0 is assigned back to BaitSlotBG_ImageRef by LoseBait when the last bait in the slot
    /// is used up.
    /// </summary>
    public Sprite[] BaitSlotBGs; // 鱼饵背景数组，Inspector手动赋值
    /// <summary>
    /// Read by TryToMoveItemOnHotbarToBackpack: while false, tool items cannot leave the hotbar.
    /// </summary>
    public bool inventoryOpen = false; // 库存是否打开

    public GameObject BaitSlotRef; // 鱼饵槽引用
    /// <summary>
    /// Parent of every live popup; addPopUpToList2 and addPopUpToList3 scan its children by stored
    /// name so a repeated pickup updates one entry instead of adding another.
    /// </summary>
    public GameObject PickedUpPopupsReference;



    /// <summary>
    /// Copied into abilityIconsAtlas by CreateNewPopup for NPC popups; it must contain a sprite
    /// named "Error" for names that have no sprite of their own.
    /// </summary>
    public Sprite[] referenceIconAtlas_otherIcons; // 额外图标集合,Inspector Sprites





    /// <summary>
    /// Any value of 1 or more turns the bonus on; LoseBait gives the same 50% skip chance whether
    /// this is 1 or 5.
    /// </summary>
    public int CardBonus_LessChanceLosingBait = 0; // 卡牌加成：减少鱼饵消耗概率
    /// <summary>
    /// Any value of 1 or more lets ReturnFishingBaitBeingUsed accept a bomb from ListOf_Bombs as
    /// bait.
    /// </summary>
    public int CardBonus_BombAsBait = 0; // 卡牌卡牌加成：允许炸弹作为鱼饵

    /// <summary>
    /// Must be set before CreateNewPopup is called with "NPC Face", because that branch reads an
    /// npcAnimation from this object.
    /// </summary>
    public GameObject tempPopupNPCRef; // temporary reference, holds the reference item
    /// <summary>
    /// Written by CreateNewPopup2 when it picks the tombstone icon; as a field it keeps the last
    /// value between calls.
    /// </summary>
    public Sprite tempSprite;

    /* 创建新弹出项 - 基于库存管理系统的物品捡起通知核心功能实现
 * 包含本地化、图标显示、特殊情况处理和卡牌特殊逻辑
 */
    public void CreateNewPopup(string tempName, int stackAmt, bool specialCase = false, string stringToDisplaySpecialCase = "SpecialCaseDefault", bool noStackAmt = false, int destructionCounterLength = 215, bool isCard = false)
    {
        //真正生成弹出预制体对象
        GameObject newButton = Instantiate(Spawn.Load("Prefabs/PopUpItem"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        //设置父对象为弹出预制体引用
        newButton.transform.SetParent(PickedUpPopupsReference.transform);
        //设置弹出预制体的local scale为0.75f
        newButton.transform.localScale = new Vector3(0.75f, 0.75f, 1f);
        // Prefab children are addressed by index throughout: child 0 is the title bar whose
        // descendant TextMeshProUGUI holds the label, child 1 is the icon Image, child 2 is the
        // count text. The raw tempName is stored, so later merges compare unstripped names such as
        // a full blueprint name.
        newButton.GetComponent<PopUpItemInfo>().imageScaleMult = 1f;
        newButton.transform.GetComponent<PopUpItemInfo>().name = tempName; //设name
        newButton.transform.GetComponent<PopUpItemInfo>().amt = stackAmt;//设amt
        // Every caller in this file passes 215 unless told otherwise; the merge path never changes
        // this length, it only resets destructionCounter.
        newButton.transform.GetComponent<PopUpItemInfo>().destructionCounterLength = destructionCounterLength;
        // Moved to the end of the sibling list before SortAllPopups runs, so the new popup enters
        // the sort last.
        newButton.transform.SetAsLastSibling();
        SortAllPopups();
        //如果 stringToDisplaySpecialCase 里包含 "Demo"，就会执行里面的代码。
        if (stringToDisplaySpecialCase.Contains("Demo"))
        {
            // Drops the click delay counter below the threshold that DropItemHereToSendToBackpack
            // checks with >=, so that check fails until the counter is raised back; -60 is further
            // below it than the -12 that method sets.
            clickDelayCounter = -60; // 设置点击延迟计数器
        }

        // Assigned in each branch of the card, NPC, player, NPC face and item chain below and
        // applied to child 1 at the end.
        Sprite itemSprite;

        // A single item shows no count: stackAmt 1, or the 0 that LoseBait passes, leaves child 2
        // blank, while stackAmt 5 shows "5".
        if (stackAmt <= 1)
        {
            if (specialCase)
            {
                // Special cases show the given message in the title instead of the item name.
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                string tempName2 = tempName;

                if (tempName2.Contains("Blueprint"))
                {
                    // Order matters: for "Stone Wall Interior Blueprint" the first Replace yields
                    // "Stone Wall", while removing the shorter " Blueprint" first would leave
                    // "Stone Wall Interior".
                    tempName2 = tempName2.Replace(" Interior Blueprint", "");
                    tempName2 = tempName2.Replace(" Blueprint", "");
                }

                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName2, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }

            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = ""; // 清空堆叠数量
        }
        else
        {
            if (specialCase)
            {
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                string tempName2 = tempName;

                if (tempName2.Contains("Blueprint"))
                {
                    tempName2 = tempName2.Replace(" Interior Blueprint", "");
                    tempName2 = tempName2.Replace(" Blueprint", "");
                }

                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName2, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }

            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = stackAmt.ToString();
        }

        // Runs after the count was written, so it clears child 2 whatever stackAmt was.
        if (noStackAmt)
        {
            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
        }

        // Checked on the special-case text even when specialCase is false; a match turns the title
        // bar gold (255, 215, 0).
        if (stringToDisplaySpecialCase.Contains("Hotspot"))
        {
            newButton.transform.GetChild(0).GetComponent<Image>().color = new Color(255f / 255f, 215f / 255f, 0);
        }

        string newNameNoNumbers = tempName;
        if (isCard)
        {
            // The card index comes from ReturnCardImageNumber and indexes cardSprites directly, so
            // the array order in the Inspector must follow that mapping.
            int tempCardImageNumber = 0;
            string tempName2 = tempName;

            // 获取卡牌图片索引
            tempCardImageNumber = ReturnCardImageNumber(tempName2);

            itemSprite = cardSprites[tempCardImageNumber];
            newButton.transform.GetChild(1).GetComponent<Image>().sprite = cardSprites[tempCardImageNumber]; // 设置卡牌图标
            // Card art gets its own offset and a 0.95 size factor: 19.2 × 0.95 = 18.24 wide and
            // 20.8 × 0.95 = 19.76 high.
            RectTransform rt = newButton.transform.GetChild(1).GetComponent<RectTransform>();
            // 2.统一偏移(基准坐标，未缩放前)
            rt.localPosition = new Vector3(0.2f, -0.64f, 0f);
            const float CARD_SCALE = 0.95f;//只缩图片

            // 3. 缩小原影响  19.2f 20.8f
            rt.sizeDelta = new Vector2(19.2f * CARD_SCALE, 20.8f * CARD_SCALE);
            // Card popups overwrite the title set above with a leading space, and card names skip
            // the Blueprint stripping.
            if (specialCase)
            {
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = " " + TRRef.T(stringToDisplaySpecialCase, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = " " + TRRef.T(tempName, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>()); // 设置卡牌名称文本
            }
        }
        // else, not a card, do other stuff
        else if (ListOf_NPCNames2.Contains(tempName) || tempName.Equals("Munger"))
        {
            // Overwrites the shared abilityIconsAtlas field, so after any NPC popup it refers to
            // referenceIconAtlas_otherIcons.
            abilityIconsAtlas = referenceIconAtlas_otherIcons; // 设置NPC图标集合

            // 寻找是否有对应名字的图片，没有则用 "Error"
            Sprite s = abilityIconsAtlas.SingleOrDefault(q => q.name == tempName);
            // SingleOrDefault returns null when no sprite has the name but throws if two share it;
            // the Single fallback below throws if no "Error" sprite exists.
            if(s == null)
            {
                s =abilityIconsAtlas.Single(q => q.name == "Error");
            }

            itemSprite = s;

            newButton.transform.GetChild(1).GetComponent<Image>().sprite = itemSprite; // 设置卡牌图标
            // NPC, player face and NPC face icons all move to this same lowered position.
            newButton.transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(0.2f, -0.404f, 0f); // 调整图标位置
        }
        else if (tempName.Equals("Player Face") || tempName.Equals("Player Collapsed") || tempName.Equals("PlayerDied"))
        {
            noStackAmt = true;
            stackAmt = 0; // 确保不显示堆叠数量
            // Frame 5 of the player's CharAnimation sprite list serves as the face icon.
            itemSprite = playerReference.GetComponentInChildren<CharAnimation>().sprites[5]; // 设置玩家动画图标
            newButton.transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(0.2f, -0.404f, 0f); // 调整图标位置
        }
        else if (tempName.Equals("NPC Face"))
        {
            noStackAmt = true;
            stackAmt = 0; // 确保不显示堆叠数量
            // Frame 5 of the npcAnimation found under tempPopupNPCRef serves as the icon.
            itemSprite = tempPopupNPCRef.GetComponentInChildren<npcAnimation>().sprites[5]; // 设置NPC动画图标
            newButton.transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(0.2f, -0.404f, 0);
        }
        else
        {
            // Every other name takes its icon from GetItemSprite.
            itemSprite = GetItemSprite(newNameNoNumbers); // 获取物品图标
        }

        // Single assignment point for the non-card branches; for cards it repeats the sprite
        // already set above.
        newButton.transform.GetChild(1).GetComponent<Image>().sprite = itemSprite; // 设置物品图标
    }
    /// 向弹出列表中添加或更新项目。
    /// 如果列表中已存在同名项目，则更新其数量并重置销毁计数器；
    /// 否则创建新的弹出项目。
    public void addPopUpToList2(
     GameObject referenceToCreature,
     string tempName,
     int stackAmt,
     bool specialCase = false,
     string stringToDisplaySpecialCase = "SpecialCaseDefault",
     bool noStackAmt = false,
     int destructionCounterLength = 215)
    {
        // Updates an existing popup when a child with the same stored name exists, otherwise hands
        // off to CreateNewPopup2; referenceToCreature is only used in that fallback.
        bool itemExistsAlready = false;

        // 遍历当前已激活的弹出项，寻找同名项目
        for (int i = 0; i < PickedUpPopupsReference.transform.childCount; i++)
        {
            if (itemExistsAlready)
                break;

            // Names compare with ordinal, case-sensitive Equals, so "Egg" and "egg" produce
            // separate popups.
            if (PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().name.Equals(tempName))
            {
                // 找到同名项目：累加数量、恢复透明度、更新 UI 文本
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().amt += stackAmt;
                // Restoring alpha here, together with destructionCounter = 0 below, keeps a fading
                // popup visible and restarts its countdown.
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().alpha = 1;

                // 如果是特殊情况（如战利品发现等），显示特殊文字
                if (specialCase)
                {
                    PickedUpPopupsReference.transform
                        .GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, PickedUpPopupsReference.transform.GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
                }
                else
                {
                    // 普通项目：显示中（去除 Blueprint 后缀）
                    if (tempName.Contains("Blueprint"))
                    {
                        // tempName is stripped in place; the flag set below stops the loop on the
                        // next pass, so the changed name is never compared again.
                        tempName = tempName.Replace(" Interior Blueprint", "");
                        tempName = tempName.Replace(" Blueprint", "");
                    }

                    PickedUpPopupsReference.transform
                     .GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName, PickedUpPopupsReference.transform.GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
                }

                // 更新堆叠数量显示
                PickedUpPopupsReference.transform.GetChild(i)
                    .GetChild(2).GetComponent<TextMeshProUGUI>().text = PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().amt.ToString();

                // 如果是无需显示数量的特殊弹出项，清空数量文本
                if (noStackAmt)
                {
                    // The summed amt was written just above whatever its size, so unlike a new
                    // popup a merged one can show "1", for example an entry at 0 plus stackAmt 1.
                    PickedUpPopupsReference.transform
                        .GetChild(i).GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
                }

                // 重置销毁计数器（保持可见）
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().destructionCounter = 0;

                // Set after the first match; the check at the top of the loop then ends the scan,
                // so only one popup is updated per call.
                itemExistsAlready = true;
            }
        }

        // 未找到同名项目 → 创建全新的弹出项目
        if (!itemExistsAlready)
        {
            CreateNewPopup2(referenceToCreature, tempName, stackAmt, specialCase, stringToDisplaySpecialCase, noStackAmt, destructionCounterLength);
        }
    }
    /// <summary>
    /// Coroutine that must be run with StartCoroutine; the same-name check in addPopUpToList3
    /// happens after the wait, against whatever popups are alive then.
    /// </summary>
    public IEnumerator addPopUpToList_DelayaddPopUpToList3(float delaySeconds,
GameObject referenceToCreature,
     string tempName,
     int stackAmt,
     bool specialCase = false,
     string stringToDisplaySpecialCase = "SpecialCaseDefault",
     bool noStackAmt = false,
     int destructionCounterLength = 215)
    {
        yield return new WaitForSeconds(delaySeconds);
        addPopUpToList3(referenceToCreature, tempName, stackAmt, specialCase, stringToDisplaySpecialCase, noStackAmt, destructionCounterLength);
    }
    /// <summary>
    /// Follows the same merge-or-create steps as addPopUpToList2, falling back to CreateNewPopup2.
    /// </summary>
    public void addPopUpToList3(
    GameObject referenceToCreature, // 物品的图标对象
    string tempName, // 物品名称
    int stackAmt, // 物品的数量
    bool specialCase = false, // 是否是特殊情况
    string stringToDisplaySpecialCase = "SpecialCaseDefault", // 特殊情况下显示的文字
    bool noStackAmt = false, // 是否不需要显示数量
    int destructionCounterLength = 215) // 销毁计数器的长度
    {
        bool itemExistsAlready = false;//物品本身已经存在与pickedpopfup中了吗，就不用创建另外一个新的弹窗通知。

        // 遍历 PickedUpPopupsReference 子物体，检查物品是否已存在
        for (int i = 0; i < PickedUpPopupsReference.transform.childCount; i++)
        {
            if (itemExistsAlready)
            {
                break;
            }
            // 检查 tempName 是否与现有物品名匹配
            if (PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().name.Equals(tempName))
            {
                // 增加数量并重置透明度
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().amt += stackAmt;
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().alpha = 1;

                // 如果是特殊情况，显示特殊文字
                if (specialCase)
                {
                    PickedUpPopupsReference.transform
                        .GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, PickedUpPopupsReference.transform.GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
                }

                else
                {
                    // 移除 "Blueprint" 后缀
                    if (tempName.Contains("Blueprint"))
                    {
                        // Same stripping order as the other popup methods: the longer " Interior
                        // Blueprint" suffix goes first.
                        tempName = tempName.Replace(" Interior Blueprint", "");
                        tempName = tempName.Replace(" Blueprint", "");
                    }
                    // 显示物品名称
                    PickedUpPopupsReference.transform
                        .GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName, PickedUpPopupsReference.transform.GetChild(i).GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
                }

                // 更新数量显示
                PickedUpPopupsReference.transform
                    .GetChild(i).GetChild(2).GetComponent<TextMeshProUGUI>().text = PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().amt.ToString();

                // 如果不需要显示数量，清空数量文本
                if (noStackAmt)
                {
                    PickedUpPopupsReference.transform
                        .GetChild(i).GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
                }

                // 重置销毁计数器
                PickedUpPopupsReference.transform.GetChild(i).GetComponent<PopUpItemInfo>().destructionCounter = 0;

                itemExistsAlready = true;
            }
        }

        // 如果物品不存在，则创建新的弹出框
        if (!itemExistsAlready)
        {

            CreateNewPopup2(referenceToCreature, tempName, stackAmt, specialCase, stringToDisplaySpecialCase, noStackAmt, destructionCounterLength);
        }
    }
    public void CreateNewPopup2(GameObject referenceToCreature,
    string tempName,
    int stackAmt,
    bool specialCase = false,
    string stringToDisplaySpecialCase = "SpecialCaseDefault",
    bool noStackAmt = false, int destructionCounterLength = 215)
    {
        GameObject newButton;
        // Becomes true when the special-case text contains any listed creature, family or building
        // phrase; these are case-sensitive substring checks, so "Died" would not match.
        bool isCreaturePopUpThatDoesntHaveDurabilityBar = false;
        // 生物相关的特殊情况，标题栏改为蓝色
        if (stringToDisplaySpecialCase.Contains("is out of") ||
            stringToDisplaySpecialCase.Contains("in heat") ||
            stringToDisplaySpecialCase.Contains("romance") ||
            stringToDisplaySpecialCase.Contains("sick") ||
            stringToDisplaySpecialCase.Contains("pregnant") ||
            stringToDisplaySpecialCase.Contains("follow") ||
            stringToDisplaySpecialCase.Contains("starved.") ||
            stringToDisplaySpecialCase.Contains("died.") ||
            stringToDisplaySpecialCase.Contains("entered") ||
            stringToDisplaySpecialCase.Contains("died") ||
            stringToDisplaySpecialCase.Contains("death") ||
            stringToDisplaySpecialCase.Contains("Barn") ||
            stringToDisplaySpecialCase.Contains("Bought") ||
            stringToDisplaySpecialCase.Contains("baby") ||
           stringToDisplaySpecialCase.Contains("toddler") ||
           stringToDisplaySpecialCase.Contains("child") ||
           stringToDisplaySpecialCase.Contains("Stork") ||
           stringToDisplaySpecialCase.Contains("Home.") ||
           stringToDisplaySpecialCase.Contains("Coop.") ||
           stringToDisplaySpecialCase.Contains("House."))
        {
            isCreaturePopUpThatDoesntHaveDurabilityBar = true;
            newButton = Instantiate(Spawn.Load("Prefabs/PopUpItem"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        }
        else
        {
            //真正生成弹出预制体对象
            newButton = Instantiate(Spawn.Load("Prefabs/PopUpItem"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        }
        // Set-up matches CreateNewPopup: same prefab, scale, stored name, amount and lifetime,
        // then sorting.
        newButton.transform.SetParent(PickedUpPopupsReference.transform);
        //设置弹出预制体的local scale为0.75f
        newButton.transform.localScale = new Vector3(0.75f, 0.75f, 1f);
        newButton.GetComponent<PopUpItemInfo>().imageScaleMult = 1f;
        newButton.transform.GetComponent<PopUpItemInfo>().name = tempName; //设name
        newButton.transform.GetComponent<PopUpItemInfo>().amt = stackAmt;//设amt
        newButton.transform.GetComponent<PopUpItemInfo>().destructionCounterLength = destructionCounterLength;
        newButton.transform.SetAsLastSibling();
        SortAllPopups();


        // Count rules match CreateNewPopup: blank for stackAmt 1 or less, the number otherwise,
        // and blank again whenever noStackAmt is true.
        if (stackAmt <= 1)
        {
            if (specialCase)
            {
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                // Here tempName itself is stripped, after the unstripped name was already stored
                // on PopUpItemInfo, so later merges still use the full name.
                if (tempName.Contains("Blueprint"))
                {
                    tempName = tempName.Replace(" Interior Blueprint", "");
                    tempName = tempName.Replace(" Blueprint", "");
                }
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
        }
        else
        {
            if (specialCase)
            {
                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                if (tempName.Contains("Blueprint"))
                {
                    tempName = tempName.Replace(" Interior Blueprint", "");
                    tempName = tempName.Replace(" Blueprint", "");
                }

                newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName, newButton.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }

            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = stackAmt.ToString();
        }
        if (noStackAmt)
        {
            newButton.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
        }
        if (isCreaturePopUpThatDoesntHaveDurabilityBar)
        {
            // Creature-related popups get a blue title bar (0, 191, 255) instead of the prefab
            // colour.
            newButton.transform.GetChild(0).GetComponent<Image>().color = new Color(0f, 191f / 255f, 255f / 255f);
        }
        //chicken系列图片不是来自ItemSprites，而是gameobject

        if (referenceToCreature.GetComponentInChildren<creatureAnimation>().sprites[18] == null)
        {
            // referenceToCreature must carry a creatureAnimation in its children with a sprite
            // list reaching index 18; when that slot is null, only starved or died messages get an
            // icon and others keep the prefab image.
            if (stringToDisplaySpecialCase.Contains("starved.") || stringToDisplaySpecialCase.Contains("died."))
            {
                // The tombstone sprite comes from GetItemSprite and is kept in the tempSprite
                // field as well as set on the icon.
                tempSprite = GetItemSprite("Tombstone");
                newButton.transform.GetChild(1).GetComponent<Image>().sprite = tempSprite;
            }
        }
        else
        {
            // Otherwise sprite 18 of the creature's animation becomes the icon.
            newButton.transform.GetChild(1).GetComponent<Image>().sprite = referenceToCreature.GetComponentInChildren<creatureAnimation>().sprites[18];
        }
        // Only the "BoughtChicken" name adjusts the icon transform; the creature's root object
        // must then carry CreatureStats.
        if (tempName.Equals("BoughtChicken"))
        {
            RectTransform rt = newButton.transform.GetChild(1).GetComponent<RectTransform>();
            rt.localPosition = new Vector3(0f, -0.404f, 0f);
            // Chick, Chicken and Rooster shrink the icon to 0.1 scale; any other creature type
            // only gets the position set just above.
            if (referenceToCreature.GetComponent<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
            {
                rt.localScale = new Vector3(0.1f, 0.1f, 1f);
                rt.localPosition = new Vector3(0f, -0.404f, 0f);
            }
            else if (referenceToCreature.GetComponent<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || referenceToCreature.GetComponent<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
            {
                rt.localScale = new Vector3(0.1f, 0.1f, 1f);
                rt.localPosition = new Vector3(0f, -0.404f, 0f);
            }
        }
    }

    //2个协程 延迟添加物品到背包
    public IEnumerator DelayedAddItemToInventory(string tempName, int stackAmt, string customName = "", int specialItemAmt = 0, int specialItemAmtMax = 0)
    {
        // Coroutine: calling it without StartCoroutine only creates the iterator and adds nothing.
        // The 0.01 s wait moves the add to a later frame.
        yield return new WaitForSeconds(0.01f);
        AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax);
    }

    public IEnumerator DelayedAddItemToInventory2(string tempName, int stackAmt, string customName = "", int specialItemAmt = 0, int specialItemAmtMax = 0, float delayAmt = 1)
    {
        // Same as DelayedAddItemToInventory, with the wait taken from delayAmt, 1 second by
        // default.
        yield return new WaitForSeconds(delayAmt);
        AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax);
    }

    // 返回物品最大堆叠数量，字典中没有则为99
    private int ReturnMaxStackAmtForItem(string tempName)
    {
        // Names missing from itemDictionary fall back to 99, so an unknown name returns 99 while a
        // listed item returns its own maxStackAmt.
        if (itemDictionary.ContainsKey(tempName))
        {
            return itemDictionary[tempName].maxStackAmt;
        }
        return 99;
    }

    // 返回当前使用的鱼饵名称，没有则返回空字符串
    public string ReturnFishingBaitBeingUsed()
    {
        // An empty slot returns "" at once. Otherwise the first ItemData under BaitSlotRef is
        // checked, with the bomb rule first: a bomb counts as bait only while the card bonus is
        // on, and each such call shows the "Bomb As Bait." popup.
        if (BaitSlotRef.transform.childCount > 0)
        {
            ItemData baitItemData = BaitSlotRef.GetComponentInChildren<ItemData>();
            // 卡牌加成：炸弹可作为鱼饵
            if (CardBonus_BombAsBait >= 1 && ListOf_Bombs.Contains(baitItemData.itemName))
            {
                addPopUpToList("Card Pack", 1, true, "Bomb As Bait.", true);
                return baitItemData.itemName;
            }
            if (baitItemData.isBait)
            {
                return baitItemData.itemName;
            }
        }
        // Returned both for an empty slot and for an item that is neither bait nor an allowed
        // bomb.
        return "";
    }

    // 卡牌效果：50%概率不消耗鱼饵
    public void LoseBait()
    {
        // 卡牌加成：减少消耗概率
        if (CardBonus_LessChanceLosingBait >= 1)
        {
            // Random.Range with ints excludes the upper bound, so this yields 0 or 1: half the
            // calls return here and no bait is used.
            if (Random.Range(0, 2) == 0)
            {
                addPopUpToList("Card Pack", 1, true, "Less Chance Losing Bait.", true);
                return;
            }
        }

        // 正常消耗鱼饵逻辑
        ItemData itemDataReference = BaitSlotRef.GetComponentInChildren<ItemData>();
        // Nothing is consumed when the slot is empty or holds a non-bait item, such as a bomb
        // accepted through the card bonus.
        if (itemDataReference != null && itemDataReference.isBait)
        {
            if (itemDataReference.stackAmt > 1)
            {
                // Passing stackAmt 0 makes CreateNewPopup leave the count blank, so only the "Lost
                // ..." message shows.
                CreateNewPopup(itemDataReference.itemName, 0, true, "Lost " + itemDataReference.itemName);
                itemDataReference.stackAmt--;
                // The slot text follows the popup count rule: a stack going from 3 to 2 shows "2",
                // from 2 to 1 shows nothing.
                if (itemDataReference.stackAmt == 1)
                {
                    BaitSlotRef.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }
                else
                {
                    BaitSlotRef.GetComponentInChildren<TextMeshProUGUI>().text = itemDataReference.stackAmt.ToString();
                }
            }
            else
            {
                // Last bait: the slot background returns to BaitSlotBGs[0] and the item object is
                // removed.
                BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0]; //BaitSlotBGs数组这2个图片独属鱼饵槽
                CreateNewPopup(itemDataReference.itemName, 0, true, TRRef.T("Lost", true) + " " + TRRef.T(itemDataReference.itemName, true));
                // Unity destroys the object at the end of the frame, so it can still be found
                // under BaitSlotRef until then.
                Destroy(itemDataReference.gameObject);
            }
            return;
        }
    }
    //这两个方法不影响inventory.cs主体阅读，属于补充
    //热键栏物品到背包
    public void TryToMoveItemOnHotbarToBackpack(GameObject itemGameObject)
    {
        // Tools, meaning any name containing Pickaxe, Axe, Scythe, Hoe, Watering Can or Magnifying
        // Glass, stay on the hotbar while the inventory is closed; other items move whenever this
        // is called.
        string tempName = itemGameObject.GetComponent<ItemData>().itemName;
        if (!inventoryOpen && (tempName.Contains("Pickaxe") || tempName.Contains("Axe") || tempName.Contains("Scythe") ||
            tempName.Contains("Hoe") || tempName.Contains("Watering Can") || tempName.Contains("Magnifying Glass")))
        {
            return;
        }
        GameObject inventoryItemSlot = referenceTo_InventorySlots;
        // Backpack slots start at child 11 and the first empty one takes the item; with no empty
        // slot the method does nothing, with no sound or popup.
        for (int i = 11; i < inventoryItemSlot.transform.childCount; i++)
        {
            if (inventoryItemSlot.transform.GetChild(i).childCount == 0) // 找到空格子
            {
                itemGameObject.transform.SetParent(inventoryItemSlot.transform.GetChild(i));
                // The item sits at offset (8, -8) inside its slot, the same offset used for the
                // move to the hotbar.
                itemGameObject.transform.GetComponent<RectTransform>().localPosition = new Vector3(8f, -8f, 0f);
                referenceAudioScript.PlaySFX("Oxygen Bubble Pop", maxVolume: 0.5f);

                tempName = itemGameObject.GetComponent<ItemData>().itemName;
                addPopUpToList(tempName, 1, true, "To Backpack.", true);
                // Called after the popup, once the item has left the hotbar slot.
                updateHotbarInfo();
                return;
            }
        }
    }
    // 背包物品到热键栏
    public void TryToMoveItemInBackpackToHotbar(GameObject itemGameObject)
    {
        // Hotbar slots are children 0 to 10 and the first empty one takes the item. Unlike the
        // reverse move, tools are not filtered and updateHotbarInfo is not called; a full hotbar
        // leaves the item where it was.
        string tempName = itemGameObject.GetComponent<ItemData>().itemName;
        GameObject inventoryItemSlot = referenceTo_InventorySlots;
        for (int i = 0; i < 11; i++)
        {
            if (inventoryItemSlot.transform.GetChild(i).childCount == 0) // 找到空格子
            {
                itemGameObject.transform.SetParent(inventoryItemSlot.transform.GetChild(i));
                itemGameObject.transform.GetComponent<RectTransform>().localPosition = new Vector3(8f, -8f, 0f);
                referenceAudioScript.PlaySFX("Oxygen Bubble Pop", maxVolume: 0.5f);

                tempName = itemGameObject.GetComponent<ItemData>().itemName;
                addPopUpToList(tempName, 1, true, "To Hotbar.", true);
                return;
            }
        }
    }

    // returns true if the item is in the dictionary (dont allow nuclear bombs or enchanted bombs to appear in the demo)
    public bool ReturnTrueIfItemInDemo(string tempName2)
    {
        // Only the name is checked, not itemDictionary: any name containing "Nuclear Bomb" or
        // "Enchanted Bomb" gives false, every other string gives true.
        if (tempName2.Contains("Nuclear Bomb") || tempName2.Contains("Enchanted Bomb"))
        {
            return false;
        }
        return true;
    }

    // 丢弃物品到背包，2个参数达成目的重载
    public void DropItemHereToSendToBackpack()
    {
        // Runs only while an item is held and the click delay counter has reached
        // clickDelayCounterDelay.
        if (itemIsPickedUp && clickDelayCounter >= clickDelayCounterDelay)
        {
            // The held item's name, stack, both durability pairs and SpecialItemValueModifier are
            // passed on; all other arguments are fixed values.
            AddItemToInventory(selectedInventoryItemReference.itemName, selectedInventoryItemReference.stackAmt, "",
                selectedInventoryItemReference.durabilityAmt, selectedInventoryItemReference.durabilityAmtMax,
                selectedInventoryItemReference.durabilityAmt2, selectedInventoryItemReference.durabilityAmtMax2, 0, "",
                1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 11, true,
                selectedInventoryItemReference.SpecialItemValueModifier);
            // The held object is destroyed only after its data has been handed to
            // AddItemToInventory.
            Destroy(selectedInventoryItemReference.gameObject);
            SetAsNotItemIsPickedUp();
            referenceAudioScript.PlaySFX("GUI_Grab_Item", maxVolume: 0.5f);
            // The negative value makes the >= check above fail on the next clicks until the
            // counter is raised again.
            clickDelayCounter = -12;
        }
    }
}
