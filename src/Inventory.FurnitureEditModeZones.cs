/*
 * Answers location questions for the player from the shared currentZoneNumber and, for one zone,
 * the player's x position, and it catches the scene up on days that passed while a level was away.
 * The indoors and underground-ladder checks depend only on the zone number. The furniture
 * edit-mode check also reads playerReference, the per-bedroom location fields and each NPC's heart
 * level, and compares them against RequiredHeartLevel_ToMoveDecorateRoom. Those fields are only
 * read here, so they need meaningful values before ReturnTrueIfInFurnitureEditModeZone or
 * Return_RequiredHeartLevel_ToMoveDecorateRoom is called. The load-level method loops over the day
 * difference and runs one tile update per elapsed day.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityEngine.UI;
using Steamworks;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;
using UnityEngine.InputSystem;



public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Bedroom anchor positions, one per NPC. Only the x component is read, in
    /// ReturnTrueIfInFurnitureEditModeZone, where the player's x must fall within 20 units either
    /// side of it. The y and z values never affect the result.
    /// </summary>
    Vector3 V3Location_MrMochiBedroom;
    /// <summary>
    /// Minimum heart level an NPC must reach before the player may edit that NPC's room. The test
    /// is greater-or-equal, so a heart level of exactly this value already qualifies.
    /// ReturnTrueIfInFurnitureEditModeZone reads it, and
    /// Return_RequiredHeartLevel_ToMoveDecorateRoom exposes it to callers.
    /// </summary>
    float RequiredHeartLevel_ToMoveDecorateRoom;
    Vector3 V3Location_NaomiBedroom;
    Vector3 V3Location_ThomasBedroom;
    Vector3 V3Location_WyattBedroom;
    Vector3 V3Location_VincentBedroom;
    Vector3 V3Location_GertrudeBedroom;
    Vector3 V3Location_NoelaBedroom;
    Vector3 V3Location_EugeneBedroom;
    Vector3 V3Location_TaruBedroom;
    Vector3 V3Location_MiaBedroom;
    Vector3 V3Location_ByronBedroom;
    Vector3 V3Location_HaroldBedroom;
    Vector3 V3Location_AndreBedroom;
    Vector3 V3Location_SierraBedroom;
    Vector3 V3Location_RogerBedroom;
    Vector3 V3Location_BriannaBedroom;
    Vector3 V3Location_ArgusBedroom;
    Vector3 V3Location_ReesBedroom;
    Vector3 V3Location_MagnusBedroom;
    Vector3 V3Location_CamelliaBedroom;
    Vector3 V3Location_PenelopeBedroom;
    Vector3 V3Location_RichardBedroom;
    Vector3 V3Location_DaphneBedroom;
    Vector3 V3Location_VersaillesBedroom;
    Vector3 V3Location_PhillipBedroom;
    Vector3 V3Location_WinterBedroom;
    Vector3 V3Location_LindsayBedroom;
    Vector3 V3Location_SimonBedroom;
    Vector3 V3Location_BradleyBedroom;
    Vector3 V3Location_NancyBedroom;
    Vector3 V3Location_SakuraBedroom;
    Vector3 V3Location_TsuyoshiBedroom;
    Vector3 V3Location_KyokoBedroom;
    Vector3 V3Location_KahoBedroom;
    Vector3 V3Location_RufusBedroom;
    Vector3 V3Location_RoseBedroom;
    Vector3 V3Location_KerrinBedroom;
    Vector3 V3Location_CharlotteBedroom;
    Vector3 V3Location_AnastasiaBedroom;
    Vector3 V3Location_StanleyBedroom;
    Vector3 V3Location_FinnBedroom;
    Vector3 V3Location_MrFujiBedroom;
    Vector3 V3Location_KyuriBedroom;
    Vector3 V3Location_QuinnBedroom;
    Vector3 V3Location_BooBedroom;
    Vector3 V3Location_GumaBedroom;
    Vector3 V3Location_MungerBedroom;
    Vector3 V3Location_SayakaBedroom;
    Vector3 V3Location_PickleBedroom;
    Vector3 V3Location_AderlyBedroom;
    Vector3 V3Location_SnailCaveBedroom;


    /// <summary>
    /// Reports whether the current zone counts as indoors, using only the zone number. In effect
    /// the result is true for zone 3, zone 8 and every zone from 200 upward. For example 3, 8, 231
    /// and 1305 give true, while 0, 5 and 199 give false, as does any negative number.
    /// </summary>
    public bool ReturnTrueIfIndoors() {
        if (currentZoneNumber >= 200 || currentZoneNumber == 3 || currentZoneNumber == 8
            || currentZoneNumber == 300 || currentZoneNumber == 301 || currentZoneNumber >= 1000
            || (currentZoneNumber >= 400 && currentZoneNumber <= 499)
            ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reports whether an underground ladder may be placed in the current zone. The zone is tested
    /// against six fixed windows, each with an inclusive lower bound ending in 01 and an exclusive
    /// upper bound ending in 10. Any zone outside all six windows falls through to false.
    /// </summary>
    public bool ReturnTrueIfInAreaCanPlaceUndergroundLadder() {
        // The lower bound is 401, not 400, so zone 400 itself is rejected. Because the upper bound
        // is exclusive, 410 is rejected too. Only 401 to 409 pass here.
        if (currentZoneNumber >= 401 && currentZoneNumber < 410) {
            return true;
        }
        // The later windows repeat the same 01-to-09 pattern for the 1100, 1200, 1300, 1400 and
        // 1500 blocks. For example 1305 passes the 1301 test, but 1300, 1310 and anything in the
        // 1000 or 1600 blocks return false.
        if (currentZoneNumber >= 1101 && currentZoneNumber < 1110) {
            return true;
        }
        if (currentZoneNumber >= 1201 && currentZoneNumber < 1210) {
            return true;
        }
        if (currentZoneNumber >= 1301 && currentZoneNumber < 1310) {
            return true;
        }
        if (currentZoneNumber >= 1401 && currentZoneNumber < 1410) {
            return true;
        }
        if (currentZoneNumber >= 1501 && currentZoneNumber < 1510) {
            return true;
        }

        // Reached when none of the six windows matched. This includes zones that
        // ReturnTrueIfIndoors treats as indoors, such as 200 or 500.
        return false;
    }

    /// <summary>
    /// Lets other code read the same threshold that the edit-mode check compares heart levels
    /// against. Without it, callers would need their own copy of the value.
    /// </summary>
    public float Return_RequiredHeartLevel_ToMoveDecorateRoom() {
        return RequiredHeartLevel_ToMoveDecorateRoom;
    }

    /// <summary>
    /// Returns true in two situations. In zone 231 the player's x must lie near some NPC's bedroom
    /// x and that NPC's heart level must meet the threshold. In zone 200 it is true
    /// unconditionally. In zone 231 the bedroom tests run in written order and the first match
    /// returns. If no bedroom matches, control skips the zone-200 test, which cannot hold for 231,
    /// and the method returns false.
    /// </summary>
    public bool ReturnTrueIfInFurnitureEditModeZone() {
        if (currentZoneNumber == 231) {

            // Half-width of each bedroom's x window, so each window is 40 units wide with both
            // ends included. Example: a bedroom at x = 100 accepts player x from 80 to 120
            // inclusive, and 79.9 or 120.1 fails. If two bedrooms lie within 40 units of each
            // other their windows overlap. When the first NPC's heart level is too low, a later
            // overlapping bedroom can still return true.
            float range = 20;

            // The position comparison comes before the heart-level part, and && short-circuits.
            // ReturnNPCGameObject and GetComponent are therefore called only when the player's x
            // is inside this bedroom's window. Example: with the threshold at 5, a heart level of
            // 5 passes and 4.9 does not.
            if (playerReference.transform.position.x >= V3Location_KyokoBedroom.x - range && playerReference.transform.position.x <= V3Location_KyokoBedroom.x + range
                && ReturnNPCGameObject("Kyoko").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_BriannaBedroom.x - range && playerReference.transform.position.x <= V3Location_BriannaBedroom.x + range
                && ReturnNPCGameObject("Brianna").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_ReesBedroom.x - range && playerReference.transform.position.x <= V3Location_ReesBedroom.x + range
                && ReturnNPCGameObject("Rees").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_PenelopeBedroom.x - range && playerReference.transform.position.x <= V3Location_PenelopeBedroom.x + range
                && ReturnNPCGameObject("Penelope").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_VersaillesBedroom.x - range && playerReference.transform.position.x <= V3Location_VersaillesBedroom.x + range
                && ReturnNPCGameObject("Versailles").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_SierraBedroom.x - range && playerReference.transform.position.x <= V3Location_SierraBedroom.x + range
                && ReturnNPCGameObject("Sierra").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_NaomiBedroom.x - range && playerReference.transform.position.x <= V3Location_NaomiBedroom.x + range
                && ReturnNPCGameObject("Naomi").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_KerrinBedroom.x - range && playerReference.transform.position.x <= V3Location_KerrinBedroom.x + range
                && ReturnNPCGameObject("Kerrin").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_AndreBedroom.x - range && playerReference.transform.position.x <= V3Location_AndreBedroom.x + range
                && ReturnNPCGameObject("Andre").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_PhillipBedroom.x - range && playerReference.transform.position.x <= V3Location_PhillipBedroom.x + range
                && ReturnNPCGameObject("Phillip").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_ThomasBedroom.x - range && playerReference.transform.position.x <= V3Location_ThomasBedroom.x + range
                && ReturnNPCGameObject("Thomas").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_ByronBedroom.x - range && playerReference.transform.position.x <= V3Location_ByronBedroom.x + range
                && ReturnNPCGameObject("Byron").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_EugeneBedroom.x - range && playerReference.transform.position.x <= V3Location_EugeneBedroom.x + range
                && ReturnNPCGameObject("Eugene").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_MagnusBedroom.x - range && playerReference.transform.position.x <= V3Location_MagnusBedroom.x + range
                && ReturnNPCGameObject("Magnus").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_TaruBedroom.x - range && playerReference.transform.position.x <= V3Location_TaruBedroom.x + range
                && ReturnNPCGameObject("Taru").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_VincentBedroom.x - range && playerReference.transform.position.x <= V3Location_VincentBedroom.x + range
                && ReturnNPCGameObject("Vincent").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_RichardBedroom.x - range && playerReference.transform.position.x <= V3Location_RichardBedroom.x + range
                && ReturnNPCGameObject("Richard").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_TsuyoshiBedroom.x - range && playerReference.transform.position.x <= V3Location_TsuyoshiBedroom.x + range
                && ReturnNPCGameObject("Tsuyoshi").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_SimonBedroom.x - range && playerReference.transform.position.x <= V3Location_SimonBedroom.x + range
                && ReturnNPCGameObject("Simon").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_RogerBedroom.x - range && playerReference.transform.position.x <= V3Location_RogerBedroom.x + range
                && ReturnNPCGameObject("Roger").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_RufusBedroom.x - range && playerReference.transform.position.x <= V3Location_RufusBedroom.x + range
                && ReturnNPCGameObject("Rufus").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_StanleyBedroom.x - range && playerReference.transform.position.x <= V3Location_StanleyBedroom.x + range
                && ReturnNPCGameObject("Stanley").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_WyattBedroom.x - range && playerReference.transform.position.x <= V3Location_WyattBedroom.x + range
                && ReturnNPCGameObject("Wyatt").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            // The NPC is looked up by the literal string passed here. That string contains a
            // period and a space that the field name lacks, so renaming the field leaves the
            // lookup unchanged.
            if (playerReference.transform.position.x >= V3Location_MrFujiBedroom.x - range && playerReference.transform.position.x <= V3Location_MrFujiBedroom.x + range
                && ReturnNPCGameObject("Mr. Fuji").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_ArgusBedroom.x - range && playerReference.transform.position.x <= V3Location_ArgusBedroom.x + range
                && ReturnNPCGameObject("Argus").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_HaroldBedroom.x - range && playerReference.transform.position.x <= V3Location_HaroldBedroom.x + range
                && ReturnNPCGameObject("Harold").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_FinnBedroom.x - range && playerReference.transform.position.x <= V3Location_FinnBedroom.x + range
                && ReturnNPCGameObject("Finn").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_CamelliaBedroom.x - range && playerReference.transform.position.x <= V3Location_CamelliaBedroom.x + range
                && ReturnNPCGameObject("Camellia").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_DaphneBedroom.x - range && playerReference.transform.position.x <= V3Location_DaphneBedroom.x + range
                && ReturnNPCGameObject("Daphne").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_NoelaBedroom.x - range && playerReference.transform.position.x <= V3Location_NoelaBedroom.x + range
                && ReturnNPCGameObject("Noela").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_GertrudeBedroom.x - range && playerReference.transform.position.x <= V3Location_GertrudeBedroom.x + range
                && ReturnNPCGameObject("Gertrude").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_AnastasiaBedroom.x - range && playerReference.transform.position.x <= V3Location_AnastasiaBedroom.x + range
                && ReturnNPCGameObject("Anastasia").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_SakuraBedroom.x - range && playerReference.transform.position.x <= V3Location_SakuraBedroom.x + range
                && ReturnNPCGameObject("Sakura").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_KahoBedroom.x - range && playerReference.transform.position.x <= V3Location_KahoBedroom.x + range
                && ReturnNPCGameObject("Kaho").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_LindsayBedroom.x - range && playerReference.transform.position.x <= V3Location_LindsayBedroom.x + range
                && ReturnNPCGameObject("Lindsay").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_RoseBedroom.x - range && playerReference.transform.position.x <= V3Location_RoseBedroom.x + range
                && ReturnNPCGameObject("Rose").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_KyuriBedroom.x - range && playerReference.transform.position.x <= V3Location_KyuriBedroom.x + range
                && ReturnNPCGameObject("Kyuri").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_GumaBedroom.x - range && playerReference.transform.position.x <= V3Location_GumaBedroom.x + range
                && ReturnNPCGameObject("Guma").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_WinterBedroom.x - range && playerReference.transform.position.x <= V3Location_WinterBedroom.x + range
                && ReturnNPCGameObject("Winter").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_QuinnBedroom.x - range && playerReference.transform.position.x <= V3Location_QuinnBedroom.x + range
                && ReturnNPCGameObject("Quinn").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_CharlotteBedroom.x - range && playerReference.transform.position.x <= V3Location_CharlotteBedroom.x + range
                && ReturnNPCGameObject("Charlotte").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_NancyBedroom.x - range && playerReference.transform.position.x <= V3Location_NancyBedroom.x + range
                && ReturnNPCGameObject("Nancy").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_MungerBedroom.x - range && playerReference.transform.position.x <= V3Location_MungerBedroom.x + range
                && ReturnNPCGameObject("Munger").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_MiaBedroom.x - range && playerReference.transform.position.x <= V3Location_MiaBedroom.x + range
                && ReturnNPCGameObject("Mia").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_BradleyBedroom.x - range && playerReference.transform.position.x <= V3Location_BradleyBedroom.x + range
                && ReturnNPCGameObject("Bradley").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_BooBedroom.x - range && playerReference.transform.position.x <= V3Location_BooBedroom.x + range
                && ReturnNPCGameObject("Boo").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_SayakaBedroom.x - range && playerReference.transform.position.x <= V3Location_SayakaBedroom.x + range
                && ReturnNPCGameObject("Sayaka").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_PickleBedroom.x - range && playerReference.transform.position.x <= V3Location_PickleBedroom.x + range
                && ReturnNPCGameObject("Pickle").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_MiaBedroom.x - range && playerReference.transform.position.x <= V3Location_MiaBedroom.x + range
                && ReturnNPCGameObject("Mia").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }


            if (playerReference.transform.position.x >= V3Location_AderlyBedroom.x - range && playerReference.transform.position.x <= V3Location_AderlyBedroom.x + range
                && ReturnNPCGameObject("Aderly").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            if (playerReference.transform.position.x >= V3Location_SnailCaveBedroom.x - range && playerReference.transform.position.x <= V3Location_SnailCaveBedroom.x + range
                && ReturnNPCGameObject("Aderly").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }

            // This field is declared first but tested last. The order of the field declarations
            // has no effect; only the order of these if blocks decides which bedroom is checked
            // first.
            if (playerReference.transform.position.x >= V3Location_MrMochiBedroom.x - range && playerReference.transform.position.x <= V3Location_MrMochiBedroom.x + range
                && ReturnNPCGameObject("Mr. Mochi").GetComponent<NPCStats>().heartLevel >= RequiredHeartLevel_ToMoveDecorateRoom
                ) {
                return true;
            }
        }
        // Zone 200 needs no position or heart-level condition. Any player anywhere in it gets
        // true.
        if (currentZoneNumber == 200) {
            return true;
        }

        // Every other zone returns false, including zones that ReturnTrueIfIndoors reports as
        // indoors, such as 3, 8 or 300.
        return false;
    }

    /// <summary>
    /// Brings scene tiles up to date after a level loads by counting the whole days between
    /// pastTimeDay and the current timeDay. It runs one update per elapsed day.
    /// </summary>
    public void LoadLevel_UpdateSceneInformationTilesSpawningAndGrowth(int pastTimeDay, int pastTimeHour, int pastTimeMinute) {

        // Example: timeDay 12 and pastTimeDay 9 give a difference of 3, so three updates run. When
        // the days are equal, or pastTimeDay is larger, the difference is zero or negative. The
        // loop body then never executes and nothing changes.
        int difference = timeDay - pastTimeDay;

        for (int i = 0; i < difference; i++) {
            // Every iteration passes the same two false arguments. Each call sees the state left
            // by the previous one, so three elapsed days mean three successive updates rather than
            // one larger one.
            UpdateSceneTilesWhenSleeping(false, false);
        }

    }
}
