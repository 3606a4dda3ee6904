/*
 * Rolls each new day's weather from a per-season table, keeping a one-day queue: today's weather
 * takes the value rolled the day before, and a fresh roll is stored for tomorrow. A custom number
 * bypasses rolling and sets today's weather directly. Cards use a separate mixed table. Every path
 * ends in UpdateWeather, which applies whatever weather then holds.
 */
using System;
using Pathfinding;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
	public bool BirthdayBuff_MoreRainyWeather;
	public int previousDaysWeather;
	/// <summary>
	/// Holds the value already rolled for the following day; each non-custom new day promotes it
	/// into weather and rolls a replacement, so weather is decided one day ahead.
	/// </summary>
	public int weatherTmw;
	
	public void RandomizeWeatherOnNewDay(bool setCustomWeather = false, int customWeatherNumber = 0)
	{
		if (!setCustomWeather)
		{
			// Today's value is saved before weather is replaced further down.
			previousDaysWeather = weather;
			var newDayCurrentSeason = currentSeason;
			// On day 28 the roll uses the next season's table, because the rolled value only takes
			// effect a day later.
			if (timeDay == 28)
			{
				newDayCurrentSeason = currentSeason + 1;
			}
			//0 = Clear, 1 = Cloudy, 2 = Rainy, 3 = Snowy, 10 = Sunny, 11 = Sandstorm, 12 = Heatstroke, 13 = Extreme Snow
			//Spring: Clear 40%, Cloudy: 25%, rainy: 20%, snowy: 15%
			//Summer: Clear 60%, Cloudy: 10%, rainy: 20%, snowy: 5%
			//Fall: Clear 20%, Cloudy: 40%, rainy: 15%, snowy: 25%
			//Winter(SUNNY): Sunny: 10%, Heatstroke: 20%, Extreme Snow: 50%, Sandstorm: 20% 
			var weatherFixer = 0;
			// The integer overload gives 0 to 99, which each season's chain splits by cumulative
			// thresholds; in spring a roll of 70 fails < 40 and < 65 and lands on rainy (2).
			var weatherRoll = Random.Range(0, 100);
			if (newDayCurrentSeason == 0) // Spring
			{
				//Clear 40%
				if (weatherRoll < 40)
				{
					weatherFixer = 0;
				}
				//Cloudy: 25%
				else if (weatherRoll < 65)
				{
					weatherFixer = 1;
				}
				//rainy: 20%
				else if (weatherRoll < 85)
				{
					weatherFixer = 2;
					//THUNDER: 15%
					if (Random.Range(0, 100) <= 15)
					{
						weatherFixer = 20;
					}
				}
				//snowy: 15%
				else
				{
					weatherFixer = 3;
					//FLURRY: 5%
					if (Random.Range(0, 100) <= 5)
					{
						weatherFixer = 24;
					}
				}
				
			} else if (newDayCurrentSeason == 1)// Summer
			{
				//Clear 60%
				if (weatherRoll < 60)
				{
					weatherFixer = 0;
				}
				//Cloudy: 10%
				else if (weatherRoll < 70)
				{
					weatherFixer = 1;
				}
				//rainy: 20%
				else if (weatherRoll < 90)
				{
					weatherFixer = 2;
					//THUNDER: 35%
					if (Random.Range(0, 100) <= 35)
					{
						weatherFixer = 20;
					}
				}
				//snowy: 5%
				else if (weatherRoll < 95)
				{
					weatherFixer = 3;
					//FLURRY: 15%
					if (Random.Range(0, 100) <= 15)
					{
						weatherFixer = 24;
					}
				}
				//Sandstorm : 5%
				else
				{
					weatherFixer = 23;
				}
			}else if (newDayCurrentSeason == 2) // Fall
			{
				//Clear 20%
				if (weatherRoll < 20)
				{
					weatherFixer = 0;
				}
				//Cloudy: 40%
				else if (weatherRoll < 60)
				{
					weatherFixer = 1;
				}
				//rainy: 15%
				else if (weatherRoll < 75)
				{
					weatherFixer = 2;
					//THUNDER: 20%
					if (Random.Range(0, 100) <= 20)
					{
						weatherFixer = 20;
					}
				}
				//snowy: 25%
				else
				{
					weatherFixer = 3;
				}
			}else if (newDayCurrentSeason == 3) // Winter
			{
				//SUNNY: 10%
				weatherFixer = 10;
				if (weatherRoll < 10)
				{
					weatherFixer = 10;
				}
				//HEATSTROKE: 20%
				else if (weatherRoll < 30)
				{
					weatherFixer = 12;
				}
				//EXTREME_SNOW: 50%
				else if (weatherRoll < 80)
				{
					weatherFixer = 13;
					//Blizzard: 20%
					if (Random.Range(0, 100) <= 20)
					{
						weatherFixer = 25;
					}
				}
				//SANDSTORM: 20%
				else
				{
					weatherFixer = 11;
				}
			}
			// Seasons 0 to 2 let the birthday buff force rain (2), and later seasons force extreme
			// snow (13); either override replaces whatever the season table picked.
			if (newDayCurrentSeason <= 2)
			{
			//Birthday Buff
				if (BirthdayBuff_MoreRainyWeather)
				{
					if (Random.Range(0, 100) <= 25)
					{
						addPopUpToList("Birthday",1,true,"More Rainy Weather (Tomorrow).",true,500,false);
						weatherFixer = 2;
					}
				}
			}
			else
			{
				if (BirthdayBuff_MoreRainyWeather)
				{
					if (Random.Range(0, 100) <= 25)
					{
						addPopUpToList("Birthday",1,true,"More Snowy Weather (Tomorrow).",true,500,false);
						weatherFixer = 13;
					}
				}
			}
			//FIREWORKS FORCE NO WEATHER
			if (ReturnTrueIf_FestivalTmw())
				weatherFixer = 0;
			
			//switching it after checking for fireworks
			weather = weatherTmw;
			// The festival check runs after the buff so a festival day always gets 0, and weather
			// must take the old weatherTmw before it is overwritten, or the queued value would be
			// lost.
			weatherTmw = weatherFixer;
		}

		// The custom path skips all rolling, leaving weatherTmw and previousDaysWeather unchanged.
		if (setCustomWeather)
		{
			weather = customWeatherNumber;
		}
		UpdateWeather();
	}

	private int GetWeatherEffect(int scenario)
	{
		// The int overload yields whole numbers 0 to 99 stored as float, so the 12.5 threshold
		// admits 0 to 12; in scenario 1 a roll of 52 passes 50 and returns 20.
		float randomWeather = Random.Range(0, 100);
		switch (scenario)
		{
			case 1:
				if (randomWeather <= 12.5f) return 0;
				if (randomWeather <= 25) return 1;
				if (randomWeather <= 37.5f) return 2;
				if (randomWeather <= 50) return 3;
			
				if (randomWeather <= 55) return 20;
				if (randomWeather <= 60) return 24;
				if (randomWeather <= 65) return 23;
				if (randomWeather <= 70) return 25;
			
				// Rolls above 70 fall through to 10.
				return 10;
			case 2:
				//INCLEAR
				if (randomWeather <= 60) return 0;
				if (randomWeather <= 70) return 1;
				if (randomWeather <= 90) return 2;
				if (randomWeather <= 95) return 3;
				return 23;
			case 3:
				//INCloudy
				if (randomWeather <= 20) return 0;
				if (randomWeather <= 60) return 1;
				if (randomWeather <= 75) return 2;
				return 3;
			case 4:
				//INSunny
				if (randomWeather <= 10) return 10;
				if (randomWeather <= 30) return 12;
				if (randomWeather <= 80) return 13;
				return 11;
			default:
				return 10;
		}
	}
	public void RandomizeWeatherFromCard()
	{
		// Always draws from scenario 1 and writes today's weather directly, leaving the queued
		// weatherTmw alone.
		var newWeather = GetWeatherEffect(1);
		weather = newWeather;
		UpdateWeather();
	}

}
