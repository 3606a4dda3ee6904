/*
 * Moves a map marker for the player and for each named NPC so the markers match where those
 * characters are in the world, then shows or hides all NPC markers together. PlayerAndNPCPosOnMap
 * does all the work in a fixed order. It updates the player marker first, then looks up each NPC
 * by display name through ReturnNPCGameObject and passes that object, with its marker, to
 * UpdatePlayerPositionOnMapAccordingToPosition. Each NPC update sits in its own try/catch, so one
 * failing NPC is logged and the rest still move. Finally, the ShowNPCsOnMap flag sets the active
 * state of every direct child of mapHoldsNPCs.
 */
using Pathfinding;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
   /// <summary>
   /// Marker for the NPC looked up as "Mr. Mochi". It is declared first, but its update runs last
   /// in PlayerAndNPCPosOnMap, after Pickle.
   /// </summary>
   [SerializeField] public GameObject MrMochiOnMapRef;
    /// <summary>
    /// Read only at the end of each PlayerAndNPCPosOnMap call, so a change shows on the next call.
    /// When false, NPC markers are still repositioned every call; they are only hidden.
    /// </summary>
    [SerializeField] public bool ShowNPCsOnMap = false;
    /// <summary>
    /// Parent whose direct children are switched on or off as a group. It is used outside any try
    /// block, so if it is unassigned the exception leaves PlayerAndNPCPosOnMap after all markers
    /// have already moved. Only the immediate children get SetActive, so deeper objects keep their
    /// own active flags.
    /// </summary>
    [SerializeField] public GameObject mapHoldsNPCs;
    /// <summary>
    /// The player's marker. It is the one marker updated with true as the last argument and without
    /// a try/catch, so an exception here stops the method before any NPC marker moves.
    /// </summary>
    [SerializeField] public GameObject PlayerOnMapRef;
    /// <summary>
    /// Each NPC marker field is paired by hand with a name string in PlayerAndNPCPosOnMap. The
    /// field name and the lookup string are separate, so adding or renaming an NPC means editing
    /// both the field list and the call list.
    /// </summary>
    [SerializeField] public GameObject KyokoOnMapRef;
    [SerializeField] public GameObject BriannaOnMapRef;
    [SerializeField] public GameObject ReesOnMapRef;
    [SerializeField] public GameObject PenelopeOnMapRef;
    [SerializeField] public GameObject VersaillesOnMapRef;
    [SerializeField] public GameObject SierraOnMapRef;
    [SerializeField] public GameObject NaomiOnMapRef;
    [SerializeField] public GameObject KerrinOnMapRef;
    [SerializeField] public GameObject AndreOnMapRef;
    [SerializeField] public GameObject PhillipOnMapRef;
    [SerializeField] public GameObject ThomasOnMapRef;
    [SerializeField] public GameObject ByronOnMapRef;
    [SerializeField] public GameObject EugeneOnMapRef;
    [SerializeField] public GameObject MagnusOnMapRef;
    [SerializeField] public GameObject TaruOnMapRef;
    [SerializeField] public GameObject VincentOnMapRef;
    [SerializeField] public GameObject RichardOnMapRef;
    [SerializeField] public GameObject TsuyoshiOnMapRef;
    [SerializeField] public GameObject SimonOnMapRef;
    [SerializeField] public GameObject RogerOnMapRef;
    [SerializeField] public GameObject AderlyOnMapRef;
    [SerializeField] public GameObject RufusOnMapRef;
    [SerializeField] public GameObject StanleyOnMapRef;
    [SerializeField] public GameObject WyattOnMapRef;
    /// <summary>
    /// Paired with the lookup string "Mr. Fuji", which has a period and a space the field name
    /// lacks; the string, not the field name, must match what ReturnNPCGameObject recognises.
    /// </summary>
    [SerializeField] public GameObject MrFujiOnMapRef;
    [SerializeField] public GameObject ArgusOnMapRef;
    [SerializeField] public GameObject HaroldOnMapRef;
    [SerializeField] public GameObject FinnOnMapRef;
    [SerializeField] public GameObject CamelliaOnMapRef;
    [SerializeField] public GameObject DaphneOnMapRef;
    [SerializeField] public GameObject NoelaOnMapRef;
    [SerializeField] public GameObject GertrudeOnMapRef;
    [SerializeField] public GameObject AnastasiaOnMapRef;
    [SerializeField] public GameObject SakuraOnMapRef;
    [SerializeField] public GameObject KahoOnMapRef;
    [SerializeField] public GameObject LindsayOnMapRef;
    [SerializeField] public GameObject RoseOnMapRef;
    [SerializeField] public GameObject KyuriOnMapRef;
    [SerializeField] public GameObject GumaOnMapRef;
    [SerializeField] public GameObject WinterOnMapRef;
    [SerializeField] public GameObject QuinnOnMapRef;
    [SerializeField] public GameObject CharlotteOnMapRef;
    [SerializeField] public GameObject NancyOnMapRef;
    [SerializeField] public GameObject MungerOnMapRef;
    [SerializeField] public GameObject MiaOnMapRef;
    [SerializeField] public GameObject BradleyOnMapRef;
    [SerializeField] public GameObject BooOnMapRef;
    [SerializeField] public GameObject SayakaOnMapRef;
    [SerializeField] public GameObject PickleOnMapRef;

    /// <summary>
    /// Syncs every marker in one pass: player first, then NPCs in call order, then the group
    /// visibility. Every NPC call uses false as the last argument. Errors from a single NPC lookup
    /// or position update are caught and logged with that NPC's name, so the pass always reaches
    /// the visibility step unless the player update or mapHoldsNPCs throws.
    /// </summary>
    private void PlayerAndNPCPosOnMap()
    {
        // The player object comes from playerStatsReference rather than a name lookup, so this
        // line does not depend on ReturnNPCGameObject.
        UpdatePlayerPositionOnMapAccordingToPosition(PlayerOnMapRef, playerStatsReference.gameObject, true);

        // Each NPC gets its own try/catch so failures stay local. For example, if the "Rees"
        // lookup throws, Kyoko and Brianna have already moved, the Rees marker keeps its last
        // position, the error is logged, and Penelope onward still update.
        try { UpdatePlayerPositionOnMapAccordingToPosition(KyokoOnMapRef, ReturnNPCGameObject("Kyoko"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Kyoko: {e}"); }

        // Any exception is caught here, including one from a null or unassigned marker field, so
        // an unset marker in the Inspector shows up as a logged error for that name rather than a
        // crash.
        try { UpdatePlayerPositionOnMapAccordingToPosition(BriannaOnMapRef, ReturnNPCGameObject("Brianna"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Brianna: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(ReesOnMapRef, ReturnNPCGameObject("Rees"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Rees: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(PenelopeOnMapRef, ReturnNPCGameObject("Penelope"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Penelope: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(VersaillesOnMapRef, ReturnNPCGameObject("Versailles"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Versailles: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(SierraOnMapRef, ReturnNPCGameObject("Sierra"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Sierra: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(NaomiOnMapRef, ReturnNPCGameObject("Naomi"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Naomi: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(KerrinOnMapRef, ReturnNPCGameObject("Kerrin"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Kerrin: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(AndreOnMapRef, ReturnNPCGameObject("Andre"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Andre: {e}"); }

        // The catch logs the exception and the NPC's name, so a lookup that fails on every call
        // produces one error per call for that NPC.
        try { UpdatePlayerPositionOnMapAccordingToPosition(PhillipOnMapRef, ReturnNPCGameObject("Phillip"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Phillip: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(ThomasOnMapRef, ReturnNPCGameObject("Thomas"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Thomas: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(ByronOnMapRef, ReturnNPCGameObject("Byron"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Byron: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(EugeneOnMapRef, ReturnNPCGameObject("Eugene"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Eugene: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(MagnusOnMapRef, ReturnNPCGameObject("Magnus"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Magnus: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(TaruOnMapRef, ReturnNPCGameObject("Taru"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Taru: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(VincentOnMapRef, ReturnNPCGameObject("Vincent"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Vincent: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(RichardOnMapRef, ReturnNPCGameObject("Richard"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Richard: {e}"); }

        // Calls run one after another on the same thread, so a slow lookup here delays every later
        // marker in the list.
        try { UpdatePlayerPositionOnMapAccordingToPosition(TsuyoshiOnMapRef, ReturnNPCGameObject("Tsuyoshi"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Tsuyoshi: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(SimonOnMapRef, ReturnNPCGameObject("Simon"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Simon: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(RogerOnMapRef, ReturnNPCGameObject("Roger"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Roger: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(AderlyOnMapRef, ReturnNPCGameObject("Aderly"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Aderly: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(RufusOnMapRef, ReturnNPCGameObject("Rufus"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Rufus: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(StanleyOnMapRef, ReturnNPCGameObject("Stanley"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Stanley: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(WyattOnMapRef, ReturnNPCGameObject("Wyatt"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Wyatt: {e}"); }

        // The lookup uses "Mr. Fuji" with punctuation, matching the name given to
        // ReturnNPCGameObject rather than the field name MrFujiOnMapRef.
        try { UpdatePlayerPositionOnMapAccordingToPosition(MrFujiOnMapRef, ReturnNPCGameObject("Mr. Fuji"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Mr. Fuji: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(ArgusOnMapRef, ReturnNPCGameObject("Argus"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Argus: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(HaroldOnMapRef, ReturnNPCGameObject("Harold"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Harold: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(FinnOnMapRef, ReturnNPCGameObject("Finn"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Finn: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(CamelliaOnMapRef, ReturnNPCGameObject("Camellia"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Camellia: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(DaphneOnMapRef, ReturnNPCGameObject("Daphne"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Daphne: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(NoelaOnMapRef, ReturnNPCGameObject("Noela"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Noela: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(GertrudeOnMapRef, ReturnNPCGameObject("Gertrude"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Gertrude: {e}"); }

        // The order of these blocks matters only for logging and for which markers have moved
        // before an uncaught error; each NPC is independent of the others.
        try { UpdatePlayerPositionOnMapAccordingToPosition(AnastasiaOnMapRef, ReturnNPCGameObject("Anastasia"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Anastasia: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(SakuraOnMapRef, ReturnNPCGameObject("Sakura"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Sakura: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(KahoOnMapRef, ReturnNPCGameObject("Kaho"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Kaho: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(LindsayOnMapRef, ReturnNPCGameObject("Lindsay"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Lindsay: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(RoseOnMapRef, ReturnNPCGameObject("Rose"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Rose: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(KyuriOnMapRef, ReturnNPCGameObject("Kyuri"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Kyuri: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(GumaOnMapRef, ReturnNPCGameObject("Guma"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Guma: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(WinterOnMapRef, ReturnNPCGameObject("Winter"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Winter: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(QuinnOnMapRef, ReturnNPCGameObject("Quinn"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Quinn: {e}"); }

        // Each call reuses the same pattern; copying a block for a new NPC means changing the
        // marker field, the lookup string and the name in the log message, which are three
        // separate edits.
        try { UpdatePlayerPositionOnMapAccordingToPosition(CharlotteOnMapRef, ReturnNPCGameObject("Charlotte"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Charlotte: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(NancyOnMapRef, ReturnNPCGameObject("Nancy"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Nancy: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(MungerOnMapRef, ReturnNPCGameObject("Munger"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Munger: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(MiaOnMapRef, ReturnNPCGameObject("Mia"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Mia: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(BradleyOnMapRef, ReturnNPCGameObject("Bradley"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Bradley: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(BooOnMapRef, ReturnNPCGameObject("Boo"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Boo: {e}"); }

        try { UpdatePlayerPositionOnMapAccordingToPosition(SayakaOnMapRef, ReturnNPCGameObject("Sayaka"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Sayaka: {e}"); }

        // Pickle is the last NPC in the original field order.
        try { UpdatePlayerPositionOnMapAccordingToPosition(PickleOnMapRef, ReturnNPCGameObject("Pickle"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Pickle: {e}"); }

        // Mr. Mochi is updated last even though its field is declared first; like "Mr. Fuji", its
        // lookup string has a period and a space.
        try { UpdatePlayerPositionOnMapAccordingToPosition(MrMochiOnMapRef, ReturnNPCGameObject("Mr. Mochi"), false); }
        catch (System.Exception e) { Debug.LogError($"Error updating position for Mr. Mochi: {e}"); }

        // Visibility is applied after all position updates and does not depend on whether any of
        // them failed, so a marker whose update threw is still shown or hidden with the rest.
        if (ShowNPCsOnMap)
        {
            // Iterates by index over direct children only. With zero children nothing happens; no
            // marker is created or destroyed here.
            for (int i = 0; i < mapHoldsNPCs.transform.childCount; i++)
            {
                // Setting active on every call is harmless when a child is already active; it also
                // re-enables any child that was switched off elsewhere in between.
                mapHoldsNPCs.transform.GetChild(i).gameObject.SetActive(true);
            }

        }
        else
        {
            // Runs on every call while ShowNPCsOnMap is false, so any child of mapHoldsNPCs that
            // other code enables is hidden again on the next pass.
            for (int i = 0; i < mapHoldsNPCs.transform.childCount; i++)
            {
                // Deactivating a child also hides everything under it, even objects whose own
                // active flag is still true.
                mapHoldsNPCs.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
}
