using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;


//Called By                                     Called Method                                       Calls
//InventoryGroup/Player                         inv.ChangeRainyAmbience(),                          inv/audioScript
//                                              inv.Start()
//                                              AudioScript.VolumeChanged()
//                                              audioScript.ApplySoundSettings()


//  audioScript.VolumeChanged()     - Called By SettingsMenu.UpdateSound(). It just updates the sound variables.
//  audioScript.ApplySoundSettings  - Called By SaveFile.LoadGameDataFromFile(), AudioScript.VolumeChanged, 
//                                      SettingsMenu.UpdateMasterVolume(), SettingsMenu.UpdateEffectsVolume()
//                                      SettingsMenu.UpdateMusicVolume(), SettingsMenu.UpdateDialogVolume()
//                                      And then when called it sets all the sound settings on the music music audioClips, 
//                                      And calls UpdateAmbientVolume.




public partial class AudioScript : MonoBehaviour {

    /// <summary>
    /// Scale used by many enemy attack and death cases in PlaySFX, which set maxVolume to 1 times
    /// this value. PlaySFX then multiplies by effectsVolume and masterVolume, so with both at 1 an
    /// enemy hit plays at 0.5, and with effects at 0.6 it plays at 0.3. Changing this value shifts
    /// every case that uses it together.
    /// </summary>
    float enemySFXMultiplier = 0.5f;


    /// <summary>
    /// Inventory fetched once in Awake from GameLoopHelper.inst. Nearly every method here reaches
    /// through it for the player position, weather ambience objects, scene data, season, hour and
    /// festival check. The singleton must already exist when this component awakes, and inv must be
    /// set before any of those methods run.
    /// </summary>
    private Inventory inv;

    public bool inProcessOfFadingInMusic;
    public bool seasonalMusicWasPaused;
    public int seasonalMusicPausedNumber;
    /// <summary>
    /// Callers read this value through returnFixtureAudioLevelAdjustment; it is a plain 0.25
    /// factor.
    /// </summary>
    float fixtureAudioLevelAdjustment = 0.25f;  //When there is an audio source on a fixture, we want to lower the volume a little 
    //just so it doesn't dominate the entire soundscape.

    public static float finalMusicVolume = 1.0f;

    /// <summary>
    /// PlayAmbient passes this as FadeTime to FadeIn, so it sets how long the ambient clip takes to
    /// fade in. FadeIn adds fixedDeltaTime / FadeTime per frame. With a 0.02 s fixed step that is
    /// 0.04 per frame, so a target volume of 1 is reached after 25 frames.
    /// </summary>
    float musicFadeLength = 0.5f;   //Amount of time it takes for a song to fade out / in when switching songs.


    /// <summary>
    /// A single source whose volume ApplySoundSettings sets to effects × master. It is used there
    /// without a null check, so it must be assigned in the inspector before any settings are
    /// applied.
    /// </summary>
    public AudioSource MungerSnoringIntroRef;

    /// <summary>
    /// Parent of all song AudioSources. Each child's sibling index is its song number for PlaySong,
    /// PlaySongEndedRacing, the seasonal picker and the Check methods, which read indices 65, 61
    /// and 87. Reordering these children in the hierarchy changes which song every number plays.
    /// Children without an AudioSource are skipped by the volume and stop loops, but PlaySong would
    /// get a null source for them.
    /// </summary>
    public GameObject musicRef;

    /// <summary>
    /// The three clips PlayAmbient can choose from, for ambient numbers 0, 1 and 2. The chosen clip
    /// is swapped into ambientSource before each fade-in.
    /// </summary>
    public AudioClip ambientMusic0;
    public AudioClip ambientMusic1;
    public AudioClip ambientMusic2;

    /// <summary>
    /// Although public, this is overwritten in Awake by a newly added AudioSource, so any inspector
    /// value is discarded. It carries one ambient clip at a time: PlayAmbient swaps its clip and
    /// fades it in, and StopAmbient halts it.
    /// </summary>
    public AudioSource ambientSource;

    /// <summary>
    /// Extra looping sources that follow the music volume. ApplySoundSettings sets each non-null
    /// entry to finalMusicVolume, so empty slots are allowed, but the array itself must exist
    /// because its Length is read without a check.
    /// </summary>
    public AudioSource[] loopAudioSourceReferenceArray;

    /// <summary>
    /// Holds the isAmbients flag from the last VolumeChanged call. The actual muting comes from
    /// ambientVolume being set to 0 in that same call.
    /// </summary>
    public bool ambientVolumeToggle;

    /// <summary>
    /// Runs before any Start, so inv and ambientSource exist before other components' Start methods
    /// can call in here.
    /// </summary>
    private void Awake() {
        inv = GameLoopHelper.inst.GetInventory();

        // AddComponent places the ambient source on this GameObject itself rather than on a child.
        // StopAllSFX, StopAllSFX_3D_NearPos and the pause methods only walk children, so they
        // never touch this source.
        ambientSource = gameObject.AddComponent<AudioSource>();
        // Looping keeps an ambient clip repeating until StopAmbient is called or another clip is
        // swapped in.
        ambientSource.loop = true;
    }

    //Called By inv.ChangeRainyAmbience(), inv.Start(), Player.Start()
    public void VolumeChanged(float master, bool isMaster, float effects, bool isEffect, float dialog, bool isDialog,
        float music, bool isMusic, float ambients, bool isAmbients) {

        // Each category takes its slider value only when its toggle is on and is set to 0
        // otherwise. Because the stored value is replaced by 0, turning a category back on needs
        // its slider value passed again in a later call.
        ambientVolumeToggle = isAmbients;

        // Master multiplies every other category here and in PlaySFX. With master toggled off,
        // music, ambience, dialog and effects all go silent, even when their own toggles are on.
        if (isMaster) {
            masterVolume = master;
        }
        else {
            masterVolume = 0f;
        }

        if (isEffect) {
            effectsVolume = effects;
        }
        else {
            effectsVolume = 0f;
        }

        if (isDialog) {
            dialogVolume = dialog;
        }
        else {
            dialogVolume = 0f;
        }

        if (isMusic) {
            musicVolume = music;
        }
        else {
            musicVolume = 0f;
        }

        if (isAmbients) {
            ambientVolume = ambients;
        }
        else {
            ambientVolume = 0f;
        }

        // Example: music 0.5 and master 0.8 give 0.4; with isMusic false the result is 0 whatever
        // the slider says. The field is static, so every reader sees the last value computed by
        // any instance.
        finalMusicVolume = musicVolume * masterVolume;


        // Applied at once so the new levels reach sources that are already playing. Effects
        // started later through PlaySFX read the fields directly when they play.
        ApplySoundSettings();
    }


    /// <summary>
    /// Per-category volumes, each normally the player's slider value, or 0 when its toggle is off.
    /// PlaySFX multiplies effectsVolume and masterVolume into every effect. Weather ambience,
    /// FadeIn and the fixture list use ambientVolume × masterVolume. dialogVolume enters only the
    /// dialog-printing case, and musicVolume reaches sources only through finalMusicVolume.
    /// </summary>
    public float masterVolume = 1.0f;
    public float effectsVolume = 1f;
    public float dialogVolume = 1f;
    public float musicVolume = 1f;
    public float ambientVolume = 1f;

    //Called By SaveFile.LoadGameDataFromFile(), AudioScript.VolumeChanged, SettingsMenu.UpdateMasterVolume(),
    //    SettingsMenu.UpdateEffectsVolume(),SettingsMenu.UpdateMusicVolume(), SettingsMenu.UpdateDialogVolume()
    //  And then when called it sets all the sound settings on the music music audioClips, 
    //        And calls UpdateAmbientVolume,
    public void ApplySoundSettings() {

        // Looped sources take the precomputed static finalMusicVolume rather than musicVolume ×
        // masterVolume. They reflect new settings only after VolumeChanged has refreshed that
        // value.
        for (int i = 0; i < loopAudioSourceReferenceArray.Length; i++) {
            if (loopAudioSourceReferenceArray[i] != null) {
                loopAudioSourceReferenceArray[i].volume = finalMusicVolume;
            }
        }

        // Every song child is rescaled whether or not it is playing, so a song started later
        // already carries the current music volume. Children without an AudioSource are passed
        // over.
        for (int i = 0; i < musicRef.transform.childCount; i++) {
            if (musicRef.transform.GetChild(i).GetComponent<AudioSource>() != null) {
                musicRef.transform.GetChild(i).GetComponent<AudioSource>().volume = finalMusicVolume;
            }
        }




        // Stopping every playing pooled effect means each settings change cuts off sounds in
        // progress, such as fuses or long effects. They are not restarted at the new volume.
        StopAllSFX();


        // Scaled by the effects and master sliders rather than music: effects 0.5 and master 0.8
        // give 0.4.
        MungerSnoringIntroRef.volume = effectsVolume * masterVolume;

        // If the NPC lookup by name yields nothing usable, or the object lacks an AudioSource, the
        // exception is swallowed. That way the ambience and fixture updates below still run.
        try {
            inv.ReturnNPCGameObject("Munger").GetComponent<AudioSource>().volume = effectsVolume * masterVolume;
        }
        catch (System.Exception) {
        }


        // Weather ambience is rescaled after the music and effects, then the scene fixtures, so
        // one settings change reaches every category in a single call.
        UpdateAmbientVolume();

        SetAllFixturesVolumeLevelsInScene();
    }

    //Called by AudioScript.ApplySoundSettings
    public void UpdateAmbientVolume() {
        //The baseline is that this sound is set at 100 percent volume at all times.
        inv.referenceToSunnyWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;


        //The baseline is that this sound is set at 100 percent volume at all times.
        inv.referenceToCloudyWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;

        //The baseline is that this sound is set at 40 percent volume at all times.
        inv.referenceToRainyWeatherAmbience.GetComponent<AudioSource>().volume = 0.4f * ambientVolume * masterVolume;

        //The baseline is that this sound is set at 40 percent volume at all times.
        inv.referenceToThunderWeatherAmbience.GetComponent<AudioSource>().volume = 0.4f * ambientVolume * masterVolume;

        //The baseline is that this sound is set at 100 percent volume at all times.
        inv.referenceToWindyWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;

        // Each weather object gets a fixed baseline times ambientVolume × masterVolume; the
        // baselines in this method are 1, 0.8, 0.5 and 0.4. Example: ambient 0.5 and master 0.8
        // give 0.4 for baseline-1 sounds and 0.16 for the rainy and thunder baselines of 0.4.
        // Every reference on inv is used without a null check, so all of them must be assigned.
        inv.referenceToSnowyWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;

        inv.referenceToHeatwaveWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;

        inv.referenceToUnderwaterWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;


        // Caves sit at half the baseline: ambient 1 and master 1 give 0.5, and ambient 0.5 with
        // master 1 gives 0.25.
        inv.referenceToCaveWeatherAmbience.GetComponent<AudioSource>().volume = 0.5f * ambientVolume * masterVolume;
        inv.referenceToBeachCavesWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;
        inv.referenceToBeachWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;
        // Water drops use a 0.8 baseline: at ambient 0.5 and master 1 this is 0.4.
        inv.referenceToWaterDropsWeatherAmbience.GetComponent<AudioSource>().volume = 0.8f * ambientVolume * masterVolume;

        inv.referenceToSlimeCavesWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;
        inv.referenceToLavaCavesWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;
        inv.referenceToFrozenCavesWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;
        inv.referenceToForestCavesWeatherAmbience.GetComponent<AudioSource>().volume = 1f * ambientVolume * masterVolume;

        // Child sources under the thunder object get the same 0.4 baseline as their parent, so
        // layered thunder stays level with it. Every child needs an AudioSource, since the volume
        // is set without a null check.
        if (inv.referenceToThunderWeatherAmbience.transform.childCount > 0) {
            for (int i = 0; i < inv.referenceToThunderWeatherAmbience.transform.childCount; i++) {
                inv.referenceToThunderWeatherAmbience.transform.GetChild(i).GetComponent<AudioSource>().volume = 0.4f * ambientVolume * masterVolume;
            }
        }

        // Last step hands the steam train to Inventory, which sets that source's volume outside
        // this method.
        inv.UpdateSteamTrainVolume();
    }


    /// <summary>
    /// Counts FixedUpdate steps since PlaySong or PlaySongEndedRacing last started a song. Starting
    /// at 9999 lets the very first PlaySong pass its 60-step gate at once.
    /// </summary>
    private int counterSinceLastPlayedASong = 9999;


    void FixedUpdate() {
        // One increment per physics step, so the gate in PlaySong is measured in fixed steps, not
        // frames or seconds. At a 0.02 s step, 60 steps is 1.2 s.
        counterSinceLastPlayedASong++;
    }

    /// <summary>
    /// First silences every song under musicRef. Then it either returns on a festival day or picks
    /// a song from the current season's block of indices by hour. Each season s uses indices 4s to
    /// 4s+2 by day and 4s+3 from hour 20 on.
    /// </summary>
    public void StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong() {
        print("StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong()");

        //Stop any other songs that are playing.
        for (int i = 0; i < musicRef.transform.childCount; i++) {
            // Children without an AudioSource are skipped here, so non-song helper objects can sit
            // under musicRef without breaking this loop.
            AudioSource song = musicRef.transform.GetChild(i).gameObject.transform.GetComponent<AudioSource>();

            if (song != null) {
                song.Stop();
            }


        }

        // When Inventory reports a festival for the current zone it returns true, and this method
        // stops here. All songs have already been stopped at this point, so the music choice is
        // left to that call.
        if (inv.PlayMusicForFestivalDay(inv.currentZoneNumber)) {
            return;
        }

        // Every song was stopped above, so whether a seasonal song actually starts depends on
        // PlaySong's 60-step gate. If another song began within the last 60 fixed steps, the calls
        // below do nothing.
        print("Playing a Random Seasonal Song");

        //Season 0 Springville
        if (inv.currentSeason == 0) {
            // Before hour 20 one of three day songs is picked at random; from hour 20 on the fixed
            // evening song plays.
            if (inv.timeHour < 20) {
                // Random.Range with int arguments excludes the upper bound, so (0, 3) yields 0, 1
                // or 2 and index 3 stays reserved for the evening song.
                this.PlaySong(Random.Range(0, 3));      //Between the 3 spring songs. But not shido songs.
            }
            else {
                this.PlaySong(3);        //It is into the night so play the evening song.
            }

        }
        //SEason 1 Summerville
        else if (inv.currentSeason == 1) {
            if (inv.timeHour < 20) {
                // Summer block: (4, 7) yields 4, 5 or 6, with 7 as the evening song.
                this.PlaySong(Random.Range(4, 7));      //Between the 3 summer songs. But not howie song.
            }
            else {
                this.PlaySong(7);        //It is into the night so play the evening song.
            }
        }
        //Season 2 Autumn
        else if (inv.currentSeason == 2) {
            if (inv.timeHour < 20) {
                // Autumn block: (8, 11) yields 8, 9 or 10, with 11 as the evening song; the same
                // four-per-season pattern as above.
                this.PlaySong(Random.Range(8, 11));      //Between the 3 fall songs. || No chasing naomi Song anymore.
            }
            else {
                this.PlaySong(11);        //It is into the night so play the evening song.
            }
        }
        //Season 3 Winter
        else if (inv.currentSeason == 3) {  //winter
            // Winter block 12 to 14 by day, 15 at night. A currentSeason outside 0 to 3 matches no
            // branch, so after the stop loop above no song plays.
            if (inv.timeHour < 20) {
                this.PlaySong(Random.Range(12, 15));      //Between the 3 winter songs. 
            }
            else {
                this.PlaySong(15);        //AOC) Grant me Mercy/Grant me mercy
            }
        }
    }

    //Called By UIGroup/Arcade Game/InputSimulator
    public void CheckIfArcadeSongIsPlayingAndIfSoPlaySeasonalSong() {
        // Checks sibling index 65 under musicRef. The switch to a seasonal song happens only while
        // that child is playing, so calling this when it is already silent leaves the current
        // music alone. The child must carry an AudioSource, or the isPlaying read fails.
        if (musicRef.transform.GetChild(65).GetComponent<AudioSource>().isPlaying) {
            StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
        }
    }

    /// <summary>
    /// Called By Coalworks/SaveurSimon2.
    /// </summary>
    public void CheckIfSimonSaveurSongIsPlayingAndIfSoPlaySeasonalSong() {
        // Same pattern for the child at index 61: reshuffle to a seasonal song only if that child
        // is currently playing.
        if (musicRef.transform.GetChild(61).GetComponent<AudioSource>().isPlaying) {
            StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
        }
    }

    /// <summary>
    /// Called By Coalworks/BathhouseSongController
    /// </summary>
    public void CheckIfBathHouseSongIsPlayingAndIfSoPlaySeasonalSong() {
        // Same pattern for the child at index 87; the song change is subject to PlaySong's 60-step
        // gate.
        if (musicRef.transform.GetChild(87).GetComponent<AudioSource>().isPlaying) {
            StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
        }
    }

    //Called By UIGroup/InputSimulator Calendar/DayOptions , PlayerScriptsGroup/TriggerColliders/NightTime 
    //  Free For All Game, UIGroup/AchievementsGUI, TitleGUI, TimeController/TransitionFromDayToNight, 
    //  InventoryGroup/Mayor Shop, TimeController/Transitioning From Night To Day
    public void PlaySong(int songNumber) {
        print("Called PlaySong: " + songNumber.ToString());

        // songNumber is a sibling index under musicRef. An index outside 0 to childCount − 1 makes
        // GetChild throw.
        AudioSource song = musicRef.transform.GetChild(songNumber).GetComponent<AudioSource>();

        // Gate: a new song may start only when at least 60 fixed steps have passed since the last
        // start. Calls inside that window are dropped, not queued.
        if (counterSinceLastPlayedASong >= 60) {
            // Asking for a song that is already playing leaves it running and does not reset the
            // counter or stop the others.
            if (!song.isPlaying) {
                song.Play();
                // The requested song is started first and the rest are stopped second.
                // StopAllSongs_ExceptSpecificSong skips this index, so the new song is never cut
                // off by the stop pass.
                this.StopAllSongs_ExceptSpecificSong(songNumber);
                // The counter resets only on a successful start, so dropped calls do not extend
                // the blocking window.
                counterSinceLastPlayedASong = 0;
            }
        }
    }

    //Called By Coalworks/RacingGame EndLevelGameObject
    public void PlaySongEndedRacing(int songNumber) {
        print("Called PlaySongEndedRacing: " + songNumber.ToString());

        // Unlike PlaySong, this skips both the 60-step gate and the isPlaying check, so Play is
        // called on the requested song every time.
        AudioSource song = musicRef.transform.GetChild(songNumber).GetComponent<AudioSource>();

        song.Play();

        this.StopAllSongs_ExceptSpecificSong(songNumber);
        // The counter is still reset, which blocks any PlaySong call for the next 60 fixed steps
        // after this song starts.
        counterSinceLastPlayedASong = 0;

    }



    /// <summary>
    /// Called By PlaySong, StopAllSongsThatArePlaying_AndPlayBossSongTwo.
    /// </summary>
    private void StopAllSongs_ExceptSpecificSong(int onlySongToNotStop) {
        // Walks every child by index and stops all but onlySongToNotStop. An index that matches no
        // child stops everything.
        for (int i = 0; i < musicRef.transform.childCount; i++) {
            if (i != onlySongToNotStop) {
                AudioSource song = musicRef.transform.GetChild(i).gameObject.transform.GetComponent<AudioSource>();

                if (song != null) {
                    song.Stop();
                }
            }

        }
    }

    /// <summary>
    /// Same stop loop as at the start of the seasonal picker, but it chooses no replacement and
    /// leaves the counter alone. A following PlaySong still obeys the 60-step gate counted from the
    /// last start.
    /// </summary>
    public void StopAllSongs() {
        //Stop any other songs that are playing.
        for (int i = 0; i < musicRef.transform.childCount; i++) {
            AudioSource song = musicRef.transform.GetChild(i).gameObject.transform.GetComponent<AudioSource>();

            if (song != null) {
                song.Stop();
            }
        }
    }


    /// <summary>
    /// Coroutine: it waits `wait` seconds, starts the source, then raises the volume each frame
    /// until it reaches ambientVolume × masterVolume. Each frame adds Time.fixedDeltaTime /
    /// FadeTime; FadeTime 0.5 and a 0.02 step give 0.04 per frame, so a target of 0.6 is reached
    /// after 15 frames. The last step can pass the target slightly: 0.04 steps toward 0.62 end at
    /// 0.64.
    /// </summary>
    public IEnumerator FadeIn(AudioSource audioSource, float FadeTime, float wait = 0f) {
        yield return new WaitForSeconds(wait);

        audioSource.Play();

        // Set to 0 right after Play, within the same frame, so the clip starts silent instead of
        // at the source's previous level.
        audioSource.volume = 0f;
        // The target is read once, when the fade begins, so a settings change mid-fade does not
        // move it. If the product is 0 the loop below never runs and the source stays silent.
        float maxVolume = this.ambientVolume * this.masterVolume;

        while (audioSource.volume < maxVolume) {
            audioSource.volume += Time.fixedDeltaTime / FadeTime;
            yield return null;
        }
    }


    /// <summary>
    /// Called By ZoneFade.OnTrigger(), CustomAreaFade.OntTrigger()
    /// </summary>
    public void StopAmbient() {
        // Stops the shared ambient source immediately, with no fade-out.
        ambientSource.Stop();
    }

    /// <summary>
    /// Called By ZoneFade.OnTrigger(), CustomAreaFade.OntTrigger()
    /// </summary>
    public void PlayAmbient(int ambientNumber = 0) {

        // Numbers 0, 1 and 2 pick ambientMusic0 to 2 and fade the clip in over musicFadeLength
        // with no delay; any other number changes nothing. FadeIn calls Play and resets the volume
        // to 0, so the new clip always starts from silence.
        if (ambientNumber == 0) {
            ambientSource.clip = ambientMusic0;
            StartCoroutine(FadeIn(ambientSource, musicFadeLength, 0f));

        }
        else if (ambientNumber == 1) {
            ambientSource.clip = ambientMusic1;
            StartCoroutine(FadeIn(ambientSource, musicFadeLength, 0f));
        }
        else if (ambientNumber == 2) {
            ambientSource.clip = ambientMusic2;
            StartCoroutine(FadeIn(ambientSource, musicFadeLength, 0f));
        }
    }






    //Called By InteractableFixture.UpdateAudioLevel(), FishTargetController.StopPlayingSong(), FishTarget.FixedUpdate(),
    //    FreeForAllGame.StartGame(). RacingGame.OnTriggerEnter(), RacingGame.Update()
    public float returnFixtureAudioLevelAdjustment() {
        return fixtureAudioLevelAdjustment;
    }

    /// <summary>
    /// Called by AudioScript.ApplySoundSettings
    /// </summary>
    public void SetAllFixturesVolumeLevelsInScene() {
        // Two passes: first over each child of the scene-data object, then over the explicit
        // adjustment list. Each pass is skipped when its reference is null, so calling this before
        // a scene's data exists does nothing for that pass.
        if (inv.referenceToSceneData != null) {

            for (int i = 0; i < inv.referenceToSceneData.transform.childCount; i++) {
                // A child with an InteractableFixture anywhere beneath it updates through that
                // component. Only when none is found is a RepairThis considered, so a child
                // holding both is handled as an InteractableFixture.
                if (inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>() != null) {
                    inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>().UpdateAudioLevel();
                }
                else if (inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<RepairThis>() != null) {
                    // A RepairThis is asked to update only when the same child also has an
                    // AudioSource somewhere beneath it, so silent repairables are passed over.
                    if (inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<AudioSource>() != null) {
                        inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<RepairThis>().UpdateAudioLevel();
                    }
                }
            }
        }

        if (inv.ListOfGameObjectsToAdjustAudio != null) {

            for (int i = 0; i < inv.ListOfGameObjectsToAdjustAudio.Length; i++) {
                if (inv.ListOfGameObjectsToAdjustAudio[i] != null) {
                    if (inv.ListOfGameObjectsToAdjustAudio[i].GetComponent<AudioSource>() != null) {
                        // Listed objects get ambientVolume × masterVolume with no baseline factor;
                        // null entries and objects without an AudioSource are skipped. Example:
                        // ambient 0.5 and master 0.8 give 0.4.
                        inv.ListOfGameObjectsToAdjustAudio[i].GetComponent<AudioSource>().volume = ambientVolume * masterVolume;
                    }
                }
            }

        }
    }

    //Called by lots of things (Seed slot Script, Munger Script, Player Script, many more ...)
    public void PlaySFX2(string sfxType) {
        // Passing Vector3.zero makes PlaySFX substitute the player's position. Volume and pitch
        // are also set inside PlaySFX, so this plays the named effect at the player with that
        // case's own settings.
        PlaySFX(sfxType, Vector3.zero);
    }

    /// <summary>
    /// Extra factor for most Distance footstep variants, applied on top of their 0.3 base: 0.3 ×
    /// 0.3 = 0.09 of effectsVolume, before PlaySFX multiplies by effects and master again.
    /// </summary>
    float distanceWalkingVolumeMultiplier = 0.3f;
    /// <summary>
    /// Half-width of the random pitch window for pet and player hit sounds: Random.Range(1 − 0.07,
    /// 1 + 0.07) gives a pitch from 0.93 to 1.07.
    /// </summary>
    float toolPitchVariation = 0.07f;
    /// <summary>
    /// Base volume for the player-hits-enemy tool cases; the final level is 0.5 × effects × master,
    /// so 0.5 at full sliders.
    /// </summary>
    float playerToolVolume = 0.5f;
    /// <summary>
    /// Base volume for the pet kick, peck and headbutt cases: 0.25 × effects × master, so 0.25 at
    /// full sliders and 0.125 with effects at 0.5.
    /// </summary>
    float petInteractionsVolume = 0.25f;
    /// <summary>
    /// Called by: TOO MANY PLACES. THIS WAS THE MAIN SFX aUDIO SOURCE IN THE GAME.
    /// </summary>
    public void PlaySFX(string sfxType, Vector3 pos = default(Vector3), float maxVolume = 0.5f, float pitch = 1f)
    {
        // A zero position means no position was given, since it is the default, so the effect is
        // placed at the player. A caller passing the world origin on purpose also gets the
        // player's position.
        if (pos.Equals(Vector3.zero)) {
            try {
                // If the player reference or its transform is missing, the exception is caught and
                // the effect plays at the origin instead.
                pos = inv.playerReference.transform.position;
            }
            catch {
                pos = Vector3.zero;
            }
        }


        // Starts at 0, so any name matching no case, including a misspelling, falls through to
        // default and plays group 0, the same group as "Pickaxe".
        int sfxInt = 0;

        // Volume and pitch are reset to 1 on every call, whatever the caller passed, and each case
        // then sets only what it needs. A case that sets neither plays at volume 1 and pitch 1
        // before the effects and master scaling.
        maxVolume = 1f;
        pitch = 1f;

        // Each case's sfxInt is the sibling index of a child group under this GameObject; the
        // numbers climb in case order. A new sound needs both a case here and a child group placed
        // at the matching index, and reordering groups in the hierarchy swaps which sound each
        // name plays.
        switch (sfxType) {

            case "Pickaxe":
                sfxInt = 0;
                // Random.Range with float arguments includes both ends, so tool hits land anywhere
                // from pitch 0.9 to 1.1 and repeated hits sound slightly different.
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe2":
                sfxInt = 1;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe3":
                sfxInt = 2;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Axe":
                sfxInt = 3;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Scythe":
                sfxInt = 4;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Hoe":
                sfxInt = 5;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus":
                sfxInt = 6;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Axe Bonus":
                sfxInt = 7;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Plants Seeds":
                sfxInt = 8;
                // A wider window, 0.8 to 1.2, than the tool cases above, so planting sounds vary
                // more from one call to the next.
                pitch = Random.Range(0.8f, 1.2f);
                break;
            case "Watering Can":
                sfxInt = 9;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Milker":      //Not Used Anymore But I don't want an index error
                sfxInt = 10;
                pitch = Random.Range(0.9f, 1.1f);
                // A base above 1 pushes the product past the 0 to 1 range of AudioSource.volume at
                // full sliders (2 × 1 × 1 = 2). The extra only shows once the sliders drop:
                // effects 0.5 and master 0.8 give 0.8 instead of 0.4.
                maxVolume = 2f;
                break;
            case "Player Eat":      //Not Used Anymore But I don't want an index error
                sfxInt = 11;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1f;
                break;
            case "Pickup Item":
                sfxInt = 12;
                pitch = Random.Range(0.95f, 1.05f);
                // Final level example: 0.8 × effects 0.5 × master 0.8 = 0.32, with pitch drawn
                // from 0.95 to 1.05.
                maxVolume = 0.8f;
                break;
            case "Pet Eat":
                sfxInt = 13;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Bomb":
                sfxInt = 14;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pot Break":
                sfxInt = 15;
                pitch = Random.Range(0.8f, 1.2f);
                break;
            case "Fuse":
                sfxInt = 16;
                pitch = 1f;
                // Fixed pitch and a 0.6 base: at effects 0.5 and master 1 the fuse plays at 0.3.
                maxVolume = 0.6f;
                break;
            case "Walking On Dirt":
                sfxInt = 17;
                // Footstep cases fold effectsVolume into maxVolume, and PlaySFX multiplies by
                // effectsVolume again when playing, so they scale with its square. Effects 0.5 and
                // master 1 give 1 × 0.5 × 0.5 × 1 = 0.25.
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Dirt Distance":
                sfxInt = 18;
                // Distance footstep: 0.3 × effects × 0.3 = 0.09 × effects, then × effects ×
                // master. At full sliders this is 0.09; with effects at 0.5 it is 0.0225.
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking In Water":
                sfxInt = 19;
                // Water steps use a 0.02 base, so at full sliders they play at 0.02; the distance
                // variant below multiplies by 0.3 again, giving 0.006.
                maxVolume = 0.02f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking In Water Distance":
                sfxInt = 20;
                maxVolume = 0.02f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Grass":
                sfxInt = 21;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Grass Distance":
                sfxInt = 22;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Dialog Printing":
                sfxInt = 23;
                pitch = Random.Range(0.95f, 1.05f);
                // The only case scaled by dialogVolume. Effects and master still apply on top:
                // dialog 1, effects 0.5 and master 1 give 0.3 × 0.5 = 0.15, and muting effects
                // also silences dialog printing.
                maxVolume = 0.3f * dialogVolume;
                break;
            case "Pickaxe 3D":
                sfxInt = 24;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Axe 3D":
                sfxInt = 25;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Pet":
                sfxInt = 26;
                pitch = Random.Range(0.8f, 0.9f);
                break;
            case "Axe Pet":
                sfxInt = 27;
                pitch = Random.Range(0.8f, 0.9f);
                break;
            case "Thunder":
                sfxInt = 28;
                pitch = Random.Range(0.9f, 1.1f);
                // Uses the ambient slider on top of effects and master: ambient 0.5, effects 1 and
                // master 1 give 0.4 × 0.5 = 0.2. Muting ambience silences this even with effects
                // on.
                maxVolume = 0.4f * ambientVolume;
                break;
            case "Jump":
                sfxInt = 29;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.25f;
                break;
            case "Title Select":
                sfxInt = 30;
                // No pitch assignment, so the reset value 1 applies; only the 0.15 volume base is
                // changed.
                maxVolume = 0.15f;
                break;
            case "Title Confirm":      //(30f confirm), not used anywhere else
                sfxInt = 31;
                maxVolume = 0.4f;
                break;
            case "Inventory Click":
                sfxInt = 32;
                // Neither volume nor pitch is set, so this plays at 1 × effects × master with
                // unaltered pitch.
                break;
            case "Close Menu":
                sfxInt = 33;
                break;
            case "Open Menu":
                sfxInt = 34;
                break;
            case "Drop Item On Ground":
                sfxInt = 35;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 0.7f;
                break;
            case "Bell":
                sfxInt = 36;
                pitch = UnityEngine.Random.Range(0.99f, 1.01f);
                break;
            case "Poop":
                sfxInt = 37;
                // One of the widest windows here, 0.85 to 1.3, so repeats can differ by almost
                // half an octave.
                pitch = UnityEngine.Random.Range(0.85f, 1.3f);
                break;
            case "Turn On TV":
                sfxInt = 38;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 0.4f;
                break;
            case "Squid Attacking":
                sfxInt = 39;
                // Pitch 0.4 to 0.6 slows the clip to roughly half speed, making it lower and
                // longer than recorded.
                pitch = Random.Range(0.4f, 0.6f);
                break;
            case "Chicken Attacking":
                sfxInt = 40;
                pitch = Random.Range(0.8f, 1f);
                break;
            case "Monster Death":
                sfxInt = 41;
                pitch = Random.Range(0.8f, 1.0f);
                break;
            case "Fishing Plink 1":
                sfxInt = 42;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink 2":
                sfxInt = 43;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink 3":
                sfxInt = 44;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink 4":
                sfxInt = 45;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink 5":
                sfxInt = 46;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink Bad 1":
                sfxInt = 47;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Fishing Plink Bad 2":
                sfxInt = 48;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Flip Furniture":
                sfxInt = 49;
                pitch = Random.Range(0.5f, 1f);
                break;
            case "Player Level Up":
                sfxInt = 50;
                pitch = Random.Range(0.5f, 0.8f);
                break;
            case "Unlocked Pet Skill":
                sfxInt = 51;
                pitch = Random.Range(0.55f, 0.9f);
                break;
            case "Unlocked Player Skill":
                sfxInt = 52;
                pitch = Random.Range(0.55f, 0.9f);
                break;
            case "Firework":
                sfxInt = 53;
                pitch = Random.Range(0.7f, 1f);
                break;
            case "Turn Fixture Into Blueprint":
                sfxInt = 54;
                pitch = Random.Range(0.5f, 0.8f);
                break;
            case "Set Pet Target":
                sfxInt = 55;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Set Pet Target Gathering":
                sfxInt = 56;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Set Pet Target Door":
                sfxInt = 57;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Set Pet Target Player":
                sfxInt = 58;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Set Pet Target Player Cancel":
                sfxInt = 59;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Pet Level Up":
                sfxInt = 60;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Cancel Pet Target":
                sfxInt = 61;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Repaired Bridge":
                sfxInt = 62;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Pet Stop Following Player":
                sfxInt = 63;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Squid Attacking Miss":
                sfxInt = 64;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Fill Watering Can":
                sfxInt = 65;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Shake Dice":
                sfxInt = 66;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Named Pet":
                sfxInt = 67;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 0.5f;
                break;
            case "Place Fixture":
                sfxInt = 68;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Open Calendar":
                sfxInt = 69;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Calendar":
                sfxInt = 70;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Player Skill Tree":
                sfxInt = 71;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Player Skill Tree":
                sfxInt = 72;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Settings Menu":
                sfxInt = 73;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Settings Menu":
                sfxInt = 74;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Crafting Menu":
                sfxInt = 75;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Crafting Menu":
                sfxInt = 76;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Inventory":
                sfxInt = 77;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Inventory":
                sfxInt = 78;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Pet Skill Tree":
                sfxInt = 79;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Pet Skill Tree":
                sfxInt = 80;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Open Pet Stats Menu":
                sfxInt = 81;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Close Pet Stats Menu":
                sfxInt = 82;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Squid Special Attack":
                sfxInt = 83;
                pitch = Random.Range(0.9f, 1f);
                // Enemy cases set 1 × enemySFXMultiplier = 0.5 before the effects and master
                // scaling, so they play at half the level of an unscaled effect.
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre Attacking":
                sfxInt = 84;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre Special Attack":
                sfxInt = 85;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre Attacking Miss":
                sfxInt = 86;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre Special Attack 2":
                sfxInt = 87;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Dynamite":
                sfxInt = 88;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Opening Shipping Bin":
                sfxInt = 89;
                pitch = Random.Range(0.9f, 1f);
                break;
            case "Slime Jump":
                sfxInt = 90;
                pitch = Random.Range(0.75f, 0.9f);
                break;
            case "TV Thunder":
                sfxInt = 91;
                // Pitch 0.3 to 0.4 plays the clip at about a third of its speed, so it runs
                // roughly three times longer than recorded.
                pitch = Random.Range(0.3f, 0.4f);
                break;
            case "Player Eat 2":
                sfxInt = 92;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1f;
                break;
            case "Turn Off TV":
                sfxInt = 93;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.3f;
                break;
            case "Plastic Explosive":
                sfxInt = 94;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Tiny Bomb":
                sfxInt = 95;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.3f;
                break;
            case "Barrel Break":
                sfxInt = 96;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Close Shipping Bin":
                sfxInt = 97;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Ship Item":
                sfxInt = 98;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "TV Change Channel":
                sfxInt = 99;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.5f;
                break;
            case "Cow Poop":
                sfxInt = 100;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cow Poop 2":
                sfxInt = 101;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cow Poop 3":
                sfxInt = 102;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cow Poop 4":
                sfxInt = 103;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Denied":
                sfxInt = 104;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.5f;
                break;
            case "Axe Denied":
                sfxInt = 105;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.5f;
                break;
            case "Repaired":
                sfxInt = 106;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.5f;
                break;
            case "Craft Item":
                sfxInt = 107;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Enter Door":
                sfxInt = 108;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.4f;
                break;
            case "Magnetic Fuse":
                sfxInt = 109;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Magnetic Bomb":
                sfxInt = 110;
                pitch = Random.Range(0.9f, 1.1f);
                break;

            case "Pickaxe Denied Pet":
                sfxInt = 111;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Axe Denied Pet":
                sfxInt = 112;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Egg Bomb":
                sfxInt = 113;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Scythe Mushroom":
                sfxInt = 114;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Dog":
                sfxInt = 115;
                pitch = Random.Range(0.8f, 1.2f);
                maxVolume = 0.4f;
                break;
            case "Dog 2":
                sfxInt = 116;
                pitch = Random.Range(0.8f, 1.2f);
                maxVolume = 0.4f;
                break;
            case "Horse":
                sfxInt = 117;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1f;
                break;
            case "Horse 2":
                sfxInt = 118;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1f;
                break;
            case "Exit Door":
                sfxInt = 119;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.4f;
                break;
            case "Magic Bomb":
                sfxInt = 120;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Tool Special":
                sfxInt = 121;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cow Kicks Slime":
                sfxInt = 122;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cow Headbutts Slime":
                sfxInt = 123;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Use Brush":
                sfxInt = 124;
                pitch = Random.Range(0.45f, 0.65f);
                break;
            case "Magic Fuse":
                sfxInt = 125;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Chicken":
                sfxInt = 126;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Chicken 2":
                sfxInt = 127;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Chicken 3":
                sfxInt = 128;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Rooster":
                sfxInt = 129;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Rooster 2":
                sfxInt = 130;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Rooster 3":
                sfxInt = 131;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Chick":
                sfxInt = 132;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Chick 2":
                sfxInt = 133;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Chick 3":
                sfxInt = 134;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Cow":
                sfxInt = 135;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 0.5f;
                break;
            case "Cow 2":
                sfxInt = 136;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 0.5f;
                break;
            case "Cow 3":
                sfxInt = 137;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 0.5f;
                break;
            case "Cat":
                sfxInt = 138;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cat 2":
                sfxInt = 139;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cat 3":
                sfxInt = 140;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Cat 4":
                sfxInt = 141;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Hoe Mound":
                sfxInt = 142;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Hoe Mound 2":
                sfxInt = 143;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Hoe Mound 3":
                sfxInt = 144;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Hoe Mound 4":
                sfxInt = 145;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Ice Pickaxe":
                sfxInt = 146;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Ice Pickaxe 2":
                sfxInt = 147;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Ice Pickaxe 3":
                sfxInt = 148;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Ice Pickaxe 4":
                sfxInt = 149;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "GUI_Click":
                sfxInt = 150;
                // The GUI_ cases assign pitch 1 explicitly, which matches the reset value, so
                // these interface sounds never vary in pitch.
                pitch = 1f;
                break;
            case "GUI_Close_Calendar":
                sfxInt = 151;
                pitch = 1f;
                break;
            case "GUI_Close_Inventory_Crafting_Menu_Skill_Tree":
                sfxInt = 152;
                pitch = 1f;
                break;
            case "GUI_Close_Settings_Menu":
                sfxInt = 153;
                pitch = 1f;
                break;
            case "GUI_Grab_Item":
                sfxInt = 154;
                pitch = 1f;
                break;
            case "GUI_Open_Calendar":
                sfxInt = 155;
                pitch = 1f;
                break;
            case "GUI_Open_Crafting_Menu":
                sfxInt = 156;
                pitch = 1f;
                break;
            case "GUI_Open_Inventory":
                sfxInt = 157;
                pitch = 1f;
                break;
            case "GUI_Open_Settings_Menu":
                sfxInt = 158;
                pitch = 1f;
                break;
            case "GUI_Open_Skill_Tree":
                sfxInt = 159;
                pitch = 1f;
                break;
            case "GUI_Place_Item":
                sfxInt = 160;
                pitch = 1f;
                break;
            case "GUI_Type":
                sfxInt = 161;
                pitch = 1f;
                break;
            case "GUI_ChangeCraftingTab":
                sfxInt = 162;
                pitch = 1f;
                break;
            case "GUI_ChangeSkillTreeTab":
                sfxInt = 163;
                pitch = 1f;
                break;
            case "FishNibble1":
                sfxInt = 164;
                pitch = 1f;
                break;
            case "FishNibble2":
                sfxInt = 165;
                pitch = 1f;
                break;
            case "FishNibble3":
                sfxInt = 166;
                pitch = 1f;
                break;
            case "FishNibble4":
                sfxInt = 167;
                pitch = 1f;
                break;
            case "FishNibble5":
                sfxInt = 168;
                pitch = 1f;
                break;
            case "FishNibble6":
                sfxInt = 169;
                pitch = 1f;
                break;
            case "Cast_FishingRod":
                sfxInt = 170;
                pitch = 1f;
                break;
            case "BobberHitsWater_FishingRod":
                sfxInt = 171;
                pitch = 1f;
                break;
            case "FishSplash1":
                sfxInt = 172;
                pitch = 1f;
                break;
            case "FishSplash2":
                sfxInt = 173;
                pitch = 1f;
                break;
            case "FishSplash3":
                sfxInt = 174;
                pitch = 1f;
                break;
            case "FishSplash4":
                sfxInt = 175;
                pitch = 1f;
                break;
            case "FishSplash5":
                sfxInt = 176;
                pitch = 1f;
                break;
            case "FishSplash6":
                sfxInt = 177;
                pitch = 1f;
                break;
            case "FishSplash7":
                sfxInt = 178;
                pitch = 1f;
                break;
            case "Garburator":
                sfxInt = 179;
                pitch = 1f;
                break;
            case "Eat_Crunchy1":
                sfxInt = 180;
                pitch = 1f;
                break;
            case "Eat_Crunchy2":
                sfxInt = 181;
                pitch = 1f;
                break;
            case "Eat_Crunchy3":
                sfxInt = 182;
                pitch = 1f;
                break;
            case "Eat_Vegetable1":
                sfxInt = 183;
                pitch = 1f;
                break;
            case "Eat_Vegetable2":
                sfxInt = 184;
                pitch = 1f;
                break;
            case "Eat_Vegetable3":
                sfxInt = 185;
                pitch = 1f;
                break;
            case "Eat_Fruit1":
                sfxInt = 186;
                pitch = 1f;
                break;
            case "Eat_Fruit2":
                sfxInt = 187;
                pitch = 1f;
                break;
            case "Eat_Fruit3":
                sfxInt = 188;
                pitch = 1f;
                break;
            case "Eat_Noodle1":
                sfxInt = 189;
                pitch = 1f;
                break;
            case "Eat_Noodle2":
                sfxInt = 190;
                pitch = 1f;
                break;
            case "Eat_Noodle3":
                sfxInt = 191;
                pitch = 1f;
                break;
            case "Open Stork Bag":
                sfxInt = 192;
                pitch = 1f;
                break;
            case "Crab Attack":
                sfxInt = 193;
                pitch = 1f;
                break;
            case "Crab Special Attack":
                sfxInt = 194;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Crab Uppercut":
                sfxInt = 195;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Offtune Bomb":
                sfxInt = 196;
                break;
            case "Critical Hit":
                sfxInt = 197;
                break;
            case "Walking On Laminate":
                sfxInt = 198;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Laminate Distance":
                sfxInt = 199;
                maxVolume = 0.3f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Sand":
                sfxInt = 200;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Sand Distance":
                sfxInt = 201;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Snow":
                sfxInt = 202;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Snow Distance":
                sfxInt = 203;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Path":
                sfxInt = 204;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Path Distance":
                sfxInt = 205;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Wood":
                sfxInt = 206;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Wood Distance":
                sfxInt = 207;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Stork Drop Bag":
                sfxInt = 208;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Stork Drop Bag Hit Ground":
                sfxInt = 209;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Swinging Pickaxe":
                sfxInt = 210;
                break;
            case "Swinging Axe":
                sfxInt = 211;
                break;
            case "Crab Death":
                sfxInt = 212;
                pitch = Random.Range(0.9f, 1.1f);
                // A 2 × effects base before the second effects multiplication: effects 0.5 and
                // master 1 give 2 × 0.5 × 0.5 = 0.5, and at full sliders the product 2 lies above
                // the source's 0 to 1 range.
                maxVolume = 2f * effectsVolume;
                break;
            case "Destroyed Rock":
                sfxInt = 213;
                // Random.Range(1f, 1f) returns 1, so pitch is fixed; many cases below use the same
                // form.
                pitch = Random.Range(1f, 1f);
                maxVolume = 1 * effectsVolume;
                break;
            case "Player Drinking":
                sfxInt = 214;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Player Drinking 2":
                sfxInt = 215;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Player Drinking 3":
                sfxInt = 216;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Player Drinking 4":
                sfxInt = 217;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Player Drinking 5":
                sfxInt = 218;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Buy Item":
                sfxInt = 219;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Buy Item 2":
                sfxInt = 220;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Buy Item 3":
                sfxInt = 221;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 1;
                break;
            case "Fatigued":
                sfxInt = 222;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.5f;
                break;
            case "Upgrade Backpack":
                sfxInt = 223;
                pitch = Random.Range(0.9f, 1.1f);
                maxVolume = 0.5f;
                break;
            case "Pickaxe Special":
                sfxInt = 224;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Axe Special":
                sfxInt = 225;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Auction Gavel":
                sfxInt = 226;
                pitch = Random.Range(0.6f, 0.65f);
                maxVolume = 0.7f;
                break;
            case "Auction Bid":
                sfxInt = 227;
                pitch = Random.Range(0.9f, 1f);
                maxVolume = 0.5f;
                break;
            case "Exhausted Woke Up":
                sfxInt = 228;
                pitch = Random.Range(0.95f, 1f);
                maxVolume = 1f;
                break;
            case "Scythe Special":
                sfxInt = 229;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Hoe Special":
                sfxInt = 230;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Hoe Mound Special":
                sfxInt = 231;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Watering Can Special":
                sfxInt = 232;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.4f;
                break;
            case "Trash Can":
                sfxInt = 233;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.5f;
                break;
            case "Toggle Pet Auto Assist Enabled":
                sfxInt = 234;
                pitch = 1f;
                break;
            case "Toggle Pet Auto Assist Disabled":
                sfxInt = 235;
                pitch = 1f;
                break;
            case "Unlock Pet Genetic Skill Small":
                sfxInt = 236;
                pitch = 1f;
                break;
            case "Unlock Pet Genetic Skill Large":
                sfxInt = 237;
                pitch = 1f;
                break;
            case "Open Pet Stats GUI":
                sfxInt = 238;
                pitch = 1f;
                break;
            case "Open Pet Skill Tree GUI":
                sfxInt = 239;
                pitch = 1f;
                break;
            case "Ice Bomb 2":
                sfxInt = 240;
                pitch = 1f;
                break;
            case "Soil Bomb":
                sfxInt = 241;
                pitch = 1f;
                break;
            case "Nuclear Bomb":
                sfxInt = 242;
                pitch = 1f;
                break;
            case "Pickup Experience Orb":
                sfxInt = 243;
                pitch = UnityEngine.Random.Range(1.0f, 1f);
                // Fixed pitch 1 and a 0.37 base: at full sliders each orb pickup plays at 0.37.
                maxVolume = 0.37f;
                break;

            case "Drop Card":
                sfxInt = 244;
                pitch = 1f;
                break;
            case "Pickup Card":
                sfxInt = 245;
                pitch = 1f;
                break;
            case "Click On Empty Card Slot":
                sfxInt = 246;
                pitch = 1f;
                break;
            case "Cannot Place Card":
                sfxInt = 247;
                pitch = 1f;
                break;
            case "Swap Card":
                sfxInt = 248;
                pitch = 1f;
                break;
            case "Drop Card Active Slot":
                sfxInt = 249;
                pitch = 1f;
                break;

            case "Ice Bomb Fuse":
                sfxInt = 250;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Ice Bomb":
                sfxInt = 251;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;

            case "Place Interior Object":
                sfxInt = 252;
                // A range of (1.5, 1.5) always yields 1.5, so this clip plays at one and a half
                // times normal speed and pitch.
                pitch = UnityEngine.Random.Range(1.5f, 1.5f);
                break;
            case "Cancel Interior Object":
                sfxInt = 253;
                pitch = UnityEngine.Random.Range(1f, 1f);
                break;
            case "Consume Interior Object Blueprint":
                sfxInt = 254;
                pitch = UnityEngine.Random.Range(1f, 1f);
                break;

            case "Mining Intensity 1":
                sfxInt = 255;
                pitch = UnityEngine.Random.Range(1f, 1f);
                break;
            case "Mining Intensity 2":
                sfxInt = 256;
                pitch = UnityEngine.Random.Range(1f, 1f);
                break;
            case "Mining Intensity 3":
                sfxInt = 257;
                pitch = UnityEngine.Random.Range(1f, 1f);
                break;

            case "Pickaxe Bonus Gem 1":
                sfxInt = 258;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);                
                break;
            case "Pickaxe Bonus Gem 2":
                sfxInt = 259;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Gem 3":
                sfxInt = 260;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Gem 4":
                sfxInt = 261;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Gem 5":
                sfxInt = 262;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Rock 1":
                sfxInt = 263;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Rock 2":
                sfxInt = 264;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Rock 3":
                sfxInt = 265;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Rock 4":
                sfxInt = 266;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Rock 5":
                sfxInt = 267;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Metal 1":
                sfxInt = 268;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Metal 2":
                sfxInt = 269;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Metal 3":
                sfxInt = 270;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Metal 4":
                sfxInt = 271;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Metal 5":
                sfxInt = 272;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Powder 1":
                sfxInt = 273;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Powder 2":
                sfxInt = 274;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Powder 3":
                sfxInt = 275;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Powder 4":
                sfxInt = 276;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Powder 5":
                sfxInt = 277;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Bone 1":
                sfxInt = 278;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Bone 2":
                sfxInt = 279;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Bone 3":
                sfxInt = 280;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Bone 4":
                sfxInt = 281;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Pickaxe Bonus Bone 5":
                sfxInt = 282;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                break;
            case "Dynamite Fuse":
                sfxInt = 283;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Tree Falling Over":
                sfxInt = 284;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Tree Hit Ground":
                sfxInt = 285;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Small Tree Falling Over":
                sfxInt = 286;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Large Tree Falling Over":
                sfxInt = 287;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Small Tree Hit Ground":
                sfxInt = 288;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Tree Hit Water":
                sfxInt = 289;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Mine Ladder":
                sfxInt = 290;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Mine Elevator Start Button":
                sfxInt = 291;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Mine Elevator Start Switch":
                sfxInt = 292;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Mine Elevator End":
                sfxInt = 293;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Walking On Underwater Dirt":
                sfxInt = 294;
                // Underwater steps are 1 × effects × 0.2: 0.2 at full sliders before the second
                // effects factor.
                maxVolume = 1.0f * effectsVolume * 0.2f;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Underwater Dirt Distance":
                sfxInt = 295;
                // Stacks every reducer: 0.2 × effects × 0.2 × 0.3 = 0.012 × effects. At full
                // sliders the final level is 0.012.
                maxVolume = 0.2f * effectsVolume * 0.2f * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Added Fuel To Fireplace":
                sfxInt = 296;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Indoor Wood":
                sfxInt = 297;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Indoor Wood Distance":
                sfxInt = 298;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Plant Tree Sapling":
                sfxInt = 299;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Light Torch":
                sfxInt = 300;
                pitch = Random.Range(0.97f, 1.03f);
                break;
            case "Walking On Rock":
                sfxInt = 301;
                maxVolume = 1.0f * effectsVolume;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Walking On Rock Distance":
                sfxInt = 302;
                maxVolume = 0.3f * effectsVolume * distanceWalkingVolumeMultiplier;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Stretch Slingshot":
                sfxInt = 303;
                pitch = UnityEngine.Random.Range(0.99f, 1.01f);
                break;
            case "Release Slingshot":
                sfxInt = 304;
                pitch = UnityEngine.Random.Range(0.99f, 1.01f);
                break;
            case "Alt Crab Ground Slam 1":
                sfxInt = 305;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Alt Crab Ground Slam 2":
                sfxInt = 306;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Alt Crab Ground Slam Buildup":
                sfxInt = 307;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Crab Flurry Attack":
                sfxInt = 308;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Crab Uppercut Attack":
                sfxInt = 309;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Crab Uppercut Attack Buildup 1":
                sfxInt = 310;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Crab Sleeping":
                sfxInt = 311;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 0.2f;
                // 0.2 × ambient, then × effects × master: ambient 1, effects 0.5 and master 1 give
                // 0.1. With ambience muted this sound is silent.
                maxVolume *= ambientVolume;
                break;
            case "Crab Uppercut Attack Buildup 2":
                sfxInt = 312;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skip To Next Dialog":
                sfxInt = 313;
                pitch = Random.Range(1f, 1f);
                maxVolume = 0.5f;
                break;

            case "Skip To End Of Dialog":
                sfxInt = 314;
                pitch = Random.Range(1f, 1f);
                maxVolume = 0.5f;
                break;

            case "Title GUI - Hover Enter":
                sfxInt = 315;
                maxVolume = 0.5f;
                pitch = Random.Range(0.9f, 1.1f);
                break;
            case "Title GUI - Select":
                sfxInt = 316;
                maxVolume = 0.5f;
                break;
            case "Title GUI - Click Anywhere":
                sfxInt = 317;
                maxVolume = 0.5f;
                break;
            case "Title GUI - Go Back":
                sfxInt = 318;
                maxVolume = 0.5f;
                break;
            case "Title GUI - Hover Enter2":
                sfxInt = 319;
                maxVolume = 0.5f;
                break;
            case "Title GUI - Hover Enter3":
                sfxInt = 320;
                maxVolume = 0.5f;
                break;
            case "Title GUI - Hover Enter4":
                sfxInt = 321;
                maxVolume = 0.5f;
                break;
            case "Dialog Input Key Press":
                sfxInt = 322;
                pitch = Random.Range(0.95f, 1.05f);
                maxVolume = 0.5f;
                break;
            case "Spider Attack":
                sfxInt = 323;
                pitch = 1;
                maxVolume = 1f * enemySFXMultiplier;
                break;

            case "Spider Attack 2":
                sfxInt = 324;
                // A fixed pitch per variant (1, 0.75, 0.5 across the three spider attacks) rather
                // than a random window, so each variant always sounds the same.
                pitch = 0.75f;
                maxVolume = 1f * enemySFXMultiplier;
                break;

            case "Spider Attack 3":
                sfxInt = 325;
                pitch = 0.5f;
                maxVolume = 1f * enemySFXMultiplier;
                break;

            case "Hooked The Fish":
                sfxInt = 326;
                maxVolume = 1f;
                pitch = 1f;
                break;

            case "Fish Is Biting":
                sfxInt = 327;
                maxVolume = 1f;
                pitch = 1f;
                break;

            case "Reeled In Line No Catch":
                sfxInt = 328;
                maxVolume = 1f;
                pitch = 1f;
                break;

            case "Reeled In Line Catch":
                sfxInt = 329;
                maxVolume = 1f;
                pitch = 1f;
                break;
            case "Triggered Exploding Barrel":
                sfxInt = 330;
                break;
            case "Lava Damage":
                sfxInt = 331;
                break;
            case "Can't Place":
                sfxInt = 332;
                maxVolume = 0.3f;
                break;
            case "Pickaxe Slime Rock 1":
                sfxInt = 333;
                break;
            case "Pickaxe Slime Rock 2":
                sfxInt = 334;
                break;
            case "Pickaxe Slime Rock 3":
                sfxInt = 335;
                break;
            case "Pickaxe Slime Rock 4":
                sfxInt = 336;
                break;
            case "Pickaxe Slime Rock 3D 1":
                sfxInt = 337;
                break;
            case "Pickaxe Slime Rock 3D 2":
                sfxInt = 338;
                break;
            case "Pickaxe Slime Rock 3D 3":
                sfxInt = 339;
                break;
            case "Pickaxe Slime Rock 3D 4":
                sfxInt = 340;
                break;
            case "Skill Exp Up":
                sfxInt = 341;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Skill Exp Up 2":
                sfxInt = 342;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Skill Exp Up 3":
                sfxInt = 343;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Skill Exp Up 4":
                sfxInt = 344;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Skill Exp Up 5":
                sfxInt = 345;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Skill Exp Up 6":
                sfxInt = 346;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Cant Craft Item":
                sfxInt = 347;
                pitch = Random.Range(0.95f, 1.05f);
                break;

            case "Open Card Pack":
                sfxInt = 348;
                pitch = Random.Range(0.95f, 1.05f);
                break;
            case "Lock Card In Active Slot":
                sfxInt = 349;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Insert Coins Into Vending Machine":
                sfxInt = 350;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Retrieve Item From Vending Machine":
                sfxInt = 351;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Normal Pack From Vending Machine":
                sfxInt = 352;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Special Pack From Vending Machine":
                sfxInt = 353;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Vending Machine Whirl":
                sfxInt = 354;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card SFX":
                sfxInt = 355;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card SFX 2":
                sfxInt = 356;
                pitch = Random.Range(0.9f, 1.0f);
                break;
            case "Scratch Card Award":
                sfxInt = 357;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Award 2":
                sfxInt = 358;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Award 3":
                sfxInt = 359;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Award 4":
                sfxInt = 360;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Award 5":
                sfxInt = 361;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Award 63":
                sfxInt = 362;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Scratch Card Fail":
                sfxInt = 363;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Fail 2":
                sfxInt = 364;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Fail 3":
                sfxInt = 365;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Fail 4":
                sfxInt = 366;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Fail 5":
                sfxInt = 367;
                pitch = Random.Range(1.0f, 1.0f);
                break;
            case "Scratch Card Fail 6":
                sfxInt = 368;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Consume Scratch Card":
                sfxInt = 369;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Mining Bonus Pickup":
                sfxInt = 370;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Cycle Through Hotbar":
                sfxInt = 371;
                pitch = Random.Range(0.98f, 1.02f);
                break;

            case "Switch Lamp On":
                sfxInt = 372;
                break;

            case "Switch Lamp Off":
                sfxInt = 373;
                break;

            case "Player Turned":
                sfxInt = 374;
                break;

            case "Player Turned 2":
                sfxInt = 375;
                break;

            case "Watering Can Is Empty":
                sfxInt = 376;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Fill Watering Can Ending":
                sfxInt = 377;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Open Name Pet GUI":
                sfxInt = 378;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Close Name Pet GUI":
                sfxInt = 379;
                pitch = Random.Range(1.0f, 1.0f);
                break;

            case "Slime Heal":
                sfxInt = 380;
                pitch = Random.Range(0.95f, 1.05f);
                // A small 0.15 base: at full sliders the heal sound plays at 0.15.
                maxVolume = 0.15f;
                break;
            case "Destroyed Mound":
                sfxInt = 381;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1 * effectsVolume;
                break;

            case "Opened Shipping Bin":
                sfxInt = 382;
                pitch = 1f;
                break;
            case "Closed Shipping Bin":
                sfxInt = 383;
                pitch = 1f;
                break;

            case "Slot Machine Award 1":
                sfxInt = 384;
                pitch = 1f;
                break;
            case "Slot Machine Award 2":
                sfxInt = 385;
                pitch = 1f;
                break;
            case "Slot Machine Award 3":
                sfxInt = 386;
                pitch = 1f;
                break;
            case "Slot Machine Award 4":
                sfxInt = 387;
                pitch = 1f;
                break;
            case "Slot Machine Award 5":
                sfxInt = 388;
                pitch = 1f;
                break;
            case "Slot Machine Award 6":
                sfxInt = 389;
                pitch = 1f;
                break;
            case "Slot Machine Award 7":
                sfxInt = 390;
                pitch = 1f;
                break;
            case "Slot Machine Award 8":
                sfxInt = 391;
                pitch = 1f;
                break;
            case "Slot Machine Award 9":
                sfxInt = 392;
                pitch = 1f;
                break;
            case "Slot Machine Award 10":
                sfxInt = 393;
                pitch = 1f;
                break;
            case "Slot Machine Loss 1":
                sfxInt = 394;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 2":
                sfxInt = 395;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 3":
                sfxInt = 396;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 4":
                sfxInt = 397;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 5":
                sfxInt = 398;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 6":
                sfxInt = 399;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 7":
                sfxInt = 400;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 8":
                sfxInt = 401;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 9":
                sfxInt = 402;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Loss 10":
                sfxInt = 403;
                pitch = 1f;
                maxVolume = 0.5f;
                break;

            case "Slot Machine Bonus 1":
                sfxInt = 404;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 2":
                sfxInt = 405;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 3":
                sfxInt = 406;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 4":
                sfxInt = 407;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 5":
                sfxInt = 408;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 6":
                sfxInt = 409;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 7":
                sfxInt = 410;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 8":
                sfxInt = 411;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 9":
                sfxInt = 412;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Slot Machine Bonus 10":
                sfxInt = 413;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "Target Game Gunshot":
                sfxInt = 414;
                pitch = 1f;
                break;
            case "Arcade Tickets":
                sfxInt = 415;
                pitch = 1f;
                break;
            case "Spend Money":
                sfxInt = 416;
                pitch = 1f;
                break;
            case "Locked Door":
                sfxInt = 417;
                pitch = 1f;
                break;
            case "Oxygen Bubble Pop":
                sfxInt = 418;
                pitch = 1f;
                maxVolume = 2f;
                break;
            case "Poison Damage":
                sfxInt = 419;
                pitch = 1f;
                break;

            case "Glitched 1":
                sfxInt = 420;
                // The widest window in the table, 0.5 to 1.5, so each glitch sound can land
                // anywhere from half to one and a half times normal speed.
                pitch = UnityEngine.Random.Range(0.5f, 1.5f);
                break;
            case "Glitched 2":
                sfxInt = 421;
                pitch = UnityEngine.Random.Range(0.5f, 1.5f);
                break;
            case "Glitched 3":
                sfxInt = 422;
                pitch = UnityEngine.Random.Range(0.5f, 1.5f);
                break;
            case "Glitched 4":
                sfxInt = 423;
                pitch = UnityEngine.Random.Range(0.5f, 1.5f);
                break;
            case "Glitched 5":
                sfxInt = 424;
                pitch = UnityEngine.Random.Range(0.5f, 1.5f);
                break;

            case "Chilled Damage":
                sfxInt = 425;

                break;

            case "Prickly":
                sfxInt = 426;

                break;
            case "Bonus Room":
                sfxInt = 427;

                break;
            case "Open Truck Door":
                sfxInt = 428;
                // maxVolume still holds the reset value 1 here, so this makes it equal to
                // ambientVolume. The truck sounds follow both the ambient and the effects sliders.
                maxVolume *= ambientVolume;
                break;
            case "Truck Engine Starting":
                sfxInt = 429;
                maxVolume *= ambientVolume;
                break;
            case "Bomb Explosion Tiny Bomb":
                sfxInt = 430;
                break;
            case "Bomb Explosion Bomb":
                sfxInt = 431;
                break;
            case "Bomb Explosion Fast Bomb":
                sfxInt = 432;
                break;
            case "Bomb Explosion Magic Bomb":
                sfxInt = 433;
                break;
            case "Bomb Explosion Fireworks":
                sfxInt = 434;
                break;
            case "Bomb Explosion Magnetic Bomb":
                sfxInt = 435;
                break;
            case "Bomb Explosion Dynamite":
                sfxInt = 436;
                break;
            case "Bomb Explosion Ice Bomb":
                sfxInt = 437;
                break;
            case "Bomb Explosion Star Bomb":
                sfxInt = 438;
                break;
            case "Bomb Explosion Soil Bomb":
                sfxInt = 439;
                break;
            case "Bomb Explosion Cake Bomb":
                sfxInt = 440;
                // The only explosion case with its own pitch, fixed at 0.85; the other explosion
                // cases keep pitch 1.
                pitch = 0.85f;
                break;
            case "Bomb Explosion Egg Bomb":
                sfxInt = 441;
                break;
            case "Bomb Explosion Enchanted Bomb":
                sfxInt = 442;
                break;
            case "Bomb Explosion Sticky Bomb":
                sfxInt = 443;
                break;
            case "Bomb Explosion Cherry Bomb":
                sfxInt = 444;
                break;
            case "Bomb Explosion Toxic Bomb":
                sfxInt = 445;
                break;
            case "Bomb Explosion Plastic Explosive":
                sfxInt = 446;
                break;
            case "Bomb Explosion Magnetic Dynamite":
                sfxInt = 447;
                break;
            case "Bomb Explosion Offtune Bomb":
                sfxInt = 448;
                break;
            case "Bomb Explosion Spooky Bomb":
                sfxInt = 449;
                break;
            case "Bomb Explosion Time Bomb":
                sfxInt = 450;
                break;
            case "Bomb Explosion Menacing Bomb":
                sfxInt = 451;
                break;
            case "Bomb Explosion Golden Bomb":
                sfxInt = 452;
                break;
            case "Bomb Explosion Nuclear Bomb":
                sfxInt = 453;
                break;

            case "10s Fuse":
                sfxInt = 454;
                break;
            case "Magnetic Dynamite Fuse":
                sfxInt = 455;
                break;
            case "Half Second Fuse":
                sfxInt = 456;
                break;
            case "Plastic Explosive Fuse":
                sfxInt = 457;
                break;
            case "Sticky Bomb Fuse":
                sfxInt = 458;
                break;
            case "Bomb Explosion Fireworks 2":
                sfxInt = 459;
                break;

            case "NPC Shocked":
                sfxInt = 460;
                break;

            case "Good Night 1":
                sfxInt = 461;
                break;

            case "Good Night 2":
                sfxInt = 462;
                break;

            case "Good Night 3":
                sfxInt = 463;
                break;

            case "Good Night 4":
                sfxInt = 464;
                break;

            case "Good Night 5":
                sfxInt = 465;
                break;

            case "Good Night 6":
                sfxInt = 466;
                break;

            case "Good Night 7":
                sfxInt = 467;
                break;

            case "Good Night 8":
                sfxInt = 468;
                break;

            case "Good Night 9":
                sfxInt = 469;
                break;

            case "Good Night 10":
                sfxInt = 470;
                break;
            case "NPC Enter Door":
                sfxInt = 471;
                maxVolume = 0.25f;
                break;

            case "Steam Train Whistle 1":
                sfxInt = 472;
                // 2 × ambient, then × effects × master: with all three at 0.5 this gives 2 × 0.5 ×
                // 0.5 × 0.5 = 0.25. At full sliders the product 2 lies above the 0 to 1 volume
                // range.
                maxVolume = 2f;
                maxVolume *= ambientVolume;
                break;
            case "Steam Train Whistle 2":
                sfxInt = 473;
                maxVolume = 1.5f;
                maxVolume *= ambientVolume;
                break;
            case "Steam Train Whistle 3":
                sfxInt = 474;
                maxVolume = 1.5f;
                maxVolume *= ambientVolume;
                break;

            case "Spider Jump":
                sfxInt = 475;
                pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_Slash":
                sfxInt = 476;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_JabPoke":
                sfxInt = 477;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_ShieldBash":
                sfxInt = 478;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_SpinningSlash":
                sfxInt = 479;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_JumpAttack":
                sfxInt = 480;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton UnknownAttack":
                sfxInt = 481;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Skeleton_Death":
                sfxInt = 482;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;

            case "ForestSkeleton_Uppercut":
                sfxInt = 483;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "ForestSkeleton_Punches":
                sfxInt = 484;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "ForestSkeleton_FlurryOfPunches":
                sfxInt = 485;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "ForestSkeleton_MagicAttack":
                sfxInt = 486;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "ForestSkeleton_HealingMagic":
                sfxInt = 487;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "ForestSkeleton_Death":
                sfxInt = 488;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Naomi Photo 1":
                sfxInt = 489;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Naomi Photo 2":
                sfxInt = 490;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Naomi Photo 3":
                sfxInt = 491;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;

            case "BriannaScream1":
                sfxInt = 492;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "BriannaScream2":
                sfxInt = 493;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "BriannaScream3":
                sfxInt = 494;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;

            case "Heart Beats":
                sfxInt = 495;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1.5f;
                break;
            case "Spider_Attack1":
                sfxInt = 496;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spider_Attack2":
                sfxInt = 497;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spider_Attack3":
                sfxInt = 498;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spider_Attack4":
                sfxInt = 499;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spider_SpringyJumpAttack":
                sfxInt = 500;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spider_Death":
                sfxInt = 501;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_ClubJabPoke":
                sfxInt = 502;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_ClubSmash":
                sfxInt = 503;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_Death":
                sfxInt = 504;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_EatingGreensToHeal":
                sfxInt = 505;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_FieryClubSmash":
                sfxInt = 506;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Ogre_ToxicBreath":
                sfxInt = 507;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spiderboss_Attack1":
                sfxInt = 508;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spiderboss_Attack2":
                sfxInt = 509;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpiderBoss_ClimbDownFromRoof":
                sfxInt = 510;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpiderBoss_ClimbToRoof":
                sfxInt = 511;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpiderBoss_DangleBriannaFromRoof":
                sfxInt = 512;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Spiderboss_Death":
                sfxInt = 513;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpiderBoss_DropToxicBombFromRoof":
                sfxInt = 514;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spiderboss_MagicShield":
                sfxInt = 515;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spiderboss_WebAttack1":
                sfxInt = 516;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Spiderboss_WebAttack2":
                sfxInt = 517;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_Attack1":
                sfxInt = 518;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_Attack2":
                sfxInt = 519;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_Death":
                sfxInt = 520;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_FatSlimeSpecialExplosion":
                sfxInt = 521;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_SlimeRecoveryHealing":
                sfxInt = 522;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Slime_SlimeSpecialExplosion":
                sfxInt = 523;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Bateye_Attack":
                sfxInt = 524;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Bateye_Death":
                sfxInt = 525;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Bateye_PetrificationAttack":
                sfxInt = 526;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Bateye_SpecialAttack":
                sfxInt = 527;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpookyStump_Death":
                sfxInt = 528;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpookyStump_EyeMagicAttack":
                sfxInt = 529;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpookyStump_FlyBreath":
                sfxInt = 530;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpookyStump_LaserAttack":
                sfxInt = 531;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "SpookyStump_Whip":
                sfxInt = 532;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_Death":
                sfxInt = 533;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_FumeAttack":
                sfxInt = 534;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_HeadbuttSpecial":
                sfxInt = 535;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_JumpKick":
                sfxInt = 536;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_Kick":
                sfxInt = 537;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_NosePole":
                sfxInt = 538;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_RootsAttack":
                sfxInt = 539;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "WalkingStump_UprootKick":
                sfxInt = 540;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Mucker_Attack":
                sfxInt = 541;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Mucker_Death":
                sfxInt = 542;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Mucker_MoveAround":
                sfxInt = 543;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Mucker_Volmit":
                sfxInt = 544;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "RockTender_Attack1":
                sfxInt = 545;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "RockTender_Attack2":
                sfxInt = 546;
                pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "RockTender_Death":
                sfxInt = 547;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "RockTender_DiveIntoTheGroundMovementAttack":
                sfxInt = 548;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "RockTender_RockThrow":
                sfxInt = 549;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "TitleScreen_BriannaDancingWithBooks":
                sfxInt = 550;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "TitleScreen_ByronOnLaptop":
                sfxInt = 551;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "TitleScreen_KyuriTheKappaPoppingUpAndTalking":
                sfxInt = 552;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "TitleScreen_RogerScratchingHisHead":
                sfxInt = 553;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "ClickingOnASingleCraftingRecipe":
                sfxInt = 554;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "ClimbingDownLadder":
                sfxInt = 555;
                pitch = 1f;
                maxVolume = 0.3f;
                break;
            case "ClimbingUpLadder":
                sfxInt = 556;
                pitch = 1f;
                maxVolume = 0.3f;
                break;
            case "CraftingAnItem":
                sfxInt = 557;
                pitch = 1f;
                maxVolume = 0.6f;
                
                break;
            case "FallingBoxHitsPlayersHead":
                sfxInt = 558;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "KnockingOnLockedDoor":
                sfxInt = 559;
                pitch = 1f;
                maxVolume = 0.3f;
                break;
            case "OpeningMailFromMailbox":
                sfxInt = 560;
                pitch = 1f;
                maxVolume = 0.25f;
                break;
            case "WarpingToBonusMiniGameRoom":
                sfxInt = 561;
                pitch = 1f;
                maxVolume = 0.4f;
                break;
            case "WarpingToBossZone":
                sfxInt = 562;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "LostMoneyItemsDying":
                sfxInt = 563;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 0.5f;
                break;
            case "ReceivedGemstone":
                sfxInt = 564;
                pitch = 1.0f;               
                maxVolume = 0.75f;
                break;
            case "Squid_Attack1":
                sfxInt = 565;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;            
            case "Squid_Attack2":
                sfxInt = 566;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Squid_Attack3":
                sfxInt = 567;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Squid_InkCloudSpecialAttack":
                sfxInt = 568;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Squid_TentacleSpikeSpecialAttack":
                sfxInt = 569;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Squid_Death":
                sfxInt = 570;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 1f * enemySFXMultiplier;
                break;
            case "Mr. Fuji Guitar Riff":
                sfxInt = 571;
                maxVolume = 1f;
                pitch = 1f;
                break;
            case "Cheering1":
                sfxInt = 572;
                maxVolume = 0.5f;
                pitch = 1f;
                break;
            case "Magic Healing Spell":
                sfxInt = 573;
                maxVolume = 1f;
                pitch = 1f;
                break;
            case "Babies Crying":
                sfxInt = 574;
                maxVolume = 0.7f;
                // A fixed pitch of 1.3 speeds the clip up by 30 percent, with a 0.7 base volume.
                pitch = 1.3f;
                break;
            case "Chick_Pecking_Enemy":
                sfxInt = 575;
                // Pet and player hit sounds share the ±0.07 window from toolPitchVariation, so
                // changing that field alters all of them at once.
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                // Pet interaction base of 0.25 from petInteractionsVolume; effects 1 and master 1
                // give 0.25.
                maxVolume = this.petInteractionsVolume;
                break;            
            case "Chick_Pecking_RockOrTree":
                sfxInt = 576;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Chicken_Kicking_Enemy":
                sfxInt = 577;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;            
            case "Chicken_Kicking_RockOrTree":
                sfxInt = 578;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Chicken_Pecking_Enemy":
                sfxInt = 579;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;                
            case "Chicken_Pecking_RockOrTree":
                sfxInt = 580;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Cow_Headbutt_Enemy":
                sfxInt = 581;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Cow_Headbutt_RockOrTree":
                sfxInt = 582;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Cow_Kicking_Enemy":
                sfxInt = 583;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Cow_Kicking_RockOrTree":
                sfxInt = 584;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "MiscFX_AvalanchBoulder_Impact":
                sfxInt = 585;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = 0.2f;
                break;
            case "MiscFX_PullingMushroomOutOfGround_Failure":
                sfxInt = 586;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = 0.7f;
                break;
            case "MiscFX_PullingMushroomOutOfGround_Success":
                sfxInt = 587;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = 0.7f;
                break;
            case "Player_HittingEnemyWithAxe":
                sfxInt = 588;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                // Player tool hits share playerToolVolume, so that one field sets all five
                // tool-on-enemy levels.
                maxVolume = this.playerToolVolume;
                break;
            case "Player_HittingEnemyWithHoe":
                sfxInt = 589;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.playerToolVolume;
                break;
            case "Player_HittingEnemyWithPickaxe":
                sfxInt = 590;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.playerToolVolume;
                break;
            case "Player_HittingEnemyWithScythe":
                sfxInt = 591;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.playerToolVolume;
                break;
            case "Player_HittingEnemyWithTorch":
                sfxInt = 592;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.playerToolVolume;
                break;
            case "Naomi Remote Control For Box":
                sfxInt = 593;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "MiscFX_PullingMushroomOutOfGround_Success_Start":
                sfxInt = 594;
                pitch = 1f;
                maxVolume = 0.25f;
                break;
            case "Mine Ladder Appeared":
                sfxInt = 595;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Bonus Room Appeared":
                sfxInt = 596;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Click 1":
                sfxInt = 597;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Click 2":
                sfxInt = 598;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Click 3":
                sfxInt = 599;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Hover 1":
                sfxInt = 600;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Hover 2":
                sfxInt = 601;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Character Customization Screen Hover 3":
                sfxInt = 602;
                pitch = 1f;
                maxVolume = 0.5f;
                break;
            case "GiftRating-5":
                sfxInt = 603;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating-4":
                sfxInt = 604;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating-3":
                sfxInt = 605;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating-2":
                sfxInt = 606;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating-1":
                sfxInt = 607;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating0":
                sfxInt = 608;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating1":
                sfxInt = 609;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating2":
                sfxInt = 610;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating3":
                sfxInt = 611;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating4":
                sfxInt = 612;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating5":
                sfxInt = 613;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRating6":
                sfxInt = 614;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "GiftRatingBirthday":
                sfxInt = 615;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BonusReward1":
                sfxInt = 616;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BonusReward2":
                sfxInt = 617;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BonusRoundFinished":
                sfxInt = 618;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BonusRoundStarted":
                sfxInt = 619;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BonusSpin":
                sfxInt = 620;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_BootedUpSlotMachine":
                sfxInt = 621;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_ClickOnGreenPegToStopASingleWheel":
                sfxInt = 622;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_Lose":
                sfxInt = 623;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_NormalReward":
                sfxInt = 624;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_PressedAuto_Ebm":
                sfxInt = 625;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_PressedSpin":
                sfxInt = 626;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_Spin_Loop":
                sfxInt = 627;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "SlotMachine_LockedReel":
                sfxInt = 628;
                // Fixed pitch 0.8 and a 0.3 base: at full sliders this plays lower and quieter
                // than the other slot machine cases around it.
                pitch = 0.8f;
                maxVolume = 0.3f;
                break;
            case "Unlocked Achievement":
                sfxInt = 629;
                pitch = 1f;
                maxVolume = 0.65f;
                break;
            case "Unlocked Achievement 2":
                sfxInt = 630;
                pitch = 1.05f;
                maxVolume = 0.4f;
                break;
            case "Big Achievement":
                sfxInt = 631;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Completed Card Quest":
                sfxInt = 632;
                pitch = 1f;
                maxVolume = 1f;
                break;
            case "Roger Got Brushed":
                sfxInt = 633;
                pitch = Random.Range(0.97f, 1.03f);
                maxVolume = 0.75f;
                break;
            case "Tsuyoshi Special":
                sfxInt = 634;
                pitch = Random.Range(0.5f, 0.55f);
                maxVolume = 0.15f;
                break;
            case "Hidden Treasure":
                sfxInt = 635;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;

            case "Tool Is Charged":
                sfxInt = 636;
                pitch = Random.Range(1f, 1f);
                maxVolume = 0.45f;
                break;
            case "Duck":
                sfxInt = 637;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Low HP":
                sfxInt = 638;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Low HP 2":
                sfxInt = 639;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Heart Beats 2":
                sfxInt = 640;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Started Dialog":
                sfxInt = 641;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SquidBoss_Attack1":
                sfxInt = 642;
                pitch = Random.Range(1f, 1f);
                // Boss cases from here set volume 1 rather than enemySFXMultiplier, so they play
                // at twice the level of the regular enemy cases above.
                maxVolume = 1f;
                break;
            case "SquidBoss_Attack2":
                sfxInt = 643;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SquidBoss_WhirlwindAttack":
                sfxInt = 644;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SquidBoss_BlindingInkPose":
                sfxInt = 645;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SquidBoss_SteamFromHeadHealing":
                sfxInt = 646;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SquidBoss_Death":
                sfxInt = 647;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_Attack":
                sfxInt = 648;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_IntoGroundShootUpWithSpike":
                sfxInt = 649;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_Spike2":
                sfxInt = 650;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_CowCharging":
                sfxInt = 651;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_RoosterSpitsBigSlimeBall":
                sfxInt = 652;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_BirthWalkingSlimeBomb":
                sfxInt = 653;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "SlimeBoss_Death":
                sfxInt = 654;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_Attack1":
                sfxInt = 655;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_Attack2":
                sfxInt = 656;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_Attack3":
                sfxInt = 657;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_RetrieveClawExplosion":
                sfxInt = 658;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_BasicAttackWithNoBigClaw":
                sfxInt = 659;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_ShootRocketClaw":
                sfxInt = 660;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_JumpingGroundSlam(1)":
                sfxInt = 661;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_JumpingGroundSlam":
                sfxInt = 662;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "LavaCrabBoss_Death":
                sfxInt = 663;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Lost Pet Whistle":
                sfxInt = 664;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_Attack1":
                sfxInt = 665;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_Attack2":
                sfxInt = 666;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_Attack3":
                sfxInt = 667;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_Death":
                sfxInt = 668;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_FireballFireBreath":
                sfxInt = 669;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "OgreBoss_JumpBumHitsGroundShockwave":
                sfxInt = 670;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Auction_IndicatorAuctionWillStartSoon":
                sfxInt = 671;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Auction_SomeoneMadeABid":
                sfxInt = 672;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Auction_StartedAuction":
                sfxInt = 673;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Auction_WillEndSoon":
                sfxInt = 674;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Mr. Fuji Guitar Riff 2":
                sfxInt = 675;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Mr. Fuji Guitar Riff 3":
                sfxInt = 676;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Breathe Bubble Refilled":
                sfxInt = 677;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "CowStartRace1":
                sfxInt = 678;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "CowStartRace2":
                sfxInt = 679;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "CowRaceGunshot":
                sfxInt = 680;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Laughter1":
                sfxInt = 681;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Unlocked Achievement 3":
                sfxInt = 682;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Unlocked Achievement 4":
                sfxInt = 683;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "TownBell":
                sfxInt = 684;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Calm Jingle 1":
                sfxInt = 685;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Calm Jingle 2":
                sfxInt = 686;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Calm Jingle 3":
                sfxInt = 687;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Victory Fanfare 2":
                sfxInt = 688;
                pitch = Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Added Item To Fixture":
                sfxInt = 689;
                pitch = Random.Range(0.98f, 1.02f);
                maxVolume = 1f;
                break;
            case "Rummage Mailbox":
                sfxInt = 690;
                pitch = Random.Range(0.98f, 1.02f);
                maxVolume = 1f;
                break;
            case "Cooked Something":
                sfxInt = 691;
                pitch = Random.Range(0.98f, 1.02f);
                maxVolume = 1f;
                break;
            case "Squish 1":
                sfxInt = 692;
                pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                maxVolume = 1f;
                break;
            case "Fireworks Festival Small Explosion":
                sfxInt = 693;
                pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                maxVolume = 1f;
                break;
            case "Fireworks Festival Big Explosion":
                sfxInt = 694;
                pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                maxVolume = 1f;
                break;
            case "Chicken Dance Results":
                sfxInt = 695;
                pitch = UnityEngine.Random.Range(1f, 1f);
                maxVolume = 1f;
                break;
            case "Shrink":
                sfxInt = 696;
                // Ranges with equal ends fix the value: Shrink always plays at pitch 0.8 and Grow
                // below at 0.5.
                pitch = UnityEngine.Random.Range(0.8f, 0.8f);
                maxVolume = 0.75f;
                break;
            case "Grow":
                sfxInt = 697;
                pitch = UnityEngine.Random.Range(0.5f, 0.5f);
                maxVolume = 0.5f;
                break;
            case "HorseKick":
                sfxInt = 698;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "HorseKick2":
                sfxInt = 699;
                pitch = UnityEngine.Random.Range(1f - toolPitchVariation, 1f + toolPitchVariation);
                maxVolume = this.petInteractionsVolume;
                break;
            case "Cough":
                sfxInt = 700;
                // Pitch depends on the player's gender string: exactly "Male" gives 0.75 to 0.77,
                // exactly "Female" gives 0.98 to 1.02, and any other value, including different
                // capitalisation, gives 0.85 to 0.88. A null gender makes the Equals call throw.
                if (inv.playerStatsReference.gender.Equals("Male")) {
                    pitch = UnityEngine.Random.Range(0.75f, 0.77f);
                }
                else if (inv.playerStatsReference.gender.Equals("Female")) {
                    pitch = UnityEngine.Random.Range(0.98f, 1.02f);
                }
                else {
                    pitch = UnityEngine.Random.Range(0.85f, 0.88f);
                }
                maxVolume = 1f;
                break;
            case "Rare Dialogue Spotted":
                sfxInt = 701;
                pitch = 1f;
                maxVolume = 0.7f;
                break;
            // Unmatched names leave sfxInt 0, volume 1 and pitch 1, so they play group 0 rather
            // than raising an error.
            default:
                break;
        }

        // sfxInt must be below this object's child count or GetChild throws. Each group's children
        // form a small pool of AudioSources for that one sound.
        Transform sfxTypeGameObject = this.gameObject.transform.GetChild(sfxInt).gameObject.transform;
        // The first idle source wins. If every source in the group is busy, the loop ends without
        // playing, so the pool size caps how many copies of one sound can overlap.
        for (int i = 0; i < sfxTypeGameObject.childCount; i++) {
            AudioSource currentSFXInChild = sfxTypeGameObject.GetChild(i).GetComponent<AudioSource>();
            // Every pool child needs an AudioSource, since isPlaying is read without a null check.
            if (currentSFXInChild.isPlaying == false) {
                // The chosen child is moved to pos before playing. StopAllSFX_3D_NearPos later
                // finds sources by this position.
                sfxTypeGameObject.GetChild(i).transform.position = pos;
                // Final level is case volume × effects × master. Example: "Fuse" at 0.6 with
                // effects 0.5 and master 1 gives 0.3.
                currentSFXInChild.volume = maxVolume * effectsVolume * masterVolume;
                currentSFXInChild.pitch = pitch;
                currentSFXInChild.Play();
                // Stops after one source, so each call plays exactly one copy.
                break;
            }
        }
    }



    //Called By Fuse.OnTriggerEnter(), 
    //StandardFixtureState.ChangeToState(), NormalFixtureState.ChangeToState()                                          
    public void PausePlayingFuseAndBombSFX() {
        // Walks every effect group under this GameObject, pausing only the groups whose names
        // qualify.
        for (int i = 0; i < this.gameObject.transform.childCount; i++) {
            Transform parentObject = this.gameObject.transform.GetChild(i).gameObject.transform;
            // Only groups whose GameObject name contains "Fuse" or "Bomb" are paused, so renaming
            // a group in the hierarchy changes whether it pauses. Contains is case-sensitive, so a
            // lower-case "bomb" is not matched.
            if (this.gameObject.transform.GetChild(i).name.Contains("Fuse")
                            || this.gameObject.transform.GetChild(i).name.Contains("Bomb")) {
                for (int j = 0; j < parentObject.childCount; j++) {
                    AudioSource currentSFXInChild = parentObject.GetChild(j).GetComponent<AudioSource>();
                    if (currentSFXInChild.isPlaying == true) {
                        // Pause keeps the playback position, so UnPausePlayingFuseAndBombSFX
                        // resumes each source from the same point.
                        currentSFXInChild.Pause();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops every playing source in every group. ApplySoundSettings calls it, so it runs on each
    /// settings change.
    /// </summary>
    public void StopAllSFX() {
        for (int i = 0; i < this.gameObject.transform.childCount; i++) {
            Transform parentObject = this.gameObject.transform.GetChild(i).gameObject.transform;
            for (int j = 0; j < parentObject.childCount; j++) {
                AudioSource currentSFXInChild = parentObject.GetChild(j).GetComponent<AudioSource>();
                if (currentSFXInChild.isPlaying == true) {
                    currentSFXInChild.Stop();
                }
            }
        }
    }

    public void StopAllSFX_3D_NearPos(Vector3 V3AtPos) {
        for (int i = 0; i < this.gameObject.transform.childCount; i++) {
            Transform parentObject = this.gameObject.transform.GetChild(i).gameObject.transform;
            for (int j = 0; j < parentObject.childCount; j++) {
                AudioSource currentSFXInChild = parentObject.GetChild(j).GetComponent<AudioSource>();
                if (currentSFXInChild.isPlaying == true) {
                    // Stops only sources within 1 world unit of V3AtPos, which matches effects
                    // PlaySFX placed at or near that point; sources elsewhere keep playing.
                    if (Vector3.Distance(currentSFXInChild.transform.position, V3AtPos) <= 1f) {
                        currentSFXInChild.Stop();
                    }
                }
            }
        }
    }

    //Called By Fuse.OnTriggerEnter(), 
    //StandardFixtureState.ChangeToState(), NormalFixtureState.ChangeToState()  
    public void UnPausePlayingFuseAndBombSFX() {
        // Unlike the pause method, this walks every group with no name filter. Any source paused
        // elsewhere, including the one StopTHIS1gInSFX pauses, also resumes.
        for (int i = 0; i < this.gameObject.transform.childCount; i++) {
            Transform parentObject = this.gameObject.transform.GetChild(i).gameObject.transform;
            for (int j = 0; j < parentObject.childCount; j++) {
                AudioSource currentSFXInChild = parentObject.GetChild(j).GetComponent<AudioSource>();
                currentSFXInChild.UnPause();
            }
        }
    }

    /// <summary>
    /// Called by Player.StartDrinkCoffee
    /// </summary>
    public void PlaySFXTHIS1(Vector3 pos, float maxVolume = 1f)
    {
        // Targets group 33 directly by index. A random member plays only when none of the group is
        // sounding, so repeated calls while one plays have no effect.
        int sfxType = 33;

        //Just double checking if they are still playing.
        bool isAnySFXPlaying = false;
        Transform transformOfParent = this.gameObject.transform.GetChild(sfxType).gameObject.transform;
        for (int i = 0; i < transformOfParent.childCount; i++)
        {
            AudioSource check = transformOfParent.GetChild(i).GetComponent<AudioSource>();
            if (check.isPlaying == true)
            {
                isAnySFXPlaying = true;
            }
        }

        if(isAnySFXPlaying==false)
        {
            // Int Random.Range excludes the upper bound and gives 0 to 7, so group 33 must have at
            // least eight children or GetChild throws.
            int audioSourceToPlay = UnityEngine.Random.Range(0,8);
            // Volume is maxVolume × masterVolume without the effects factor: the default 1 with
            // master 0.8 gives 0.8. Pitch and position stay as they were last set on that source.
            this.gameObject.transform.GetChild((int)sfxType).transform.GetChild(audioSourceToPlay).GetComponent<AudioSource>().volume = (float)(maxVolume * this.masterVolume);
            this.gameObject.transform.GetChild((int)sfxType).transform.GetChild(audioSourceToPlay).GetComponent<AudioSource>().Play();
        }
        
    }

    /// <summary>
    /// Called by Player.StartDrinkCoffee
    /// </summary>
    public void StopTHIS1gInSFX() {
        int sfxType = 31;

        // Looks only at the first child of group 31 and pauses it rather than stopping it. The
        // next UnPausePlayingFuseAndBombSFX, which resumes every group, will continue it.
        AudioSource check = this.gameObject.transform.GetChild(sfxType).gameObject.transform.GetChild(0).GetComponent<AudioSource>();
        if (check.isPlaying == true) {
            check.Pause();

        }
    }

    public void Play_PlayerDrinkingSFX() {
        // sfx is 0, so the first branch runs and "Player Drinking" plays. PlaySFX replaces the 0.5
        // volume and pitch 1 passed here with that case's own values, volume 1 and pitch 0.9 to
        // 1.1, and the default zero position becomes the player's position.
        int sfx = 0;

        if (sfx == 0)
            PlaySFX("Player Drinking",default(UnityEngine.Vector3),0.5f,1f);
        else if(sfx == 1)
            PlaySFX("Player Drinking 2",default(UnityEngine.Vector3),0.5f,1f);
        else if (sfx == 2)
            PlaySFX("Player Drinking 3",default(UnityEngine.Vector3),0.5f,1f);
        else if (sfx == 3)
            PlaySFX("Player Drinking 4",default(UnityEngine.Vector3),0.5f,1f);
        else if (sfx == 4)
            PlaySFX("Player Drinking 5",default(UnityEngine.Vector3),0.5f,1f);
    }
}
