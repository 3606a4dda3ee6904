/*
 * Rebuilds the weather presentation for the current zone from the shared fields weather,
 * currentZoneNumber, currentSeason and timeHour. UpdateWeather picks the HUD weather icon first.
 * It then switches every zone weather visual and ambience object off and turns back on only those
 * that the weather code and zone call for, while building up fogPower and windPower. Next it shows
 * or hides snow meshes by season, shuts weather off when ReturnTrueIfIndoors reports indoors, adds
 * cave or beach ambience for matching zones, and pushes a wind amplitude into SpriteWind
 * components. Last, it applies fog to RenderSettings and the skybox material, so objects left on
 * by an earlier weather or zone are cleared before the new set is chosen.
 */
using UnityEngine;
using System;
using Torvatra.WelroRex;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using MoreMountains.Tools;
using UnityEngine.UI;
using Water2DTool;
using MeshTracker;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing; it reads and writes Inventory fields and acts on
    /// serialized scene references held by this class. Every reference it dereferences must be
    /// assigned before it runs, and the steps run in a fixed order: icon, mute, reset, weather
    /// activation, snow, indoor shutdown, zone ambience, wind, fog. The indoor shutdown must come
    /// after weather activation for it to override it.
    /// </summary>
    public void UpdateWeather()
    {
        // Weather code 20 is the thunder case handled further down; SpawnSceneDecalsOnLoading is
        // called for it before anything else in this method, including the icon and the object
        // reset.
        if(weather == 20)
            SpawnSceneDecalsOnLoading();

        // The hour alone picks the sprite set: hours 20 and later use the night array, and every
        // earlier hour, including early morning, uses the day array.
        if(timeHour >= 20)
        {
            // Both icon arrays are indexed directly by the weather code, so each needs an entry at
            // every code in use; weather 25 needs at least 26 entries. For example, weather 2 at
            // hour 21 reads weatherIconSprites_Night[2].
            referenceToWeatherIconImage.sprite = weatherIconSprites_Night[weather];
        }
        else
        {
            referenceToWeatherIconImage.sprite = weatherIconSprites[weather];
        }

        // Zones 400 to 499, zone 301 and any zone from 1000 upward overwrite the icon just chosen,
        // whatever the hour or weather. For example, zone 1203 at hour 22 with weather 2 first
        // receives the night rain sprite, which is then replaced by day entry 31 when
        // avalancheIsOn is set and entry 30 otherwise.
        if((currentZoneNumber >= 400 && currentZoneNumber <= 499) || currentZoneNumber == 301 || currentZoneNumber >= 1000)
        {
            if(avalancheIsOn)
                referenceToWeatherIconImage.sprite = weatherIconSprites[31];
            else
                referenceToWeatherIconImage.sprite = weatherIconSprites[30];
        }

        // When the ambient sound option is off, all sixteen ambience AudioSources are set to
        // volume 0. Nothing later in this method raises any of these volumes again.
        if(!referenceAudioScript.ambientVolumeToggle)
        {
            referenceToSunnyWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToCloudyWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToRainyWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToThunderWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToWindyWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToSnowyWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToHeatwaveWeatherAmbience.GetComponent<AudioSource>().volume = 0;

            referenceToUnderwaterWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToCaveWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToBeachCavesWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToBeachWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToWaterDropsWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToSlimeCavesWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToLavaCavesWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToFrozenCavesWeatherAmbience.GetComponent<AudioSource>().volume = 0;
            referenceToForestCavesWeatherAmbience.GetComponent<AudioSource>().volume = 0;
        }
        
        // Every weather visual in all eleven zone variants is switched off before the new weather
        // is applied. The activation step below then only has to turn on the one set it needs, and
        // nothing left over from a previous weather or zone stays visible.
        referenceToSunnyWeather.SetActive(false);
        referenceToCloudyWeather.SetActive(false);
        referenceToRainyWeather.SetActive(false);
        referenceToThunderWeather.SetActive(false);
        referenceToWindyWeather.SetActive(false);
        referenceToSnowyWeather.SetActive(false);
        referenceToHeatwaveWeather.SetActive(false);
        referenceToSunnyWeather_Junction.SetActive(false);
        referenceToCloudyWeather_Junction.SetActive(false);
        referenceToRainyWeather_Junction.SetActive(false);
        referenceToThunderWeather_Junction.SetActive(false);
        referenceToWindyWeather_Junction.SetActive(false);
        referenceToSnowyWeather_Junction.SetActive(false);
        referenceToHeatwaveWeather_Junction.SetActive(false);
        referenceToSunnyWeather_Town.SetActive(false);
        referenceToCloudyWeather_Town.SetActive(false);
        referenceToRainyWeather_Town.SetActive(false);
        referenceToThunderWeather_Town.SetActive(false);
        referenceToWindyWeather_Town.SetActive(false);
        referenceToSnowyWeather_Town.SetActive(false);
        referenceToHeatwaveWeather_Town.SetActive(false);
        referenceToSunnyWeather_Mountain.SetActive(false);
        referenceToCloudyWeather_Mountain.SetActive(false);
        referenceToRainyWeather_Mountain.SetActive(false);
        referenceToThunderWeather_Mountain.SetActive(false);
        referenceToWindyWeather_Mountain.SetActive(false);
        referenceToSnowyWeather_Mountain.SetActive(false);
        referenceToHeatwaveWeather_Mountain.SetActive(false);
        referenceToSunnyWeather_Mountain2.SetActive(false);
        referenceToCloudyWeather_Mountain2.SetActive(false);
        referenceToRainyWeather_Mountain2.SetActive(false);
        referenceToThunderWeather_Mountain2.SetActive(false);
        referenceToWindyWeather_Mountain2.SetActive(false);
        referenceToSnowyWeather_Mountain2.SetActive(false);
        referenceToHeatwaveWeather_Mountain2.SetActive(false);
        referenceToSunnyWeather_Forest.SetActive(false);
        referenceToCloudyWeather_Forest.SetActive(false);
        referenceToRainyWeather_Forest.SetActive(false);
        referenceToThunderWeather_Forest.SetActive(false);
        referenceToWindyWeather_Forest.SetActive(false);
        referenceToSnowyWeather_Forest.SetActive(false);
        referenceToHeatwaveWeather_Forest.SetActive(false);
        referenceToSunnyWeather_Forest2.SetActive(false);
        referenceToCloudyWeather_Forest2.SetActive(false);
        referenceToRainyWeather_Forest2.SetActive(false);
        referenceToThunderWeather_Forest2.SetActive(false);
        referenceToWindyWeather_Forest2.SetActive(false);
        referenceToSnowyWeather_Forest2.SetActive(false);
        referenceToHeatwaveWeather_Forest2.SetActive(false);
        referenceToSunnyWeather_Forest3.SetActive(false);
        referenceToCloudyWeather_Forest3.SetActive(false);
        referenceToRainyWeather_Forest3.SetActive(false);
        referenceToThunderWeather_Forest3.SetActive(false);
        referenceToWindyWeather_Forest3.SetActive(false);
        referenceToSnowyWeather_Forest3.SetActive(false);
        referenceToHeatwaveWeather_Forest3.SetActive(false);
        referenceToSunnyWeather_OtherFarm.SetActive(false);
        referenceToCloudyWeather_OtherFarm.SetActive(false);
        referenceToRainyWeather_OtherFarm.SetActive(false);
        referenceToThunderWeather_OtherFarm.SetActive(false);
        referenceToWindyWeather_OtherFarm.SetActive(false);
        referenceToSnowyWeather_OtherFarm.SetActive(false);
        referenceToHeatwaveWeather_OtherFarm.SetActive(false);
        referenceToSunnyWeather_Cliff.SetActive(false);
        referenceToCloudyWeather_Cliff.SetActive(false);
        referenceToRainyWeather_Cliff.SetActive(false);
        referenceToThunderWeather_Cliff.SetActive(false);
        referenceToWindyWeather_Cliff.SetActive(false);
        referenceToSnowyWeather_Cliff.SetActive(false);
        referenceToHeatwaveWeather_Cliff.SetActive(false);
        referenceToSunnyWeather_Beach.SetActive(false);
        referenceToCloudyWeather_Beach.SetActive(false);
        referenceToRainyWeather_Beach.SetActive(false);
        referenceToThunderWeather_Beach.SetActive(false);
        referenceToWindyWeather_Beach.SetActive(false);
        referenceToSnowyWeather_Beach.SetActive(false);
        referenceToHeatwaveWeather_Beach.SetActive(false);

        // All sixteen ambience objects are switched off as well. Because of this, the activeSelf
        // checks in the branches below see false unless an earlier step of the same call has
        // already turned that object on. The fog and wind values set inside those checks therefore
        // take effect on a normal pass.
        referenceToSunnyWeatherAmbience.SetActive(false);
        referenceToCloudyWeatherAmbience.SetActive(false);
        referenceToRainyWeatherAmbience.SetActive(false);
        referenceToThunderWeatherAmbience.SetActive(false);
        referenceToWindyWeatherAmbience.SetActive(false);
        referenceToSnowyWeatherAmbience.SetActive(false);
        referenceToHeatwaveWeatherAmbience.SetActive(false);
        referenceToUnderwaterWeatherAmbience.SetActive(false);
        referenceToCaveWeatherAmbience.SetActive(false);
        referenceToBeachCavesWeatherAmbience.SetActive(false);
        referenceToBeachWeatherAmbience.SetActive(false);
        referenceToWaterDropsWeatherAmbience.SetActive(false);
        referenceToSlimeCavesWeatherAmbience.SetActive(false);
        referenceToLavaCavesWeatherAmbience.SetActive(false);
        referenceToFrozenCavesWeatherAmbience.SetActive(false);
        referenceToForestCavesWeatherAmbience.SetActive(false);

        // referenceToBodiesOfWater is indexed by the raw zone number, so it needs a slot for every
        // zone number that can be current, up to values such as 1510; an index past its end
        // throws. Empty slots and bodies without a Water2D_Ripple are skipped. Only the rain and
        // thunder branches set rainDrops back on.
        if(referenceToBodiesOfWater[currentZoneNumber] != null && referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>() != null)
            referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>().rainDrops = false; //refresh water ripple after going to different zone in case we left it raining

        // These are the defaults for this pass: fog strength 1 and no extra wind. The weather
        // branches may change them, and both are read at the end for the fog settings and the
        // SpriteWind amplitude.
        fogPower = 1;
        windPower = 0f;

        // While NoAmbientWhileBooting is set, the whole activation step is skipped. Every weather
        // visual and ambience object stays off, fogPower stays 1 and windPower stays 0, so fog is
        // still drawn at density 0.02 unless the player is indoors.
        if(NoAmbientWhileBooting == false)
        {
            // Codes 0 and 10 share the sunny visuals and the sunny ambience; code 10 also adds
            // snow. A zone missing from the chain, such as a cave, gets the ambience but no
            // visual.
            if(weather == 0 || weather == 10)
            {
                // Zone 0 maps to the unsuffixed objects, and zones 5, 10, 15, 20, 25, 31, 32, 33,
                // 40 and 41 map to their suffixed sets. The same else-if chain is repeated in
                // every weather branch below, so adding a zone means extending each copy.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToSunnyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToSunnyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToSunnyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToSunnyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToSunnyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToSunnyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToSunnyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToSunnyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToSunnyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToSunnyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToSunnyWeather_Mountain2.SetActive(true);
                }

                if(referenceToSunnyWeatherAmbience.activeSelf == false)
                    referenceToSunnyWeatherAmbience.SetActive(true);
                
                // With code 10, the zone's snow visual is added on top of the sunny one, so both
                // are active at once.
                if(weather == 10) //snowing because winter
                {
                    if(currentZoneNumber == 0) //home area
                    {
                        referenceToSnowyWeather.SetActive(true);
                    }
                    else if(currentZoneNumber == 5) //junction
                    {
                        referenceToSnowyWeather_Junction.SetActive(true);
                    }
                    else if(currentZoneNumber == 10) //town street
                    {
                        referenceToSnowyWeather_Town.SetActive(true);
                    }
                    else if(currentZoneNumber == 15) //beach
                    {
                        referenceToSnowyWeather_Beach.SetActive(true);
                    }
                    else if(currentZoneNumber == 20) //other farm
                    {
                        referenceToSnowyWeather_OtherFarm.SetActive(true);
                    }
                    else if(currentZoneNumber == 25) //cliff
                    {
                        referenceToSnowyWeather_Cliff.SetActive(true);
                    }
                    else if(currentZoneNumber == 31) //forest0
                    {
                        referenceToSnowyWeather_Forest.SetActive(true);
                    }
                    else if(currentZoneNumber == 32) //forest1
                    {
                        referenceToSnowyWeather_Forest2.SetActive(true);
                    }
                    else if(currentZoneNumber == 33) //forest2
                    {
                        referenceToSnowyWeather_Forest3.SetActive(true);
                    }
                    else if(currentZoneNumber == 40) //mountain table area
                    {
                        referenceToSnowyWeather_Mountain.SetActive(true);
                    }
                    else if(currentZoneNumber == 41) //mountain altar area
                    {
                        referenceToSnowyWeather_Mountain2.SetActive(true);
                    }

                    // Turning on the snowy ambience here sets fogPower to 0. That value makes the
                    // final step disable fog entirely instead of thinning it, so sunny winter days
                    // have no fog.
                    if(referenceToSnowyWeatherAmbience.activeSelf == false)
                    {
                        referenceToSnowyWeatherAmbience.SetActive(true);
                        fogPower = 0f;
                    }
                }
            }
            else if(weather == 1 || weather == 12) //cloudy
            {
                // Cloudy codes 1 and 12 start only the cloudy ambience; this branch switches on no
                // zone-specific cloudy visual. fogPower is set to 1, the same as the default.
                if(referenceToCloudyWeatherAmbience.activeSelf == false)
                {
                    referenceToCloudyWeatherAmbience.SetActive(true);
                    fogPower = 1;
                }

                // Code 12 turns on the unsuffixed snow visual whatever the zone. Its snowy
                // ambience raises fogPower to 1.5, which gives a final fog density of 1.5 × 0.02 =
                // 0.03 instead of 0.02.
                if(weather == 12) //snowing because winter
                {
                    referenceToSnowyWeather.SetActive(true);

                    if(referenceToSnowyWeatherAmbience.activeSelf == false)
                    {
                        referenceToSnowyWeatherAmbience.SetActive(true);
                        fogPower = 1.5f;
                    }
                }
            }
            else if(weather == 2) //rainy
            {
                // Rain makes the zone's water ripple produce drops again, reversing the reset made
                // before the branches.
                if(referenceToBodiesOfWater[currentZoneNumber] != null && referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>() != null)
                {
                    // rainDropFrequency is a field of this class and is written onto the ripple on
                    // each call. A change to it reaches the water only the next time UpdateWeather
                    // runs in rain or thunder.
                    referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>().rainDrops = true; //enable rain on water ripple
                    referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>().rainDropFrequency = rainDropFrequency; //use weather data for rain drop frequency on water ripple
                }

                if(currentZoneNumber == 0) //home area
                {
                    referenceToRainyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToRainyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToRainyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToRainyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToRainyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToRainyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToRainyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToRainyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToRainyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToRainyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToRainyWeather_Mountain2.SetActive(true);
                }

                // Code 2 starts the rain and thunder ambiences together. The thunder ambience is
                // governed by the rain ambience's guard, not by a check of its own.
                if(referenceToRainyWeatherAmbience.activeSelf == false)
                {
                    referenceToRainyWeatherAmbience.SetActive(true);
                    referenceToThunderWeatherAmbience.SetActive(true);
                }
            }
            else if(weather == 3 || weather == 11) //windy
            {
                // Codes 3 and 11 share the windy visuals; code 11 also adds snow below.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToWindyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToWindyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToWindyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToWindyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToWindyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToWindyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToWindyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToWindyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToWindyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToWindyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToWindyWeather_Mountain2.SetActive(true);
                }

                // Windy ambience sets windPower to 0.002 scaled by a random factor from 0.7 to 1,
                // which gives a value between 0.0014 and 0.002; a roll of 0.85 gives 0.0017. The
                // factor is drawn again on every call, so repeated calls in the same weather
                // produce slightly different sway.
                if(referenceToWindyWeatherAmbience.activeSelf == false)
                {
                    referenceToWindyWeatherAmbience.SetActive(true);
                    windPower = 0.002f * UnityEngine.Random.Range(0.7f, 1f);
                    fogPower = 1;
                }

                // Code 11 adds the zone's snow visual and the snowy ambience on top of the wind;
                // fogPower stays at 1.
                if(weather == 11) //snowing because winter
                {
                    if(currentZoneNumber == 0) //home area
                    {
                        referenceToSnowyWeather.SetActive(true);
                    }
                    else if(currentZoneNumber == 5) //junction
                    {
                        referenceToSnowyWeather_Junction.SetActive(true);
                    }
                    else if(currentZoneNumber == 10) //town street
                    {
                        referenceToSnowyWeather_Town.SetActive(true);
                    }
                    else if(currentZoneNumber == 15) //beach
                    {
                        referenceToSnowyWeather_Beach.SetActive(true);
                    }
                    else if(currentZoneNumber == 20) //other farm
                    {
                        referenceToSnowyWeather_OtherFarm.SetActive(true);
                    }
                    else if(currentZoneNumber == 25) //cliff
                    {
                        referenceToSnowyWeather_Cliff.SetActive(true);
                    }
                    else if(currentZoneNumber == 31) //forest0
                    {
                        referenceToSnowyWeather_Forest.SetActive(true);
                    }
                    else if(currentZoneNumber == 32) //forest1
                    {
                        referenceToSnowyWeather_Forest2.SetActive(true);
                    }
                    else if(currentZoneNumber == 33) //forest2
                    {
                        referenceToSnowyWeather_Forest3.SetActive(true);
                    }
                    else if(currentZoneNumber == 40) //mountain table area
                    {
                        referenceToSnowyWeather_Mountain.SetActive(true);
                    }
                    else if(currentZoneNumber == 41) //mountain altar area
                    {
                        referenceToSnowyWeather_Mountain2.SetActive(true);
                    }

                    if(referenceToSnowyWeatherAmbience.activeSelf == false)
                    {
                        referenceToSnowyWeatherAmbience.SetActive(true);
                        fogPower = 1;
                    }
                }
            }
            else if(weather == 13) //snowy in winter
            {
                // Code 13 shows snow alone, with the snowy ambience and the default fog strength
                // of 1.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToSnowyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToSnowyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToSnowyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToSnowyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToSnowyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToSnowyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToSnowyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToSnowyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToSnowyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToSnowyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToSnowyWeather_Mountain2.SetActive(true);
                }

                if(referenceToSnowyWeatherAmbience.activeSelf == false)
                {
                    referenceToSnowyWeatherAmbience.SetActive(true);
                    fogPower = 1;
                }
            }
            else if(weather == 20) //thunder
            {
                // Thunder enables raindrops on the zone's water ripple just as code 2 does, but
                // only the thunder ambience is started here, not the rain ambience.
                if(referenceToBodiesOfWater[currentZoneNumber] != null && referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>() != null)
                {
                    referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>().rainDrops = true; //enable rain on water ripple
                    referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2D_Ripple>().rainDropFrequency = rainDropFrequency; //use weather data for rain drop frequency on water ripple
                }
                
                if(currentZoneNumber == 0) //home area
                {
                    referenceToThunderWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToThunderWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToThunderWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToThunderWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToThunderWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToThunderWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToThunderWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToThunderWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToThunderWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToThunderWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToThunderWeather_Mountain2.SetActive(true);
                }

                // Within this branch nothing earlier turns the thunder ambience on, so after the
                // reset above this guard passes.
                if(referenceToThunderWeatherAmbience.activeSelf == false)
                {
                    referenceToThunderWeatherAmbience.SetActive(true);
                }
            }
             else if(weather == 23) //heatwave in summer
            {
                // Heatwave code 23 switches on its zone visual and ambience and leaves fogPower
                // and windPower at their defaults of 1 and 0.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToHeatwaveWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToHeatwaveWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToHeatwaveWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToHeatwaveWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToHeatwaveWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToHeatwaveWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToHeatwaveWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToHeatwaveWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToHeatwaveWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToHeatwaveWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToHeatwaveWeather_Mountain2.SetActive(true);
                }

                if(referenceToHeatwaveWeatherAmbience.activeSelf == false)
                {
                    referenceToHeatwaveWeatherAmbience.SetActive(true);
                }
            }
            else if(weather == 24) //windy in summer
            {
                // Code 24 uses the same windy visuals as code 3. Its wind base below is stronger.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToWindyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToWindyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToWindyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToWindyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToWindyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToWindyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToWindyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToWindyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToWindyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToWindyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToWindyWeather_Mountain2.SetActive(true);
                }

                if(referenceToWindyWeatherAmbience.activeSelf == false)
                {
                    referenceToWindyWeatherAmbience.SetActive(true);
                    // 0.003 times a random 0.7 to 1 gives a value between 0.0021 and 0.003; a roll
                    // of 0.9 gives 0.0027.
                    windPower = 0.003f * UnityEngine.Random.Range(0.7f, 1f);
                    fogPower = 1;
                }
            }
            else if(weather == 25) //windy and snowy in winter
            {
                // Code 25 combines the windy visuals and ambience with the zone's snow visual and
                // the snowy ambience. Both visual sets are active together.
                if(currentZoneNumber == 0) //home area
                {
                    referenceToWindyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToWindyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToWindyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToWindyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToWindyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToWindyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToWindyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToWindyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToWindyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToWindyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToWindyWeather_Mountain2.SetActive(true);
                }

                if(referenceToWindyWeatherAmbience.activeSelf == false)
                {
                    referenceToWindyWeatherAmbience.SetActive(true);
                    // This uses the same base as codes 3 and 11: 0.002 times a random 0.7 to 1.
                    windPower = 0.002f * UnityEngine.Random.Range(0.7f, 1f);
                    fogPower = 1;
                }

                if(currentZoneNumber == 0) //home area
                {
                    referenceToSnowyWeather.SetActive(true);
                }
                else if(currentZoneNumber == 5) //junction
                {
                    referenceToSnowyWeather_Junction.SetActive(true);
                }
                else if(currentZoneNumber == 10) //town street
                {
                    referenceToSnowyWeather_Town.SetActive(true);
                }
                else if(currentZoneNumber == 15) //beach
                {
                    referenceToSnowyWeather_Beach.SetActive(true);
                }
                else if(currentZoneNumber == 20) //other farm
                {
                    referenceToSnowyWeather_OtherFarm.SetActive(true);
                }
                else if(currentZoneNumber == 25) //cliff
                {
                    referenceToSnowyWeather_Cliff.SetActive(true);
                }
                else if(currentZoneNumber == 31) //forest0
                {
                    referenceToSnowyWeather_Forest.SetActive(true);
                }
                else if(currentZoneNumber == 32) //forest1
                {
                    referenceToSnowyWeather_Forest2.SetActive(true);
                }
                else if(currentZoneNumber == 33) //forest2
                {
                    referenceToSnowyWeather_Forest3.SetActive(true);
                }
                else if(currentZoneNumber == 40) //mountain table area
                {
                    referenceToSnowyWeather_Mountain.SetActive(true);
                }
                else if(currentZoneNumber == 41) //mountain altar area
                {
                    referenceToSnowyWeather_Mountain2.SetActive(true);
                }

                if(referenceToSnowyWeatherAmbience.activeSelf == false)
                {
                    referenceToSnowyWeatherAmbience.SetActive(true);
                    fogPower = 1;
                }
            }
        }

        // The indoor result is taken once and reused by the shutdown block, the SpriteWind
        // amplitudes and the fog decision below.
        bool indoors = false;
        if(ReturnTrueIfIndoors())
        {
            indoors = true;
        }

        // In season 3, every direct child of the current zone named exactly "Snow" is collected
        // and shown; in any other season, the same children are collected and hidden. Only direct
        // children are scanned, not deeper descendants.
        if(currentSeason == 3)
        {
            // Old references are cleared first, so slots beyond this zone's snow count hold null
            // rather than objects from a previous zone. snowInSceneRefs must be at least as long
            // as the number of Snow children, or the write at index count throws.
            for (int i = 0; i < snowInSceneRefs.Length; i++) //wipe all references
            {
                snowInSceneRefs[i] = null;
            }
            int count = 0;

            for (int i = 0; i < Current_ZoneReference.transform.childCount; i++) //get all snow sprites in scene
            {
                if (Current_ZoneReference.transform.GetChild(i).name.Equals("Snow"))
                {
                    // count advances only on a match, so the matches fill the array from slot 0
                    // without gaps. Three Snow children at positions 1, 4 and 7 land in slots 0, 1
                    // and 2.
                    snowInSceneRefs[count] = Current_ZoneReference.transform.GetChild(i).gameObject;
                    // Each Snow child must carry a MeshTracker_Object, because the CallAwake call
                    // is made on whatever GetComponent returns. That call runs before the object
                    // is activated.
                    snowInSceneRefs[count].GetComponent<MeshTracker_Object>().CallAwake();
                    snowInSceneRefs[count].SetActive(true);

                    // The value of _TrackFactor depends on the weather code: 10 gives -2.3, 11 and
                    // 12 give -3, 13 gives -3.5, 25 gives -5, and any other code in season 3, such
                    // as 0 or 2, falls back to -3. Reading Renderer.material gives each snow
                    // object its own material instance, so a value set on one does not spread to
                    // others that share the asset.
                    if(weather == 10) //snowy
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -2.3f);
                    }
                    else if(weather == 11) //windy and snowy
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -3f);
                    }
                    else if(weather == 12) //cloudy and snowy
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -3f);
                    }
                    else if(weather == 13) //snowy with no slope
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -3.5f);
                    }
                    else if(weather == 25) //windy and snowy with no slope
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -5f);
                    }
                    else
                    {
                        snowInSceneRefs[count].GetComponent<Renderer>().material.SetFloat("_TrackFactor", -3f);
                    }

                    count += 1;
                }
            }
        }
        else //summer or fall, remove snow
        {
            // Outside season 3, the same collection runs, but each Snow object is only
            // deactivated. No MeshTracker_Object is needed in this path.
            for (int i = 0; i < snowInSceneRefs.Length; i++) //wipe all references
            {
                snowInSceneRefs[i] = null;
            }
            int count = 0;

            for (int i = 0; i < Current_ZoneReference.transform.childCount; i++) //get all snow sprites in scene
            {
                if (Current_ZoneReference.transform.GetChild(i).name.Equals("Snow"))
                {
                    snowInSceneRefs[count] = Current_ZoneReference.transform.GetChild(i).gameObject;
                    snowInSceneRefs[count].SetActive(false);

                    count += 1;
                }
            }
        }

        // Indoors, the unsuffixed weather visuals and all sixteen ambience objects are switched
        // off again, overriding what the weather branches just enabled. The zone-suffixed visual
        // sets are not touched in this block.
        if(indoors) //if indoors, disable weather ambience
        {
            referenceToSunnyWeather.SetActive(false);
            referenceToCloudyWeather.SetActive(false);
            referenceToRainyWeather.SetActive(false);
            referenceToThunderWeather.SetActive(false);
            referenceToWindyWeather.SetActive(false);
            referenceToSnowyWeather.SetActive(false);
            referenceToHeatwaveWeather.SetActive(false);

            referenceToSunnyWeatherAmbience.SetActive(false);
            referenceToCloudyWeatherAmbience.SetActive(false);
            referenceToRainyWeatherAmbience.SetActive(false);
            referenceToThunderWeatherAmbience.SetActive(false);
            referenceToWindyWeatherAmbience.SetActive(false);
            referenceToSnowyWeatherAmbience.SetActive(false);
            referenceToHeatwaveWeatherAmbience.SetActive(false);

            referenceToUnderwaterWeatherAmbience.SetActive(false);
            referenceToCaveWeatherAmbience.SetActive(false);
            referenceToBeachCavesWeatherAmbience.SetActive(false);
            referenceToBeachWeatherAmbience.SetActive(false);
            referenceToWaterDropsWeatherAmbience.SetActive(false);
            referenceToSlimeCavesWeatherAmbience.SetActive(false);
            referenceToLavaCavesWeatherAmbience.SetActive(false);
            referenceToFrozenCavesWeatherAmbience.SetActive(false);
            referenceToForestCavesWeatherAmbience.SetActive(false);
        }

        // Zone ambience is added after the indoor shutdown, so a zone that counts as indoors and
        // falls in one of these ranges still ends with its cave or beach sound playing. Like
        // weather activation, this step is skipped while NoAmbientWhileBooting is set.
        if(NoAmbientWhileBooting == false)
        {
            // Cave ambience covers zones 400 to 410 and zone 301. The icon override above spans
            // 400 to 499, so zones 411 to 499 get that icon but not this sound.
            if(currentZoneNumber >= 400 && currentZoneNumber <= 410 || currentZoneNumber == 301) //caves
            {
                if(referenceToCaveWeatherAmbience.activeSelf == false)
                    referenceToCaveWeatherAmbience.SetActive(true);
            }
            // Zones 1100 to 1110 play the beach-cave sound together with the water drops sound.
            if(currentZoneNumber >= 1100 && currentZoneNumber <= 1110 || currentZoneNumber == 1101) //beach caves
            {
                if(referenceToBeachCavesWeatherAmbience.activeSelf == false)
                    referenceToBeachCavesWeatherAmbience.SetActive(true);
                if(referenceToWaterDropsWeatherAmbience.activeSelf == false)
                    referenceToWaterDropsWeatherAmbience.SetActive(true);
            }
            // Zones 1200 to 1210 pair the slime-cave sound with water drops. The water drops
            // object is shared with the beach-cave block and is turned on by whichever of the two
            // blocks matches.
            if(currentZoneNumber >= 1200 && currentZoneNumber <= 1210 || currentZoneNumber == 1201) //slime caves
            {
                if(referenceToSlimeCavesWeatherAmbience.activeSelf == false)
                    referenceToSlimeCavesWeatherAmbience.SetActive(true);
                if(referenceToWaterDropsWeatherAmbience.activeSelf == false)
                    referenceToWaterDropsWeatherAmbience.SetActive(true);
            }
            // Zones 1300 to 1310 play the lava-cave sound only.
            if(currentZoneNumber >= 1300 && currentZoneNumber <= 1310 || currentZoneNumber == 1301) //lava caves and old mines
            {
                if(referenceToLavaCavesWeatherAmbience.activeSelf == false)
                    referenceToLavaCavesWeatherAmbience.SetActive(true);
            }
            // Zones 1400 to 1410 switch on the object held in
            // referenceToFrozenCavesWeatherAmbience.
            if(currentZoneNumber >= 1400 && currentZoneNumber <= 1410 || currentZoneNumber == 1401) //forest caves
            {
                if(referenceToFrozenCavesWeatherAmbience.activeSelf == false)
                    referenceToFrozenCavesWeatherAmbience.SetActive(true);
            }
            // Zones 1500 to 1510 switch on the object held in
            // referenceToForestCavesWeatherAmbience.
            if(currentZoneNumber >= 1500 && currentZoneNumber <= 1510 || currentZoneNumber == 1501) //frozen caves
            {
                if(referenceToForestCavesWeatherAmbience.activeSelf == false)
                    referenceToForestCavesWeatherAmbience.SetActive(true);
            }

            // Zone 15 adds the beach ambience on top of whatever weather ambience the branches
            // above started.
            if(currentZoneNumber == 15) //beach
            {
                if(referenceToBeachWeatherAmbience.activeSelf == false)
                    referenceToBeachWeatherAmbience.SetActive(true);
            }
        }

        // Wind amplitude is pushed into SpriteWind components under the scene data and decoration
        // roots. The decoration pass sits inside this null check, so it runs only when
        // referenceToSceneData is set.
        if(referenceToSceneData != null)
        {
            for(int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                // For scene data, GetComponentInChildren finds a SpriteWind on the child itself or
                // any of its descendants. Only the first one found is updated for each child.
                GameObject item = referenceToSceneData.transform.GetChild(i).gameObject;

                // Being indoors forces zero sway. Only weather code 3 passes windPower on; every
                // other code, including 11, 24 and 25, which also set windPower above, gets the
                // fixed value 0.00075.
                if(indoors)
                {
                    if(item.GetComponentInChildren<SpriteWind>() != null)
                    {
                        SpriteWind renderer = item.GetComponentInChildren<SpriteWind>();
                        renderer.windAmplitude = 0f; //snap to new amplitude
                        renderer.UpdateMaterialPropertyBlock();
                    }
                }
                else if(weather == 3)
                {
                    if(item.GetComponentInChildren<SpriteWind>() != null)
                    {
                        SpriteWind renderer = item.GetComponentInChildren<SpriteWind>();
                        renderer.windAmplitude = windPower; //snap to new amplitude
                        renderer.UpdateMaterialPropertyBlock();
                    }
                }
                else
                {
                    if(item.GetComponentInChildren<SpriteWind>() != null)
                    {
                        SpriteWind renderer = item.GetComponentInChildren<SpriteWind>();
                        renderer.windAmplitude = 0.00075f; //snap to new amplitude
                        renderer.UpdateMaterialPropertyBlock();
                    }
                }
            }

            if(referenceToSceneDecorations != null)
            {
                for(int i = 0; i < referenceToSceneDecorations.transform.childCount; i++)
                {
                    // Decorations use GetComponent, so only a SpriteWind on the direct child
                    // itself is updated, not one on its descendants. The three amplitude cases are
                    // the same as in the scene data loop.
                    GameObject item = referenceToSceneDecorations.transform.GetChild(i).gameObject;

                    if(indoors)
                    {
                        if(item.GetComponent<SpriteWind>() != null)
                        {
                            SpriteWind renderer = item.GetComponent<SpriteWind>();
                            renderer.windAmplitude = 0f; //snap to new amplitude
                            renderer.UpdateMaterialPropertyBlock();
                        }
                    }
                    else if(weather == 3)
                    {
                        if(item.GetComponent<SpriteWind>() != null)
                        {
                            SpriteWind renderer = item.GetComponent<SpriteWind>();
                            renderer.windAmplitude = windPower; //snap to new amplitude
                            renderer.UpdateMaterialPropertyBlock();
                        }
                    }
                    else
                    {
                        if(item.GetComponent<SpriteWind>() != null)
                        {
                            SpriteWind renderer = item.GetComponent<SpriteWind>();
                            renderer.windAmplitude = 0.00075f; //snap to new amplitude
                            renderer.UpdateMaterialPropertyBlock();
                        }
                    }
                }
            }
        }

        // fogPower is 0 only when code 10 switched on the snowy ambience during this call. That
        // case, or being indoors, turns off both scene fog and the skybox fog keyword.
        if(fogPower == 0 || indoors)
        {
            RenderSettings.fog = false;
            referenceTo_SkyboxDayNightCycle.skyboxMat.DisableKeyword("_ENABLEFOG_ON");
        }
        else
        {
            RenderSettings.fog = true;
            // Density is fogPower × 0.02, so strength 1 gives 0.02 and strength 1.5 from code 12
            // gives 0.03.
            RenderSettings.fogDensity = fogPower * 0.02f;
            referenceTo_SkyboxDayNightCycle.skyboxMat.EnableKeyword("_ENABLEFOG_ON");
            // The skybox fog opacity and height are both set to the raw fogPower, for example 1.5,
            // not to the scaled density used for scene fog.
            referenceTo_SkyboxDayNightCycle.skyboxMat.SetFloat("_FogOpacity", fogPower);
            referenceTo_SkyboxDayNightCycle.skyboxMat.SetFloat("_FogHeight", fogPower);
        }
    }
}
