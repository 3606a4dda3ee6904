/*
 * Serializable record of a game clock: minute, hour, day, season and year, each as a plain int.
 */
using UnityEngine;
using System;
using TMPro;
using Steamworks;
using KinematicCharacterController;

[System.Serializable]
public class SavedTimeSinceInScene
{
    public int timeMinuteSavedCurrent;
    public int timeHourSavedCurrent;
    public int timeDaySavedCurrent;
    public int timeSeasonSavedCurrent;
    public int timeYearSavedCurrent;
}
