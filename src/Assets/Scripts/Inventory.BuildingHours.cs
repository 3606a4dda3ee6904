/*
 * Builds the building schedules that the Inventory component keeps for each building: an opening
 * hour and a closing hour, seven weekday flags, and twenty-four hourly flags that are worked out
 * from the two hours. SetBuildingHours writes all of this in one pass. It first sets every hour
 * pair, then fills every weekday array, then runs a loop that turns each pair into its hourly
 * array. The pairs must be set before that loop, because the loop reads them. No method here reads
 * the schedule arrays back. The class also has a key-press sound helper for pet naming and a
 * read-only getter for a bedroom heart level value.
 */
using UnityEngine;

//This script manages building hours, (additional things added later during development)

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Private, so other scripts see it only through Return_requiredHeartLevelToEnterBedroom, which
    /// returns it unchanged. It starts at 0, and no method here assigns it.
    /// </summary>
    private float requiredHeartLevelToEnterBedroom = 0; //This will return as float when done from (maybe) two difference scripts states this is one of those scripts.

    //Building hours. Each building's playable day will be in arrays, checking for array boolean to see if it's playable, and then time between an opening time and closing time. Open and close time is separate because you can open at 6am and close at 10am.
    public bool[] WaterwheelCottage_Hours_Array = new bool[24], WaterwheelCottageRoom1_Hours_Array = new bool[24], WaterwheelCottageRoom2_Hours_Array = new bool[24], JapaneseHouse_Hours_Array = new bool[24], SnowLodge_Hours_Array = new bool[24], SunflowerHouse_Hours_Array = new bool[24], WizardWindmill_Hours_Array = new bool[24], WizardWindmillFloor2_Hours_Array = new bool[24], Mansion_Hours_Array = new bool[24], MansionDeck_Hours_Array = new bool[24], KappaHouse_Hours_Array = new bool[24], GeneralStore_Hours_Array = new bool[24], GardeningShop_Hours_Array = new bool[24], GardeningShop2_Hours_Array = new bool[24], GardenShopSecondFloor_Hours_Array = new bool[24], GardenShopSecondFloor2_Hours_Array = new bool[24], CarpentersShop_Hours_Array = new bool[24], CommunityCenter_Hours_Array = new bool[24], Clinic_Hours_Array = new bool[24], Library_Hours_Array = new bool[24], Bakery_Hours_Array = new bool[24], AnimalStore_Hours_Array = new bool[24], FishMarket_Hours_Array = new bool[24], FishingStore_Hours_Array = new bool[24], JapaneseRestaurant_Hours_Array = new bool[24], SimonsRestaurant_Hours_Array = new bool[24], BarHotel_Hours_Array = new bool[24], BarHotelSecondFloor_Hours_Array = new bool[24], Arcade_Hours_Array = new bool[24], Racetrack_Hours_Array = new bool[24], Church_Hours_Array = new bool[24], Granary_Hours_Array = new bool[24], SkiLodge_Hours_Array = new bool[24], VineyardStore_Hours_Array = new bool[24], AuctionBuilding_Hours_Array = new bool[24], Ship_Hours_Array = new bool[24], TaiyakiStand_Hours_Array = new bool[24];
    /// <summary>
    /// Each weekday array has seven entries, indexes 0 to 6, and true means the building is open on
    /// that day. SetBuildingHours writes all seven indexes of every array with constants. Because
    /// these are public fields that Unity serializes, any values set in the inspector or saved in
    /// the scene are replaced whenever that method runs.
    /// </summary>
    public bool[] WaterwheelCottage_Week_Array = new bool[7], WaterwheelCottageRoom1_Week_Array = new bool[7], WaterwheelCottageRoom2_Week_Array = new bool[7], JapaneseHouse_Week_Array = new bool[7], SnowLodge_Week_Array = new bool[7], SunflowerHouse_Week_Array = new bool[7], WizardWindmill_Week_Array = new bool[7], WizardWindmillFloor2_Week_Array = new bool[7], Mansion_Week_Array = new bool[7], MansionDeck_Week_Array = new bool[7], KappaHouse_Week_Array = new bool[7], GeneralStore_Week_Array = new bool[7], GardeningShop_Week_Array = new bool[7], GardeningShop2_Week_Array = new bool[7], GardenShopSecondFloor_Week_Array = new bool[7], GardenShopSecondFloor2_Week_Array = new bool[7], CarpentersShop_Week_Array = new bool[7], CommunityCenter_Week_Array = new bool[7], Clinic_Week_Array = new bool[7], Library_Week_Array = new bool[7], Bakery_Week_Array = new bool[7], AnimalStore_Week_Array = new bool[7], FishMarket_Week_Array = new bool[7], FishingStore_Week_Array = new bool[7], JapaneseRestaurant_Week_Array = new bool[7], SimonsRestaurant_Week_Array = new bool[7], BarHotel_Week_Array = new bool[7], BarHotelSecondFloor_Week_Array = new bool[7], Arcade_Week_Array = new bool[7], Racetrack_Week_Array = new bool[7], Church_Week_Array = new bool[7], Granary_Week_Array = new bool[7], SkiLodge_Week_Array = new bool[7], VineyardStore_Week_Array = new bool[7], AuctionBuilding_Week_Array = new bool[7], Ship_Week_Array = new bool[7], TaiyakiStand_Week_Array = new bool[7];

    //Building opening times
    [HideInInspector]
    public int WaterwheelCottage_OpeningTime;
    /// <summary>
    /// Opening hours are whole hours on the same 0 to 23 scale as the hourly array indexes, and
    /// they are inclusive. The [HideInInspector] attribute above WaterwheelCottage_OpeningTime
    /// applies only to that one declaration, so the fields on this line still show in the
    /// inspector. SetBuildingHours overwrites them either way.
    /// </summary>
    public int WaterwheelCottageRoom1_OpeningTime, WaterwheelCottageRoom2_OpeningTime, JapaneseHouse_OpeningTime, SnowLodge_OpeningTime, SunflowerHouse_OpeningTime, WizardWindmill_OpeningTime, WizardWindmillFloor2_OpeningTime, Mansion_OpeningTime, MansionDeck_OpeningTime, KappaHouse_OpeningTime, GeneralStore_OpeningTime, GardeningShop2_OpeningTime, GardenShopSecondFloor_OpeningTime, GardenShopSecondFloor2_OpeningTime, CarpentersShop_OpeningTime, CommunityCenter_OpeningTime, Clinic_OpeningTime, Library_OpeningTime, Bakery_OpeningTime, AnimalStore_OpeningTime, FishMarket_OpeningTime, FishingStore_OpeningTime, JapaneseRestaurant_OpeningTime, SimonsRestaurant_OpeningTime, BarHotel_OpeningTime, BarHotelSecondFloor_OpeningTime, Arcade_OpeningTime, Racetrack_OpeningTime, Church_OpeningTime, Granary_OpeningTime, SkiLodge_OpeningTime, VineyardStore_OpeningTime, AuctionBuilding_OpeningTime, Ship_OpeningTime, TaiyakiStand_OpeningTime;
    //Building Closing Times
    [HideInInspector]
    public int WaterwheelCottage_ClosingTime;
    /// <summary>
    /// Closing hours are exclusive upper bounds. A closing hour of 24 is never used as an index; it
    /// only lets the comparison in the loop admit hour 23. As with the opening hours,
    /// [HideInInspector] covers only WaterwheelCottage_ClosingTime.
    /// </summary>
    public int WaterwheelCottageRoom1_ClosingTime, WaterwheelCottageRoom2_ClosingTime, JapaneseHouse_ClosingTime, SnowLodge_ClosingTime, SunflowerHouse_ClosingTime, WizardWindmill_ClosingTime, WizardWindmillFloor2_ClosingTime, Mansion_ClosingTime, MansionDeck_ClosingTime, KappaHouse_ClosingTime, GeneralStore_ClosingTime, GardeningShop_ClosingTime, GardeningShop2_ClosingTime, GardenShopSecondFloor_ClosingTime, GardenShopSecondFloor2_ClosingTime, CarpentersShop_ClosingTime, CommunityCenter_ClosingTime, Clinic_ClosingTime, Library_ClosingTime, Bakery_ClosingTime, AnimalStore_ClosingTime, FishMarket_ClosingTime, FishingStore_ClosingTime, JapaneseRestaurant_ClosingTime, SimonsRestaurant_ClosingTime, BarHotel_ClosingTime, BarHotelSecondFloor_ClosingTime, Arcade_ClosingTime, Racetrack_ClosingTime, Church_ClosingTime, Granary_ClosingTime, SkiLodge_ClosingTime, VineyardStore_ClosingTime, AuctionBuilding_ClosingTime, Ship_ClosingTime, TaiyakiStand_ClosingTime;


    /// <summary>
    /// Plays the same clip on every call and reads or changes no state of its own, so it is safe to
    /// call once per typed character or button press.
    /// </summary>
    public void NamingPet_Text_SFX() //Plays this sound at the same time text types into the field. Also used for buttons in the naming pet screen, but they use a seperate way to call this function.
    {
        // referenceAudioScript must already be assigned when this runs, or the call throws a
        // NullReferenceException. The clip is picked by this exact name string, so renaming the
        // clip means changing this string too.
        referenceAudioScript.PlaySFX("Dialog Input Key Press", Vector3.zero, 0.5f, 1);
    }

    /// <summary>
    /// Runs in three phases: hour pairs, then weekday flags, then hourly flags. Every value is a
    /// constant, so calling it again produces the same schedule. To change a building's daily
    /// hours, change only its pair; the loop rebuilds the hourly array from it. An opening hour
    /// equal to or later than the closing hour leaves every hourly flag false, so one pair cannot
    /// describe a span that runs past midnight.
    /// </summary>
    private void SetBuildingHours()
    {
        //Opening Time
        WaterwheelCottage_OpeningTime = 6; //Waterwheel Cottage opens at 6 am every day. This is military time.
        // With opening 6 and closing 22, the loop sets indexes 6 through 21 to true, which is 16
        // open hours. Index 22, ten at night, and index 23 stay false, so the last open hour is
        // the one starting at 21.
        WaterwheelCottage_ClosingTime = 22; //Waterwheel Cottage clossing time is 10pm
        WaterwheelCottageRoom1_OpeningTime = 6; WaterwheelCottageRoom1_ClosingTime = 22; //Waterwheel Cottage Room 1 times
        WaterwheelCottageRoom2_OpeningTime = 6; WaterwheelCottageRoom2_ClosingTime = 22; //Waterwheel Cottage Room 2 times
        JapaneseHouse_OpeningTime = 6; JapaneseHouse_ClosingTime = 22; //Japanese House times
        SnowLodge_OpeningTime = 6; SnowLodge_ClosingTime = 22; //Snow Lodge times
        SunflowerHouse_OpeningTime = 6; SunflowerHouse_ClosingTime = 22; //Sunflower House times
        WizardWindmill_OpeningTime = 6; WizardWindmill_ClosingTime = 22; //Wizard Windmill times
        // Opening 0 and closing 24 make every index from 0 to 23 true, so this floor is open at
        // every hour. Its weekday array is also all true, so it never closes.
        WizardWindmillFloor2_OpeningTime = 0; WizardWindmillFloor2_ClosingTime = 24; //Wizard Windmill Floor 2 times
        // Opening 10 and closing 22 give indexes 10 through 21, which is 12 hours. This is later
        // in the morning than the houses above, which open at 6.
        Mansion_OpeningTime = 10; Mansion_ClosingTime = 22; //Mansion times
        // This is open at every hour, but its weekday array has two false days. On those days it
        // is shut for the whole day even though every hourly flag is true.
        MansionDeck_OpeningTime = 0; MansionDeck_ClosingTime = 24; //Mansion deck times
        KappaHouse_OpeningTime = 6; KappaHouse_ClosingTime = 22; //Kappa House times
        // Indexes 8 through 19 become true, which is 12 hours. At index 20 the check i < 20 fails,
        // so the store is already closed at eight in the evening.
        GeneralStore_OpeningTime = 8; GeneralStore_ClosingTime = 20; //General Store times
        // Opening 6 and closing 18 give indexes 6 through 17. This pair matches GardeningShop2, so
        // those two buildings can differ only through their weekday arrays.
        GardeningShop_OpeningTime = 6; GardeningShop_ClosingTime = 18; //Gardening Shop 1 times
        GardeningShop2_OpeningTime = 6; GardeningShop2_ClosingTime = 18; //Gardening Shop 2 times
        // Both second-floor entries use 0 to 24, so they are open at every hour. Their weekday
        // arrays are also all true, which leaves them open at all times.
        GardenShopSecondFloor_OpeningTime = 0; GardenShopSecondFloor_ClosingTime = 24; //Garden Shop Second Floor times
        GardenShopSecondFloor2_OpeningTime = 0; GardenShopSecondFloor2_ClosingTime = 24; //Garden Shop Second Floor 2 times
        CarpentersShop_OpeningTime = 8; CarpentersShop_ClosingTime = 20; //Carpenters Shop times
        CommunityCenter_OpeningTime = 0; CommunityCenter_ClosingTime = 24; //Community Center times
        Clinic_OpeningTime = 0; Clinic_ClosingTime = 24; //Clinic times
        // Opening 7 and closing 20 give indexes 7 through 19, which is 13 hours. No other building
        // here opens at 7.
        Library_OpeningTime = 7; Library_ClosingTime = 20; //Library times
        Bakery_OpeningTime = 6; Bakery_ClosingTime = 18; //Bakery times
        AnimalStore_OpeningTime = 6; AnimalStore_ClosingTime = 18; //Animal Store times
        FishMarket_OpeningTime = 6; FishMarket_ClosingTime = 18; //Fish Market times
        FishingStore_OpeningTime = 6; FishingStore_ClosingTime = 18; //Fishing Store times
        JapaneseRestaurant_OpeningTime = 10; JapaneseRestaurant_ClosingTime = 22; //Japanese Restaurant times
        // Opening 11 and closing 24 give indexes 11 through 23, which is 13 hours, ending at
        // midnight. Closing still stops at index 23 because the loop never goes past it.
        SimonsRestaurant_OpeningTime = 11; SimonsRestaurant_ClosingTime = 24; //Simon's Restaurant times
        BarHotel_OpeningTime = 0; BarHotel_ClosingTime = 24; //Bar/Hotel times
        BarHotelSecondFloor_OpeningTime = 0; BarHotelSecondFloor_ClosingTime = 24; //Bar/Hotel Second Floor times.
        // Opening 10 and closing 24 give indexes 10 through 23, which is 14 hours. Racetrack on
        // the next line has the same pair.
        Arcade_OpeningTime = 10; Arcade_ClosingTime = 24; //Arcade times
        Racetrack_OpeningTime = 10; Racetrack_ClosingTime = 24; //Racetrack times
        Church_OpeningTime = 0; Church_ClosingTime = 24; //Church times
        Granary_OpeningTime = 0; Granary_ClosingTime = 24; //Granary times
        SkiLodge_OpeningTime = 0; SkiLodge_ClosingTime = 24; //Ski Lodge times
        // Opening 10 and closing 18 give indexes 10 through 17, which is 8 hours. Its weekday
        // array also marks index 6 as closed.
        VineyardStore_OpeningTime = 10; VineyardStore_ClosingTime = 18; //Vineyard Shop times
        AuctionBuilding_OpeningTime = 8; AuctionBuilding_ClosingTime = 20; //Auction Building times
        Ship_OpeningTime = 6; Ship_ClosingTime = 22; //Ship times
        // Opening 8 and closing 16 give indexes 8 through 15, the 8 hours starting at 8. It is the
        // last pair to be set, and every pair must be in place before the hourly loop further down
        // reads them.
        TaiyakiStand_OpeningTime = 8; TaiyakiStand_ClosingTime = 16; //Taiyaki Stand times


        //Every script starts with a true or false for every hour of the day in an array, if it's true on what hour it is, such as saying the Waterwheel Cottage is open at 6am thru 10pm.
        //Day of the week opens and Closes. "true" means it's open. This is how it checks when you can access buildings, or locations in buildings.
        //---------------------------------------------------------------------- Waterwheel Cottage weekly store hours. ----------------------------------------------------------------------
        WaterwheelCottage_Week_Array[0] = true; WaterwheelCottage_Week_Array[1] = true; WaterwheelCottage_Week_Array[2] = true; WaterwheelCottage_Week_Array[3] = true; WaterwheelCottage_Week_Array[4] = true; WaterwheelCottage_Week_Array[5] = false; WaterwheelCottage_Week_Array[6] = true;
        // The two room arrays copy the cottage's weekday pattern, with only index 5 false. The
        // rooms use the same 6 to 22 hours too, so the cottage and both rooms always open and
        // close together.
        WaterwheelCottageRoom1_Week_Array[0] = true; WaterwheelCottageRoom1_Week_Array[1] = true; WaterwheelCottageRoom1_Week_Array[2] = true; WaterwheelCottageRoom1_Week_Array[3] = true; WaterwheelCottageRoom1_Week_Array[4] = true; WaterwheelCottageRoom1_Week_Array[5] = false; WaterwheelCottageRoom1_Week_Array[6] = true; //Room 1
        WaterwheelCottageRoom2_Week_Array[0] = true; WaterwheelCottageRoom2_Week_Array[1] = true; WaterwheelCottageRoom2_Week_Array[2] = true; WaterwheelCottageRoom2_Week_Array[3] = true; WaterwheelCottageRoom2_Week_Array[4] = true; WaterwheelCottageRoom2_Week_Array[5] = false; WaterwheelCottageRoom2_Week_Array[6] = true; //Room 2
        JapaneseHouse_Week_Array[0] = true; JapaneseHouse_Week_Array[1] = true; JapaneseHouse_Week_Array[2] = true; JapaneseHouse_Week_Array[3] = true; JapaneseHouse_Week_Array[4] = true; JapaneseHouse_Week_Array[5] = false; JapaneseHouse_Week_Array[6] = true;
        // All seven days are true here, unlike the houses just above it, which close on index 5.
        SnowLodge_Week_Array[0] = true; SnowLodge_Week_Array[1] = true; SnowLodge_Week_Array[2] = true; SnowLodge_Week_Array[3] = true; SnowLodge_Week_Array[4] = true; SnowLodge_Week_Array[5] = true; SnowLodge_Week_Array[6] = true;
        SunflowerHouse_Week_Array[0] = true; SunflowerHouse_Week_Array[1] = true; SunflowerHouse_Week_Array[2] = true; SunflowerHouse_Week_Array[3] = true; SunflowerHouse_Week_Array[4] = true; SunflowerHouse_Week_Array[5] = false; SunflowerHouse_Week_Array[6] = true;
        WizardWindmill_Week_Array[0] = true; WizardWindmill_Week_Array[1] = true; WizardWindmill_Week_Array[2] = true; WizardWindmill_Week_Array[3] = true; WizardWindmill_Week_Array[4] = true; WizardWindmill_Week_Array[5] = true; WizardWindmill_Week_Array[6] = true;
        WizardWindmillFloor2_Week_Array[0] = true; WizardWindmillFloor2_Week_Array[1] = true; WizardWindmillFloor2_Week_Array[2] = true; WizardWindmillFloor2_Week_Array[3] = true; WizardWindmillFloor2_Week_Array[4] = true; WizardWindmillFloor2_Week_Array[5] = true; WizardWindmillFloor2_Week_Array[6] = true;
        Mansion_Week_Array[0] = true; Mansion_Week_Array[1] = true; Mansion_Week_Array[2] = true; Mansion_Week_Array[3] = true; Mansion_Week_Array[4] = true; Mansion_Week_Array[5] = true; Mansion_Week_Array[6] = true;
        // Indexes 1 and 4 are false. These are the only two closed days on an entry whose hours
        // are 0 to 24, so those whole days are closed for this entry.
        MansionDeck_Week_Array[0] = true; MansionDeck_Week_Array[1] = false; MansionDeck_Week_Array[2] = true; MansionDeck_Week_Array[3] = true; MansionDeck_Week_Array[4] = false; MansionDeck_Week_Array[5] = true; MansionDeck_Week_Array[6] = true;
        KappaHouse_Week_Array[0] = true; KappaHouse_Week_Array[1] = true; KappaHouse_Week_Array[2] = true; KappaHouse_Week_Array[3] = true; KappaHouse_Week_Array[4] = true; KappaHouse_Week_Array[5] = true; KappaHouse_Week_Array[6] = true;
        // Only index 6 is false. Library, AnimalStore and VineyardStore also close only on index
        // 6.
        GeneralStore_Week_Array[0] = true; GeneralStore_Week_Array[1] = true; GeneralStore_Week_Array[2] = true; GeneralStore_Week_Array[3] = true; GeneralStore_Week_Array[4] = true; GeneralStore_Week_Array[5] = true; GeneralStore_Week_Array[6] = false;
        // Only index 2 is false. GardeningShop2 on the next line is true on all seven days and has
        // the same hours, so index 2 is the only day on which the two entries differ.
        GardeningShop_Week_Array[0] = true; GardeningShop_Week_Array[1] = true; GardeningShop_Week_Array[2] = false; GardeningShop_Week_Array[3] = true; GardeningShop_Week_Array[4] = true; GardeningShop_Week_Array[5] = true; GardeningShop_Week_Array[6] = true; //These are the weekly hours.
        GardeningShop2_Week_Array[0] = true; GardeningShop2_Week_Array[1] = true; GardeningShop2_Week_Array[2] = true; GardeningShop2_Week_Array[3] = true; GardeningShop2_Week_Array[4] = true; GardeningShop2_Week_Array[5] = true; GardeningShop2_Week_Array[6] = true;
        GardenShopSecondFloor_Week_Array[0] = true; GardenShopSecondFloor_Week_Array[1] = true; GardenShopSecondFloor_Week_Array[2] = true; GardenShopSecondFloor_Week_Array[3] = true; GardenShopSecondFloor_Week_Array[4] = true; GardenShopSecondFloor_Week_Array[5] = true; GardenShopSecondFloor_Week_Array[6] = true;
        GardenShopSecondFloor2_Week_Array[0] = true; GardenShopSecondFloor2_Week_Array[1] = true; GardenShopSecondFloor2_Week_Array[2] = true; GardenShopSecondFloor2_Week_Array[3] = true; GardenShopSecondFloor2_Week_Array[4] = true; GardenShopSecondFloor2_Week_Array[5] = true; GardenShopSecondFloor2_Week_Array[6] = true;
        // Indexes 5 and 6 are both false. This is the only building here that is closed on two
        // days in a row.
        CarpentersShop_Week_Array[0] = true; CarpentersShop_Week_Array[1] = true; CarpentersShop_Week_Array[2] = true; CarpentersShop_Week_Array[3] = true; CarpentersShop_Week_Array[4] = true; CarpentersShop_Week_Array[5] = false; CarpentersShop_Week_Array[6] = false;
        CommunityCenter_Week_Array[0] = true; CommunityCenter_Week_Array[1] = true; CommunityCenter_Week_Array[2] = true; CommunityCenter_Week_Array[3] = true; CommunityCenter_Week_Array[4] = true; CommunityCenter_Week_Array[5] = true; CommunityCenter_Week_Array[6] = true;
        Clinic_Week_Array[0] = true; Clinic_Week_Array[1] = true; Clinic_Week_Array[2] = true; Clinic_Week_Array[3] = true; Clinic_Week_Array[4] = true; Clinic_Week_Array[5] = true; Clinic_Week_Array[6] = true;
        Library_Week_Array[0] = true; Library_Week_Array[1] = true; Library_Week_Array[2] = true; Library_Week_Array[3] = true; Library_Week_Array[4] = true; Library_Week_Array[5] = true; Library_Week_Array[6] = false;
        // Only index 3 is false, the same single closed day as FishMarket.
        Bakery_Week_Array[0] = true; Bakery_Week_Array[1] = true; Bakery_Week_Array[2] = true; Bakery_Week_Array[3] = false; Bakery_Week_Array[4] = true; Bakery_Week_Array[5] = true; Bakery_Week_Array[6] = true;
        AnimalStore_Week_Array[0] = true; AnimalStore_Week_Array[1] = true; AnimalStore_Week_Array[2] = true; AnimalStore_Week_Array[3] = true; AnimalStore_Week_Array[4] = true; AnimalStore_Week_Array[5] = true; AnimalStore_Week_Array[6] = false;
        FishMarket_Week_Array[0] = true; FishMarket_Week_Array[1] = true; FishMarket_Week_Array[2] = true; FishMarket_Week_Array[3] = false; FishMarket_Week_Array[4] = true; FishMarket_Week_Array[5] = true; FishMarket_Week_Array[6] = true;
        // Only index 5 is false. This differs from FishMarket, which closes on index 3 instead.
        FishingStore_Week_Array[0] = true; FishingStore_Week_Array[1] = true; FishingStore_Week_Array[2] = true; FishingStore_Week_Array[3] = true; FishingStore_Week_Array[4] = true; FishingStore_Week_Array[5] = false; FishingStore_Week_Array[6] = true;
        JapaneseRestaurant_Week_Array[0] = true; JapaneseRestaurant_Week_Array[1] = true; JapaneseRestaurant_Week_Array[2] = true; JapaneseRestaurant_Week_Array[3] = true; JapaneseRestaurant_Week_Array[4] = true; JapaneseRestaurant_Week_Array[5] = true; JapaneseRestaurant_Week_Array[6] = true;
        // Only index 1 is false, the only closed day for this restaurant. The restaurant on the
        // line above is open on all seven days.
        SimonsRestaurant_Week_Array[0] = true; SimonsRestaurant_Week_Array[1] = false; SimonsRestaurant_Week_Array[2] = true; SimonsRestaurant_Week_Array[3] = true; SimonsRestaurant_Week_Array[4] = true; SimonsRestaurant_Week_Array[5] = true; SimonsRestaurant_Week_Array[6] = true;
        BarHotel_Week_Array[0] = true; BarHotel_Week_Array[1] = true; BarHotel_Week_Array[2] = true; BarHotel_Week_Array[3] = true; BarHotel_Week_Array[4] = true; BarHotel_Week_Array[5] = true; BarHotel_Week_Array[6] = true;
        BarHotelSecondFloor_Week_Array[0] = true; BarHotelSecondFloor_Week_Array[1] = true; BarHotelSecondFloor_Week_Array[2] = true; BarHotelSecondFloor_Week_Array[3] = true; BarHotelSecondFloor_Week_Array[4] = true; BarHotelSecondFloor_Week_Array[5] = true; BarHotelSecondFloor_Week_Array[6] = true;
        Arcade_Week_Array[0] = true; Arcade_Week_Array[1] = true; Arcade_Week_Array[2] = true; Arcade_Week_Array[3] = true; Arcade_Week_Array[4] = true; Arcade_Week_Array[5] = true; Arcade_Week_Array[6] = true;
        Racetrack_Week_Array[0] = true; Racetrack_Week_Array[1] = true; Racetrack_Week_Array[2] = true; Racetrack_Week_Array[3] = true; Racetrack_Week_Array[4] = true; Racetrack_Week_Array[5] = true; Racetrack_Week_Array[6] = true;
        Church_Week_Array[0] = true; Church_Week_Array[1] = true; Church_Week_Array[2] = true; Church_Week_Array[3] = true; Church_Week_Array[4] = true; Church_Week_Array[5] = true; Church_Week_Array[6] = true;
        Granary_Week_Array[0] = true; Granary_Week_Array[1] = true; Granary_Week_Array[2] = true; Granary_Week_Array[3] = true; Granary_Week_Array[4] = true; Granary_Week_Array[5] = true; Granary_Week_Array[6] = true;
        SkiLodge_Week_Array[0] = true; SkiLodge_Week_Array[1] = true; SkiLodge_Week_Array[2] = true; SkiLodge_Week_Array[3] = true; SkiLodge_Week_Array[4] = true; SkiLodge_Week_Array[5] = true; SkiLodge_Week_Array[6] = true;
        // Only index 6 is false. Together with its 10 to 18 hours, this is one of the shortest
        // schedules here.
        VineyardStore_Week_Array[0] = true; VineyardStore_Week_Array[1] = true; VineyardStore_Week_Array[2] = true; VineyardStore_Week_Array[3] = true; VineyardStore_Week_Array[4] = true; VineyardStore_Week_Array[5] = true; VineyardStore_Week_Array[6] = false;
        AuctionBuilding_Week_Array[0] = true; AuctionBuilding_Week_Array[1] = true; AuctionBuilding_Week_Array[2] = true; AuctionBuilding_Week_Array[3] = true; AuctionBuilding_Week_Array[4] = true; AuctionBuilding_Week_Array[5] = true; AuctionBuilding_Week_Array[6] = true;
        Ship_Week_Array[0] = true; Ship_Week_Array[1] = true; Ship_Week_Array[2] = true; Ship_Week_Array[3] = true; Ship_Week_Array[4] = true; Ship_Week_Array[5] = true; Ship_Week_Array[6] = true;
        // This is the last weekday array. The hourly loop that follows does not read any weekday
        // array, so the weekday and hourly data stay independent and are combined only where they
        // are looked up.
        TaiyakiStand_Week_Array[0] = true; TaiyakiStand_Week_Array[1] = true; TaiyakiStand_Week_Array[2] = true; TaiyakiStand_Week_Array[3] = true; TaiyakiStand_Week_Array[4] = true; TaiyakiStand_Week_Array[5] = true; TaiyakiStand_Week_Array[6] = true;

        //---------------------------------------------------------------------- Daily Store Hours. ----------------------------------------------------------------------
        //This is a for loop. It goes through all 24 hours of the day. Checks at index 0 (for loops start at 0), if that integer 0 is between, or exactly the same as OpeningTime int and not less then ClosingTime int, sets the bool to true or false.
        for (int i = 0; i < 24; i++)
        {
            // Each line checks the half-open range opening ≤ i < closing. When i is 5, the
            // cottage's 5 >= 6 fails, so the flag is false. When i is 6, 6 >= 6 and 6 < 22 both
            // hold, so it is true. Each branch writes a value, so every index is overwritten and
            // nothing from an earlier run or from the inspector remains. The loop writes indexes 0
            // to 23, so each hourly array must hold at least 24 entries.
            if (i >= WaterwheelCottage_OpeningTime && i < WaterwheelCottage_ClosingTime) { WaterwheelCottage_Hours_Array[i] = true; } else { WaterwheelCottage_Hours_Array[i] = false; }
            if (i >= WaterwheelCottageRoom1_OpeningTime && i < WaterwheelCottageRoom1_ClosingTime) { WaterwheelCottageRoom1_Hours_Array[i] = true; } else { WaterwheelCottageRoom1_Hours_Array[i] = false; }
            if (i >= WaterwheelCottageRoom2_OpeningTime && i < WaterwheelCottageRoom2_ClosingTime) { WaterwheelCottageRoom2_Hours_Array[i] = true; } else { WaterwheelCottageRoom2_Hours_Array[i] = false; }
            if (i >= JapaneseHouse_OpeningTime && i < JapaneseHouse_ClosingTime) { JapaneseHouse_Hours_Array[i] = true; } else { JapaneseHouse_Hours_Array[i] = false; }
            if (i >= SnowLodge_OpeningTime && i < SnowLodge_ClosingTime) { SnowLodge_Hours_Array[i] = true; } else { SnowLodge_Hours_Array[i] = false; }
            if (i >= SunflowerHouse_OpeningTime && i < SunflowerHouse_ClosingTime) { SunflowerHouse_Hours_Array[i] = true; } else { SunflowerHouse_Hours_Array[i] = false; }
            if (i >= WizardWindmill_OpeningTime && i < WizardWindmill_ClosingTime) { WizardWindmill_Hours_Array[i] = true; } else { WizardWindmill_Hours_Array[i] = false; }
            // With the 0 to 24 pair both tests hold for every i, so all 24 flags are true.
            if (i >= WizardWindmillFloor2_OpeningTime && i < WizardWindmillFloor2_ClosingTime) { WizardWindmillFloor2_Hours_Array[i] = true; } else { WizardWindmillFloor2_Hours_Array[i] = false; }
            if (i >= Mansion_OpeningTime && i < Mansion_ClosingTime) { Mansion_Hours_Array[i] = true; } else { Mansion_Hours_Array[i] = false; }
            if (i >= MansionDeck_OpeningTime && i < MansionDeck_ClosingTime) { MansionDeck_Hours_Array[i] = true; } else { MansionDeck_Hours_Array[i] = false; }
            if (i >= KappaHouse_OpeningTime && i < KappaHouse_ClosingTime) { KappaHouse_Hours_Array[i] = true; } else { KappaHouse_Hours_Array[i] = false; }
            if (i >= GeneralStore_OpeningTime && i < GeneralStore_ClosingTime) { GeneralStore_Hours_Array[i] = true; } else { GeneralStore_Hours_Array[i] = false; }
            if (i >= GardeningShop_OpeningTime && i < GardeningShop_ClosingTime) { GardeningShop_Hours_Array[i] = true; } else { GardeningShop_Hours_Array[i] = false; }
            if (i >= GardeningShop2_OpeningTime && i < GardeningShop2_ClosingTime) { GardeningShop2_Hours_Array[i] = true; } else { GardeningShop2_Hours_Array[i] = false; }
            if (i >= GardenShopSecondFloor_OpeningTime && i < GardenShopSecondFloor_ClosingTime) { GardenShopSecondFloor_Hours_Array[i] = true; } else { GardenShopSecondFloor_Hours_Array[i] = false; }
            if (i >= GardenShopSecondFloor2_OpeningTime && i < GardenShopSecondFloor2_ClosingTime) { GardenShopSecondFloor2_Hours_Array[i] = true; } else { GardenShopSecondFloor2_Hours_Array[i] = false; }
            // Opening 8 and closing 20 make indexes 8 through 19 true. The weekday array
            // separately closes indexes 5 and 6, so on those days the hourly flags do not matter.
            if (i >= CarpentersShop_OpeningTime && i < CarpentersShop_ClosingTime) { CarpentersShop_Hours_Array[i] = true; } else { CarpentersShop_Hours_Array[i] = false; }
            if (i >= CommunityCenter_OpeningTime && i < CommunityCenter_ClosingTime) { CommunityCenter_Hours_Array[i] = true; } else { CommunityCenter_Hours_Array[i] = false; }
            if (i >= Clinic_OpeningTime && i < Clinic_ClosingTime) { Clinic_Hours_Array[i] = true; } else { Clinic_Hours_Array[i] = false; }
            if (i >= Library_OpeningTime && i < Library_ClosingTime) { Library_Hours_Array[i] = true; } else { Library_Hours_Array[i] = false; }
            if (i >= Bakery_OpeningTime && i < Bakery_ClosingTime) { Bakery_Hours_Array[i] = true; } else { Bakery_Hours_Array[i] = false; }
            if (i >= AnimalStore_OpeningTime && i < AnimalStore_ClosingTime) { AnimalStore_Hours_Array[i] = true; } else { AnimalStore_Hours_Array[i] = false; }
            if (i >= FishMarket_OpeningTime && i < FishMarket_ClosingTime) { FishMarket_Hours_Array[i] = true; } else { FishMarket_Hours_Array[i] = false; }
            if (i >= FishingStore_OpeningTime && i < FishingStore_ClosingTime) { FishingStore_Hours_Array[i] = true; } else { FishingStore_Hours_Array[i] = false; }
            if (i >= JapaneseRestaurant_OpeningTime && i < JapaneseRestaurant_ClosingTime) { JapaneseRestaurant_Hours_Array[i] = true; } else { JapaneseRestaurant_Hours_Array[i] = false; }
            // With opening 11 and closing 24, i from 11 to 23 gives true and i from 0 to 10 gives
            // false.
            if (i >= SimonsRestaurant_OpeningTime && i < SimonsRestaurant_ClosingTime) { SimonsRestaurant_Hours_Array[i] = true; } else { SimonsRestaurant_Hours_Array[i] = false; }
            if (i >= BarHotel_OpeningTime && i < BarHotel_ClosingTime) { BarHotel_Hours_Array[i] = true; } else { BarHotel_Hours_Array[i] = false; }
            if (i >= BarHotelSecondFloor_OpeningTime && i < BarHotelSecondFloor_ClosingTime) { BarHotelSecondFloor_Hours_Array[i] = true; } else { BarHotelSecondFloor_Hours_Array[i] = false; }
            if (i >= Arcade_OpeningTime && i < Arcade_ClosingTime) { Arcade_Hours_Array[i] = true; } else { Arcade_Hours_Array[i] = false; }
            if (i >= Racetrack_OpeningTime && i < Racetrack_ClosingTime) { Racetrack_Hours_Array[i] = true; } else { Racetrack_Hours_Array[i] = false; }
            if (i >= Church_OpeningTime && i < Church_ClosingTime) { Church_Hours_Array[i] = true; } else { Church_Hours_Array[i] = false; }
            if (i >= Granary_OpeningTime && i < Granary_ClosingTime) { Granary_Hours_Array[i] = true; } else { Granary_Hours_Array[i] = false; }
            if (i >= SkiLodge_OpeningTime && i < SkiLodge_ClosingTime) { SkiLodge_Hours_Array[i] = true; } else { SkiLodge_Hours_Array[i] = false; }
            if (i >= VineyardStore_OpeningTime && i < VineyardStore_ClosingTime) { VineyardStore_Hours_Array[i] = true; } else { VineyardStore_Hours_Array[i] = false; }
            if (i >= AuctionBuilding_OpeningTime && i < AuctionBuilding_ClosingTime) { AuctionBuilding_Hours_Array[i] = true; } else { AuctionBuilding_Hours_Array[i] = false; }
            if (i >= Ship_OpeningTime && i < Ship_ClosingTime) { Ship_Hours_Array[i] = true; } else { Ship_Hours_Array[i] = false; }
            // This is the last building. After the loop finishes, every hourly array agrees with
            // its current opening and closing hours. Editing a pair later has no effect on its
            // array until SetBuildingHours runs again.
            if (i >= TaiyakiStand_OpeningTime && i < TaiyakiStand_ClosingTime) { TaiyakiStand_Hours_Array[i] = true; } else { TaiyakiStand_Hours_Array[i] = false; }
        }
        //With this done, this is how the game keeps track of store hours. When you walk into a building, the game looks up what time it is in military time, so 24 hours, then checks with the weeks day if the building is open on that day and time.
        //Afterwards, when you try to pick up items or talk to characters, it checks if you walked in during that time so the store/location is open.
    }

    /// <summary>
    /// Read-only access to the private heart level field, with no setter here. It returns the field
    /// as it is, with no rounding or clamping, and its starting value is 0.
    /// </summary>
    public float Return_requiredHeartLevelToEnterBedroom()
    {
        // Returns the stored float directly, so callers can compare it with a heart level without
        // converting.
        return requiredHeartLevelToEnterBedroom;
    }
}
