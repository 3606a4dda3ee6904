/*
 * Schedules walking NPCs from one singleton MonoBehaviour. It registers an npcController for each
 * spawned NPC that has a matching NPCToAdapt asset, creates farm-tour tasks on configured dates,
 * and runs a Rufus watering task. The Start coroutine loops every half second while the inventory
 * is not paused: it checks tours, updates watering, and one frame later updates every
 * npcController. Pause, unpause and cutscene events from GameUtility are forwarded, one frame
 * later and gated on GameState, to all controllers and tasks. Returning to the title screen
 * empties every list so the next session registers NPCs afresh.
 */
using Obvetor.NPCWalkingUp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class RepathingController : MonoBehaviour
    {
        public TourData[] TourDates;

        public NPCToAdapt[] NPCToAdapts;




      
        public RufusWateringSettings RufusWateringSettings;

        public ZoneLocationInfo[] ZoneLocationInfo;


        public DynamicDialogController dynamicDialogController;

        
        /// <summary>
        /// Shared by every pass of the Start loop and sets its half-second interval.
        /// </summary>
        private  WaitForSeconds wait = new WaitForSeconds(0.5f);

        /// <summary>
        /// Name of the NPC that the SetState context-menu action targets.
        /// </summary>
        public string NPC = "Pickle";


        /// <summary>
        /// When true, checkTours returns at once; reset to false on return to the title screen.
        /// </summary>
        public bool isFarmTourBeenGiven;
        [SerializeField]
        private List<npcController> NpcControllers = new List<npcController>();
        private List<NPCStats> NpcsStats =new List<NPCStats>();
        /// <summary>
        /// Keyed by tour zone name, so at most one tour task exists per zone.
        /// </summary>
        private Dictionary<string, TourTask> TourTasks = new Dictionary<string, TourTask>();

        rufusWaterTask rufusWaterTask;


        [Header("Debug")]
        public bool HideAllLog;

        /// <summary>
        /// ContextMenuItem adds an inspector right-click entry that calls SetState with this value.
        /// </summary>
        [ContextMenuItem("Set NPC Task","SetState")]
        public NPCTask SetNPCTask;


        public Transform DebugPoint;

        /// <summary>
        /// Assigned in Awake, so the last instance to wake overwrites any earlier one.
        /// </summary>
        public static RepathingController inst { get; private set; }




        /// <summary>
        /// Applies SetNPCTask to the first registered controller whose NPC name equals NPC, then
        /// stops; does nothing if none match.
        /// </summary>
        public void SetState()
        {
            foreach (var item in NpcControllers)
            {
                if (item.npc.Name== NPC)
                {
                    item.DoSpecificTask(SetNPCTask);
                    return;
                }
            }
        }
        private void Awake()
        {
            inst = this;
        }
        /// <summary>
        /// Unity runs Start as a coroutine because it returns IEnumerator. Each pass runs tours,
        /// then watering, then after one frame the NPC controllers, then the half-second wait;
        /// while paused only the wait runs, so inv.paused is polled every 0.5 s.
        /// </summary>
        IEnumerator Start()
        {



            while (true)
            {
                if (!inv.paused)
                {
                    checkTours();

                    if (rufusWaterTask!=null)
                    {
                        rufusWaterTask.UpdateRufusWatering();
                    }

                    yield return null;

                    CheckNPCAdaption();
                }

                yield return wait;
            }


        }

        /// <summary>
        /// Each subscription is undone in OnDisable; starting a cutscene reuses the pause handler.
        /// </summary>
        private void OnEnable()
        {
            GameUtility.OnReturnToTitleScreen += OnReturnToTitleScreen;

            GameUtility.OnPause += onPause;
            GameUtility.OnUnpause += onUnpause;
            GameUtility.OnStartCutscene += onPause;
        }

        private void onUnpause()
        {
            StartCoroutine(unpauseNPC_corotine());
        }

        private void onPause()
        {
            StartCoroutine(pauseNPC_corotine());


        }


        bool isPaused;


        IEnumerator pauseNPC_corotine()
        {
            // Waits one frame before reading GameState; if it is still NormalGameplay by then,
            // nothing is paused.
            yield return null;

     

            if (GameUtility.GameState == GameState.NormalGameplay)
                yield break;
            isPaused = true;
            for (int i = 0; i < NpcControllers.Count; i++)
            {
                NpcControllers[i].Pause();
            }

            foreach (var item in TourTasks.Values)
            {
                item.Pause();
            }

            if (rufusWaterTask!=null)
            {
                rufusWaterTask.Pause();
            }


        }


        /// <summary>
        /// After one frame, resumes controllers, tour tasks and watering only if the game is in
        /// NormalGameplay.
        /// </summary>
        IEnumerator unpauseNPC_corotine()
        {

            yield return null;

            if (GameUtility.GameState != GameState.NormalGameplay)
                yield break; 

          

            isPaused = false;
            for (int i = 0; i < NpcControllers.Count; i++)
            {
                NpcControllers[i].Resume();
            }

            foreach (var item in TourTasks.Values)
            {
                item.Resume();
            }

            if (rufusWaterTask!=null)
            {
                rufusWaterTask.Resume();
            }
        }


        /// <summary>
        /// Resumes controllers and tour tasks immediately with no game-state check and leaves the
        /// watering task alone.
        /// </summary>
        private void finishedTalkingToNPC()
        {
            isPaused = false;
            for (int i = 0; i < NpcControllers.Count; i++)
            {
                NpcControllers[i].Resume();
            }

            foreach (var item in TourTasks.Values)
            {
                item.Resume();
            }
        }

        /// <summary>
        /// Pauses controllers, tour tasks and the watering task immediately, without the one-frame
        /// delay or the game-state check.
        /// </summary>
        private void startedTalkingToNPC(string npc)
        {
            isPaused = true;
            for (int i = 0; i < NpcControllers.Count; i++)
            {
                NpcControllers[i].Pause();
            }

            foreach (var item in TourTasks.Values)
            {
                item.Pause();
            }

            rufusWaterTask.Pause();

        }



        /// <summary>
        /// Adds one npcController per NPCToAdapt whose Name equals npcName, so duplicate assets
        /// give duplicate controllers. It stores the stats for tour guide lookup and creates the
        /// watering task when the Unity object name, not npcName, is Rufus.
        /// </summary>
        public void NPCSpawned(NPCStats npc)
        {

            foreach (var item in NPCToAdapts)
            {


                if (item.Name == npc.npcName)
                {
                    NpcControllers.Add(new npcController(item, npc, this));
                }

                

                
            }

            NpcsStats.Add(npc);



            if (npc.name=="Rufus")
            {
                rufusWaterTask = new rufusWaterTask(this, RufusWateringSettings, npc);
            }



        }

        /// <summary>
        /// Fetched from GameLoopHelper on every access; Day, Hour, Minute and Season all read
        /// through it.
        /// </summary>
        public Inventory inv
        {
            get
            {
                return GameLoopHelper.inst.GetInventory();

            }

        }


        public int Day
        {
            get
            {
                return inv.dayOfTheWeek_Number;
            }
        }

        public int Hour
        {
            get
            {
                return inv.timeHour;
            }
        }

        public int Minute
        {
            get
            {
                return inv.timeMinute;
            }
        }

        public int Season
        {
            get
            {
                return inv.currentSeason;
            }
        }



        /// <summary>
        /// Scans every zone, so the last one with a matching name wins, and an unknown zone yields
        /// Vector3.zero. The offset is random on x and z separately, so the point lies in a square,
        /// not a circle: radius 2 at (10,0,5) gives x in 8..12 and z in 3..7.
        /// </summary>
        public Vector3 GetRandomWonderingPosition(string zone)
        {

            Vector3 vector3 = Vector3.zero;

            foreach (var item in ZoneLocationInfo)
            {

                if (item.ZoneName.Equals(zone))
                {
                    PosRadius pR = item.GetRandomPosRadius();
                    vector3 = new Vector3(pR.position.x + UnityEngine.Random.Range(-pR.radius, pR.radius), pR.position.y, pR.position.z + UnityEngine.Random.Range(-pR.radius, pR.radius));

                }

            }
            return vector3;
        }
        private void OnReturnToTitleScreen()
        {

            // TourTasks is replaced with a new dictionary rather than cleared.
            NpcsStats.Clear();
            NpcControllers.Clear();
            TourTasks = new Dictionary<string, TourTask>();
            rufusWaterTask = null;
            isFarmTourBeenGiven = false;



        }

        private void CheckNPCAdaption()
        {



            for (int i = 0; i < NpcControllers.Count; i++)
            {

                NpcControllers[i].Update();

            }


        }



        /// <summary>
        /// A tour starts when the season equals TourSeasonMonth.x, the day equals
        /// TourSeasonMonth.y, the hour has reached TourHourMin.x and the player is in zone 0. A
        /// given tour or a festival day skips everything, including updates of existing tour tasks.
        /// </summary>
        void checkTours()
        {

            if (isFarmTourBeenGiven) return;

            if (inv.ReturnTrueIfitsAFestivalDay()) return;
            

            foreach (var item in TourDates)
            {

                if (inv.currentSeason == item.TourSeasonMonth.x)
                {

                    if (inv.timeDay == item.TourSeasonMonth.y)
                    {

                        if (item.TourHourMin.x <= Hour && inv.currentZoneNumber == 0)
                        {

                            if (!TourTasks.ContainsKey(item.Zone))
                            {
                                var takeTour = new TourTask(this, item, GetNPCStatsForTour(item,inv.playerStatsReference.gender=="Male"),GetFarZone(item.Zone));

                                TourTasks.Add(item.Zone, takeTour);
                            }

                        }
                    }

                }


            }



            foreach (var item in TourTasks.Values)
            {
                item.OnUpdateTask();
            }


        }
        



        /// <summary>
        /// A player whose gender is "Male" gets a guide from TourFemale, and any other value draws
        /// from TourMale. Returns null if the drawn name has no registered stats.
        /// </summary>
        NPCStats GetNPCStatsForTour(TourData tour,bool isMale)
        {
            string npcName = "";

            if (isMale)
            {
                npcName = tour.TourFemale[UnityEngine.Random.Range(0, tour.TourFemale.Length)];
            }
            else
            {
                npcName = tour.TourMale[UnityEngine.Random.Range(0, tour.TourMale.Length)];
            }

            foreach (var item in NpcsStats)
            {
                if (item.npcName == npcName)
                {
                    return item;
                }
            }


            return null;



        }
        /// <summary>
        /// Returns the first zone with the given name, or null.
        /// </summary>
        ZoneLocationInfo GetFarZone(string zone)
        {

            foreach (var item in ZoneLocationInfo)
            {

                if (item.ZoneName == zone)
                {
                    return item;
                }


            }

            return null;

        }

      

        private void OnDisable()
        {
            GameUtility.OnReturnToTitleScreen -= OnReturnToTitleScreen;

            GameUtility.OnPause -= onPause;
            GameUtility.OnUnpause -= onUnpause;
            GameUtility.OnStartCutscene -= onPause;
        }





        /// <summary>
        /// Flattens each point of interest in each zone into name then description. For example,
        /// two POIs give name1, desc1, name2, desc2.
        /// </summary>
        public string[] ExtractDialog()
        {
            List<string> st = new List<string>();

            foreach (var item in ZoneLocationInfo)
            {
                foreach (var pov in item.TourPov)
                {
                    st.Add(pov.PoiName);
                    st.Add(pov.Description);
                }
            }

            return st.ToArray();
        }
    }





}
