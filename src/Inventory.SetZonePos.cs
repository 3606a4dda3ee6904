/*
 * Moves the player and any pets into the zone numbered by currentZoneNumber, at an entry point
 * picked by playerPositionVariation, then recenters the A* grid graph on that spot. First it
 * returns a pet held by the spider boss, clears leftover auction objects when the destination is
 * zone 210, and resets every in-range and inside-building flag. An else-if chain on the zone
 * number activates that zone's object, stores it in Current_ZoneReference and usually records a
 * zone name. Inside each branch, tests on the variation pick a literal or stored Vector3, then
 * move the motor and pets there and may show popups, play audio or set flags. The chosen point
 * also decides the grid center.
 */
using System;
using KinematicCharacterController;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// playerPositionVariation is read per zone, so the same number means a different entrance in
    /// each zone; 0 is usually the main entrance. The one exception is 999999, which is tested
    /// before the zone number and overrides it. A variation that the chosen zone does not list
    /// still activates the zone in most branches but leaves the player and pets where they are. The
    /// point then stays at the default (128, 0, 30).
    /// </summary>
    public void SetZonePos(int playerPositionVariation)
	{
		// Runs only when the spider boss flag is set and petsReference has at least one child, so
		// an empty pet holder skips this block even while the flag is on. The flag then stays set
		// until a later call finds a child.
		if (SpiderBoss_GrabbedPet && petsReference.transform.childCount > 0)
		{
			// Only the first child under petsReference is handled. It is reached through its
			// CreatureStats component, which resolves back to the same GameObject.
			GameObject gameObject = petsReference.transform.GetChild(0).GetComponent<CreatureStats>().gameObject;
			// The pet lands at the position of this component's parent transform plus a random
			// offset of up to 0.2 on x and z, with y unchanged. Float Random.Range includes both
			// ends. For example, a parent at (10, 0, 5) gives x in 9.8 to 10.2 and z in 4.8 to
			// 5.2. The offset keeps the pet from sitting exactly on that point.
			gameObject.transform.position = base.transform.parent.transform.position + new Vector3(Random.Range(-0.2f, 0.2f), 0f, Random.Range(-0.2f, 0.2f));
			// The pet is re-enabled after it has been placed, so it becomes visible at the new
			// spot rather than at its old position.
			gameObject.SetActive(true);
			// Clearing the flag makes the return happen once. A later zone change will not
			// teleport the pet again unless something sets the flag anew.
			SpiderBoss_GrabbedPet = false;
		}
		Vector3 vector;
		// The try covers only the auction cleanup. Any exception raised there is logged and
		// swallowed, so the flag resets, zone activation and positioning below still run.
		try
		{
			// This reads currentZoneNumber before any branch uses it, so the cleanup fires
			// whenever the zone being entered is 210, the same number the shop branch below
			// handles. Other destinations skip it.
			if (currentZoneNumber == 210)
			{
				// Only the first child of the auctioned-items holder is removed, so a holder with
				// two children keeps one after this call.
				if (referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount > 0)
				{
					// Object.Destroy is deferred to the end of the frame, so the destroyed child
					// still counts in childCount for the rest of this frame.
					UnityEngine.Object.Destroy(referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
				}
				// The livestock holder gets the same one-child cleanup. An empty holder is skipped
				// by the count check, so the cleanup never calls GetChild(0) on it.
				if (referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.childCount > 0)
				{
					// This removes a single object per call, the same as the items holder.
					UnityEngine.Object.Destroy(referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject);
				}
			}
		}
		catch (Exception ex)
		{
			// Only the exception message is logged. Because this is a Debug.Log and not an error
			// log, a failure here shows as an ordinary log line and the transition carries on.
			Debug.Log("An error occurred: " + ex.Message);
		}
		// A new zone starts with the player out of range of every container. Each flag is cleared
		// together with its on-screen prompt so the flag and the visible GUI agree until a trigger
		// in the new zone sets them again.
		inRangeOfShippingBin = false;
		// The shipping bin prompt is hidden at the same moment its flag drops. If only the flag
		// were cleared, the prompt would stay on screen in the new zone.
		InRangeOfShippingBinGUIRef.SetActive(value: false);
		// The fridge flag and its GUI object are reset as a pair, in the same way as the shipping
		// bin.
		inRangeOfFridge = false;
		InRangeOfFridgeGUIRef.SetActive(value: false);
		// The storage bin flag and its prompt are reset as a pair, like the two above.
		inRangeOfStorageBin = false;
		InRangeOfStorageBinGUIRef.SetActive(value: false);
		// Only the flag is cleared for the general store bin. No GUI object for it is touched in
		// this method.
		inRangeOfShippingBin_GeneralStore = false;
		// Disabling the auction component stops Unity from calling its Update. The only place this
		// method turns it back on is zone 210 with variation 280, so the auction runs only after
		// entering through that entrance.
		referenceToAuctionLogic.enabled = false;
		// The arcade, auction and restaurant flags all start false on every transition. In zone
		// 210, variations 220 to 225 set the arcade flag again, 280 sets the auction flag, and 195
		// to 200 set the restaurant flag. Every other entrance leaves all three false.
		InsideTheArcade = false;
		InsideTheAuction = false;
		InsideSimonsRestaurant = false;
		// This is the fallback point for when no branch assigns one, such as an unlisted variation
		// or an unhandled zone. Its x of 128 is below 256, so the grid center is then set to x
		// 128.
		vector = new Vector3(128f, 0f, 30f);
		// This test comes before the zone chain, so 999999 overrides currentZoneNumber completely.
		// No zone branch runs and no zone name is recorded for this call.
		if (playerPositionVariation == 999999)
		{
			// The zone to enter comes from BonusRoomEntryZoneNumber, not currentZoneNumber. The
			// object at that index is activated and stored as the current zone.
			ZoneReferences[BonusRoomEntryZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[BonusRoomEntryZoneNumber];
			// This is the same stored return point that variation 1 uses in the cave level ranges.
			// Whatever position was saved there when the bonus room was entered is reused here.
			Vector3 vector2 = BonusRoomEntryPlayerPosition;
			// Positioning goes through KinematicCharacterMotor.SetPosition, the motor's own
			// teleport call, rather than writing the transform. The motor drives the transform
			// from its own state.
			playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector2);
			// Pets receive exactly the same point as the player. Any spreading of pets around that
			// point is left to SetAllPetsPosition.
			SetAllPetsPosition(vector2);
			// The point is copied into vector so the grid update at the end can use it.
			vector = vector2;
		}
		else if (currentZoneNumber == 0)
		{
			// The farm is the only zone branch that also enables OnFarmButNotOnTitleScreen after
			// positioning. It is also one of the branches that indexes ZoneReferences with a
			// literal instead of currentZoneNumber.
			SetCheckedSinceLastSaveForZoneName("Farm");
			// Because this branch runs only when currentZoneNumber is 0, indexing with the literal
			// 0 gives the same element as indexing with the field would.
			ZoneReferences[0].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[0];
			// The farm entrances are separate if statements, not an else-if chain. Each compares
			// the variation to a different constant, so at most one of them fires.
			if (playerPositionVariation == 0)
			{
				// Both arms of the house tier test place the player at (78.05, 10.75, 35.93), so
				// PlayerHouseTierLevel does not change the result of this entrance.
				if (PlayerHouseTierLevel == 3)
				{
					Vector3 vector3 = new Vector3(78.05f, 10.75f, 35.93f);
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector3);
					SetAllPetsPosition(vector3);
					vector = vector3;
				}
				else
				{
					Vector3 vector4 = new Vector3(78.05f, 10.75f, 35.93f);
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector4);
					SetAllPetsPosition(vector4);
					vector = vector4;
				}
			}
			if (playerPositionVariation == 1)
			{
				// Variations 1 to 6 use stored V3Location fields, one per farm exit, instead of
				// literal coordinates. Moving a door in the scene only requires updating the
				// matching field.
				Vector3 v_InFarmNearBeachExit = V3Location_InFarmNearBeachExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearBeachExit);
				SetAllPetsPosition(v_InFarmNearBeachExit);
				vector = v_InFarmNearBeachExit;
			}
			if (playerPositionVariation == 2)
			{
				// This is the forest exit point, read from its own field like the other stored
				// farm exits.
				Vector3 v_InFarmNearForestExit = V3Location_InFarmNearForestExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearForestExit);
				SetAllPetsPosition(v_InFarmNearForestExit);
				vector = v_InFarmNearForestExit;
			}
			if (playerPositionVariation == 3)
			{
				// This is the town exit point, also read from a stored field.
				Vector3 v_InFarmNearTownExit = V3Location_InFarmNearTownExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearTownExit);
				SetAllPetsPosition(v_InFarmNearTownExit);
				vector = v_InFarmNearTownExit;
			}
			if (playerPositionVariation == 4)
			{
				// This is the mines exit point, also read from a stored field.
				Vector3 v_InFarmNearMinesExit = V3Location_InFarmNearMinesExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearMinesExit);
				SetAllPetsPosition(v_InFarmNearMinesExit);
				vector = v_InFarmNearMinesExit;
			}
			if (playerPositionVariation == 5)
			{
				// This is the barn exit point. It is stored separately from the coop point that
				// variation 11 uses.
				Vector3 v_InFarmNearBarnExit = V3Location_InFarmNearBarnExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearBarnExit);
				SetAllPetsPosition(v_InFarmNearBarnExit);
				vector = v_InFarmNearBarnExit;
			}
			if (playerPositionVariation == 6)
			{
				// This is the greenhouse exit point, also read from a stored field.
				Vector3 v_InFarmNearGreenhouseExit = V3Location_InFarmNearGreenhouseExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarmNearGreenhouseExit);
				SetAllPetsPosition(v_InFarmNearGreenhouseExit);
				vector = v_InFarmNearGreenhouseExit;
			}
			if (playerPositionVariation == 7)
			{
				// Variation 7 uses Path_FarmZone_ToJunction. Variations 20 and 200 read the same
				// field, so all three land on the same spot.
				Vector3 path_FarmZone_ToJunction = Path_FarmZone_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_FarmZone_ToJunction);
				SetAllPetsPosition(path_FarmZone_ToJunction);
				vector = path_FarmZone_ToJunction;
			}
			if (playerPositionVariation == 8)
			{
				// Variation 8 is a literal point at (25.32, 10, 92.8). Its x is below 256, so the
				// grid center becomes 128.
				Vector3 vector5 = new Vector3(25.32f, 10f, 92.8f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector5);
				SetAllPetsPosition(vector5);
				vector = vector5;
			}
			if (playerPositionVariation == 10)
			{
				// Variation 10 reads V3Location_InCliff_ToFarm, a field named for the cliff side
				// but used here as a point inside the farm zone.
				Vector3 v_InCliff_ToFarm = V3Location_InCliff_ToFarm;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InCliff_ToFarm);
				SetAllPetsPosition(v_InCliff_ToFarm);
				vector = v_InCliff_ToFarm;
			}
			if (playerPositionVariation == 11)
			{
				// Variation 11 reads the coop exit field. It is the last of the stored door points
				// in this branch.
				Vector3 v4 = V3Location_InFarmNearCoopExit;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v4);
				SetAllPetsPosition(v4);
				vector = v4;
			}
			if (playerPositionVariation == 20)
			{
				// This is the same point as variations 7 and 200.
				Vector3 v2 = Path_FarmZone_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v2);
				SetAllPetsPosition(v2);
				vector = v2;
			}
			if (playerPositionVariation == 50)
			{
				// Variations 50 and 60 share y 10 and z 34.73 and differ only in x, 57.88 against
				// 48. They are two points along one line on the farm.
				Vector3 vector6 = new Vector3(57.88f, 10f, 34.73f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector6);
				SetAllPetsPosition(vector6);
				vector = vector6;
			}
			if (playerPositionVariation == 60)
			{
				// This sits 9.88 units in x from the variation 50 point.
				Vector3 vector7 = new Vector3(48f, 10f, 34.73f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector7);
				SetAllPetsPosition(vector7);
				vector = vector7;
			}
			if (playerPositionVariation == 110)
			{
				// Variation 110 reads a second forest exit field, separate from the one that
				// variation 2 uses.
				Vector3 v_InFarm_ToForest2 = V3Location_InFarm_ToForest2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InFarm_ToForest2);
				SetAllPetsPosition(v_InFarm_ToForest2);
				vector = v_InFarm_ToForest2;
			}
			if (playerPositionVariation == 120)
			{
				// Variation 120 is a literal point at (78, 10, 18.74), with the same x as the
				// variation 0 point.
				Vector3 vector8 = new Vector3(78f, 10f, 18.74f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector8);
				SetAllPetsPosition(vector8);
				vector = vector8;
			}
			if (playerPositionVariation == 200)
			{
				// This is the third variation that maps to Path_FarmZone_ToJunction.
				Vector3 v3 = Path_FarmZone_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v3);
				SetAllPetsPosition(v3);
				vector = v3;
			}
			if (playerPositionVariation == 201)
			{
				// The z coordinate is built from 12 plus this offset. With 6 it gives (68.35, 10,
				// 18), so changing the offset moves only z.
				float num = 6f;
				// With num at 6 this is 12 + 6 = 18 on z. x and y are fixed.
				Vector3 vector9 = new Vector3(68.35f, 10f, 12f + num);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector9);
				SetAllPetsPosition(vector9);
				vector = vector9;
			}
			if (playerPositionVariation == 2000)
			{
				// Variations 2000 and 2001 place the player outside two bedroom doors, using
				// stored door fields instead of literals.
				Vector3 path_NearDoor_Outside_GumaBedroom = Path_NearDoor_Outside_GumaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_GumaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_GumaBedroom);
				vector = path_NearDoor_Outside_GumaBedroom;
			}
			if (playerPositionVariation == 2001)
			{
				// This is the second bedroom door point on the farm.
				Vector3 path_NearDoor_Outside_MungerBedroom = Path_NearDoor_Outside_MungerBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MungerBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MungerBedroom);
				vector = path_NearDoor_Outside_MungerBedroom;
			}
			// This runs for every farm entry, including an unlisted variation, because it sits
			// after the variation tests rather than inside one.
			OnFarmButNotOnTitleScreen.SetActive(value: true);
		}
		else if (currentZoneNumber == 301)
		{
			// Zone 301 records no zone name for the save check. It handles only variations 0 and
			// 10, as one if/else-if pair.
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// The y of 50 here is high compared with most outdoor zones, which place the
				// player near 0 or 10.
				Vector3 vector10 = new Vector3(13f, 50f, 18f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector10);
				SetAllPetsPosition(vector10);
				vector = vector10;
			}
			else if (playerPositionVariation == 10)
			{
				// This is the other end of zone 301, at (114, 50, 97).
				Vector3 vector11 = new Vector3(114f, 50f, 97f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector11);
				SetAllPetsPosition(vector11);
				vector = vector11;
			}
		}
		else if (currentZoneNumber == 5)
		{
			// The junction records its zone name before activation, like most outdoor zones.
			SetCheckedSinceLastSaveForZoneName("Junction");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			// Variation 0 is a lone if. A separate else-if chain starts at 5, and a third chain
			// starts at 130. If two chains ever matched one value, both SetPosition calls would
			// run and the later chain would decide the final position and vector. Keep the values
			// unique across all three.
			if (playerPositionVariation == 0)
			{
				Vector3 path_JunctionZone_ToFarm = Path_JunctionZone_ToFarm;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToFarm);
				SetAllPetsPosition(path_JunctionZone_ToFarm);
				vector = path_JunctionZone_ToFarm;
			}
			if (playerPositionVariation == 5)
			{
				// Variation 5 enters from the top path, a different point from variation 0
				// although both lead from the farm.
				Vector3 v12 = Path_JunctionZone_ToFarm_FromTopPath;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v12);
				SetAllPetsPosition(v12);
				vector = v12;
			}
			else if (playerPositionVariation == 10)
			{
				// This is the entrance from the neighbouring farm.
				Vector3 path_JunctionZone_ToOtherFarm = Path_JunctionZone_ToOtherFarm;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToOtherFarm);
				SetAllPetsPosition(path_JunctionZone_ToOtherFarm);
				vector = path_JunctionZone_ToOtherFarm;
			}
			else if (playerPositionVariation == 15)
			{
				// This is the entrance from the beach.
				Vector3 path_JunctionZone_ToBeach = Path_JunctionZone_ToBeach;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToBeach);
				SetAllPetsPosition(path_JunctionZone_ToBeach);
				vector = path_JunctionZone_ToBeach;
			}
			else if (playerPositionVariation == 18)
			{
				// This is the entrance from town.
				Vector3 path_JunctionZone_ToTown = Path_JunctionZone_ToTown;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToTown);
				SetAllPetsPosition(path_JunctionZone_ToTown);
				vector = path_JunctionZone_ToTown;
			}
			else if (playerPositionVariation == 19)
			{
				// This is the entrance from the forest.
				Vector3 path_JunctionZone_ToForest = Path_JunctionZone_ToForest;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToForest);
				SetAllPetsPosition(path_JunctionZone_ToForest);
				vector = path_JunctionZone_ToForest;
			}
			else if (playerPositionVariation == 50)
			{
				// This is the entrance from the orchard.
				Vector3 path_JunctionZone_ToOrchard = Path_JunctionZone_ToOrchard;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToOrchard);
				SetAllPetsPosition(path_JunctionZone_ToOrchard);
				vector = path_JunctionZone_ToOrchard;
			}
			else if (playerPositionVariation == 90)
			{
				// Variations 90 to 105 are building doorways in the junction. Each reads its own
				// stored path field.
				Vector3 path_JunctionZone_ToClinic = Path_JunctionZone_ToClinic;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToClinic);
				SetAllPetsPosition(path_JunctionZone_ToClinic);
				vector = path_JunctionZone_ToClinic;
			}
			else if (playerPositionVariation == 100)
			{
				// This is the general store doorway.
				Vector3 path_JunctionZone_ToGeneralStore = Path_JunctionZone_ToGeneralStore;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGeneralStore);
				SetAllPetsPosition(path_JunctionZone_ToGeneralStore);
				vector = path_JunctionZone_ToGeneralStore;
			}
			else if (playerPositionVariation == 101)
			{
				// This is the cottage doorway.
				Vector3 path_JunctionZone_ToNPCWaterwheelCottage = Path_JunctionZone_ToNPCWaterwheelCottage;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToNPCWaterwheelCottage);
				SetAllPetsPosition(path_JunctionZone_ToNPCWaterwheelCottage);
				vector = path_JunctionZone_ToNPCWaterwheelCottage;
			}
			else if (playerPositionVariation == 102)
			{
				// This is the gardening shop doorway.
				Vector3 path_JunctionZone_ToGardeningShop = Path_JunctionZone_ToGardeningShop;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGardeningShop);
				SetAllPetsPosition(path_JunctionZone_ToGardeningShop);
				vector = path_JunctionZone_ToGardeningShop;
			}
			else if (playerPositionVariation == 103)
			{
				// Variation 103 reads the level-two greenhouse path field.
				Vector3 path_JunctionZone_ToGreenHouseLV = Path_JunctionZone_ToGreenHouseLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGreenHouseLV);
				SetAllPetsPosition(path_JunctionZone_ToGreenHouseLV);
				vector = path_JunctionZone_ToGreenHouseLV;
			}
			else if (playerPositionVariation == 104)
			{
				// This is the doorway of the Japanese-style house.
				Vector3 path_JunctionZone_ToJapaneseHouse = Path_JunctionZone_ToJapaneseHouse;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToJapaneseHouse);
				SetAllPetsPosition(path_JunctionZone_ToJapaneseHouse);
				vector = path_JunctionZone_ToJapaneseHouse;
			}
			else if (playerPositionVariation == 105)
			{
				// This is the auction house doorway.
				Vector3 path_JunctionZone_ToAuctionHouse = Path_JunctionZone_ToAuctionHouse;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToAuctionHouse);
				SetAllPetsPosition(path_JunctionZone_ToAuctionHouse);
				vector = path_JunctionZone_ToAuctionHouse;
			}
			if (playerPositionVariation == 130)
			{
				// Variation 130 starts the third chain, with the bakery entrance.
				Vector3 v5 = Path_JunctionZone_ToBakery;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v5);
				SetAllPetsPosition(v5);
				vector = v5;
			}
			else if (playerPositionVariation == 150)
			{
				// Variation 150 reads Path_JunctionZone_ToGranaryLV2, the same field as variation
				// 701, so both land on the same spot.
				Vector3 path_JunctionZone_ToGranaryLV = Path_JunctionZone_ToGranaryLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGranaryLV);
				SetAllPetsPosition(path_JunctionZone_ToGranaryLV);
				vector = path_JunctionZone_ToGranaryLV;
			}
			else if (playerPositionVariation == 500)
			{
				// This is the old mines entrance.
				Vector3 path_JunctionZone_ToOldMines = Path_JunctionZone_ToOldMines;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToOldMines);
				SetAllPetsPosition(path_JunctionZone_ToOldMines);
				vector = path_JunctionZone_ToOldMines;
			}
			else if (playerPositionVariation == 700)
			{
				// Variation 700 uses the ground-level granary field. Variations 150 and 701 use
				// the level-two field.
				Vector3 path_JunctionZone_ToGranary = Path_JunctionZone_ToGranary;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGranary);
				SetAllPetsPosition(path_JunctionZone_ToGranary);
				vector = path_JunctionZone_ToGranary;
			}
			else if (playerPositionVariation == 701)
			{
				// This is the same field as variation 150.
				Vector3 path_JunctionZone_ToGranaryLV2 = Path_JunctionZone_ToGranaryLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_JunctionZone_ToGranaryLV2);
				SetAllPetsPosition(path_JunctionZone_ToGranaryLV2);
				vector = path_JunctionZone_ToGranaryLV2;
			}
			else if (playerPositionVariation == 1000)
			{
				// This literal point has x 248.7, below 256, so the grid center x is 128 rather
				// than 248.7.
				Vector3 vector13 = new Vector3(248.7f, 0f, 33f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector13);
				SetAllPetsPosition(vector13);
				vector = vector13;
				// The special fade from black is called only for this entrance, after the player
				// is placed, so the screen clears with the player already at the new spot.
				FADESCREEN_FROM_BLACK_SPECIAL();
			}
		}
		else if (currentZoneNumber == 10)
		{
			// The town zone mixes stored path fields (0, 50, 110, 210) with literal points for its
			// other entrances.
			SetCheckedSinceLastSaveForZoneName("Town");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance from the junction.
				Vector3 path_TownZone_ToJunction = Path_TownZone_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_TownZone_ToJunction);
				SetAllPetsPosition(path_TownZone_ToJunction);
				vector = path_TownZone_ToJunction;
			}
			if (playerPositionVariation == 5)
			{
				// This point is at x 251, just below the 256 threshold, so the grid center still
				// goes to 128.
				Vector3 vector14 = new Vector3(251f, 0f, 3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector14);
				SetAllPetsPosition(vector14);
				vector = vector14;
			}
			if (playerPositionVariation == 10)
			{
				// This is a literal point at (222, 0, 9.93).
				Vector3 vector15 = new Vector3(222f, 0f, 9.93f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector15);
				SetAllPetsPosition(vector15);
				vector = vector15;
			}
			if (playerPositionVariation == 20)
			{
				// This is a literal point near the low-x end of town, at (40.71, 0, 39.52).
				Vector3 vector16 = new Vector3(40.71f, 0f, 39.52f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector16);
				SetAllPetsPosition(vector16);
				vector = vector16;
			}
			if (playerPositionVariation == 50)
			{
				// This is the community center doorway, read from a stored field.
				Vector3 path_TownZone_ToCommunityCenter = Path_TownZone_ToCommunityCenter;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_TownZone_ToCommunityCenter);
				SetAllPetsPosition(path_TownZone_ToCommunityCenter);
				vector = path_TownZone_ToCommunityCenter;
			}
			if (playerPositionVariation == 51)
			{
				// Variation 51 sits at y 18.375, above the ground level of 0 used by most town
				// entrances.
				Vector3 vector17 = new Vector3(186.38f, 18.375f, 64.28f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector17);
				SetAllPetsPosition(vector17);
				vector = vector17;
			}
			if (playerPositionVariation == 110)
			{
				// This is the library doorway, read from a stored field.
				Vector3 path_TownZone_ToLibrary = Path_TownZone_ToLibrary;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_TownZone_ToLibrary);
				SetAllPetsPosition(path_TownZone_ToLibrary);
				vector = path_TownZone_ToLibrary;
			}
			if (playerPositionVariation == 120)
			{
				// This is a literal point at y 7.
				Vector3 vector18 = new Vector3(234.42f, 7f, 43.92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector18);
				SetAllPetsPosition(vector18);
				vector = vector18;
			}
			if (playerPositionVariation == 200)
			{
				// This is a literal point at (132.7, 8.74, 42.2).
				Vector3 vector19 = new Vector3(132.7f, 8.74f, 42.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector19);
				SetAllPetsPosition(vector19);
				vector = vector19;
			}
			if (playerPositionVariation == 210)
			{
				// This is the arcade doorway, read from a stored field.
				Vector3 path_TownZone_ToArcade = Path_TownZone_ToArcade;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_TownZone_ToArcade);
				SetAllPetsPosition(path_TownZone_ToArcade);
				vector = path_TownZone_ToArcade;
			}
			if (playerPositionVariation == 220)
			{
				// This is a literal point at (157.55, 5, 54.08).
				Vector3 vector20 = new Vector3(157.55f, 5f, 54.08f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector20);
				SetAllPetsPosition(vector20);
				vector = vector20;
			}
			if (playerPositionVariation == 300)
			{
				// With x 320.1, which is 256 or more, the grid center moves to x 320.1 instead of
				// 128.
				Vector3 vector21 = new Vector3(320.1f, 0f, 30.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector21);
				SetAllPetsPosition(vector21);
				vector = vector21;
			}
			if (playerPositionVariation == 301)
			{
				// Variation 301 is almost the same spot as 300 but raised to y 3.031. The grid
				// center follows its x of 320.993.
				Vector3 vector22 = new Vector3(320.993f, 3.031f, 30.663f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector22);
				SetAllPetsPosition(vector22);
				vector = vector22;
			}
			if (playerPositionVariation == 310)
			{
				// x 262.11 is also past the threshold, so the grid is centered on it.
				Vector3 vector23 = new Vector3(262.11f, 0f, 31.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector23);
				SetAllPetsPosition(vector23);
				vector = vector23;
			}
		}
		else if (currentZoneNumber == 11)
		{
			// The second town zone has two entrances.
			SetCheckedSinceLastSaveForZoneName("Town2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (15.36, 0, 5.92).
				Vector3 vector24 = new Vector3(15.36f, 0f, 5.92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector24);
				SetAllPetsPosition(vector24);
				vector = vector24;
			}
			if (playerPositionVariation == 10)
			{
				// This is the entrance at (39.82, 0, 20.75).
				Vector3 vector25 = new Vector3(39.82f, 0f, 20.75f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector25);
				SetAllPetsPosition(vector25);
				vector = vector25;
			}
		}
		else if (currentZoneNumber == 13)
		{
			// This zone handles only variation 0. Any other value leaves the player in place.
			SetCheckedSinceLastSaveForZoneName("Town4");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is a single literal entrance at (122.3, 32, 51.5).
				Vector3 vector26 = new Vector3(122.3f, 32f, 51.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector26);
				SetAllPetsPosition(vector26);
				vector = vector26;
			}
		}
		else if (currentZoneNumber == 15)
		{
			// The beach entrances all use literal points with y between 42 and 65.
			SetCheckedSinceLastSaveForZoneName("Beach");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the main beach entrance at (78, 50, 60.37).
				Vector3 vector27 = new Vector3(78f, 50f, 60.37f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector27);
				SetAllPetsPosition(vector27);
				vector = vector27;
			}
			if (playerPositionVariation == 50)
			{
				// This is a literal point at (105.82, 42.06, 56.41).
				Vector3 vector28 = new Vector3(105.82f, 42.06f, 56.41f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector28);
				SetAllPetsPosition(vector28);
				vector = vector28;
			}
			if (playerPositionVariation == 100)
			{
				// Variations 100 and 401 use identical coordinates, (94.45, 51.4, 40.09).
				Vector3 vector29 = new Vector3(94.45f, 51.4f, 40.09f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector29);
				SetAllPetsPosition(vector29);
				vector = vector29;
			}
			if (playerPositionVariation == 200)
			{
				// This point is close to variation 600, which differs only in x and z.
				Vector3 vector30 = new Vector3(142.71f, 50f, 46.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector30);
				SetAllPetsPosition(vector30);
				vector = vector30;
			}
			if (playerPositionVariation == 300)
			{
				// This is a literal point at (24, 50, 55.1).
				Vector3 vector31 = new Vector3(24f, 50f, 55.1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector31);
				SetAllPetsPosition(vector31);
				vector = vector31;
			}
			if (playerPositionVariation == 350)
			{
				// This is a literal point at (211.42, 52.73, 21.86).
				Vector3 vector32 = new Vector3(211.42f, 52.73f, 21.86f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector32);
				SetAllPetsPosition(vector32);
				vector = vector32;
			}
			if (playerPositionVariation == 400)
			{
				// Variations 400 and 402 share z 29.769 and nearly the same y. They sit about 9
				// units apart in x.
				Vector3 vector33 = new Vector3(39.169f, 50.385f, 29.769f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector33);
				SetAllPetsPosition(vector33);
				vector = vector33;
			}
			if (playerPositionVariation == 401)
			{
				// This is the same point as variation 100.
				Vector3 vector34 = new Vector3(94.45f, 51.4f, 40.09f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector34);
				SetAllPetsPosition(vector34);
				vector = vector34;
			}
			if (playerPositionVariation == 402)
			{
				// This is the x 48.18 partner of variation 400.
				Vector3 vector35 = new Vector3(48.18f, 50.387f, 29.769f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector35);
				SetAllPetsPosition(vector35);
				vector = vector35;
			}
			if (playerPositionVariation == 500)
			{
				// This is a literal point at (221.77, 64.49, 50.1), the highest y in the beach
				// branch.
				Vector3 vector36 = new Vector3(221.77f, 64.49f, 50.1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector36);
				SetAllPetsPosition(vector36);
				vector = vector36;
			}
			if (playerPositionVariation == 501)
			{
				// Variations 501 and 502 share y 61.32 and z 59.76 and differ only in x.
				Vector3 vector37 = new Vector3(62.3f, 61.32f, 59.76f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector37);
				SetAllPetsPosition(vector37);
				vector = vector37;
			}
			if (playerPositionVariation == 502)
			{
				// This is the x 107.89 partner of variation 501.
				Vector3 vector38 = new Vector3(107.89f, 61.32f, 59.76f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector38);
				SetAllPetsPosition(vector38);
				vector = vector38;
			}
			if (playerPositionVariation == 600)
			{
				// This is almost the variation 200 point, moved to x 142.65 and z 49.
				Vector3 vector39 = new Vector3(142.65f, 50f, 49f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector39);
				SetAllPetsPosition(vector39);
				vector = vector39;
			}
		}
		else if (currentZoneNumber == 16)
		{
			// The second beach zone has three literal entrances.
			SetCheckedSinceLastSaveForZoneName("Beach2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (237.1, 50, 55.72).
				Vector3 vector40 = new Vector3(237.1f, 50f, 55.72f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector40);
				SetAllPetsPosition(vector40);
				vector = vector40;
			}
			if (playerPositionVariation == 200)
			{
				// This is the entrance at (64.6, 40, 3.26).
				Vector3 vector41 = new Vector3(64.6f, 40f, 3.26f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector41);
				SetAllPetsPosition(vector41);
				vector = vector41;
			}
			if (playerPositionVariation == 300)
			{
				// This is the entrance at (45.5, 52.8, 56.3).
				Vector3 vector42 = new Vector3(45.5f, 52.8f, 56.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector42);
				SetAllPetsPosition(vector42);
				vector = vector42;
			}
		}
		else if (currentZoneNumber == 18)
		{
			// The underwater zone's variation 0 point, (65.5, 50, 62), is the same as the one the
			// second underwater zone uses.
			SetCheckedSinceLastSaveForZoneName("Underwater");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the first underwater entrance.
				Vector3 vector43 = new Vector3(65.5f, 50f, 62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector43);
				SetAllPetsPosition(vector43);
				vector = vector43;
			}
			if (playerPositionVariation == 10)
			{
				// This is the second underwater entrance, at (107.1, 50, 57.9).
				Vector3 vector44 = new Vector3(107.1f, 50f, 57.9f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector44);
				SetAllPetsPosition(vector44);
				vector = vector44;
			}
		}
		else if (currentZoneNumber == 19)
		{
			// The second underwater zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Underwater2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is identical to the first underwater zone's variation 0 point.
				Vector3 vector45 = new Vector3(65.5f, 50f, 62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector45);
				SetAllPetsPosition(vector45);
				vector = vector45;
			}
		}
		else if (currentZoneNumber == 20)
		{
			// The neighbouring farm has three literal entrances and one bedroom door field.
			SetCheckedSinceLastSaveForZoneName("OtherFarm");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (134.11, 0, 0.455).
				Vector3 vector46 = new Vector3(134.11f, 0f, 0.455f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector46);
				SetAllPetsPosition(vector46);
				vector = vector46;
			}
			if (playerPositionVariation == 10)
			{
				// This point is lifted slightly to y 0.4.
				Vector3 vector47 = new Vector3(133.85f, 0.4f, 7.71f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector47);
				SetAllPetsPosition(vector47);
				vector = vector47;
			}
			if (playerPositionVariation == 20)
			{
				// This is the entrance at (88.11, 0, 9.64).
				Vector3 vector48 = new Vector3(88.11f, 0f, 9.64f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector48);
				SetAllPetsPosition(vector48);
				vector = vector48;
			}
			if (playerPositionVariation == 2000)
			{
				// This is the bedroom door point in this zone.
				Vector3 path_NearDoor_Outside_PickleBedroom = Path_NearDoor_Outside_PickleBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_PickleBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_PickleBedroom);
				vector = path_NearDoor_Outside_PickleBedroom;
			}
		}
		else if (currentZoneNumber == 21)
		{
			// Variations 0 and 1 here use the same two points as variations 0 and 1 of zone 80.
			SetCheckedSinceLastSaveForZoneName("Windmill");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (5.62, 40, 34.7).
				Vector3 vector49 = new Vector3(5.62f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector49);
				SetAllPetsPosition(vector49);
				vector = vector49;
			}
			if (playerPositionVariation == 1)
			{
				// This is the entrance at (122.5, 40, 34.7).
				Vector3 vector50 = new Vector3(122.5f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector50);
				SetAllPetsPosition(vector50);
				vector = vector50;
			}
		}
		else if (currentZoneNumber == 25)
		{
			// The vineyard entrances are all literal points.
			SetCheckedSinceLastSaveForZoneName("Vineyard");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (42.91, 0, 64.37).
				Vector3 vector51 = new Vector3(42.91f, 0f, 64.37f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector51);
				SetAllPetsPosition(vector51);
				vector = vector51;
			}
			if (playerPositionVariation == 50)
			{
				// This is the entrance at (23.11, 0, 53.21).
				Vector3 vector52 = new Vector3(23.11f, 0f, 53.21f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector52);
				SetAllPetsPosition(vector52);
				vector = vector52;
			}
			if (playerPositionVariation == 100)
			{
				// Variations 100 and 150 share x 266.34 and z 66.84 and differ in y, 18.01 against
				// 21.97. Both are past x 256, so the grid is centered on 266.34.
				Vector3 vector53 = new Vector3(266.34f, 18.01f, 66.84f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector53);
				SetAllPetsPosition(vector53);
				vector = vector53;
			}
			if (playerPositionVariation == 150)
			{
				// This is the higher of the two stacked points.
				Vector3 vector54 = new Vector3(266.34f, 21.97f, 66.84f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector54);
				SetAllPetsPosition(vector54);
				vector = vector54;
			}
			if (playerPositionVariation == 151)
			{
				// This is a literal point at (263.91, 29.35, 74.7).
				Vector3 vector55 = new Vector3(263.91f, 29.35f, 74.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector55);
				SetAllPetsPosition(vector55);
				vector = vector55;
			}
			if (playerPositionVariation == 200)
			{
				// This is a literal point at (284.82, 35.55, 69.63).
				Vector3 vector56 = new Vector3(284.82f, 35.55f, 69.63f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector56);
				SetAllPetsPosition(vector56);
				vector = vector56;
			}
			if (playerPositionVariation == 201)
			{
				// This is a literal point at (129.7, 25.3, 63.17).
				Vector3 vector57 = new Vector3(129.7f, 25.3f, 63.17f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector57);
				SetAllPetsPosition(vector57);
				vector = vector57;
			}
		}
		else if (currentZoneNumber == 30)
		{
			// This zone's single entrance reads V3Location_InMountain_ToForest.
			SetCheckedSinceLastSaveForZoneName("ForestClimb");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the one stored point for this zone.
				Vector3 v_InMountain_ToForest = V3Location_InMountain_ToForest;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMountain_ToForest);
				SetAllPetsPosition(v_InMountain_ToForest);
				vector = v_InMountain_ToForest;
			}
		}
		else if (currentZoneNumber == 31)
		{
			// The forest zone has three literal entrances.
			SetCheckedSinceLastSaveForZoneName("Forest");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (28.7, 0, 23.17).
				Vector3 vector58 = new Vector3(28.7f, 0f, 23.17f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector58);
				SetAllPetsPosition(vector58);
				vector = vector58;
			}
			if (playerPositionVariation == 5)
			{
				// This is the entrance at (220.42, 8.5, 55.13).
				Vector3 vector59 = new Vector3(220.42f, 8.5f, 55.13f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector59);
				SetAllPetsPosition(vector59);
				vector = vector59;
			}
			if (playerPositionVariation == 100)
			{
				// This is the entrance at (50.96, 0, 30.11).
				Vector3 vector60 = new Vector3(50.96f, 0f, 30.11f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector60);
				SetAllPetsPosition(vector60);
				vector = vector60;
			}
		}
		else if (currentZoneNumber == 32)
		{
			// The second forest zone has four literal entrances.
			SetCheckedSinceLastSaveForZoneName("Forest2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (23.87, 14, 43.93).
				Vector3 vector61 = new Vector3(23.87f, 14f, 43.93f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector61);
				SetAllPetsPosition(vector61);
				vector = vector61;
			}
			if (playerPositionVariation == 30)
			{
				// This point is past x 256, so the grid center moves to 266.5.
				Vector3 vector62 = new Vector3(266.5f, 14f, 37.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector62);
				SetAllPetsPosition(vector62);
				vector = vector62;
			}
			if (playerPositionVariation == 100)
			{
				// Variation 101 sits just above this point, at y 18.126 instead of 14.
				Vector3 vector63 = new Vector3(138.42f, 14f, 69.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector63);
				SetAllPetsPosition(vector63);
				vector = vector63;
			}
			if (playerPositionVariation == 101)
			{
				// This is the raised partner of variation 100.
				Vector3 vector64 = new Vector3(138.39f, 18.126f, 69.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector64);
				SetAllPetsPosition(vector64);
				vector = vector64;
			}
		}
		else if (currentZoneNumber == 33)
		{
			// The third forest zone groups variations 50 to 54 into a tight cluster around x 69 to
			// 75 and y 37 to 44.
			SetCheckedSinceLastSaveForZoneName("Forest3");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (11.15, 0, 15.97).
				Vector3 vector65 = new Vector3(11.15f, 0f, 15.97f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector65);
				SetAllPetsPosition(vector65);
				vector = vector65;
			}
			if (playerPositionVariation == 50)
			{
				// This is the first and lowest point of the cluster.
				Vector3 vector66 = new Vector3(74f, 37.03f, 23.85f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector66);
				SetAllPetsPosition(vector66);
				vector = vector66;
			}
			if (playerPositionVariation == 51)
			{
				// This is a point in the cluster at (69.295, 42.16, 27.3).
				Vector3 vector67 = new Vector3(69.295f, 42.16f, 27.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector67);
				SetAllPetsPosition(vector67);
				vector = vector67;
			}
			if (playerPositionVariation == 52)
			{
				// This is a point in the cluster at (74.55, 43.49, 31.28).
				Vector3 vector68 = new Vector3(74.55f, 43.49f, 31.28f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector68);
				SetAllPetsPosition(vector68);
				vector = vector68;
			}
			if (playerPositionVariation == 53)
			{
				// This is a point in the cluster at (70.98, 41.69, 26.14).
				Vector3 vector69 = new Vector3(70.98f, 41.69f, 26.14f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector69);
				SetAllPetsPosition(vector69);
				vector = vector69;
			}
			if (playerPositionVariation == 54)
			{
				// This is a point in the cluster at (72.13, 42.86, 29.21).
				Vector3 vector70 = new Vector3(72.13f, 42.86f, 29.21f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector70);
				SetAllPetsPosition(vector70);
				vector = vector70;
			}
			if (playerPositionVariation == 2000)
			{
				// This is the bedroom door point in this zone.
				Vector3 path_NearDoor_Outside_SayakaBedroom = Path_NearDoor_Outside_SayakaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_SayakaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_SayakaBedroom);
				vector = path_NearDoor_Outside_SayakaBedroom;
			}
		}
		else if (currentZoneNumber == 34)
		{
			// The fourth forest zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Forest4");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (120, 20, 97.3).
				Vector3 vector71 = new Vector3(120f, 20f, 97.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector71);
				SetAllPetsPosition(vector71);
				vector = vector71;
			}
		}
		else if (currentZoneNumber == 40)
		{
			// The mountain zone is the only branch that moves an NPC and sets facing directions.
			SetCheckedSinceLastSaveForZoneName("Mountain");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This point has a negative z of -0.92.
				Vector3 vector72 = new Vector3(68f, 0f, -0.92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector72);
				SetAllPetsPosition(vector72);
				vector = vector72;
			}
			if (playerPositionVariation == 5)
			{
				// Variation 5 reads V3Location_InMountain_ToMines, the same field the next
				// mountain zone uses for its variation 5.
				Vector3 v_InMountain_ToMines = V3Location_InMountain_ToMines;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMountain_ToMines);
				SetAllPetsPosition(v_InMountain_ToMines);
				vector = v_InMountain_ToMines;
			}
			if (playerPositionVariation == 10)
			{
				// The NPC is sent to (37.8, 10, 72.6) before the player is placed at (39.3, 10,
				// 70.6), so the NPC ends up 1.5 units lower in x and 2 units higher in z than the
				// player.
				MakeNPCSwitchToZone("Roger", "Mountain Zone", new Vector3(37.8f, 10f, 72.6f), true, false, 2f, true);
				Vector3 vector73 = new Vector3(39.3f, 10f, 70.6f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector73);
				SetAllPetsPosition(vector73);
				vector = vector73;
				// The player's facing is set in two places, the CharAnimation rotation value and
				// the first child's local euler angles. Setting both makes them agree at once.
				CharAnimation componentInChildren = playerReference.GetComponentInChildren<CharAnimation>();
				componentInChildren.rotation = 180f;
				// This applies the same 180 degrees directly to the model's child transform so the
				// facing shows without waiting for the animation code.
				playerReference.transform.GetChild(0).localEulerAngles = new Vector3(0f, componentInChildren.rotation, 0f);
				// tempNPCRef is read after MakeNPCSwitchToZone, so the rotation goes to whatever
				// object that field holds at this point.
				npcAnimation componentInChildren2 = tempNPCRef.GetComponentInChildren<npcAnimation>();
				componentInChildren2.rotation = 180f;
				// The NPC model is turned to 180 degrees, the same as the player.
				tempNPCRef.transform.GetChild(0).localEulerAngles = new Vector3(0f, componentInChildren2.rotation, 0f);
			}
			if (playerPositionVariation == 100)
			{
				// Variations 100, 101 and 102 step upward, at y 16, 20 and 23.33, near x 167.
				Vector3 vector74 = new Vector3(166.64f, 16f, 49.8f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector74);
				SetAllPetsPosition(vector74);
				vector = vector74;
			}
			if (playerPositionVariation == 101)
			{
				// This is the middle step, at (167, 20, 53.11).
				Vector3 vector75 = new Vector3(167f, 20f, 53.11f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector75);
				SetAllPetsPosition(vector75);
				vector = vector75;
			}
			if (playerPositionVariation == 102)
			{
				// This is the top step, at (171.11, 23.33, 53.96).
				Vector3 vector76 = new Vector3(171.11f, 23.33f, 53.96f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector76);
				SetAllPetsPosition(vector76);
				vector = vector76;
			}
			if (playerPositionVariation == 200)
			{
				// This is a literal point at (57.67, 7.09, 9.79).
				Vector3 vector77 = new Vector3(57.67f, 7.09f, 9.79f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector77);
				SetAllPetsPosition(vector77);
				vector = vector77;
			}
			if (playerPositionVariation == 300)
			{
				// This is a literal point at (78.16, 28, 58.15).
				Vector3 vector78 = new Vector3(78.16f, 28f, 58.15f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector78);
				SetAllPetsPosition(vector78);
				vector = vector78;
			}
		}
		else if (currentZoneNumber == 41)
		{
			// The second mountain zone mixes literal points with two stored fields.
			SetCheckedSinceLastSaveForZoneName("Mountain2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (161.05, 0, 49.93).
				Vector3 vector79 = new Vector3(161.05f, 0f, 49.93f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector79);
				SetAllPetsPosition(vector79);
				vector = vector79;
			}
			if (playerPositionVariation == 5)
			{
				// This is the same stored mines point as the previous mountain zone's variation 5.
				Vector3 v_InMountain_ToMines2 = V3Location_InMountain_ToMines;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMountain_ToMines2);
				SetAllPetsPosition(v_InMountain_ToMines2);
				vector = v_InMountain_ToMines2;
			}
			if (playerPositionVariation == 100)
			{
				// This is the lodge doorway, read from a stored field.
				Vector3 path_Mountain2Zone_ToLodge = Path_Mountain2Zone_ToLodge;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Mountain2Zone_ToLodge);
				SetAllPetsPosition(path_Mountain2Zone_ToLodge);
				vector = path_Mountain2Zone_ToLodge;
			}
			if (playerPositionVariation == 200)
			{
				// Variations 200 and 700 differ only in z, 92 against 87.5.
				Vector3 vector80 = new Vector3(143.98f, 36f, 92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector80);
				SetAllPetsPosition(vector80);
				vector = vector80;
			}
			if (playerPositionVariation == 500)
			{
				// x 250.4 is below 256, so the grid center stays at 128.
				Vector3 vector81 = new Vector3(250.4f, 36f, 131.92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector81);
				SetAllPetsPosition(vector81);
				vector = vector81;
			}
			if (playerPositionVariation == 700)
			{
				// This is the z 87.5 partner of variation 200.
				Vector3 vector82 = new Vector3(143.98f, 36f, 87.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector82);
				SetAllPetsPosition(vector82);
				vector = vector82;
			}
		}
		else if (currentZoneNumber == 50)
		{
			// The lake zone has three literal entrances, all at y 10.
			SetCheckedSinceLastSaveForZoneName("Lake");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (27.7, 10, 3.66).
				Vector3 vector83 = new Vector3(27.7f, 10f, 3.66f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector83);
				SetAllPetsPosition(vector83);
				vector = vector83;
			}
			if (playerPositionVariation == 1)
			{
				// This is the entrance at (14.2, 10, 57.6).
				Vector3 vector84 = new Vector3(14.2f, 10f, 57.6f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector84);
				SetAllPetsPosition(vector84);
				vector = vector84;
			}
			if (playerPositionVariation == 2)
			{
				// This is the entrance at (21.5, 10, 121).
				Vector3 vector85 = new Vector3(21.5f, 10f, 121f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector85);
				SetAllPetsPosition(vector85);
				vector = vector85;
			}
		}
		else if (currentZoneNumber == 51)
		{
			// The second lake zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Lake2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (64.7, 34, 4.5).
				Vector3 vector86 = new Vector3(64.7f, 34f, 4.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector86);
				SetAllPetsPosition(vector86);
				vector = vector86;
			}
		}
		else if (currentZoneNumber == 65)
		{
			// The train zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Train");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (41.4, 25, 50).
				Vector3 vector87 = new Vector3(41.4f, 25f, 50f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector87);
				SetAllPetsPosition(vector87);
				vector = vector87;
			}
		}
		else if (currentZoneNumber == 70)
		{
			// The misc zones 70 to 78 mostly reuse the points (122, 32, 67) and (6, 32, 67) for
			// their first two variations.
			SetCheckedSinceLastSaveForZoneName("Misc");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (5.9, 32, 51.5).
				Vector3 vector88 = new Vector3(5.9f, 32f, 51.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector88);
				SetAllPetsPosition(vector88);
				vector = vector88;
			}
			if (playerPositionVariation == 1)
			{
				// This is the entrance at (91.3, 32, 112).
				Vector3 vector89 = new Vector3(91.3f, 32f, 112f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector89);
				SetAllPetsPosition(vector89);
				vector = vector89;
			}
		}
		else if (currentZoneNumber == 71)
		{
			// This zone uses (6, 32, 67) for variation 1, like the others in this range.
			SetCheckedSinceLastSaveForZoneName("Misc2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (91.18, 32, 7.2).
				Vector3 vector90 = new Vector3(91.18f, 32f, 7.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector90);
				SetAllPetsPosition(vector90);
				vector = vector90;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector91 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector91);
				SetAllPetsPosition(vector91);
				vector = vector91;
			}
		}
		else if (currentZoneNumber == 72)
		{
			// This zone adds a third entrance, variation 2.
			SetCheckedSinceLastSaveForZoneName("Misc3");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector92 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector92);
				SetAllPetsPosition(vector92);
				vector = vector92;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector93 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector93);
				SetAllPetsPosition(vector93);
				vector = vector93;
			}
			if (playerPositionVariation == 2)
			{
				// This is the third entrance, at (83.5, 32, 7.4).
				Vector3 vector94 = new Vector3(83.5f, 32f, 7.4f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector94);
				SetAllPetsPosition(vector94);
				vector = vector94;
			}
		}
		else if (currentZoneNumber == 73)
		{
			// This zone has four entrances, and variation 3 is raised to y 45.
			SetCheckedSinceLastSaveForZoneName("Misc4");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector95 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector95);
				SetAllPetsPosition(vector95);
				vector = vector95;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector96 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector96);
				SetAllPetsPosition(vector96);
				vector = vector96;
			}
			if (playerPositionVariation == 2)
			{
				// This is the entrance at (45, 32, 7.3).
				Vector3 vector97 = new Vector3(45f, 32f, 7.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector97);
				SetAllPetsPosition(vector97);
				vector = vector97;
			}
			if (playerPositionVariation == 3)
			{
				// This is the raised entrance at (59.3, 45, 107.2).
				Vector3 vector98 = new Vector3(59.3f, 45f, 107.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector98);
				SetAllPetsPosition(vector98);
				vector = vector98;
			}
		}
		else if (currentZoneNumber == 74)
		{
			// This zone uses only the two shared points.
			SetCheckedSinceLastSaveForZoneName("Misc5");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector99 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector99);
				SetAllPetsPosition(vector99);
				vector = vector99;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector100 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector100);
				SetAllPetsPosition(vector100);
				vector = vector100;
			}
		}
		else if (currentZoneNumber == 75)
		{
			// This zone uses only the two shared points.
			SetCheckedSinceLastSaveForZoneName("Misc6");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector101 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector101);
				SetAllPetsPosition(vector101);
				vector = vector101;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector102 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector102);
				SetAllPetsPosition(vector102);
				vector = vector102;
			}
		}
		else if (currentZoneNumber == 76)
		{
			// This zone uses only the two shared points.
			SetCheckedSinceLastSaveForZoneName("Misc7");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector103 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector103);
				SetAllPetsPosition(vector103);
				vector = vector103;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared point (6, 32, 67).
				Vector3 vector104 = new Vector3(6f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector104);
				SetAllPetsPosition(vector104);
				vector = vector104;
			}
		}
		else if (currentZoneNumber == 77)
		{
			// Variation 1 here departs from the shared pattern and uses (6.45, 45, 80).
			SetCheckedSinceLastSaveForZoneName("Misc8");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point (122, 32, 67).
				Vector3 vector105 = new Vector3(122f, 32f, 67f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector105);
				SetAllPetsPosition(vector105);
				vector = vector105;
			}
			if (playerPositionVariation == 1)
			{
				// This is this zone's own raised entrance.
				Vector3 vector106 = new Vector3(6.45f, 45f, 80f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector106);
				SetAllPetsPosition(vector106);
				vector = vector106;
			}
		}
		else if (currentZoneNumber == 78)
		{
			// This zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Misc9");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (121, 45, 70).
				Vector3 vector107 = new Vector3(121f, 45f, 70f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector107);
				SetAllPetsPosition(vector107);
				vector = vector107;
			}
		}
		else if (currentZoneNumber == 80)
		{
			// The plains zone reuses the windmill zone's first two points and adds a third.
			SetCheckedSinceLastSaveForZoneName("Plains");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the same point as variation 0 of zone 21.
				Vector3 vector108 = new Vector3(5.62f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector108);
				SetAllPetsPosition(vector108);
				vector = vector108;
			}
			if (playerPositionVariation == 1)
			{
				// This is the same point as variation 1 of zone 21.
				Vector3 vector109 = new Vector3(122.5f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector109);
				SetAllPetsPosition(vector109);
				vector = vector109;
			}
			if (playerPositionVariation == 2)
			{
				// This is the third plains entrance, at (64.7, 40, 82.5).
				Vector3 vector110 = new Vector3(64.7f, 40f, 82.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector110);
				SetAllPetsPosition(vector110);
				vector = vector110;
			}
		}
		else if (currentZoneNumber == 81)
		{
			// In this zone, variations 0 and 1 give the same point, (5.62, 40, 34.7).
			SetCheckedSinceLastSaveForZoneName("Plains2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared point for variations 0 and 1.
				Vector3 vector111 = new Vector3(5.62f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector111);
				SetAllPetsPosition(vector111);
				vector = vector111;
			}
			if (playerPositionVariation == 1)
			{
				// This matches variation 0 exactly.
				Vector3 vector112 = new Vector3(5.62f, 40f, 34.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector112);
				SetAllPetsPosition(vector112);
				vector = vector112;
			}
			if (playerPositionVariation == 2)
			{
				// This is the entrance at (63.9, 40, 122.8).
				Vector3 vector113 = new Vector3(63.9f, 40f, 122.8f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector113);
				SetAllPetsPosition(vector113);
				vector = vector113;
			}
		}
		else if (currentZoneNumber == 82)
		{
			// The third plains zone handles only variation 0.
			SetCheckedSinceLastSaveForZoneName("Plains3");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (62.8, 40, 15.6).
				Vector3 vector114 = new Vector3(62.8f, 40f, 15.6f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector114);
				SetAllPetsPosition(vector114);
				vector = vector114;
			}
		}
		else if (currentZoneNumber == 100)
		{
			// Zone 100 records no zone name. Both of its points are measured from the intro truck,
			// so they follow wherever the truck is.
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// The player is parented to the truck before being placed, so after this the
				// player moves with the truck transform.
				playerReference.transform.SetParent(introCutsceneTruckRef.transform);
				// The point is the truck's world position plus a fixed offset. A truck at (100, 0,
				// 50) gives (99.551, 1.04179, 49.051).
				Vector3 vector115 = introCutsceneTruckRef.transform.position + new Vector3(-0.449f, 1.04179f, -0.949f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector115);
				SetAllPetsPosition(vector115);
				vector = vector115;
				// The camera target is switched after a 0.1 second delay in a coroutine owned by
				// this component. Unity stops that coroutine if this object is deactivated before
				// the delay ends.
				StartCoroutine(SetCameraTarget_Delay(introCutsceneTruckRef, 0.1f));
			}
			if (playerPositionVariation == 1)
			{
				// Variation 1 uses the offset (-2, 0, -0.949) from the truck. This branch does not
				// change the player's parent.
				Vector3 vector116 = introCutsceneTruckRef.transform.position + new Vector3(-2f, 0f, -0.949f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector116);
				SetAllPetsPosition(vector116);
				vector = vector116;
			}
		}
		else if (currentZoneNumber == 200)
		{
			// The home zone 200 also holds the barn, coop, greenhouse and several other dwellings.
			// Each entrance shows its own discovery popup.
			SetCheckedSinceLastSaveForZoneName("Player Home");
			ZoneReferences[200].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[200];
			if (playerPositionVariation == 0)
			{
				// The nested conditional picks the spot by which interior is active. Tier 2 active
				// gives (2513.514, 10, 8.824). Otherwise tier 3 active gives (2513.5, 10, 7.79).
				// If neither is active, the result is (2513.59, 10, 9.6). Tier 2 is tested first,
				// so it wins if both are active.
				Vector3 vector117 = ((!PlayerHouseTier2InteriorRef.activeSelf) ? (PlayerHouseTier3InteriorRef.activeSelf ? new Vector3(2513.5f, 10f, 7.79f) : new Vector3(2513.59f, 10f, 9.6f)) : new Vector3(2513.514f, 10f, 8.824f));
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector117);
				SetAllPetsPosition(vector117);
				// Every home point is past x 256, so the grid center moves to about 2513.5.
				vector = vector117;
				// The furniture tutorial popup appears only on this entrance and only until
				// completedFurniturePopupTutorial is set elsewhere.
				if (!completedFurniturePopupTutorial)
				{
					FurniturePopupTutorialRef.SetActive(value: true);
				}
				// The discovery flag is passed by ref, so Entered_Location_Popup can update it in
				// place.
				Entered_Location_Popup("Your Home", ref discovered_PlayerHome);
			}
			else if (playerPositionVariation == 1)
			{
				// Variation 1 is a second point in the house, at (2514, 10, 13.64), with no popup.
				Vector3 vector118 = new Vector3(2514f, 10f, 13.64f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector118);
				SetAllPetsPosition(vector118);
				vector = vector118;
			}
			else if (playerPositionVariation == 2)
			{
				// Barn, coop and greenhouse each read their own stored spawn field and pass their
				// own discovery flag.
				Vector3 v_SpawnInsidePlayerBarn = V3Location_SpawnInsidePlayerBarn;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_SpawnInsidePlayerBarn);
				SetAllPetsPosition(v_SpawnInsidePlayerBarn);
				vector = v_SpawnInsidePlayerBarn;
				// The barn discovery flag is passed by ref.
				Entered_Location_Popup("Your Barn", ref discovered_PlayerBarn);
			}
			else if (playerPositionVariation == 3)
			{
				// This is the coop spawn, read from a stored field.
				Vector3 v_SpawnInsidePlayerChickenCoop = V3Location_SpawnInsidePlayerChickenCoop;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_SpawnInsidePlayerChickenCoop);
				SetAllPetsPosition(v_SpawnInsidePlayerChickenCoop);
				vector = v_SpawnInsidePlayerChickenCoop;
				Entered_Location_Popup("Your Chicken Coop", ref discovered_PlayerChickenCoop);
			}
			else if (playerPositionVariation == 4)
			{
				// This is the greenhouse spawn, read from a stored field.
				Vector3 v_SpawnInsidePlayerGreenhouse = V3Location_SpawnInsidePlayerGreenhouse;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_SpawnInsidePlayerGreenhouse);
				SetAllPetsPosition(v_SpawnInsidePlayerGreenhouse);
				vector = v_SpawnInsidePlayerGreenhouse;
				Entered_Location_Popup("Your Greenhouse", ref discovered_PlayerGreenhouse);
			}
			else if (playerPositionVariation == 50)
			{
				// Variations 50, 51 and 52 all show the same popup with the same discovery flag,
				// from different doors.
				Vector3 path_Inside_MountainHomeLV1_ToMountain = Path_Inside_MountainHomeLV1_ToMountain;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MountainHomeLV1_ToMountain);
				SetAllPetsPosition(path_Inside_MountainHomeLV1_ToMountain);
				vector = path_Inside_MountainHomeLV1_ToMountain;
				Entered_Location_Popup("Pine Hideaway", ref discovered_MountainHome);
			}
			else if (playerPositionVariation == 51)
			{
				// This is the level-two door of the same home, with the same popup as variation
				// 50.
				Vector3 path_Inside_MountainHomeLV2_ToMountain = Path_Inside_MountainHomeLV2_ToMountain;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MountainHomeLV2_ToMountain);
				SetAllPetsPosition(path_Inside_MountainHomeLV2_ToMountain);
				vector = path_Inside_MountainHomeLV2_ToMountain;
				Entered_Location_Popup("Pine Hideaway", ref discovered_MountainHome);
			}
			else if (playerPositionVariation == 52)
			{
				// This is a literal third point of the same home, at (806, 10, 0.79).
				Vector3 vector119 = new Vector3(806f, 10f, 0.79f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector119);
				SetAllPetsPosition(vector119);
				vector = vector119;
				Entered_Location_Popup("Pine Hideaway", ref discovered_MountainHome);
			}
			else if (playerPositionVariation == 60)
			{
				// Variations 60 and 63 move between floors of the same home and show no popup.
				Vector3 path_Inside_MountainHomeLV2_ToLV = Path_Inside_MountainHomeLV2_ToLV1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MountainHomeLV2_ToLV);
				SetAllPetsPosition(path_Inside_MountainHomeLV2_ToLV);
				vector = path_Inside_MountainHomeLV2_ToLV;
			}
			else if (playerPositionVariation == 63)
			{
				// This goes from level one to level two.
				Vector3 path_Inside_MountainHomeLV1_ToLV = Path_Inside_MountainHomeLV1_ToLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MountainHomeLV1_ToLV);
				SetAllPetsPosition(path_Inside_MountainHomeLV1_ToLV);
				vector = path_Inside_MountainHomeLV1_ToLV;
			}
			else if (playerPositionVariation == 100)
			{
				// This is the beach home, with its own popup and flag.
				Vector3 path_Inside_BeachHome_ToBeach = Path_Inside_BeachHome_ToBeach;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_BeachHome_ToBeach);
				SetAllPetsPosition(path_Inside_BeachHome_ToBeach);
				vector = path_Inside_BeachHome_ToBeach;
				Entered_Location_Popup("Beach Villa", ref discovered_BeachVilla);
			}
			else if (playerPositionVariation == 150)
			{
				// Variations 150, 151, 152 and 154 all use the treehouse popup and flag. 151 and
				// 154 read the same field and give the same point.
				Vector3 path_Inside_TreeHouse_Building1_ToForest = Path_Inside_TreeHouse_Building1_ToForest3;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_TreeHouse_Building1_ToForest);
				SetAllPetsPosition(path_Inside_TreeHouse_Building1_ToForest);
				vector = path_Inside_TreeHouse_Building1_ToForest;
				Entered_Location_Popup("Treehouse", ref discovered_Treehouse);
			}
			else if (playerPositionVariation == 151)
			{
				// This is the level-two door variant.
				Vector3 path_Inside_TreeHouse_Building1_ToForest2 = Path_Inside_TreeHouse_Building1_ToForest3_FromLv2Door;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_TreeHouse_Building1_ToForest2);
				SetAllPetsPosition(path_Inside_TreeHouse_Building1_ToForest2);
				vector = path_Inside_TreeHouse_Building1_ToForest2;
				Entered_Location_Popup("Treehouse", ref discovered_Treehouse);
			}
			else if (playerPositionVariation == 152)
			{
				// This is the second treehouse building.
				Vector3 path_Inside_TreeHouse_Building2_ToForest = Path_Inside_TreeHouse_Building2_ToForest3;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_TreeHouse_Building2_ToForest);
				SetAllPetsPosition(path_Inside_TreeHouse_Building2_ToForest);
				vector = path_Inside_TreeHouse_Building2_ToForest;
				Entered_Location_Popup("Treehouse", ref discovered_Treehouse);
			}
			else if (playerPositionVariation == 154)
			{
				// This is identical to variation 151.
				Vector3 path_Inside_TreeHouse_Building1_ToForest2 = Path_Inside_TreeHouse_Building1_ToForest3_FromLv2Door;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_TreeHouse_Building1_ToForest2);
				SetAllPetsPosition(path_Inside_TreeHouse_Building1_ToForest2);
				vector = path_Inside_TreeHouse_Building1_ToForest2;
				Entered_Location_Popup("Treehouse", ref discovered_Treehouse);
			}
		}
		else if (currentZoneNumber == 210)
		{
			// Zone 210 holds most shop and building interiors, with one long else-if chain
			// followed by separate bedroom-door tests.
			SetCheckedSinceLastSaveForZoneName("Shop");
			ZoneReferences[210].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[210];
			// The crane game is refilled only when its prize holder has no children, so entering
			// with prizes left keeps them as they are.
			if (CraneGameRef.GetComponentInChildren<CraneGameLogic>().PrizesRef.transform.childCount == 0)
			{
				SpawnForArcadeCrane();
			}
			// The else-if chain covers 0 to 655. All the separate tests after it use values of
			// 2000 or more, so no value can hit both.
			if (playerPositionVariation == 0)
			{
				// This is the default shop point, at (25, 10, 4.7).
				Vector3 vector120 = new Vector3(25f, 10f, 4.7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector120);
				SetAllPetsPosition(vector120);
				vector = vector120;
			}
			else if (playerPositionVariation == 100)
			{
				// This is the racetrack building entrance, with no popup.
				Vector3 v_Interior_RacetrackBuildingEntrance = V3Location_Interior_RacetrackBuildingEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_Interior_RacetrackBuildingEntrance);
				SetAllPetsPosition(v_Interior_RacetrackBuildingEntrance);
				vector = v_Interior_RacetrackBuildingEntrance;
			}
			else if (playerPositionVariation == 101)
			{
				// Variations 101 and 150 show the same bakery popup with the same flag, from
				// different points.
				Vector3 v_Interior_BakeryEntrance = V3Location_Interior_BakeryEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_Interior_BakeryEntrance);
				SetAllPetsPosition(v_Interior_BakeryEntrance);
				vector = v_Interior_BakeryEntrance;
				Entered_Location_Popup("Sierra's Bakery", ref discovered_SierrasBakery);
			}
			else if (playerPositionVariation == 102)
			{
				// Variations 102 to 113 cover the gardening shop, its second floor and its
				// greenhouse. Only 102, 112 and 113 show popups.
				Vector3 path_GardeningShop_ToJunction = Path_GardeningShop_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GardeningShop_ToJunction);
				SetAllPetsPosition(path_GardeningShop_ToJunction);
				vector = path_GardeningShop_ToJunction;
				Entered_Location_Popup("Sprouts & Sprigs", ref discovered_GardeningShop);
			}
			else if (playerPositionVariation == 103)
			{
				// This is the stairs from level two back down, with no popup.
				Vector3 path_GardeningShopLV_ToGardeningShop = Path_GardeningShopLV2_ToGardeningShop;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GardeningShopLV_ToGardeningShop);
				SetAllPetsPosition(path_GardeningShopLV_ToGardeningShop);
				vector = path_GardeningShopLV_ToGardeningShop;
			}
			else if (playerPositionVariation == 111)
			{
				// This goes from the shop's level two into the greenhouse's level two.
				Vector3 path_GardeningShopLV_ToGardeningShop2 = Path_GardeningShopLV2_ToGreenHouseLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GardeningShopLV_ToGardeningShop2);
				SetAllPetsPosition(path_GardeningShopLV_ToGardeningShop2);
				vector = path_GardeningShopLV_ToGardeningShop2;
			}
			else if (playerPositionVariation == 112)
			{
				// Variations 112 and 113 both show the greenhouse popup with the same flag.
				Vector3 path_GreenHouseLV_ToGardeningShopLV = Path_GreenHouseLV2_ToGardeningShopLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GreenHouseLV_ToGardeningShopLV);
				SetAllPetsPosition(path_GreenHouseLV_ToGardeningShopLV);
				vector = path_GreenHouseLV_ToGardeningShopLV;
				Entered_Location_Popup("Sprouts & Sprigs Greenhouse", ref discovered_Greenhouse);
			}
			else if (playerPositionVariation == 113)
			{
				// This is the greenhouse exit point toward the junction.
				Vector3 path_GreenHouseLV_ToJunctionZone = Path_GreenHouseLV2_ToJunctionZone;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GreenHouseLV_ToJunctionZone);
				SetAllPetsPosition(path_GreenHouseLV_ToJunctionZone);
				vector = path_GreenHouseLV_ToJunctionZone;
				Entered_Location_Popup("Sprouts & Sprigs Greenhouse", ref discovered_Greenhouse);
			}
			else if (playerPositionVariation == 110)
			{
				// Variation 110 sits after 113 in the chain. Order does not matter, because every
				// test in the chain compares against a different constant.
				Vector3 path_GardeningShop_ToGardeningShopLV = Path_GardeningShop_ToGardeningShopLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GardeningShop_ToGardeningShopLV);
				SetAllPetsPosition(path_GardeningShop_ToGardeningShopLV);
				vector = path_GardeningShop_ToGardeningShopLV;
			}
			else if (playerPositionVariation == 104)
			{
				// This is the general store doorway, with its popup.
				Vector3 path_GeneralStore_ToJunction = Path_GeneralStore_ToJunction;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GeneralStore_ToJunction);
				SetAllPetsPosition(path_GeneralStore_ToJunction);
				vector = path_GeneralStore_ToJunction;
				Entered_Location_Popup("Harold's Store", ref discovered_GeneralStore);
			}
			else if (playerPositionVariation == 105)
			{
				// This is the store's second floor, with no popup.
				Vector3 path_GeneralStore_ToHaroldsBedroom = Path_GeneralStore_ToHaroldsBedroomSecondFloor;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_GeneralStore_ToHaroldsBedroom);
				SetAllPetsPosition(path_GeneralStore_ToHaroldsBedroom);
				vector = path_GeneralStore_ToHaroldsBedroom;
			}
			else if (playerPositionVariation == 120)
			{
				// This is the carpentry shop point, with its popup.
				Vector3 vector121 = new Vector3(209f, 10f, -0.53f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector121);
				SetAllPetsPosition(vector121);
				vector = vector121;
				Entered_Location_Popup("Roger's Carpentery", ref discovered_RogersCarpentery);
			}
			else if (playerPositionVariation == 130)
			{
				// Variations 130 and 132 share the clinic popup and flag. 131 and 133 are bedroom
				// doors with no popup.
				Vector3 vector122 = new Vector3(261.19f, 10f, -0.41f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector122);
				SetAllPetsPosition(vector122);
				vector = vector122;
				Entered_Location_Popup("Andre's Clinic", ref discovered_AndresClinic);
			}
			else if (playerPositionVariation == 131)
			{
				// This is a bedroom door inside the clinic.
				Vector3 path_NearDoor_Outside_AndreBedroom = Path_NearDoor_Outside_AndreBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_AndreBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_AndreBedroom);
				vector = path_NearDoor_Outside_AndreBedroom;
			}
			else if (playerPositionVariation == 132)
			{
				// This is the second clinic point, at (249.95, 10, 7).
				Vector3 vector123 = new Vector3(249.95f, 10f, 7f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector123);
				SetAllPetsPosition(vector123);
				vector = vector123;
				Entered_Location_Popup("Andre's Clinic", ref discovered_AndresClinic);
			}
			else if (playerPositionVariation == 133)
			{
				// This is the other bedroom door in the clinic.
				Vector3 path_NearDoor_Outside_NancyBedroom = Path_NearDoor_Outside_NancyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NancyBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_NancyBedroom);
				vector = path_NearDoor_Outside_NancyBedroom;
			}
			else if (playerPositionVariation == 140)
			{
				// Only variation 140 of the library group shows its popup. Variations 141 to 144
				// are inner points.
				Vector3 path_Library_ToTown = Path_Library_ToTown;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Library_ToTown);
				SetAllPetsPosition(path_Library_ToTown);
				vector = path_Library_ToTown;
				Entered_Location_Popup("Library", ref discovered_Library);
			}
			else if (playerPositionVariation == 141)
			{
				// x 2002 puts the grid center at 2002.
				Vector3 vector124 = new Vector3(2002f, 10f, 9.34f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector124);
				SetAllPetsPosition(vector124);
				vector = vector124;
			}
			else if (playerPositionVariation == 142)
			{
				// This is a literal point at (302.3, 10, 9.3).
				Vector3 vector125 = new Vector3(302.3f, 10f, 9.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector125);
				SetAllPetsPosition(vector125);
				vector = vector125;
			}
			else if (playerPositionVariation == 143)
			{
				// This point is raised to y 18.
				Vector3 vector126 = new Vector3(330.35f, 18f, 14.74f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector126);
				SetAllPetsPosition(vector126);
				vector = vector126;
			}
			else if (playerPositionVariation == 144)
			{
				// This sits just below the variation 143 point, at y 10.
				Vector3 vector127 = new Vector3(330.5f, 10f, 16.2f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector127);
				SetAllPetsPosition(vector127);
				vector = vector127;
			}
			else if (playerPositionVariation == 150)
			{
				// This is the second bakery entrance, with the same popup and flag as variation
				// 101.
				Vector3 vector128 = new Vector3(361.5f, 10f, -0.73f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector128);
				SetAllPetsPosition(vector128);
				vector = vector128;
				Entered_Location_Popup("Sierra's Bakery", ref discovered_SierrasBakery);
			}
			else if (playerPositionVariation == 151)
			{
				// This is a bedroom door point that shows a kitchen message instead of a location
				// popup.
				Vector3 path_NearDoor_Outside_SierraBedroom = Path_NearDoor_Outside_SierraBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_SierraBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_SierraBedroom);
				vector = path_NearDoor_Outside_SierraBedroom;
				// This queues a kitchen message. Variation 152 passes the same arguments,
				// including noStackAmt true and the value 115.
				addPopUpToList("Sierra", 1, specialCase: true, "Entered Sierra's Kitchen.", noStackAmt: true, 115);
			}
			else if (playerPositionVariation == 152)
			{
				// This is the kitchen interior, at x 2596.48.
				Vector3 vector129 = new Vector3(2596.48f, 10f, -0.677f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector129);
				SetAllPetsPosition(vector129);
				vector = vector129;
				addPopUpToList("Sierra", 1, specialCase: true, "Entered Sierra's Kitchen.", noStackAmt: true, 115);
			}
			else if (playerPositionVariation == 153)
			{
				// This is a literal point at (362, 10, 6.516), with no popup.
				Vector3 vector130 = new Vector3(362f, 10f, 6.516f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector130);
				SetAllPetsPosition(vector130);
				vector = vector130;
			}
			else if (playerPositionVariation == 160)
			{
				// This is the shop entrance, with its popup.
				Vector3 vector131 = new Vector3(411f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector131);
				SetAllPetsPosition(vector131);
				vector = vector131;
				Entered_Location_Popup("The Veggie Barn", ref discovered_BarnShop);
			}
			else if (playerPositionVariation == 161)
			{
				// This is a literal point at (419.7, 10, 9.57).
				Vector3 vector132 = new Vector3(419.7f, 10f, 9.57f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector132);
				SetAllPetsPosition(vector132);
				vector = vector132;
			}
			else if (playerPositionVariation == 162)
			{
				// This is a literal point at x 1519.9.
				Vector3 vector133 = new Vector3(1519.9f, 10f, 9.84f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector133);
				SetAllPetsPosition(vector133);
				vector = vector133;
			}
			else if (playerPositionVariation == 170)
			{
				// This is the fish market entrance, with its popup.
				Vector3 vector134 = new Vector3(461f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector134);
				SetAllPetsPosition(vector134);
				vector = vector134;
				Entered_Location_Popup("Kyoko's Fish Market", ref discovered_FishMarket);
			}
			else if (playerPositionVariation == 171)
			{
				// This is a literal point at x 2202.2.
				Vector3 vector135 = new Vector3(2202.2f, 10f, 9.79f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector135);
				SetAllPetsPosition(vector135);
				vector = vector135;
			}
			else if (playerPositionVariation == 172)
			{
				// This is a literal point at (452.2, 10, 9.13).
				Vector3 vector136 = new Vector3(452.2f, 10f, 9.13f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector136);
				SetAllPetsPosition(vector136);
				vector = vector136;
			}
			else if (playerPositionVariation == 180)
			{
				// This is the seaside supply shop, with its popup.
				Vector3 vector137 = new Vector3(511f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector137);
				SetAllPetsPosition(vector137);
				vector = vector137;
				Entered_Location_Popup("Fuji's Seaside Supplies", ref discovered_FishingShop);
			}
			else if (playerPositionVariation == 190)
			{
				// This is the restaurant entrance at 190, with its popup.
				Vector3 vector138 = new Vector3(561f, 10f, -0.79f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector138);
				SetAllPetsPosition(vector138);
				vector = vector138;
				Entered_Location_Popup("Sakura's Izakaya", ref discovered_JapaneseRestaurant);
			}
			else if (playerPositionVariation == 191)
			{
				// This is an inner point of the same restaurant, with no popup.
				Vector3 vector139 = new Vector3(560.95f, 10f, 5.21f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector139);
				SetAllPetsPosition(vector139);
				vector = vector139;
			}
			else if (playerPositionVariation == 192)
			{
				// This is the kitchen point, which queues a kitchen message with the same argument
				// pattern as the bakery kitchen.
				Vector3 vector140 = new Vector3(595.63f, 10f, 4.45f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector140);
				SetAllPetsPosition(vector140);
				vector = vector140;
				addPopUpToList("Sakura", 1, specialCase: true, "Entered Sakura's Kitchen.", noStackAmt: true, 115);
			}
			else if (playerPositionVariation == 195)
			{
				// Variations 195 to 200 all set InsideSimonsRestaurant. Only 200 shows the
				// location popup and starts music, and 199 adds a kitchen message.
				Vector3 vector141 = new Vector3(4192f, 10f, 19.9f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector141);
				SetAllPetsPosition(vector141);
				vector = vector141;
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 196)
			{
				// This is another restaurant point that sets the flag only.
				Vector3 vector142 = new Vector3(4198f, 10f, 20.43f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector142);
				SetAllPetsPosition(vector142);
				vector = vector142;
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 197)
			{
				// This point is raised to y 14 and still sets the restaurant flag.
				Vector3 vector143 = new Vector3(4010.64f, 14f, 19.024f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector143);
				SetAllPetsPosition(vector143);
				vector = vector143;
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 198)
			{
				// This is a restaurant point that sets the flag only.
				Vector3 vector144 = new Vector3(4003.53f, 10f, 19.59f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector144);
				SetAllPetsPosition(vector144);
				vector = vector144;
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 199)
			{
				// This is the kitchen point, which queues its message before setting the flag.
				Vector3 vector145 = new Vector3(4401.97f, 10f, 11.08f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector145);
				SetAllPetsPosition(vector145);
				vector = vector145;
				addPopUpToList("Simon", 1, specialCase: true, "Entered Simon's Kitchen.", noStackAmt: true, 115);
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 200)
			{
				// This is the main restaurant entrance.
				Vector3 vector146 = new Vector3(4004.98f, 10f, 8.6265f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector146);
				SetAllPetsPosition(vector146);
				vector = vector146;
				Entered_Location_Popup("Simon's Saveur", ref discovered_SimonsSaveur);
				// Song index 61 is played only when ReturnTrueIf_FestivalToday returns false. On a
				// festival day this method does not change the music.
				if (!ReturnTrueIf_FestivalToday())
				{
					referenceAudioScript.PlaySong(61);
				}
				// The flag is set last, after the popup and music calls.
				InsideSimonsRestaurant = true;
			}
			else if (playerPositionVariation == 201)
			{
				// This is a literal point at x 2305.35.
				Vector3 vector147 = new Vector3(2305.35f, 10f, -0.273f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector147);
				SetAllPetsPosition(vector147);
				vector = vector147;
			}
			else if (playerPositionVariation == 202)
			{
				// This is a literal point at (2344.1, 10, 2.06).
				Vector3 vector148 = new Vector3(2344.1f, 10f, 2.06f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector148);
				SetAllPetsPosition(vector148);
				vector = vector148;
			}
			else if (playerPositionVariation == 203)
			{
				// This is a literal point at (2402, 10, 0.054).
				Vector3 vector149 = new Vector3(2402f, 10f, 0.054f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector149);
				SetAllPetsPosition(vector149);
				vector = vector149;
			}
			else if (playerPositionVariation == 210)
			{
				// Variations 210, 214 and 215 show the hotel popup. Variation 213 uses the same
				// point as 214 but shows nothing.
				Vector3 vector150 = new Vector3(1211f, 10f, -0.188f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector150);
				SetAllPetsPosition(vector150);
				vector = vector150;
				Entered_Location_Popup("The Pint & Pillow", ref discovered_Hotel);
			}
			else if (playerPositionVariation == 211)
			{
				// This is a literal point at x 2109.896.
				Vector3 vector151 = new Vector3(2109.896f, 10f, 10.03f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector151);
				SetAllPetsPosition(vector151);
				vector = vector151;
			}
			else if (playerPositionVariation == 212)
			{
				// This is a literal point at (1211.67, 10, 15).
				Vector3 vector152 = new Vector3(1211.67f, 10f, 15f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector152);
				SetAllPetsPosition(vector152);
				vector = vector152;
			}
			else if (playerPositionVariation == 213)
			{
				// This is the same coordinates as variation 214, without the popup.
				Vector3 vector153 = new Vector3(2111f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector153);
				SetAllPetsPosition(vector153);
				vector = vector153;
			}
			else if (playerPositionVariation == 214)
			{
				// This repeats the variation 213 point and adds the hotel popup.
				Vector3 vector154 = new Vector3(2111f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector154);
				SetAllPetsPosition(vector154);
				vector = vector154;
				Entered_Location_Popup("The Pint & Pillow", ref discovered_Hotel);
			}
			else if (playerPositionVariation == 215)
			{
				// This is a hotel point at (1207, 10, 5.4), with the hotel popup.
				Vector3 vector155 = new Vector3(1207f, 10f, 5.4f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector155);
				SetAllPetsPosition(vector155);
				vector = vector155;
				Entered_Location_Popup("The Pint & Pillow", ref discovered_Hotel);
			}
			else if (playerPositionVariation == 216)
			{
				// This is a literal point at (2109.84, 10, 6.98).
				Vector3 vector156 = new Vector3(2109.84f, 10f, 6.98f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector156);
				SetAllPetsPosition(vector156);
				vector = vector156;
			}
			else if (playerPositionVariation == 217)
			{
				// Variations 217 and 218 share y and z and differ only in x.
				Vector3 vector157 = new Vector3(2116.97f, 10f, 3.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector157);
				SetAllPetsPosition(vector157);
				vector = vector157;
			}
			else if (playerPositionVariation == 218)
			{
				// This is the x 2122.06 partner of variation 217.
				Vector3 vector158 = new Vector3(2122.06f, 10f, 3.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector158);
				SetAllPetsPosition(vector158);
				vector = vector158;
			}
			else if (playerPositionVariation == 219)
			{
				// This is the bar entrance, with its own popup and flag.
				Vector3 vector159 = new Vector3(2502f, 10f, -0.349f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector159);
				SetAllPetsPosition(vector159);
				vector = vector159;
				Entered_Location_Popup("The Pint & Pillow Bar", ref discovered_Bar);
			}
			else if (playerPositionVariation == 220)
			{
				// The arcade front door is the only arcade entrance that plays song index 65 and
				// shows the popup. All of 220 to 225 set InsideTheArcade.
				Vector3 vector160 = new Vector3(710.95f, 10f, -0.8f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector160);
				SetAllPetsPosition(vector160);
				vector = vector160;
				referenceAudioScript.PlaySong(65);
				InsideTheArcade = true;
				Entered_Location_Popup("The Game Hall", ref discovered_Arcade);
			}
			else if (playerPositionVariation == 221)
			{
				// This is an inner arcade point that sets the flag only.
				Vector3 vector161 = new Vector3(704f, 10f, 10.53f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector161);
				SetAllPetsPosition(vector161);
				vector = vector161;
				InsideTheArcade = true;
			}
			else if (playerPositionVariation == 222)
			{
				// This is an arcade point at x 1303.96 that sets the flag only.
				Vector3 vector162 = new Vector3(1303.96f, 10f, 11.02f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector162);
				SetAllPetsPosition(vector162);
				vector = vector162;
				InsideTheArcade = true;
			}
			else if (playerPositionVariation == 223)
			{
				// This is an arcade point at (727.48, 10, 15.52) that sets the flag only.
				Vector3 vector163 = new Vector3(727.48f, 10f, 15.52f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector163);
				SetAllPetsPosition(vector163);
				vector = vector163;
				InsideTheArcade = true;
			}
			else if (playerPositionVariation == 224)
			{
				// This is an arcade point at x 1297.44 that sets the flag only.
				Vector3 vector164 = new Vector3(1297.44f, 10f, 15.38f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector164);
				SetAllPetsPosition(vector164);
				vector = vector164;
				InsideTheArcade = true;
			}
			else if (playerPositionVariation == 225)
			{
				// This is an arcade point at x 1400 that sets the flag only.
				Vector3 vector165 = new Vector3(1400f, 10f, -0.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector165);
				SetAllPetsPosition(vector165);
				vector = vector165;
				InsideTheArcade = true;
			}
			else if (playerPositionVariation == 230)
			{
				// This uses the same racetrack popup and flag as zone 350's entrance, so
				// discovering either marks both.
				Vector3 vector166 = new Vector3(3011f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector166);
				SetAllPetsPosition(vector166);
				vector = vector166;
				Entered_Location_Popup("Racetrack", ref discovered_Racetrack);
			}
			else if (playerPositionVariation == 240)
			{
				// This is the church entrance, with its popup.
				Vector3 vector167 = new Vector3(811f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector167);
				SetAllPetsPosition(vector167);
				vector = vector167;
				Entered_Location_Popup("Church", ref discovered_Church);
			}
			else if (playerPositionVariation == 250)
			{
				// Variations 250 and 255 share x and z and differ in y, 10 against 15. Both show
				// the granary popup.
				Vector3 vector168 = new Vector3(860.9f, 10f, -0.22f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector168);
				SetAllPetsPosition(vector168);
				vector = vector168;
				Entered_Location_Popup("Granary", ref discovered_Granary);
			}
			else if (playerPositionVariation == 255)
			{
				// This is the upper granary point.
				Vector3 vector169 = new Vector3(860.9f, 15f, -0.22f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector169);
				SetAllPetsPosition(vector169);
				vector = vector169;
				Entered_Location_Popup("Granary", ref discovered_Granary);
			}
			else if (playerPositionVariation == 256)
			{
				// This is the hideout entrance, with its popup.
				Vector3 vector170 = new Vector3(1108f, 10f, 3.31f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector170);
				SetAllPetsPosition(vector170);
				vector = vector170;
				Entered_Location_Popup("Naomi's Secret Hideout", ref discovered_NaomisSecretHideout);
			}
			else if (playerPositionVariation == 260)
			{
				// This is the lodge entrance. Variation 655 shows the same popup with the same
				// flag.
				Vector3 vector171 = new Vector3(911f, 10f, -0.35f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector171);
				SetAllPetsPosition(vector171);
				vector = vector171;
				Entered_Location_Popup("Solitude Lodge", ref discovered_Lodge);
			}
			else if (playerPositionVariation == 270)
			{
				// This is the winery entrance, with its popup.
				Vector3 vector172 = new Vector3(954.04f, 10f, -0.32f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector172);
				SetAllPetsPosition(vector172);
				vector = vector172;
				Entered_Location_Popup("Crop & Cork Winery", ref discovered_WineShop);
			}
			else if (playerPositionVariation == 280)
			{
				// The auction point is the only entrance that restarts the auction. The work that
				// follows must happen after the component was disabled at the top of this method.
				Vector3 vector173 = new Vector3(1011.04f, 10f, -0.24f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector173);
				SetAllPetsPosition(vector173);
				vector = vector173;
				// This re-enables the component disabled at the start, so its Update runs again.
				referenceToAuctionLogic.enabled = true;
				// The board is cleared before the counters are reset, so the auction restarts from
				// an empty board.
				referenceToAuctionLogic.TotallyClear_BoardInfo();
				// tick and tickState both start again at 0 on every entry through this door.
				referenceToAuctionLogic.tick = 0;
				referenceToAuctionLogic.tickState = 0;
				Entered_Location_Popup("Livestock Auction House", ref discovered_Auction);
				// The inside-auction flag is set only here, after the reset.
				InsideTheAuction = true;
			}
			else if (playerPositionVariation == 290)
			{
				// This is the navigation room, with its popup.
				Vector3 vector174 = new Vector3(1067.47f, 10f, 4.55f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector174);
				SetAllPetsPosition(vector174);
				vector = vector174;
				Entered_Location_Popup("The Nereid Navigation Room", ref discovered_TheNereidNavRoom);
			}
			else if (playerPositionVariation == 291)
			{
				// This is the ship entrance, with its popup.
				Vector3 vector175 = new Vector3(1604.32f, 10f, 1.02f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector175);
				SetAllPetsPosition(vector175);
				vector = vector175;
				Entered_Location_Popup("The Nereid", ref discovered_TheNereid);
			}
			else if (playerPositionVariation == 292)
			{
				// This is a literal point at (1155.44, 10, 0.29).
				Vector3 vector176 = new Vector3(1155.44f, 10f, 0.29f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector176);
				SetAllPetsPosition(vector176);
				vector = vector176;
			}
			else if (playerPositionVariation == 293)
			{
				// This is a literal point at (1606.98, 10, 1.95).
				Vector3 vector177 = new Vector3(1606.98f, 10f, 1.95f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector177);
				SetAllPetsPosition(vector177);
				vector = vector177;
			}
			else if (playerPositionVariation == 294)
			{
				// Variations 294, 295 and 296 read the same bedroom fields as 2000, 2001 and 2002,
				// so both numberings reach the same doors.
				Vector3 path_NearDoor_Outside_ReesBedroom = Path_NearDoor_Outside_ReesBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ReesBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_ReesBedroom);
				vector = path_NearDoor_Outside_ReesBedroom;
			}
			else if (playerPositionVariation == 295)
			{
				// This is the same field as variation 2001.
				Vector3 path_NearDoor_Outside_MagnusBedroom = Path_NearDoor_Outside_MagnusBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MagnusBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MagnusBedroom);
				vector = path_NearDoor_Outside_MagnusBedroom;
			}
			else if (playerPositionVariation == 296)
			{
				// This is the same field as variation 2002.
				Vector3 path_NearDoor_Outside_ArgusBedroom = Path_NearDoor_Outside_ArgusBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ArgusBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_ArgusBedroom);
				vector = path_NearDoor_Outside_ArgusBedroom;
			}
			else if (playerPositionVariation == 655)
			{
				// This is the second lodge door, with the same popup as variation 260.
				Vector3 path_Inside_Lodge_ToMountain = Path_Inside_Lodge_ToMountain2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_Lodge_ToMountain);
				SetAllPetsPosition(path_Inside_Lodge_ToMountain);
				vector = path_Inside_Lodge_ToMountain;
				Entered_Location_Popup("Solitude Lodge", ref discovered_Lodge);
			}
			// These tests run after the else-if chain. All of their values are 2000 or more, so
			// they never overlap with it.
			if (playerPositionVariation == 2000)
			{
				// This is the same door as variation 294.
				Vector3 path_NearDoor_Outside_ReesBedroom2 = Path_NearDoor_Outside_ReesBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ReesBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_ReesBedroom2);
				vector = path_NearDoor_Outside_ReesBedroom2;
			}
			if (playerPositionVariation == 2001)
			{
				// This is the same door as variation 295.
				Vector3 path_NearDoor_Outside_MagnusBedroom2 = Path_NearDoor_Outside_MagnusBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MagnusBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_MagnusBedroom2);
				vector = path_NearDoor_Outside_MagnusBedroom2;
			}
			if (playerPositionVariation == 2002)
			{
				// This is the same door as variation 296.
				Vector3 path_NearDoor_Outside_ArgusBedroom2 = Path_NearDoor_Outside_ArgusBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ArgusBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_ArgusBedroom2);
				vector = path_NearDoor_Outside_ArgusBedroom2;
			}
			if (playerPositionVariation == 2003)
			{
				// This is a bedroom door field used only here.
				Vector3 path_NearDoor_Outside_MrFujiBedroom = Path_NearDoor_Outside_MrFujiBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MrFujiBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MrFujiBedroom);
				vector = path_NearDoor_Outside_MrFujiBedroom;
			}
			if (playerPositionVariation == 2004)
			{
				// This is the same door as variation 131.
				Vector3 path_NearDoor_Outside_AndreBedroom2 = Path_NearDoor_Outside_AndreBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_AndreBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_AndreBedroom2);
				vector = path_NearDoor_Outside_AndreBedroom2;
			}
			if (playerPositionVariation == 2005)
			{
				// This is the same door as variation 133.
				Vector3 path_NearDoor_Outside_NancyBedroom2 = Path_NearDoor_Outside_NancyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NancyBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_NancyBedroom2);
				vector = path_NearDoor_Outside_NancyBedroom2;
			}
			if (playerPositionVariation == 2006)
			{
				// This is the same door as variation 151, without the kitchen message.
				Vector3 path_NearDoor_Outside_SierraBedroom2 = Path_NearDoor_Outside_SierraBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_SierraBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_SierraBedroom2);
				vector = path_NearDoor_Outside_SierraBedroom2;
			}
			if (playerPositionVariation == 2007)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_HaroldBedroom = Path_NearDoor_Outside_HaroldBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_HaroldBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_HaroldBedroom);
				vector = path_NearDoor_Outside_HaroldBedroom;
			}
			if (playerPositionVariation == 2008)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_PenelopeBedroom = Path_NearDoor_Outside_PenelopeBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_PenelopeBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_PenelopeBedroom);
				vector = path_NearDoor_Outside_PenelopeBedroom;
			}
			if (playerPositionVariation == 2009)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_CamelliaBedroom = Path_NearDoor_Outside_CamelliaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_CamelliaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_CamelliaBedroom);
				vector = path_NearDoor_Outside_CamelliaBedroom;
			}
			if (playerPositionVariation == 2014)
			{
				// Values 2010 to 2013 have no test here, so they leave the player where they are.
				Vector3 path_NearDoor_Outside_VersaillesBedroom = Path_NearDoor_Outside_VersaillesBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_VersaillesBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_VersaillesBedroom);
				vector = path_NearDoor_Outside_VersaillesBedroom;
			}
			if (playerPositionVariation == 2015)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_SimonBedroom = Path_NearDoor_Outside_SimonBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_SimonBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_SimonBedroom);
				vector = path_NearDoor_Outside_SimonBedroom;
			}
			if (playerPositionVariation == 2016)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_WyattBedroom = Path_NearDoor_Outside_WyattBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_WyattBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_WyattBedroom);
				vector = path_NearDoor_Outside_WyattBedroom;
			}
			if (playerPositionVariation == 2017)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_BriannaBedroom = Path_NearDoor_Outside_BriannaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_BriannaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_BriannaBedroom);
				vector = path_NearDoor_Outside_BriannaBedroom;
			}
			if (playerPositionVariation == 2018)
			{
				// This is the last bedroom door in this zone.
				Vector3 path_NearDoor_Outside_RogerBedroom = Path_NearDoor_Outside_RogerBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_RogerBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_RogerBedroom);
				vector = path_NearDoor_Outside_RogerBedroom;
			}
		}
		else if (currentZoneNumber == 230)
		{
			// The NPC home zones record their name, then play the door sound for every entry, even
			// when the variation matches nothing.
			SetCheckedSinceLastSaveForZoneName("NPC Homes");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			// The sound is played before the player is moved.
			referenceAudioScript.PlaySFX("Enter Door");
			if (playerPositionVariation == 0)
			{
				// Variation 0 in zones 230, 231 and 232 all read
				// V3Location_Interior_OtherFarmHomeEntrance. Only this zone shows a popup for it.
				Vector3 v_Interior_OtherFarmHomeEntrance = V3Location_Interior_OtherFarmHomeEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_Interior_OtherFarmHomeEntrance);
				SetAllPetsPosition(v_Interior_OtherFarmHomeEntrance);
				vector = v_Interior_OtherFarmHomeEntrance;
				// Variation 400 shows the same popup with the same flag.
				Entered_Location_Popup("Sunflower Farm Home", ref discovered_SunflowerFarmHome);
			}
			if (playerPositionVariation == 100)
			{
				// Variations 100 and 101 share y and z and differ in x, 59.97 against 90.01.
				Vector3 vector178 = new Vector3(59.97f, 10f, 3.41f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector178);
				SetAllPetsPosition(vector178);
				vector = vector178;
			}
			if (playerPositionVariation == 101)
			{
				// This is the x 90.01 partner of variation 100.
				Vector3 vector179 = new Vector3(90.01f, 10f, 3.41f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector179);
				SetAllPetsPosition(vector179);
				vector = vector179;
			}
			if (playerPositionVariation == 200)
			{
				// Variations 200 and 201 share y and z and differ in x.
				Vector3 vector180 = new Vector3(19.94f, 10f, 8.42f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector180);
				SetAllPetsPosition(vector180);
				vector = vector180;
			}
			if (playerPositionVariation == 201)
			{
				// This is the x 26 partner of variation 200.
				Vector3 vector181 = new Vector3(26f, 10f, 8.42f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector181);
				SetAllPetsPosition(vector181);
				vector = vector181;
			}
			if (playerPositionVariation == 300)
			{
				// Variations 300, 301 and 302 share y and z. Only 300 shows the cottage popup.
				Vector3 vector182 = new Vector3(16.04f, 10f, -0.28f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector182);
				SetAllPetsPosition(vector182);
				vector = vector182;
				Entered_Location_Popup("Waterwheel Cottage", ref discovered_WaterwheelCottage);
			}
			if (playerPositionVariation == 301)
			{
				// This is the second cottage point, at x 59.
				Vector3 vector183 = new Vector3(59f, 10f, -0.28f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector183);
				SetAllPetsPosition(vector183);
				vector = vector183;
			}
			if (playerPositionVariation == 302)
			{
				// This is the third cottage point, at x 109.
				Vector3 vector184 = new Vector3(109f, 10f, -0.28f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector184);
				SetAllPetsPosition(vector184);
				vector = vector184;
			}
			if (playerPositionVariation == 311)
			{
				// Variations 311 and 312 share y and z and differ in x.
				Vector3 vector185 = new Vector3(20f, 10f, 5.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector185);
				SetAllPetsPosition(vector185);
				vector = vector185;
			}
			if (playerPositionVariation == 312)
			{
				// This is the x 26 partner of variation 311.
				Vector3 vector186 = new Vector3(26f, 10f, 5.3f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector186);
				SetAllPetsPosition(vector186);
				vector = vector186;
			}
			if (playerPositionVariation == 350)
			{
				// Variations 350 to 354 are bedroom doors. Variations 2003 to 2007 reuse the same
				// five fields in the order 351, 350, 352, 353, 354.
				Vector3 path_NearDoor_Outside_FinnBedroom = Path_NearDoor_Outside_FinnBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_FinnBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_FinnBedroom);
				vector = path_NearDoor_Outside_FinnBedroom;
			}
			if (playerPositionVariation == 351)
			{
				// This field is also used by variation 2003.
				Vector3 path_NearDoor_Outside_LindsayBedroom = Path_NearDoor_Outside_LindsayBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_LindsayBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_LindsayBedroom);
				vector = path_NearDoor_Outside_LindsayBedroom;
			}
			if (playerPositionVariation == 352)
			{
				// This field is also used by variation 2005.
				Vector3 path_NearDoor_Outside_BradleyBedroom = Path_NearDoor_Outside_BradleyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_BradleyBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_BradleyBedroom);
				vector = path_NearDoor_Outside_BradleyBedroom;
			}
			if (playerPositionVariation == 353)
			{
				// This field is also used by variation 2006.
				Vector3 path_NearDoor_Outside_StanleyBedroom = Path_NearDoor_Outside_StanleyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_StanleyBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_StanleyBedroom);
				vector = path_NearDoor_Outside_StanleyBedroom;
			}
			if (playerPositionVariation == 354)
			{
				// This field is also used by variation 2007.
				Vector3 path_NearDoor_Outside_AnastasiaBedroom = Path_NearDoor_Outside_AnastasiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_AnastasiaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_AnastasiaBedroom);
				vector = path_NearDoor_Outside_AnastasiaBedroom;
			}
			if (playerPositionVariation == 400)
			{
				// This is the other door of the home whose popup variation 0 also shows.
				Vector3 path_Inside_SunflowerHome_ToOtherFarm = Path_Inside_SunflowerHome_ToOtherFarm;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_SunflowerHome_ToOtherFarm);
				SetAllPetsPosition(path_Inside_SunflowerHome_ToOtherFarm);
				vector = path_Inside_SunflowerHome_ToOtherFarm;
				Entered_Location_Popup("Sunflower Farm Home", ref discovered_SunflowerFarmHome);
			}
			if (playerPositionVariation == 401)
			{
				// Variations 401 and 402 move between the two floors of that home, with no popup.
				Vector3 path_Inside_SunflowerHome_ToMain = Path_Inside_SunflowerHomeLV2_ToLV1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_SunflowerHome_ToMain);
				SetAllPetsPosition(path_Inside_SunflowerHome_ToMain);
				vector = path_Inside_SunflowerHome_ToMain;
			}
			if (playerPositionVariation == 402)
			{
				// This goes from level one to level two.
				Vector3 path_Inside_SunflowerHome_ToLv = Path_Inside_SunflowerHome_ToLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_SunflowerHome_ToLv);
				SetAllPetsPosition(path_Inside_SunflowerHome_ToLv);
				vector = path_Inside_SunflowerHome_ToLv;
			}
			if (playerPositionVariation == 403)
			{
				// x 3003 moves the grid center to 3003.
				Vector3 vector187 = new Vector3(3003f, 10f, 11.18f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector187);
				SetAllPetsPosition(vector187);
				vector = vector187;
			}
			if (playerPositionVariation == 404)
			{
				// x 153.5 is below 256, so the grid center goes to 128.
				Vector3 vector188 = new Vector3(153.5f, 10f, 10.92f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector188);
				SetAllPetsPosition(vector188);
				vector = vector188;
			}
			if (playerPositionVariation == 500)
			{
				// This shows the windmill popup. Variation 701 in zone 231 uses the same flag.
				Vector3 path_Inside_WizardsHome_ToForest = Path_Inside_WizardsHome_ToForest2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_WizardsHome_ToForest);
				SetAllPetsPosition(path_Inside_WizardsHome_ToForest);
				vector = path_Inside_WizardsHome_ToForest;
				Entered_Location_Popup("Wizard's Windmill", ref discovered_WizardsWindmill);
			}
			if (playerPositionVariation == 502)
			{
				// Variation 502 reads the inside-door field. Variations 511 and 2016 both read the
				// outside-door field for the same bedroom.
				Vector3 path_NearDoor_Inside_MiaBedroom = Path_NearDoor_Inside_MiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Inside_MiaBedroom);
				SetAllPetsPosition(path_NearDoor_Inside_MiaBedroom);
				vector = path_NearDoor_Inside_MiaBedroom;
			}
			if (playerPositionVariation == 510)
			{
				// This goes to the second floor of the windmill home.
				Vector3 path_Inside_WizardsHome_ToLv = Path_Inside_WizardsHome_ToLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_WizardsHome_ToLv);
				SetAllPetsPosition(path_Inside_WizardsHome_ToLv);
				vector = path_Inside_WizardsHome_ToLv;
			}
			if (playerPositionVariation == 511)
			{
				// This is the same field as variation 2016.
				Vector3 path_NearDoor_Outside_MiaBedroom = Path_NearDoor_Outside_MiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MiaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MiaBedroom);
				vector = path_NearDoor_Outside_MiaBedroom;
			}
			if (playerPositionVariation == 550)
			{
				// This is a literal point with its own popup.
				Vector3 vector189 = new Vector3(656.97f, 10f, 3.8f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector189);
				SetAllPetsPosition(vector189);
				vector = vector189;
				Entered_Location_Popup("Kappa Home", ref discovered_KappaHome);
			}
			if (playerPositionVariation == 600)
			{
				// Variations 600 and 630 are the two outer mansion doors, and both show the
				// mansion popup. The other mansion variations are inner moves with no popup.
				Vector3 path_Inside_MansionLV1_ToVineyard = Path_Inside_MansionLV1_ToVineyard;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV1_ToVineyard);
				SetAllPetsPosition(path_Inside_MansionLV1_ToVineyard);
				vector = path_Inside_MansionLV1_ToVineyard;
				Entered_Location_Popup("Cliffside Mansion", ref discovered_Mansion);
			}
			if (playerPositionVariation == 602)
			{
				// This is the stairs from level one to level two.
				Vector3 path_Inside_MansionLV1_ToLv = Path_Inside_MansionLV1_ToLV2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV1_ToLv);
				SetAllPetsPosition(path_Inside_MansionLV1_ToLv);
				vector = path_Inside_MansionLV1_ToLv;
			}
			if (playerPositionVariation == 620)
			{
				// This is the stairs from level two back down to level one.
				Vector3 path_Inside_MansionLV2_ToLV = Path_Inside_MansionLV2_ToLV1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV2_ToLV);
				SetAllPetsPosition(path_Inside_MansionLV2_ToLV);
				vector = path_Inside_MansionLV2_ToLV;
			}
			if (playerPositionVariation == 630)
			{
				// This is the deck door on level two, with the popup.
				Vector3 path_Inside_MansionLV2_ToVineyardOnDeck = Path_Inside_MansionLV2_ToVineyardOnDeck;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV2_ToVineyardOnDeck);
				SetAllPetsPosition(path_Inside_MansionLV2_ToVineyardOnDeck);
				vector = path_Inside_MansionLV2_ToVineyardOnDeck;
				Entered_Location_Popup("Cliffside Mansion", ref discovered_Mansion);
			}
			if (playerPositionVariation == 631)
			{
				// This is the route from level two to the roof.
				Vector3 path_Inside_MansionLV2_ToRoof = Path_Inside_MansionLV2_ToRoof;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV2_ToRoof);
				SetAllPetsPosition(path_Inside_MansionLV2_ToRoof);
				vector = path_Inside_MansionLV2_ToRoof;
			}
			if (playerPositionVariation == 650)
			{
				// Variations 650 and 651 are the two directions between the lounge and level one.
				Vector3 path_Inside_MansionLounge_ToLevel = Path_Inside_MansionLounge_ToLevel1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLounge_ToLevel);
				SetAllPetsPosition(path_Inside_MansionLounge_ToLevel);
				vector = path_Inside_MansionLounge_ToLevel;
			}
			if (playerPositionVariation == 651)
			{
				// This is the route from level one into the lounge.
				Vector3 path_Inside_MansionLV1_ToLounge = Path_Inside_MansionLV1_ToLounge;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV1_ToLounge);
				SetAllPetsPosition(path_Inside_MansionLV1_ToLounge);
				vector = path_Inside_MansionLV1_ToLounge;
			}
			if (playerPositionVariation == 655)
			{
				// Variations 655 and 656 are the two directions between the dining room and level
				// one.
				Vector3 path_Inside_MansionLounge_ToLevel2 = Path_Inside_MansionDiningRoom_ToLevel1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLounge_ToLevel2);
				SetAllPetsPosition(path_Inside_MansionLounge_ToLevel2);
				vector = path_Inside_MansionLounge_ToLevel2;
			}
			if (playerPositionVariation == 656)
			{
				// This is the route from level one into the dining room.
				Vector3 path_Inside_MansionLV1_ToDiningRoom = Path_Inside_MansionLV1_ToDiningRoom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_MansionLV1_ToDiningRoom);
				SetAllPetsPosition(path_Inside_MansionLV1_ToDiningRoom);
				vector = path_Inside_MansionLV1_ToDiningRoom;
			}
			if (playerPositionVariation == 1000)
			{
				// x 1516 moves the grid center to 1516. This entrance has its own popup.
				Vector3 vector190 = new Vector3(1516f, 10f, -0.38f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector190);
				SetAllPetsPosition(vector190);
				vector = vector190;
				Entered_Location_Popup("Japanese Home", ref discovered_JapaneseHome);
			}
			if (playerPositionVariation == 1010)
			{
				// Variations 1010 and 2008 read the same bedroom field.
				Vector3 path_NearDoor_Outside_KyokoBedroom = Path_NearDoor_Outside_KyokoBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_KyokoBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_KyokoBedroom);
				vector = path_NearDoor_Outside_KyokoBedroom;
			}
			if (playerPositionVariation == 2000)
			{
				// Variations 2000 to 2016 are outside-bedroom points. Several repeat fields used
				// by the 350s range.
				Vector3 path_NearDoor_Outside_KyuriBedroom = Path_NearDoor_Outside_KyuriBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_KyuriBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_KyuriBedroom);
				vector = path_NearDoor_Outside_KyuriBedroom;
			}
			if (playerPositionVariation == 2001)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_QuinnBedroom = Path_NearDoor_Outside_QuinnBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_QuinnBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_QuinnBedroom);
				vector = path_NearDoor_Outside_QuinnBedroom;
			}
			if (playerPositionVariation == 2002)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_BooBedroom = Path_NearDoor_Outside_BooBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_BooBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_BooBedroom);
				vector = path_NearDoor_Outside_BooBedroom;
			}
			if (playerPositionVariation == 2003)
			{
				// This is the same field as variation 351.
				Vector3 path_NearDoor_Outside_LindsayBedroom2 = Path_NearDoor_Outside_LindsayBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_LindsayBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_LindsayBedroom2);
				vector = path_NearDoor_Outside_LindsayBedroom2;
			}
			if (playerPositionVariation == 2004)
			{
				// This is the same field as variation 350.
				Vector3 path_NearDoor_Outside_FinnBedroom2 = Path_NearDoor_Outside_FinnBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_FinnBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_FinnBedroom2);
				vector = path_NearDoor_Outside_FinnBedroom2;
			}
			if (playerPositionVariation == 2005)
			{
				// This is the same field as variation 352.
				Vector3 path_NearDoor_Outside_BradleyBedroom2 = Path_NearDoor_Outside_BradleyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_BradleyBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_BradleyBedroom2);
				vector = path_NearDoor_Outside_BradleyBedroom2;
			}
			if (playerPositionVariation == 2006)
			{
				// This is the same field as variation 353.
				Vector3 path_NearDoor_Outside_StanleyBedroom2 = Path_NearDoor_Outside_StanleyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_StanleyBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_StanleyBedroom2);
				vector = path_NearDoor_Outside_StanleyBedroom2;
			}
			if (playerPositionVariation == 2007)
			{
				// This is the same field as variation 354.
				Vector3 path_NearDoor_Outside_AnastasiaBedroom2 = Path_NearDoor_Outside_AnastasiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_AnastasiaBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_AnastasiaBedroom2);
				vector = path_NearDoor_Outside_AnastasiaBedroom2;
			}
			if (playerPositionVariation == 2008)
			{
				// This is the same field as variation 1010.
				Vector3 path_NearDoor_Outside_KyokoBedroom2 = Path_NearDoor_Outside_KyokoBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_KyokoBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_KyokoBedroom2);
				vector = path_NearDoor_Outside_KyokoBedroom2;
			}
			if (playerPositionVariation == 2009)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_TsuyoshiBedroom = Path_NearDoor_Outside_TsuyoshiBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_TsuyoshiBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_TsuyoshiBedroom);
				vector = path_NearDoor_Outside_TsuyoshiBedroom;
			}
			if (playerPositionVariation == 2010)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_KahoBedroom = Path_NearDoor_Outside_KahoBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_KahoBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_KahoBedroom);
				vector = path_NearDoor_Outside_KahoBedroom;
			}
			if (playerPositionVariation == 2011)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_SakuraBedroom = Path_NearDoor_Outside_SakuraBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_SakuraBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_SakuraBedroom);
				vector = path_NearDoor_Outside_SakuraBedroom;
			}
			if (playerPositionVariation == 2012)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_PhillipBedroom = Path_NearDoor_Outside_PhillipBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_PhillipBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_PhillipBedroom);
				vector = path_NearDoor_Outside_PhillipBedroom;
			}
			if (playerPositionVariation == 2013)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_RichardBedroom = Path_NearDoor_Outside_RichardBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_RichardBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_RichardBedroom);
				vector = path_NearDoor_Outside_RichardBedroom;
			}
			if (playerPositionVariation == 2014)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_DaphneBedroom = Path_NearDoor_Outside_DaphneBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_DaphneBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_DaphneBedroom);
				vector = path_NearDoor_Outside_DaphneBedroom;
			}
			if (playerPositionVariation == 2015)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_WinterBedroom = Path_NearDoor_Outside_WinterBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_WinterBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_WinterBedroom);
				vector = path_NearDoor_Outside_WinterBedroom;
			}
			if (playerPositionVariation == 2016)
			{
				// This is the same outside-door field as variation 511.
				Vector3 path_NearDoor_Outside_MiaBedroom = Path_NearDoor_Outside_MiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MiaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MiaBedroom);
				vector = path_NearDoor_Outside_MiaBedroom;
			}
			if (playerPositionVariation == 2030)
			{
				// Variations 2030 to 2034 follow a gap, so 2017 to 2029 match nothing here.
				Vector3 path_NearDoor_Outside_KerrinBedroom = Path_NearDoor_Outside_KerrinBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_KerrinBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_KerrinBedroom);
				vector = path_NearDoor_Outside_KerrinBedroom;
			}
			if (playerPositionVariation == 2031)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_RufusBedroom = Path_NearDoor_Outside_RufusBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_RufusBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_RufusBedroom);
				vector = path_NearDoor_Outside_RufusBedroom;
			}
			if (playerPositionVariation == 2032)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_RoseBedroom = Path_NearDoor_Outside_RoseBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_RoseBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_RoseBedroom);
				vector = path_NearDoor_Outside_RoseBedroom;
			}
			if (playerPositionVariation == 2033)
			{
				// This is a bedroom door field read from storage.
				Vector3 path_NearDoor_Outside_CharlotteBedroom = Path_NearDoor_Outside_CharlotteBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_CharlotteBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_CharlotteBedroom);
				vector = path_NearDoor_Outside_CharlotteBedroom;
			}
			if (playerPositionVariation == 2034)
			{
				// This is the last bedroom door in this zone.
				Vector3 path_NearDoor_Outside_MochiBedroom = Path_NearDoor_Outside_MrMochiBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MochiBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_MochiBedroom);
				vector = path_NearDoor_Outside_MochiBedroom;
			}
		}
		else if (currentZoneNumber == 231)
		{
			// This zone puts the player just inside a bedroom. Variations run in steps of 10 from
			// 100 to 630, but no test handles 380, 390 or 530, so those values only activate the
			// zone.
			SetCheckedSinceLastSaveForZoneName("NPC Homes2");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			// As in zone 230, the door sound plays for every variation.
			referenceAudioScript.PlaySFX("Enter Door");
			if (playerPositionVariation == 0)
			{
				// This is the shared interior entrance field, with no popup here.
				Vector3 v_Interior_OtherFarmHomeEntrance2 = V3Location_Interior_OtherFarmHomeEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_Interior_OtherFarmHomeEntrance2);
				SetAllPetsPosition(v_Interior_OtherFarmHomeEntrance2);
				vector = v_Interior_OtherFarmHomeEntrance2;
			}
			if (playerPositionVariation == 100)
			{
				// These branches pass the field straight to SetPosition without a local. Vector3
				// is a struct, so each use copies it and the result is the same as the
				// local-variable form.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_NaomiBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_NaomiBedroom);
				vector = Path_NearDoor_Inside_NaomiBedroom;
			}
			if (playerPositionVariation == 110)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_ThomasBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_ThomasBedroom);
				vector = Path_NearDoor_Inside_ThomasBedroom;
			}
			if (playerPositionVariation == 120)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_WyattBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_WyattBedroom);
				vector = Path_NearDoor_Inside_WyattBedroom;
			}
			if (playerPositionVariation == 130)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_VincentBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_VincentBedroom);
				vector = Path_NearDoor_Inside_VincentBedroom;
			}
			if (playerPositionVariation == 140)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_GertrudeBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_GertrudeBedroom);
				vector = Path_NearDoor_Inside_GertrudeBedroom;
			}
			if (playerPositionVariation == 150)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_NoelaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_NoelaBedroom);
				vector = Path_NearDoor_Inside_NoelaBedroom;
			}
			if (playerPositionVariation == 160)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_EugeneBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_EugeneBedroom);
				vector = Path_NearDoor_Inside_EugeneBedroom;
			}
			if (playerPositionVariation == 170)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_TaruBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_TaruBedroom);
				vector = Path_NearDoor_Inside_TaruBedroom;
			}
			if (playerPositionVariation == 180)
			{
				// This is the same inside field as zone 230's variation 502.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_MiaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_MiaBedroom);
				vector = Path_NearDoor_Inside_MiaBedroom;
			}
			if (playerPositionVariation == 190)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_ByronBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_ByronBedroom);
				vector = Path_NearDoor_Inside_ByronBedroom;
			}
			if (playerPositionVariation == 200)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_HaroldBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_HaroldBedroom);
				vector = Path_NearDoor_Inside_HaroldBedroom;
			}
			if (playerPositionVariation == 210)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_AndreBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_AndreBedroom);
				vector = Path_NearDoor_Inside_AndreBedroom;
			}
			if (playerPositionVariation == 220)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_SierraBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_SierraBedroom);
				vector = Path_NearDoor_Inside_SierraBedroom;
			}
			if (playerPositionVariation == 230)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_RogerBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_RogerBedroom);
				vector = Path_NearDoor_Inside_RogerBedroom;
			}
			if (playerPositionVariation == 240)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_BriannaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_BriannaBedroom);
				vector = Path_NearDoor_Inside_BriannaBedroom;
			}
			if (playerPositionVariation == 250)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_ArgusBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_ArgusBedroom);
				vector = Path_NearDoor_Inside_ArgusBedroom;
			}
			if (playerPositionVariation == 260)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_ReesBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_ReesBedroom);
				vector = Path_NearDoor_Inside_ReesBedroom;
			}
			if (playerPositionVariation == 270)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_MagnusBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_MagnusBedroom);
				vector = Path_NearDoor_Inside_MagnusBedroom;
			}
			if (playerPositionVariation == 280)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_CamelliaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_CamelliaBedroom);
				vector = Path_NearDoor_Inside_CamelliaBedroom;
			}
			if (playerPositionVariation == 290)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_PenelopeBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_PenelopeBedroom);
				vector = Path_NearDoor_Inside_PenelopeBedroom;
			}
			if (playerPositionVariation == 300)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_RichardBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_RichardBedroom);
				vector = Path_NearDoor_Inside_RichardBedroom;
			}
			if (playerPositionVariation == 310)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_DaphneBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_DaphneBedroom);
				vector = Path_NearDoor_Inside_DaphneBedroom;
			}
			if (playerPositionVariation == 320)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_VersaillesBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_VersaillesBedroom);
				vector = Path_NearDoor_Inside_VersaillesBedroom;
			}
			if (playerPositionVariation == 330)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_PhillipBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_PhillipBedroom);
				vector = Path_NearDoor_Inside_PhillipBedroom;
			}
			if (playerPositionVariation == 340)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_WinterBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_WinterBedroom);
				vector = Path_NearDoor_Inside_WinterBedroom;
			}
			if (playerPositionVariation == 350)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_LindsayBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_LindsayBedroom);
				vector = Path_NearDoor_Inside_LindsayBedroom;
			}
			if (playerPositionVariation == 360)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_SimonBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_SimonBedroom);
				vector = Path_NearDoor_Inside_SimonBedroom;
			}
			if (playerPositionVariation == 370)
			{
				// This is the last room before the gap at 380 and 390.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_BradleyBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_BradleyBedroom);
				vector = Path_NearDoor_Inside_BradleyBedroom;
			}
			if (playerPositionVariation == 400)
			{
				// Numbering resumes at 400 after the gap.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_NancyBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_NancyBedroom);
				vector = Path_NearDoor_Inside_NancyBedroom;
			}
			if (playerPositionVariation == 410)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_SakuraBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_SakuraBedroom);
				vector = Path_NearDoor_Inside_SakuraBedroom;
			}
			if (playerPositionVariation == 420)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_TsuyoshiBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_TsuyoshiBedroom);
				vector = Path_NearDoor_Inside_TsuyoshiBedroom;
			}
			if (playerPositionVariation == 430)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_KyokoBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_KyokoBedroom);
				vector = Path_NearDoor_Inside_KyokoBedroom;
			}
			if (playerPositionVariation == 440)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_KahoBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_KahoBedroom);
				vector = Path_NearDoor_Inside_KahoBedroom;
			}
			if (playerPositionVariation == 450)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_RufusBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_RufusBedroom);
				vector = Path_NearDoor_Inside_RufusBedroom;
			}
			if (playerPositionVariation == 460)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_RoseBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_RoseBedroom);
				vector = Path_NearDoor_Inside_RoseBedroom;
			}
			if (playerPositionVariation == 470)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_KerrinBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_KerrinBedroom);
				vector = Path_NearDoor_Inside_KerrinBedroom;
			}
			if (playerPositionVariation == 480)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_CharlotteBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_CharlotteBedroom);
				vector = Path_NearDoor_Inside_CharlotteBedroom;
			}
			if (playerPositionVariation == 490)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_AderlyBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_AderlyBedroom);
				vector = Path_NearDoor_Inside_AderlyBedroom;
			}
			if (playerPositionVariation == 500)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_AnastasiaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_AnastasiaBedroom);
				vector = Path_NearDoor_Inside_AnastasiaBedroom;
			}
			if (playerPositionVariation == 510)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_StanleyBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_StanleyBedroom);
				vector = Path_NearDoor_Inside_StanleyBedroom;
			}
			if (playerPositionVariation == 520)
			{
				// This is the last room before the gap at 530.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_FinnBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_FinnBedroom);
				vector = Path_NearDoor_Inside_FinnBedroom;
			}
			if (playerPositionVariation == 540)
			{
				// Numbering resumes at 540.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_MrFujiBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_MrFujiBedroom);
				vector = Path_NearDoor_Inside_MrFujiBedroom;
			}
			if (playerPositionVariation == 550)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_KyuriBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_KyuriBedroom);
				vector = Path_NearDoor_Inside_KyuriBedroom;
			}
			if (playerPositionVariation == 560)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_QuinnBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_QuinnBedroom);
				vector = Path_NearDoor_Inside_QuinnBedroom;
			}
			if (playerPositionVariation == 570)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_BooBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_BooBedroom);
				vector = Path_NearDoor_Inside_BooBedroom;
			}
			if (playerPositionVariation == 580)
			{
				// This is the inside partner of the farm's variation 2000 door.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_GumaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_GumaBedroom);
				vector = Path_NearDoor_Inside_GumaBedroom;
			}
			if (playerPositionVariation == 590)
			{
				// This is the inside partner of the farm's variation 2001 door.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_MungerBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_MungerBedroom);
				vector = Path_NearDoor_Inside_MungerBedroom;
			}
			if (playerPositionVariation == 600)
			{
				// This is a bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_SnailCaveBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_SnailCaveBedroom);
				vector = Path_NearDoor_Inside_SnailCaveBedroom;
			}
			if (playerPositionVariation == 610)
			{
				// This is the inside partner of the neighbouring farm's variation 2000 door.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_PickleBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_PickleBedroom);
				vector = Path_NearDoor_Inside_PickleBedroom;
			}
			if (playerPositionVariation == 620)
			{
				// This is the inside partner of the third forest zone's variation 2000 door.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_SayakaBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_SayakaBedroom);
				vector = Path_NearDoor_Inside_SayakaBedroom;
			}
			if (playerPositionVariation == 630)
			{
				// This is the last bedroom inside point.
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_NearDoor_Inside_MrMochiBedroom);
				SetAllPetsPosition(Path_NearDoor_Inside_MrMochiBedroom);
				vector = Path_NearDoor_Inside_MrMochiBedroom;
			}
			if (playerPositionVariation == 700)
			{
				// Variations 700 and 701 cover the windmill home's upper floor. Only 701, the
				// exit, shows the popup.
				Vector3 path_Inside_WizardsHomeLV_ToLv = Path_Inside_WizardsHomeLV2_ToLV1;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_WizardsHomeLV_ToLv);
				SetAllPetsPosition(path_Inside_WizardsHomeLV_ToLv);
				vector = path_Inside_WizardsHomeLV_ToLv;
			}
			if (playerPositionVariation == 701)
			{
				// This is the exit from the upper floor, with the popup.
				Vector3 path_Inside_WizardsHomeLV_ToForest = Path_Inside_WizardsHomeLV2_ToForest2;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_Inside_WizardsHomeLV_ToForest);
				SetAllPetsPosition(path_Inside_WizardsHomeLV_ToForest);
				vector = path_Inside_WizardsHomeLV_ToForest;
				Entered_Location_Popup("Wizard's Windmill", ref discovered_WizardsWindmill);
			}
		}
		else if (currentZoneNumber == 232)
		{
			// This third home zone also plays the door sound for any variation.
			SetCheckedSinceLastSaveForZoneName("NPC Homes3");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			referenceAudioScript.PlaySFX("Enter Door");
			if (playerPositionVariation == 0)
			{
				// This is the shared interior entrance, with no popup.
				Vector3 v_Interior_OtherFarmHomeEntrance3 = V3Location_Interior_OtherFarmHomeEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_Interior_OtherFarmHomeEntrance3);
				SetAllPetsPosition(v_Interior_OtherFarmHomeEntrance3);
				vector = v_Interior_OtherFarmHomeEntrance3;
			}
			if (playerPositionVariation == 100)
			{
				// Variation 100 is the only residence point here with a popup.
				Vector3 vector191 = new Vector3(57.26f, 10f, 0.5967f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector191);
				SetAllPetsPosition(vector191);
				vector = vector191;
				Entered_Location_Popup("Bell Tower Residencies", ref discovered_BellTowerResidencies);
			}
			if (playerPositionVariation == 105)
			{
				// Variations 105 and 106 share y 14.43 and z 13.08 and sit about 14.65 apart in x.
				Vector3 vector192 = new Vector3(64.57f, 14.43f, 13.08f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector192);
				SetAllPetsPosition(vector192);
				vector = vector192;
			}
			if (playerPositionVariation == 106)
			{
				// This is the x 49.92 partner of variation 105.
				Vector3 vector193 = new Vector3(49.92f, 14.43f, 13.08f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector193);
				SetAllPetsPosition(vector193);
				vector = vector193;
			}
			if (playerPositionVariation == 110)
			{
				// Variations 110, 111 and 115 share y and z. 111 and 115 are identical.
				Vector3 vector194 = new Vector3(464.17f, 10f, 12.51f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector194);
				SetAllPetsPosition(vector194);
				vector = vector194;
			}
			if (playerPositionVariation == 111)
			{
				// This is the same point as variation 115.
				Vector3 vector195 = new Vector3(450.28f, 10f, 12.51f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector195);
				SetAllPetsPosition(vector195);
				vector = vector195;
			}
			if (playerPositionVariation == 115)
			{
				// This is the same point as variation 111.
				Vector3 vector196 = new Vector3(450.28f, 10f, 12.51f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector196);
				SetAllPetsPosition(vector196);
				vector = vector196;
			}
			if (playerPositionVariation == 116)
			{
				// This point is raised to y 14 near the others.
				Vector3 vector197 = new Vector3(456.8f, 14f, 12.63f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector197);
				SetAllPetsPosition(vector197);
				vector = vector197;
			}
			if (playerPositionVariation == 200)
			{
				// Variations 200 to 300 are outside-bedroom doors. Variations 2000 to 2007 reuse
				// eight of the same fields in a different order.
				Vector3 path_NearDoor_Outside_NaomiBedroom = Path_NearDoor_Outside_NaomiBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NaomiBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_NaomiBedroom);
				vector = path_NearDoor_Outside_NaomiBedroom;
			}
			if (playerPositionVariation == 210)
			{
				// This is the same field as variation 2001.
				Vector3 path_NearDoor_Outside_ThomasBedroom = Path_NearDoor_Outside_ThomasBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ThomasBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_ThomasBedroom);
				vector = path_NearDoor_Outside_ThomasBedroom;
			}
			if (playerPositionVariation == 220)
			{
				// This is the same field as zone 210's variation 2016.
				Vector3 path_NearDoor_Outside_WyattBedroom2 = Path_NearDoor_Outside_WyattBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_WyattBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_WyattBedroom2);
				vector = path_NearDoor_Outside_WyattBedroom2;
			}
			if (playerPositionVariation == 230)
			{
				// This is the same field as variation 2005.
				Vector3 path_NearDoor_Outside_VincentBedroom = Path_NearDoor_Outside_VincentBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_VincentBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_VincentBedroom);
				vector = path_NearDoor_Outside_VincentBedroom;
			}
			if (playerPositionVariation == 240)
			{
				// This is the same field as variation 2007.
				Vector3 path_NearDoor_Outside_GertrudeBedroom = Path_NearDoor_Outside_GertrudeBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_GertrudeBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_GertrudeBedroom);
				vector = path_NearDoor_Outside_GertrudeBedroom;
			}
			if (playerPositionVariation == 250)
			{
				// This is the same field as variation 2006.
				Vector3 path_NearDoor_Outside_NoelaBedroom = Path_NearDoor_Outside_NoelaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NoelaBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_NoelaBedroom);
				vector = path_NearDoor_Outside_NoelaBedroom;
			}
			if (playerPositionVariation == 260)
			{
				// This is the same field as variation 2003.
				Vector3 path_NearDoor_Outside_EugeneBedroom = Path_NearDoor_Outside_EugeneBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_EugeneBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_EugeneBedroom);
				vector = path_NearDoor_Outside_EugeneBedroom;
			}
			if (playerPositionVariation == 270)
			{
				// This is the same field as variation 2004.
				Vector3 path_NearDoor_Outside_TaruBedroom = Path_NearDoor_Outside_TaruBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_TaruBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_TaruBedroom);
				vector = path_NearDoor_Outside_TaruBedroom;
			}
			if (playerPositionVariation == 280)
			{
				// This is the same outside field as zone 230's variations 511 and 2016.
				Vector3 path_NearDoor_Outside_MiaBedroom2 = Path_NearDoor_Outside_MiaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_MiaBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_MiaBedroom2);
				vector = path_NearDoor_Outside_MiaBedroom2;
			}
			if (playerPositionVariation == 290)
			{
				// This is the same field as variation 2002.
				Vector3 path_NearDoor_Outside_ByronBedroom = Path_NearDoor_Outside_ByronBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ByronBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_ByronBedroom);
				vector = path_NearDoor_Outside_ByronBedroom;
			}
			if (playerPositionVariation == 300)
			{
				// This is the same field as zone 210's variation 2007.
				Vector3 path_NearDoor_Outside_HaroldBedroom = Path_NearDoor_Outside_HaroldBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_HaroldBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_HaroldBedroom);
				vector = path_NearDoor_Outside_HaroldBedroom;
			}
			if (playerPositionVariation == 500)
			{
				// This is the bath house entrance, with its popup.
				Vector3 vector198 = new Vector3(706.09f, 10.08f, 0.01f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector198);
				SetAllPetsPosition(vector198);
				vector = vector198;
				Entered_Location_Popup("Bath House", ref discovered_BathHouse);
				// Song index 87 is played only when ReturnTrueIf_FestivalToday returns false,
				// using the same rule as the restaurant entrance.
				if (!ReturnTrueIf_FestivalToday())
				{
					referenceAudioScript.PlaySong(87);
				}
			}
			if (playerPositionVariation == 2000)
			{
				// This repeats the variation 200 door.
				Vector3 path_NearDoor_Outside_NaomiBedroom2 = Path_NearDoor_Outside_NaomiBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NaomiBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_NaomiBedroom2);
				vector = path_NearDoor_Outside_NaomiBedroom2;
			}
			if (playerPositionVariation == 2001)
			{
				// This repeats the variation 210 door.
				Vector3 path_NearDoor_Outside_ThomasBedroom2 = Path_NearDoor_Outside_ThomasBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ThomasBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_ThomasBedroom2);
				vector = path_NearDoor_Outside_ThomasBedroom2;
			}
			if (playerPositionVariation == 2002)
			{
				// This repeats the variation 290 door.
				Vector3 path_NearDoor_Outside_ByronBedroom2 = Path_NearDoor_Outside_ByronBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_ByronBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_ByronBedroom2);
				vector = path_NearDoor_Outside_ByronBedroom2;
			}
			if (playerPositionVariation == 2003)
			{
				// This repeats the variation 260 door.
				Vector3 path_NearDoor_Outside_EugeneBedroom2 = Path_NearDoor_Outside_EugeneBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_EugeneBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_EugeneBedroom2);
				vector = path_NearDoor_Outside_EugeneBedroom2;
			}
			if (playerPositionVariation == 2004)
			{
				// This repeats the variation 270 door.
				Vector3 path_NearDoor_Outside_TaruBedroom2 = Path_NearDoor_Outside_TaruBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_TaruBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_TaruBedroom2);
				vector = path_NearDoor_Outside_TaruBedroom2;
			}
			if (playerPositionVariation == 2005)
			{
				// This repeats the variation 230 door.
				Vector3 path_NearDoor_Outside_VincentBedroom2 = Path_NearDoor_Outside_VincentBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_VincentBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_VincentBedroom2);
				vector = path_NearDoor_Outside_VincentBedroom2;
			}
			if (playerPositionVariation == 2006)
			{
				// This repeats the variation 250 door.
				Vector3 path_NearDoor_Outside_NoelaBedroom2 = Path_NearDoor_Outside_NoelaBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_NoelaBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_NoelaBedroom2);
				vector = path_NearDoor_Outside_NoelaBedroom2;
			}
			if (playerPositionVariation == 2007)
			{
				// This repeats the variation 240 door.
				Vector3 path_NearDoor_Outside_GertrudeBedroom2 = Path_NearDoor_Outside_GertrudeBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_GertrudeBedroom2);
				SetAllPetsPosition(path_NearDoor_Outside_GertrudeBedroom2);
				vector = path_NearDoor_Outside_GertrudeBedroom2;
			}
		}
		else if (currentZoneNumber == 350)
		{
			// The racing zone handles only variation 0. It shares its popup flag with zone 210's
			// variation 230.
			SetCheckedSinceLastSaveForZoneName("Racing");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the racing entrance, read from a stored field.
				Vector3 v_InRacingEntrance = V3Location_InRacingEntrance;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InRacingEntrance);
				SetAllPetsPosition(v_InRacingEntrance);
				vector = v_InRacingEntrance;
				Entered_Location_Popup("Racetrack", ref discovered_Racetrack);
			}
		}
		else if (currentZoneNumber == 399)
		{
			// Zone 399 records no zone name.
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the bonus zone entrance, read from a stored field, with its popup.
				Vector3 v_InBonusZone = V3Location_InBonusZone;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InBonusZone);
				SetAllPetsPosition(v_InBonusZone);
				vector = v_InBonusZone;
				Entered_Location_Popup("Secret Bonus Area", ref discovered_SecretBonusArea);
			}
			// Song index 65 plays for every entry into this zone, even an unmatched variation,
			// because the call sits outside the variation test.
			referenceAudioScript.PlaySong(65);
		}
		else if (currentZoneNumber == 400)
		{
			// The spider cave entrance zone shows its enemy-area popup after the variation tests,
			// so the popup appears for every variation.
			SetCheckedSinceLastSaveForZoneName("Spider Caves");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the entrance at (44.65, 50.13, 5.5). The beach, slime, lava and frozen
				// entrance zones reuse it for their variation 0.
				Vector3 vector199 = new Vector3(44.65f, 50.13f, 5.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector199);
				SetAllPetsPosition(vector199);
				vector = vector199;
			}
			if (playerPositionVariation == 1)
			{
				// This is the entrance at (17.17, 46, 6.39). The beach, lava, frozen and forest
				// cave zones reuse it for their variation 1.
				Vector3 vector200 = new Vector3(17.17f, 46f, 6.39f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector200);
				SetAllPetsPosition(vector200);
				vector = vector200;
			}
			if (playerPositionVariation == 2)
			{
				// This is a literal point at (45.88, 50.13, 12.25).
				Vector3 vector201 = new Vector3(45.88f, 50.13f, 12.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector201);
				SetAllPetsPosition(vector201);
				vector = vector201;
			}
			if (playerPositionVariation == 20)
			{
				// This is a literal point at (30.258, 50, 22.73).
				Vector3 vector202 = new Vector3(30.258f, 50f, 22.73f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector202);
				SetAllPetsPosition(vector202);
				vector = vector202;
			}
			// The enemy-area popup variant is used for cave entrance zones.
			Entered_Location_Popup_EnemyArea("Old Mines", ref discovered_OldMines);
		}
		else if (currentZoneNumber >= 401 && currentZoneNumber <= 410)
		{
			// In cave level ranges, zone activation happens inside each variation. An unlisted
			// variation therefore activates nothing, leaves Current_ZoneReference unchanged and
			// keeps the default point.
			if (currentZoneNumber == 410)
			{
				// Entering level 410 sets the completion flag every time, not only the first time.
				// The quest card is then refreshed.
				completed_ReachedLevel10OfTheOldMines = true;
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				// The zone must be active before FindWithTag runs, because FindWithTag returns
				// only active objects.
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// The player stands 1 unit toward negative z from the active object tagged
				// LadderToTop. A ladder at (40, 50, 10) gives (40, 50, 9). If several active
				// objects carry the tag, which one is returned is not defined.
				Vector3 vector203 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector203);
				SetAllPetsPosition(vector203);
				vector = vector203;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This returns to the point saved as BonusRoomEntryPlayerPosition, which variation
				// 999999 also uses.
				Vector3 vector204 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector204);
				SetAllPetsPosition(vector204);
				vector = vector204;
				// If music was playing when the bonus room was entered, the saved song is
				// restarted and the flag is cleared, so it is restored only once.
				if (oldMineMusicWasPlayingWhenEnteredBonusRoom)
				{
					referenceAudioScript.PlaySong(oldMineMusicWasPlayingWhenEnteredBonusRoomType);
					oldMineMusicWasPlayingWhenEnteredBonusRoom = false;
				}
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is a literal point at (64.62, 0, -4.99).
				Vector3 vector205 = new Vector3(64.62f, 0f, -4.99f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector205);
				SetAllPetsPosition(vector205);
				vector = vector205;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// Variations 11 and 12 give identical points.
				Vector3 vector206 = new Vector3(140.87f, 51.25f, 49.34f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector206);
				SetAllPetsPosition(vector206);
				vector = vector206;
			}
			else if (playerPositionVariation == 12)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the same as variation 11.
				Vector3 vector207 = new Vector3(140.87f, 51.25f, 49.34f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector207);
				SetAllPetsPosition(vector207);
				vector = vector207;
			}
		}
		else if (currentZoneNumber == 1100)
		{
			// The beach cave entrance zone shows its enemy-area popup for every variation.
			SetCheckedSinceLastSaveForZoneName("Beach Caves");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared cave entrance point.
				Vector3 vector208 = new Vector3(44.65f, 50.13f, 5.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector208);
				SetAllPetsPosition(vector208);
				vector = vector208;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared cave entrance point for variation 1.
				Vector3 vector209 = new Vector3(17.17f, 46f, 6.39f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector209);
				SetAllPetsPosition(vector209);
				vector = vector209;
			}
			// The popup runs after positioning.
			Entered_Location_Popup_EnemyArea("Beach Caves", ref discovered_BeachCaves);
		}
		else if (currentZoneNumber >= 1101 && currentZoneNumber <= 1110)
		{
			// Level 1110 sets its own completion flag and refreshes the quest card on every entry.
			if (currentZoneNumber == 1110)
			{
				completed_ReachedLevel10OfTheBeachCaves = true;
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// As in the other ranges, the tagged ladder is looked up only after this zone has
				// been activated.
				Vector3 vector210 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector210);
				SetAllPetsPosition(vector210);
				vector = vector210;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This branch returns to the saved bonus room point without restoring music.
				Vector3 vector211 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector211);
				SetAllPetsPosition(vector211);
				vector = vector211;
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is a literal point at (35, 0, 7.44), which several level ranges share.
				Vector3 vector212 = new Vector3(35f, 0f, 7.44f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector212);
				SetAllPetsPosition(vector212);
				vector = vector212;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is a literal point at (113.88, 50, 37.62), which several level ranges
				// share.
				Vector3 vector213 = new Vector3(113.88f, 50f, 37.62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector213);
				SetAllPetsPosition(vector213);
				vector = vector213;
			}
		}
		else if (currentZoneNumber == 1200)
		{
			// The slime entrance zone resets its elevator before any placement, so variation 100
			// reads the reset position.
			SetCheckedSinceLastSaveForZoneName("Slime Area");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			// Only y is reset, to SlimeCaves_Elevator1_YOrigin, and x and z are kept. An elevator
			// at (20, 63, 8) with an origin of 50 ends at (20, 50, 8).
			referenceTo_SlimeCaves_Elevator1.transform.position = new Vector3(referenceTo_SlimeCaves_Elevator1.transform.position.x, SlimeCaves_Elevator1_YOrigin, referenceTo_SlimeCaves_Elevator1.transform.position.z);
			// Both RepairThis flags are cleared, so the elevator starts unpressed and cannot move
			// until something sets them again.
			referenceTo_SlimeCaves_Elevator1.GetComponentInChildren<RepairThis>().buttonPressed = false;
			referenceTo_SlimeCaves_Elevator1.GetComponentInChildren<RepairThis>().elevatorCanMove = false;
			if (playerPositionVariation == 0)
			{
				// This is the shared cave entrance point.
				Vector3 vector214 = new Vector3(44.65f, 50.13f, 5.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector214);
				SetAllPetsPosition(vector214);
				vector = vector214;
			}
			if (playerPositionVariation == 1)
			{
				// This point differs from the other caves' variation 1, at (42.85, 46, 6.13).
				Vector3 vector215 = new Vector3(42.85f, 46f, 6.13f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector215);
				SetAllPetsPosition(vector215);
				vector = vector215;
			}
			if (playerPositionVariation == 2)
			{
				// This is a literal point at (14.06, 50.13, 12.25), shared with the lava, frozen
				// and forest cave entrances.
				Vector3 vector216 = new Vector3(14.06f, 50.13f, 12.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector216);
				SetAllPetsPosition(vector216);
				vector = vector216;
			}
			if (playerPositionVariation == 3)
			{
				// This is a literal point at (38.61, 50.367, 25.32).
				Vector3 vector217 = new Vector3(38.61f, 50.367f, 25.32f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector217);
				SetAllPetsPosition(vector217);
				vector = vector217;
			}
			if (playerPositionVariation == 100)
			{
				// The added vector is zero, so the player lands exactly on the elevator at its
				// reset height.
				Vector3 vector218 = referenceTo_SlimeCaves_Elevator1.transform.position + new Vector3(0f, 0f, 0f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector218);
				SetAllPetsPosition(vector218);
				vector = vector218;
			}
			if (playerPositionVariation == 2000)
			{
				// This is a bedroom door point inside the slime area.
				Vector3 path_NearDoor_Outside_AderlyBedroom = Path_NearDoor_Outside_AderlyBedroom;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(path_NearDoor_Outside_AderlyBedroom);
				SetAllPetsPosition(path_NearDoor_Outside_AderlyBedroom);
				vector = path_NearDoor_Outside_AderlyBedroom;
			}
			// The popup runs after positioning, for every variation.
			Entered_Location_Popup_EnemyArea("Slime Area", ref discovered_SlimeArea);
		}
		else if (currentZoneNumber >= 1201 && currentZoneNumber <= 1210)
		{
			// Level 1210 sets its own completion flag and refreshes the quest card.
			if (currentZoneNumber == 1210)
			{
				completed_ReachedLevel10OfTheSlimeArea = true;
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// The ladder is searched for only after the level is active.
				Vector3 vector219 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector219);
				SetAllPetsPosition(vector219);
				vector = vector219;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This returns to the saved bonus room point without restoring music.
				Vector3 vector220 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector220);
				SetAllPetsPosition(vector220);
				vector = vector220;
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (35, 0, 7.44) point.
				Vector3 vector221 = new Vector3(35f, 0f, 7.44f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector221);
				SetAllPetsPosition(vector221);
				vector = vector221;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (113.88, 50, 37.62) point.
				Vector3 vector222 = new Vector3(113.88f, 50f, 37.62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector222);
				SetAllPetsPosition(vector222);
				vector = vector222;
			}
		}
		else if (currentZoneNumber == 1300)
		{
			// The lava entrance zone has a fourth entrance, variation 100.
			SetCheckedSinceLastSaveForZoneName("Lava Area");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared cave entrance point.
				Vector3 vector223 = new Vector3(44.65f, 50.13f, 5.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector223);
				SetAllPetsPosition(vector223);
				vector = vector223;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared variation 1 point.
				Vector3 vector224 = new Vector3(17.17f, 46f, 6.39f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector224);
				SetAllPetsPosition(vector224);
				vector = vector224;
			}
			if (playerPositionVariation == 2)
			{
				// This is the shared (14.06, 50.13, 12.25) point.
				Vector3 vector225 = new Vector3(14.06f, 50.13f, 12.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector225);
				SetAllPetsPosition(vector225);
				vector = vector225;
			}
			if (playerPositionVariation == 100)
			{
				// This is a literal point at (43.7, 50.4, 17.88).
				Vector3 vector226 = new Vector3(43.7f, 50.4f, 17.88f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector226);
				SetAllPetsPosition(vector226);
				vector = vector226;
			}
			// The popup runs after positioning, for every variation.
			Entered_Location_Popup_EnemyArea("Lava Caves", ref discovered_LavaCaves);
		}
		else if (currentZoneNumber >= 1301 && currentZoneNumber <= 1310)
		{
			// The ogre cutscene flag is cleared on every lava level entry, for any variation,
			// before the level 1310 check.
			completed_Cutscene_SpawnOgreBoss = false;
			if (currentZoneNumber == 1310)
			{
				// Level 1310 sets its own completion flag and refreshes the quest card.
				completed_ReachedLevel10OfTheLavaArea = true;
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// The ladder is searched for only after the level is active.
				Vector3 vector227 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector227);
				SetAllPetsPosition(vector227);
				vector = vector227;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This returns to the saved bonus room point without restoring music.
				Vector3 vector228 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector228);
				SetAllPetsPosition(vector228);
				vector = vector228;
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// Variation 10 in the lava levels uses its own point, (33.44, 0.92, 11.07), not
				// the shared (35, 0, 7.44).
				Vector3 vector229 = new Vector3(33.44f, 0.92f, 11.07f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector229);
				SetAllPetsPosition(vector229);
				vector = vector229;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (113.88, 50, 37.62) point.
				Vector3 vector230 = new Vector3(113.88f, 50f, 37.62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector230);
				SetAllPetsPosition(vector230);
				vector = vector230;
			}
		}
		else if (currentZoneNumber == 1400)
		{
			// The frozen cave entrance zone has three entrances and shows a popup for every
			// variation.
			SetCheckedSinceLastSaveForZoneName("Frozen Caves");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This is the shared cave entrance point.
				Vector3 vector231 = new Vector3(44.65f, 50.13f, 5.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector231);
				SetAllPetsPosition(vector231);
				vector = vector231;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared variation 1 point.
				Vector3 vector232 = new Vector3(17.17f, 46f, 6.39f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector232);
				SetAllPetsPosition(vector232);
				vector = vector232;
			}
			if (playerPositionVariation == 2)
			{
				// This is the shared (14.06, 50.13, 12.25) point.
				Vector3 vector233 = new Vector3(14.06f, 50.13f, 12.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector233);
				SetAllPetsPosition(vector233);
				vector = vector233;
			}
			// The popup runs after positioning.
			Entered_Location_Popup_EnemyArea("Frozen Caves", ref discovered_FrozenCaves);
		}
		else if (currentZoneNumber >= 1401 && currentZoneNumber <= 1410)
		{
			// Level 1410 sets its own completion flag and refreshes the quest card.
			if (currentZoneNumber == 1410)
			{
				completed_ReachedLevel10OfTheFrozenCaves = true;
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// The ladder is searched for only after the level is active.
				Vector3 vector234 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector234);
				SetAllPetsPosition(vector234);
				vector = vector234;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This returns to the saved bonus room point and restores music the same way the
				// old mine levels do.
				Vector3 vector235 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector235);
				SetAllPetsPosition(vector235);
				vector = vector235;
				// The same pair of fields as the old mine levels controls this restore, and it is
				// cleared after one use.
				if (oldMineMusicWasPlayingWhenEnteredBonusRoom)
				{
					referenceAudioScript.PlaySong(oldMineMusicWasPlayingWhenEnteredBonusRoomType);
					oldMineMusicWasPlayingWhenEnteredBonusRoom = false;
				}
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (35, 0, 7.44) point.
				Vector3 vector236 = new Vector3(35f, 0f, 7.44f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector236);
				SetAllPetsPosition(vector236);
				vector = vector236;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (113.88, 50, 37.62) point.
				Vector3 vector237 = new Vector3(113.88f, 50f, 37.62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector237);
				SetAllPetsPosition(vector237);
				vector = vector237;
			}
		}
		else if (currentZoneNumber == 1500)
		{
			// The forest cave entrance zone records its name but shows no popup.
			SetCheckedSinceLastSaveForZoneName("Forest Caves");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 0)
			{
				// This entrance uses z 4.78 instead of the 5.5 of the other caves.
				Vector3 vector238 = new Vector3(44.65f, 50.13f, 4.78f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector238);
				SetAllPetsPosition(vector238);
				vector = vector238;
			}
			if (playerPositionVariation == 1)
			{
				// This is the shared variation 1 point.
				Vector3 vector239 = new Vector3(17.17f, 46f, 6.39f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector239);
				SetAllPetsPosition(vector239);
				vector = vector239;
			}
			if (playerPositionVariation == 2)
			{
				// This is the shared (14.06, 50.13, 12.25) point.
				Vector3 vector240 = new Vector3(14.06f, 50.13f, 12.25f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector240);
				SetAllPetsPosition(vector240);
				vector = vector240;
			}
		}
		else if (currentZoneNumber >= 1501 && currentZoneNumber <= 1510)
		{
			if (currentZoneNumber == 1510)
			{
				// Level 1510 only refreshes the quest card and sets no completion flag of its own.
				UpdateStoryQuestCardDescription();
			}
			if (playerPositionVariation == 0)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// The ladder is searched for only after the level is active.
				Vector3 vector241 = GameObject.FindWithTag("LadderToTop").transform.position + new Vector3(0f, 0f, -1f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector241);
				SetAllPetsPosition(vector241);
				vector = vector241;
			}
			else if (playerPositionVariation == 1)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This returns to the saved bonus room point and restores music as in the old mine
				// and frozen levels.
				Vector3 vector242 = BonusRoomEntryPlayerPosition;
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector242);
				SetAllPetsPosition(vector242);
				vector = vector242;
				// The flag is cleared after the song restarts, so the restore happens once.
				if (oldMineMusicWasPlayingWhenEnteredBonusRoom)
				{
					referenceAudioScript.PlaySong(oldMineMusicWasPlayingWhenEnteredBonusRoomType);
					oldMineMusicWasPlayingWhenEnteredBonusRoom = false;
				}
			}
			else if (playerPositionVariation == 10)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (35, 0, 7.44) point.
				Vector3 vector243 = new Vector3(35f, 0f, 7.44f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector243);
				SetAllPetsPosition(vector243);
				vector = vector243;
			}
			else if (playerPositionVariation == 11)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				// This is the shared (113.88, 50, 37.62) point.
				Vector3 vector244 = new Vector3(113.88f, 50f, 37.62f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector244);
				SetAllPetsPosition(vector244);
				vector = vector244;
			}
		}
		else if (currentZoneNumber == 1000)
		{
			// The mines zone 1000 handles only variations 5 and 10, so variation 0 activates it
			// without moving the player.
			SetCheckedSinceLastSaveForZoneName("Mines");
			ZoneReferences[currentZoneNumber].SetActive(value: true);
			Current_ZoneReference = ZoneReferences[currentZoneNumber];
			if (playerPositionVariation == 5)
			{
				// This is the entrance at (13.8, 10.97, 82.5).
				Vector3 vector245 = new Vector3(13.8f, 10.97f, 82.5f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector245);
				SetAllPetsPosition(vector245);
				vector = vector245;
			}
			if (playerPositionVariation == 10)
			{
				// This is the entrance at (106.3, 50, 108.9).
				Vector3 vector246 = new Vector3(106.3f, 50f, 108.9f);
				playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector246);
				SetAllPetsPosition(vector246);
				vector = vector246;
			}
		}
		else if (currentZoneNumber != 1001)
		{
			// Zone 1001 is excluded by the enclosing test, so entering it does nothing. Zone 1010
			// has its own branch, and any number from 1002 up that no earlier branch caught goes
			// to the general one below.
			if (currentZoneNumber == 1010)
			{
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				if (playerPositionVariation == 0)
				{
					// Zone 1010 handles variations 0, 1 and 2 as one else-if chain, each read from
					// a stored mines field.
					Vector3 v_InMines2_ToMinesGenerated_NearLadder = V3Location_InMines2_ToMinesGenerated_NearLadder;
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMines2_ToMinesGenerated_NearLadder);
					SetAllPetsPosition(v_InMines2_ToMinesGenerated_NearLadder);
					vector = v_InMines2_ToMinesGenerated_NearLadder;
				}
				else if (playerPositionVariation == 1)
				{
					// This is the point inside the boss room.
					Vector3 v_InMines2_ToMinesGenerated_InsideBossRoom = V3Location_InMines2_ToMinesGenerated_InsideBossRoom;
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMines2_ToMinesGenerated_InsideBossRoom);
					SetAllPetsPosition(v_InMines2_ToMinesGenerated_InsideBossRoom);
					vector = v_InMines2_ToMinesGenerated_InsideBossRoom;
				}
				else if (playerPositionVariation == 2)
				{
					// This is the point outside the boss door.
					Vector3 v_InMines2_ToMinesGenerated_OutsideBossDoor = V3Location_InMines2_ToMinesGenerated_OutsideBossDoor;
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMines2_ToMinesGenerated_OutsideBossDoor);
					SetAllPetsPosition(v_InMines2_ToMinesGenerated_OutsideBossDoor);
					vector = v_InMines2_ToMinesGenerated_OutsideBossDoor;
				}
			}
			else if (currentZoneNumber >= 1002)
			{
				// This is reached only by numbers of 1002 or more that no earlier branch matched.
				// For example, 1050 lands here, but 1105 is caught by the beach cave range first.
				// Because ZoneReferences is indexed by that number, it must hold an entry at that
				// index.
				ZoneReferences[currentZoneNumber].SetActive(value: true);
				Current_ZoneReference = ZoneReferences[currentZoneNumber];
				if (playerPositionVariation == 0)
				{
					// This is the same ladder point as zone 1010's variation 0.
					Vector3 v_InMines2_ToMinesGenerated_NearLadder2 = V3Location_InMines2_ToMinesGenerated_NearLadder;
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(v_InMines2_ToMinesGenerated_NearLadder2);
					SetAllPetsPosition(v_InMines2_ToMinesGenerated_NearLadder2);
					vector = v_InMines2_ToMinesGenerated_NearLadder2;
				}
				if (playerPositionVariation == 100)
				{
					// This is a literal point at (33, 10, 7.68).
					Vector3 vector247 = new Vector3(33f, 10f, 7.68f);
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector247);
					SetAllPetsPosition(vector247);
					vector = vector247;
				}
				if (playerPositionVariation == 101)
				{
					// This is a literal point at (67, 50, 116).
					Vector3 vector248 = new Vector3(67f, 50f, 116f);
					playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(vector248);
					SetAllPetsPosition(vector248);
					vector = vector248;
				}
			}
		}
		// The grid is recentered on x only. Any point below x 256, including the default (128, 0,
		// 30), snaps the center to 128. From 256 up, the center follows the player's x.
		if (vector.x < 256f)
		{
			// The existing y and z of the grid center are kept. This method only assigns the
			// center and does not rescan the graph itself.
			AstarPath.active.data.gridGraph.center = new Vector3(128f, AstarPath.active.data.gridGraph.center.y, AstarPath.active.data.gridGraph.center.z);
		}
		else
		{
			// For example, entering the home at (2513.5, 10, 7.79) sets the center to (2513.5, y,
			// z), with y and z unchanged.
			AstarPath.active.data.gridGraph.center = new Vector3(vector.x, AstarPath.active.data.gridGraph.center.y, AstarPath.active.data.gridGraph.center.z);
		}
	}
}
