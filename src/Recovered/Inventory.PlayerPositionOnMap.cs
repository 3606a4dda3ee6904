/*
 * Places a map icon for the player or an NPC by turning the entity's world position into a local
 * UI position on the map. A chain of independent if blocks picks a zone: for the player it uses
 * the Inventory field currentZoneNumber, and for an NPC it uses the name of the entity's
 * grandparent transform. Every block whose condition holds runs, in source order, so a later
 * block's write replaces an earlier one. Open zones map world x and z to icon x and y by piecewise
 * linear interpolation over breakpoint tables, while interiors pick a fixed icon point from a
 * window around the entity's x. After all blocks, AdjustOverlappingPositions is called on every
 * path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine.UI;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// IconOnMap must carry a RectTransform, because each block that moves it calls
    /// GetComponent&lt;RectTransform&gt;() and uses the result directly. In every condition,
    /// &amp;&amp; binds tighter than ||. With isPlayer true, the right-hand side short-circuits, so
    /// the grandparent is never read and only currentZoneNumber decides. With isPlayer false, every
    /// condition reads NPCInSceneRef.transform.parent.parent.name, so an NPC needs a parent that
    /// itself has a parent. If no condition holds, the icon is not moved at all; only the final
    /// separator is logged and AdjustOverlappingPositions runs.
    /// </summary>
    private void UpdatePlayerPositionOnMapAccordingToPosition(GameObject IconOnMap, GameObject NPCInSceneRef, bool isPlayer = false)
 {
     // Retrieve the character's world position
     Vector3 npcPosition = NPCInSceneRef.transform.position;

     // Has two roles. In the interpolation loops it holds the world width of the current segment.
     // In the interior blocks it holds the centre of a window that is tested against the entity's
     // x. Each block reassigns it before reading it, so no value leaks between blocks.
     float range = 0f;
      // Read only by the Shop block, which adds it to y for a world-space position write. No other
      // block uses it.
      float yFactor = 0.76f;  // Changes the height of the icon on the map: smaller values move it down, larger values move it up.
      // Keeps the value of the last block that wrote it. If an interpolation loop finds no segment
      // containing the entity's x, the value stays as it was. In that case the icon shows at x 0,
      // or at whatever x an earlier matching block set.
      float xIconOnMap = 0f;   // Variable to store the X icon position on the map

      // Follows the same carry-over rule as x. For example, a player in zone 200 whose x falls in
      // none of that block's windows is drawn at the starting point (0, 1.45).
      float yIconOnMap = 1.45f;   // Variable to store the Y icon position on the map

      // Farm, main area: zone 0 for the player, or any grandparent name containing "Farm" for an
      // NPC. Contains also matches "OtherFarm Zone", so such an NPC runs both Farm blocks before
      // the OtherFarm block further down overwrites them.
      if (isPlayer && currentZoneNumber == 0 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Farm"))
      {
          // Logged on every match, even for the player, whose own GameObject name is then the one
          // printed.
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Farm Zone - Main Area");
          // The two lists are paired by index: world x xLocationRange[i] maps to icon x
          // xIconOnMapRange[i]. Both lists must be the same length and the world values must rise,
          // or the segment test below never matches. This table gives three segments: 18–48.16,
          // 48.16–78.15 and 78.15–117.
          List<float> xLocationRange = new List<float>() { 18f, 48.16f, 78.15f, 117f };
          // The icon values rise with world x, but the gaps differ (0.724, 0.886, 0.735). The
          // scale is therefore not uniform across the farm, which is why a single straight line is
          // not used.
          List<float> xIconOnMapRange = new List<float>() { -4.703f, -3.979f, -3.093f, -2.358f };

          // Walks the Count − 1 adjacent pairs and does not stop at the first hit. At a shared
          // breakpoint such as x = 48.16, both neighbouring segments match. The later one writes
          // last, but both give −3.979 there, so the result is continuous.
          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              // Both ends are inclusive. An x below 18 or above 117 matches no segment, so
              // xIconOnMap is not written here and keeps its earlier value.
              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  // This is the world width of the segment. The breakpoints are distinct, so it is
                  // never zero and the division below is safe for these tables.
                  range = nextX - currentX;
                  // Gives the fraction 0–1 of the way through the segment. Example: x = 33.08 in
                  // 18–48.16 gives (33.08 − 18) / 30.16 = 0.5.
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  // Despite its name, this is an absolute icon offset, not a ratio. Continuing the
                  // example: 0.5 × (−3.979 − (−4.703)) = 0.5 × 0.724 = 0.362.
                  float slope = positionInRange * iconRange;
                  // Completes the lerp: −4.703 + 0.362 = −4.341, the icon x for world x 33.08.
                  xIconOnMap = currentIcon + slope;
              }
          }

          // The map's vertical axis comes from world z, not world y, so height in the scene plays
          // no part. This table has a single segment, from z 1 to z 48.6.
          List<float> yLocationRange = new List<float>() { 1f, 48.6f };
          List<float> yIconOnMapRange = new List<float>() { 0.392f, 1.418f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              // Tests npcPosition.z against the z breakpoints. Example: z = 24.8 gives (24.8 − 1)
              // / 47.6 = 0.5, and then 0.392 + 0.5 × 1.026 = 0.905.
              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }
          // localPosition is relative to the icon's parent RectTransform, so the tables are in
          // that parent's local units. z is forced to 0 so the icon stays in the map plane.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Has the same condition as the block above, so for a Farm match both run and this one
      // writes last. On any axis where the entity lies outside this block's spans, the value
      // computed above is the one that gets written again here.
      if (isPlayer && currentZoneNumber == 0 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Farm"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Farm Zone - Near Greenhouse");
          // Covers world x −5 to 27.09. Its range overlaps the 18–48.16 segment above, so for x
          // from 18 to 27.09 this table's value replaces the first one.
          List<float> xLocationRange = new List<float>() { -5f, 0f, 27.09f };
          // The first two icon values are equal, so x from −5 to 0 all map to −5.172 as a flat
          // stretch. From 0 to 27.09 the icon moves on to −4.418.
          List<float> xIconOnMapRange = new List<float>() { -5.172f, -5.172f, -4.418f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              // Example: x = 13.545 falls in 0–27.09, so (13.545 − 0) / 27.09 = 0.5, and then
              // −5.172 + 0.5 × 0.754 = −4.795. The flat segment is tested first; at x = 0 both
              // segments give −5.172.
              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Only z from 35.73 to 48.86 is remapped here, to icon y 1.233–1.62. Any other z keeps
          // the y from the first Farm block.
          List<float> yLocationRange = new List<float>() { 35.73f, 48.86f };
          List<float> yIconOnMapRange = new List<float>() { 1.233f, 1.62f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }
          // This is the last write for a Farm match, unless a later block's condition also holds
          // for the same entity.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Junction, main area: zone 5 for the player, or a grandparent name containing "Junction".
      if (isPlayer && currentZoneNumber == 5 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Junction"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Junction Zone - Main Area");
          // A single segment, from 16.37 to 270.18. Example: x = 143.275 gives (143.275 − 16.37) /
          // 253.81 = 0.5, and then −2.27 + 0.5 × 4.077 = −0.2315.
          List<float> xLocationRange = new List<float>() { 16.37f, 270.18f };
          List<float> xIconOnMapRange = new List<float>() { -2.27f, 1.807f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Maps z −3.91 to 39.63 onto icon y 0.392 to 1.418. Example: z = 17.86 gives 21.77 /
          // 43.54 = 0.5, and then 0.392 + 0.513 = 0.905.
          List<float> yLocationRange = new List<float>() { -3.91f, 39.63f };
          List<float> yIconOnMapRange = new List<float>() { 0.392f, 1.418f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          // Writes even when neither axis matched. In that case the icon is placed at the
          // carried-over values.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Has the same condition as the Junction block above and repeats its x table. Its own job is
      // the z band from 39.63 to 50.
      if (isPlayer && currentZoneNumber == 5 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Junction"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Junction Zone - Out of Bounds");
          List<float> xLocationRange = new List<float>() { 16.37f, 270.18f };
          List<float> xIconOnMapRange = new List<float>() { -2.27f, 1.807f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Continues above z 39.63 with a very small slope: z 39.63 gives 1.418, the same value
          // the previous block gives there, and z 50 gives 1.43. Example: z = 44.815 gives 1.418 +
          // 0.5 × 0.012 = 1.424.
          List<float> yLocationRange = new List<float>() { 39.63f, 50f };
          List<float> yIconOnMapRange = new List<float>() { 1.418f, 1.43f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          // For a Junction match this is the second and final write of the icon.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Town: zone 10 for the player, or a grandparent name containing "Town".
      if (isPlayer && currentZoneNumber == 10 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Town"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Town Zone - Main Area");
          // Five breakpoints give four x segments with different scales.
          List<float> xLocationRange = new List<float>() { 22.62f, 85f, 186f, 290.61f, 362.6f };
          // Example: x = 135.5 lies in 85–186, so (135.5 − 85) / 101 = 0.5, and then −1.962 + 0.5
          // × 1.481 = −1.2215.
          List<float> xIconOnMapRange = new List<float>() { -2.81f, -1.962f, -0.481f, 1.676f, 2.6f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Maps z −4.05 to 67.44 onto icon y 2.02 to 2.59. Example: z = 31.695 gives 35.745 /
          // 71.49 = 0.5, and then 2.02 + 0.285 = 2.305.
          List<float> yLocationRange = new List<float>() { -4.05f, 67.44f };
          List<float> yIconOnMapRange = new List<float>() { 2.02f, 2.59f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Has the same condition and log text as the Town block above, so both run and this one
      // writes last.
      if (isPlayer && currentZoneNumber == 10 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Town"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Town Zone - Main Area");
          // Covers the full 22.62–362.6 span with only its end points. Any x inside that span is
          // recomputed here as one straight line, and that value replaces the piecewise result
          // above. Example: x = 135.5 gives 112.88 / 339.98 ≈ 0.332, and then −2.81 + 0.332 × 5.41
          // ≈ −1.014, where the block above gave −1.2215.
          List<float> xLocationRange = new List<float>() { 22.62f, 362.6f };
          List<float> xIconOnMapRange = new List<float>() { -2.81f, 2.6f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Extends y above z 67.44: z 67.44 gives 2.59, matching the top of the previous table,
          // and z 85 gives 2.7. A z below 67.44 keeps the y from the block above.
          List<float> yLocationRange = new List<float>() { 67.44f, 85f };
          List<float> yIconOnMapRange = new List<float>() { 2.59f, 2.7f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Beach: zone 15 for the player, or a grandparent name containing "Beach". "Beach Caves"
      // also contains "Beach", so such an NPC passes here first and is then overwritten by the
      // Beach Caves block further down.
      if (isPlayer && currentZoneNumber == 15 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Beach"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: // Beach Zone - Main Area");
          // Example: x = 134.55 gives (134.55 − 24.8) / 219.5 = 0.5, and then −3.02 + 0.5 × 3.65 =
          // −1.195.
          List<float> xLocationRange = new List<float>() { 24.8f, 244.3f };
          List<float> xIconOnMapRange = new List<float>() { -3.02f, 0.63f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Icon y is negative for most of this span. Example: z = 30.6 gives 27.1 / 54.2 = 0.5,
          // and then −0.61 + 0.5 × 0.64 = −0.29.
          List<float> yLocationRange = new List<float>() { 3.5f, 57.7f };
          List<float> yIconOnMapRange = new List<float>() { -0.61f, 0.03f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Vineyard: zone 25 for the player, or a grandparent name containing "Vineyard". Go by this
      // condition rather than by the log text when tracing which entities land here.
      if (isPlayer && currentZoneNumber == 25 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Vineyard"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Cliff Zone - Main Area");
          // Example: x = 160.7 gives (160.7 − 1.4) / 318.6 = 0.5, and then 0.34 + 0.5 × 2.622 =
          // 1.651.
          List<float> xLocationRange = new List<float>() { 1.4f, 320f };
          List<float> xIconOnMapRange = new List<float>() { 0.34f, 2.962f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Maps z −6.9 to 83.8 onto icon y −0.38 to 0.238. Example: z = 38.45 gives 45.35 / 90.7
          // = 0.5, and then −0.38 + 0.309 = −0.071.
          List<float> yLocationRange = new List<float>() { -6.9f, 83.8f };
          List<float> yIconOnMapRange = new List<float>() { -0.38f, 0.238f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Forest: zone 31 for the player. For NPCs, Equals needs the grandparent name to be exactly
      // "Forest Zone", so "Forest2 Zone" and "Forest3 Zone" do not fall in here.
      if (isPlayer && currentZoneNumber == 31 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("Forest Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest Zone - Main Area");
          // Example: x = 122.75 gives (122.75 − 25.3) / 194.9 = 0.5, and then 2.1 + 0.5 × 0.88 =
          // 2.54.
          List<float> xLocationRange = new List<float>() { 25.3f, 220.2f };
          List<float> xIconOnMapRange = new List<float>() { 2.1f, 2.98f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 60.9 gives (60.9 − 1.9) / 118 = 0.5, and then 0.69 + 0.5 × 0.59 = 0.985.
          List<float> yLocationRange = new List<float>() { 1.9f, 119.9f };
          List<float> yIconOnMapRange = new List<float>() { 0.69f, 1.28f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Forest2: zone 32, or the exact name "Forest2 Zone".
      if (isPlayer && currentZoneNumber == 32 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("Forest2 Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest2 Zone - Main Area");
          // Example: x = 145.65 gives (145.65 − 11.5) / 268.3 = 0.5, and then 3.08 + 0.5 × 1.0 =
          // 3.58.
          List<float> xLocationRange = new List<float>() { 11.5f, 279.8f };
          List<float> xIconOnMapRange = new List<float>() { 3.08f, 4.08f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 51.05 gives 49.05 / 98.1 = 0.5, and then 0.57 + 0.36 = 0.93.
          List<float> yLocationRange = new List<float>() { 2f, 100.1f };
          List<float> yIconOnMapRange = new List<float>() { 0.57f, 1.29f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Forest3: zone 33, or the exact name "Forest3 Zone".
      if (isPlayer && currentZoneNumber == 33 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("Forest3 Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest3 Zone - Main Area");
          // Example: x = 94.65 gives (94.65 − 6.9) / 175.5 = 0.5, and then 4.17 + 0.375 = 4.545.
          List<float> xLocationRange = new List<float>() { 6.9f, 182.4f };
          List<float> xIconOnMapRange = new List<float>() { 4.17f, 4.92f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 33.6 gives 32.7 / 65.4 = 0.5, and then 0.79 + 0.28 = 1.07.
          List<float> yLocationRange = new List<float>() { 0.9f, 66.3f };
          List<float> yIconOnMapRange = new List<float>() { 0.79f, 1.35f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Mountain: zone 40, or the exact name "Mountain Zone".
      if (isPlayer && currentZoneNumber == 40 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("Mountain Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mountain Zone - Main Area");
          // Example: x = 143.385 gives (143.385 − 43.57) / 199.63 = 0.5, and then −2.85 + 0.45 =
          // −2.4.
          List<float> xLocationRange = new List<float>() { 43.57f, 243.2f };
          List<float> xIconOnMapRange = new List<float>() { -2.85f, -1.95f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 39.025 gives 45.275 / 90.55 = 0.5, and then 2.3 + 0.23 = 2.53.
          List<float> yLocationRange = new List<float>() { -6.25f, 84.3f };
          List<float> yIconOnMapRange = new List<float>() { 2.3f, 2.76f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // Mountain2: zone 41, or the exact name "Mountain2 Zone".
      if (isPlayer && currentZoneNumber == 41 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("Mountain2 Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mountain2 Zone - Main Area");
          // Example: x = 140.85 gives (140.85 − 2.4) / 276.9 = 0.5, and then −2.93 + 0.505 =
          // −2.425.
          List<float> xLocationRange = new List<float>() { 2.4f, 279.3f };
          List<float> xIconOnMapRange = new List<float>() { -2.93f, -1.92f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 75.35 gives (75.35 − 1.2) / 148.3 = 0.5, and then 2.9 + 0.175 = 3.075.
          // This is the highest icon y any interpolation table reaches, at 3.25.
          List<float> yLocationRange = new List<float>() { 1.2f, 149.5f };
          List<float> yIconOnMapRange = new List<float>() { 2.9f, 3.25f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // OtherFarm: zone 20 for the player. For an NPC named exactly "OtherFarm Zone", both Farm
      // blocks have already run through Contains("Farm"). This block comes after them, so its
      // writes replace theirs on every axis its spans cover.
      if (isPlayer && currentZoneNumber == 20 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("OtherFarm Zone"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: OtherFarm Zone - Main Area");
          // Example: x = 148.57 gives 108.93 / 217.86 = 0.5, and then −0.16 + 0.67 = 0.51.
          List<float> xLocationRange = new List<float>() { 39.64f, 257.5f };
          List<float> xIconOnMapRange = new List<float>() { -0.16f, 1.18f };

          for (int i = 0; i < xLocationRange.Count - 1; i++)
          {
              float currentX = xLocationRange[i];
              float nextX = xLocationRange[i + 1];

              float currentIcon = xIconOnMapRange[i];
              float nextIcon = xIconOnMapRange[i + 1];

              if (npcPosition.x <= nextX && npcPosition.x >= currentX)
              {
                  range = nextX - currentX;
                  float positionInRange = (npcPosition.x - currentX) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  xIconOnMap = currentIcon + slope;
              }
          }

          // Example: z = 15.505 gives 18.595 / 37.19 = 0.5, and then 1.51 + 0.15 = 1.66.
          List<float> yLocationRange = new List<float>() { -3.09f, 34.1f };
          List<float> yIconOnMapRange = new List<float>() { 1.51f, 1.81f };

          for (int i = 0; i < yLocationRange.Count - 1; i++)
          {
              float currentY = yLocationRange[i];
              float nextY = yLocationRange[i + 1];

              float currentIcon = yIconOnMapRange[i];
              float nextIcon = yIconOnMapRange[i + 1];

              if (npcPosition.z <= nextY && npcPosition.z >= currentY)
              {
                  range = nextY - currentY;
                  float positionInRange = (npcPosition.z - currentY) / range;
                  float iconRange = nextIcon - currentIcon;
                  float slope = positionInRange * iconRange;
                  yIconOnMap = currentIcon + slope;
              }
          }

          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }

      // This is the half-width of every interior window: a check around centre c accepts x from c
      // − 20 to c + 20 inclusive, which is 40 units wide. The Library check and the second check
      // near x 8 use their own literals of 25 and 20 instead.
      float max_interactive = 20f;
      // Player Home: zone 200 for the player, or a grandparent name containing "Player Home". Each
      // interior block treats world x as a key: separate rooms are told apart by where they sit
      // along x, and z is never checked.
      if (isPlayer && currentZoneNumber == 200 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Player Home"))
      {
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Player Home");
          // Centre 2510 accepts x from 2490 to 2510 + 20 = 2530.
          range = 2510f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -3.076f;
              yIconOnMap = 1.342f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Player Home");
          }

          // Example: x = 130 lies in 106.6–146.6, so the icon gets (−3.618, 1.342). No other
          // window in this block covers 130.
          range = 126.6f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -3.618f;
              yIconOnMap = 1.342f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Barn");
          }

          // Accepts x from 50.8 to 90.8. Its nearest neighbour centre is 126.6, 55.8 away, which
          // is more than the 40-unit window width. Across this block no two windows overlap, so at
          // most one of them writes.
          range = 70.8f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -3.991f;
              yIconOnMap = 1.342f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Chicken Coop");
          }

          // Accepts x from 175.1 to 215.1 and gives the only y above 1.342 among the farm-side
          // points in this block.
          range = 195.1f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -4.989f;
              yIconOnMap = 1.504f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Greenhouse");
          }

          // Accepts x from 986 to 1026. This window maps to a point in the lower half of the map,
          // (−0.031, −0.257).
          range = 1006f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.031f;
              yIconOnMap = -0.257f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Beach Home");
          }

          // Centres 506, 606 and 706 all map to the same icon point (−2.274, 2.603). Only the log
          // line tells them apart.
          range = 506f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.274f;
              yIconOnMap = 2.603f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mountain Home");
          }

          range = 606f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.274f;
              yIconOnMap = 2.603f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mountain Home2");
          }

          range = 706f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.274f;
              yIconOnMap = 2.603f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mountain Home3");
          }

          // Centres 1506 to 1806, 100 apart, all share (4.5, 1.304). Their windows stay separate
          // because 100 is more than 40.
          range = 1506f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 4.5f;
              yIconOnMap = 1.304f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest Home");
          }

          range = 1606f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 4.5f;
              yIconOnMap = 1.304f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest Home2");
          }

          range = 1706f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 4.5f;
              yIconOnMap = 1.304f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest Home3");
          }

          range = 1806f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 4.5f;
              yIconOnMap = 1.304f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Forest Home4");
          }

          // If no window matched, the values present on entry are written. For the player, whom no
          // earlier block caught in zone 200, that is the starting point (0, 1.45).
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }


      // Shop: zone 210 for the player, or a grandparent name containing "Shop".
      if (isPlayer && currentZoneNumber == 210 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Shop"))
      {
          // This is a world-space write of the values present on entry, with y raised by yFactor.
          // The localPosition assignment at the end of this block sets the final place of the same
          // RectTransform.
          IconOnMap.GetComponent<RectTransform>().position = new Vector3(xIconOnMap, (yIconOnMap + yFactor), 0f);
          range = 0f;
          // Centre 255 accepts x from 235 to 275.
          range = 255f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.823f;
              yIconOnMap = 1.196f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Clinic");
          }
          range = 365f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.613f;
              yIconOnMap = 1.15f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bakery");
          }

          // Centre 2600 reuses the same icon point as centre 365, so two separate x windows
          // resolve to one map spot.
          range = 2600f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.613f;
              yIconOnMap = 1.15f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bakery Kitchen");
          }

          // Accepts x from −10 to 30, so an entity near the world origin in this zone lands here.
          range = 10f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.354f;
              yIconOnMap = 1.077f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: General Store");
          }

          range = 58.64f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.113f;
              yIconOnMap = 1.077f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Gardening Shop");
          }

          // Centres 58.64, 111.4 and 157.15 share (−0.113, 1.077), and their windows do not touch:
          // 38.64–78.64, 91.4–131.4 and 137.15–177.15.
          range = 111.4f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.113f;
              yIconOnMap = 1.077f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Gardening Shop2");
          }

          range = 157.15f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.113f;
              yIconOnMap = 1.077f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Gardening Shop3");
          }

          range = 1111f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.244f;
              yIconOnMap = 1.077f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Naomi's Hideout (Granary Level 2)");
          }

          range = 1011f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.649f;
              yIconOnMap = 1.255f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Auction House");
          }

          // Uses a ±25 literal instead of max_interactive, giving 286–336. That still leaves gaps
          // to the 255 window (235–275) and the 365 window (345–385).
          range = 311f;
          if (NPCInSceneRef.transform.position.x >= (range - 25f) && NPCInSceneRef.transform.position.x <= (range + 25f))
          {
              xIconOnMap = 0.333f;
              yIconOnMap = 2.339f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Library");
          }

          range = 210f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.362f;
              yIconOnMap = 1.063f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Roger's Shop");
          }

          range = 558f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.679f;
              yIconOnMap = 2.259f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Japanese Restaurant");
          }

          // The window 580–620 sits next to the 558 window (538–578) without touching it. Both map
          // to (0.679, 2.259).
          range = 600f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.679f;
              yIconOnMap = 2.259f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Japanese Restaurant Kitchen");
          }

          range = 411f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.024f;
              yIconOnMap = 1.697f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Animal Store");
          }

          range = 461f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 1.08f;
              yIconOnMap = 2.161f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Fish Market");
          }

          range = 511f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.56f;
              yIconOnMap = 0.04f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Fishing Store");
          }

          range = 4000f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.932f;
              yIconOnMap = 2.417f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Simon's Restaurant - Floor 1");
          }

          range = 4200f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.932f;
              yIconOnMap = 2.417f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Simon's Restaurant - Floor 2");
          }

          range = 4400f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -0.932f;
              yIconOnMap = 2.417f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Simon's Restaurant - Kitchen");
          }




          // Centres 700, 1311 and 1400 all map to (1.672, 2.053).
          range = 700f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 1.672f;
              yIconOnMap = 2.053f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Arcade Floor 1");
          }

          range = 1311f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 1.672f;
              yIconOnMap = 2.053f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Arcade Floor 2");
          }

          range = 1400f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 1.672f;
              yIconOnMap = 2.053f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Arcade Floor 3");
          }

          range = 1211f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.3f;
              yIconOnMap = 2.053f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Hotel Lobby");
          }

          range = 1062f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.689f;
              yIconOnMap = -0.386f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Argus Nav Room");
          }

          // Accepts x from 791 to 831. This overlaps the next window, 830–870, between 830 and
          // 831. There both checks pass, the later one writes last, and x = 830.5 ends up at
          // (0.224, 1.124).
          range = 811f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.324f;
              yIconOnMap = 2.435f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Church");
          }

          range = 850f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.224f;
              yIconOnMap = 1.124f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Granary");
          }

          // Centres 1610, 1161 and 1062 map to nearby points on y −0.386. 1610 and 1161 give the
          // same point (−2.378, −0.386), while 1062 gives −2.689.
          range = 1610f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.378f;
              yIconOnMap = -0.386f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Argus Galley");
          }

          range = 959f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.256f;
              yIconOnMap = 0.116f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Wine Store");
          }

          // Accepts x from 880 to 920 and gives a high icon point, (−2, 3.14).
          range = 900f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2f;
              yIconOnMap = 3.14f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Ski Lodge");
          }

          range = 1161f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -2.378f;
              yIconOnMap = -0.386f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Argus Ship Storage Room");
          }

          // Centres 2113, 2300, 2350, 2400 and 2500 all give (2.32, 2.06). The closest pair, 2300
          // and 2350, have windows 2280–2320 and 2330–2370, which leave a gap between them.
          range = 2113f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.32f;
              yIconOnMap = 2.06f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bar Hotel Floor 2");
          }

          range = 2300f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.32f;
              yIconOnMap = 2.06f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bar Hotel Room 1");
          }

          range = 2350f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.32f;
              yIconOnMap = 2.06f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bar Hotel Room 2");
          }

          range = 2400f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.32f;
              yIconOnMap = 2.06f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bar Hotel Room 3");
          }

          range = 2500f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.32f;
              yIconOnMap = 2.06f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bar Room");
          }

          range = 1500f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.2f;
              yIconOnMap = 1.68f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Animal Store 2nd Floor");
          }

          // Accepts x from 1980 to 2020. Its point (0.33, 2.33) sits close to the ±25 window's
          // point (0.333, 2.339).
          range = 2000f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.33f;
              yIconOnMap = 2.33f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Library Basement");
          }

          range = 2200f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.676f;
              yIconOnMap = 2.281f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Fish Market 2nd Floor");
          }


          // This is the final write for a Shop match. With no matching window it writes the entry
          // values, which is (0, 1.45) for the player in zone 210.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
      }     

      // Spider Caves: for the player, any zone from 399 to 410 inclusive (12 values); for an NPC,
      // any grandparent name containing the text. Position is ignored and a fixed point is used.
      if (isPlayer && currentZoneNumber >= 399 && currentZoneNumber <= 410 ||
          !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Spider Caves"))
      {
          // Spider Caves, Slime Area and Lava Area all use this same point (1.488, 1.275).
          xIconOnMap = 1.488f;
          yIconOnMap = 1.275f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Spider Caves");
      }

      // Beach Caves: zones 1100–1110. An NPC name containing "Beach Caves" also matched the Beach
      // block above. This block runs later, so its fixed point replaces the interpolated one.
      if (isPlayer && currentZoneNumber >= 1100 && currentZoneNumber <= 1110 ||
          !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Beach Caves"))
      {
          // This point lies inside the Beach tables' output range (x −3.02 to 0.63, y −0.61 to
          // 0.03).
          xIconOnMap = -0.54f;
          yIconOnMap = 0.01f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Beach Caves");
      }

      // Slime Area: zones 1200–1210 inclusive.
      if (isPlayer && currentZoneNumber >= 1200 && currentZoneNumber <= 1210 ||
          !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Slime Area"))
      {
          xIconOnMap = 1.488f;
          yIconOnMap = 1.275f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Slime Area");
      }

      // Lava Area: zones 1300–1310 inclusive.
      if (isPlayer && currentZoneNumber >= 1300 && currentZoneNumber <= 1310 ||
          !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Lava Area"))
      {
          xIconOnMap = 1.488f;
          yIconOnMap = 1.275f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Lava Area");
      }

      // Frozen Caves: zones 1400–1410. Its point (−2.31, 2.76) sits inside the Mountain tables'
      // output range.
      if (isPlayer && currentZoneNumber >= 1400 && currentZoneNumber <= 1410 ||
          !isPlayer && NPCInSceneRef.transform.parent.parent.name.Contains("Frozen Caves"))
      {
          xIconOnMap = -2.31f;
          yIconOnMap = 2.76f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Frozen Caves");
      }


      // NPC Homes: zone 230 for the player, or the exact grandparent name "NPC Homes Zone". As in
      // the Shop block, the entity's x alone picks the building.
      if (isPlayer && currentZoneNumber == 230 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("NPC Homes Zone"))
      {
          // Centre 661 accepts x from 641 to 681.
          range = 661f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.26f;
              yIconOnMap = -0.179f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Kappa House");
          }

          range = 1516f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.122f;
              yIconOnMap = 1.104f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Japanese House");
          }

          // Accepts x from −12 to 28. The check at centre 8.3 below covers −11.7 to 28.3 and runs
          // later, so for almost all of this window its point (−1.467, 1.111) is what remains.
          // Only x from −12 to just under −11.7 keeps (−1.454, 1.104).
          range = 8f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.454f;
              yIconOnMap = 1.104f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Waterwheel Cottage");
          }

          // Centres 166, 266 and 3016 map to x 0.641, but 266 uses y 1.747 while the other two use
          // 1.696.
          range = 166f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.641f;
              yIconOnMap = 1.696f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Sunflower House");
          }

          range = 266f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.641f;
              yIconOnMap = 1.747f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Sunflower House Lv2");
          }

          range = 3016f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 0.641f;
              yIconOnMap = 1.696f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Sunflower House Basement");
          }

          // Uses the literal 20 rather than max_interactive and logs nothing, so a match here
          // leaves no per-room line in the log.
          range = 8.3f;
          if (NPCInSceneRef.transform.position.x >= (range - 20f) && NPCInSceneRef.transform.position.x <= (range + 20f))
          {
              xIconOnMap = -1.467f;
              yIconOnMap = 1.111f;
          }

          // Accepts x from 339 to 379. That gap keeps it clear of the 266 window (246–286).
          range = 359f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 3.552f;
              yIconOnMap = 1.068f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Wizard Windmill Floor1");
          }

          // Centres 1059, 1461, 1250 and 1157 all give (2.547, 0.229). Their windows are
          // 1039–1079, 1441–1481, 1230–1270 and 1137–1177, and none of them overlap.
          range = 1059f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.547f;
              yIconOnMap = 0.229f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mansion Floor1");
          }

          range = 1461f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.547f;
              yIconOnMap = 0.229f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mansion Floor2");
          }

          range = 1250f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.547f;
              yIconOnMap = 0.229f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mansion Basement");
          }

          range = 1157f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = 2.547f;
              yIconOnMap = 0.229f;
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Mansion Dining Room");
          }

          // Writes even when no window matched; for the player that is (0, 1.45). The zone log
          // below is printed whether or not a room matched.
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: NPC Homes Zone");
      }

      // NPC Homes2: zone 231, or the exact name "NPC Homes2 Zone". The icon goes to (100, 100),
      // far outside every point the other blocks produce, which lie within about −5.2 to 4.9 on x
      // and −0.61 to 3.25 on y.
      if (isPlayer && currentZoneNumber == 231 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("NPC Homes2 Zone"))
      {
          xIconOnMap = 100f;
          yIconOnMap = 100f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: NPC Homes2 Zone");
      }

      // NPC Homes3: zone 232, or the exact name "NPC Homes3 Zone". Writes (100, 100) here, and
      // then the next block, under the same condition, writes again in either of its branches.
      if (isPlayer && currentZoneNumber == 232 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("NPC Homes3 Zone"))
      {
          xIconOnMap = 100f;
          yIconOnMap = 100f;
          IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
          Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: NPC Homes3 Zone");
      }

      // Has an if/else, so every match ends with exactly one more write from this block.
      if (isPlayer && currentZoneNumber == 232 || !isPlayer && NPCInSceneRef.transform.parent.parent.name.Equals("NPC Homes3 Zone"))
      {
          // Centre 700 accepts x from 680 to 720. Example: x = 690 gives (−1.891, 2.989) and the
          // room log.
          range = 700f;
          if (NPCInSceneRef.transform.position.x >= (range - max_interactive) && NPCInSceneRef.transform.position.x <= (range + max_interactive))
          {
              xIconOnMap = -1.891f;
              yIconOnMap = 2.989f;
              IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: Bath House");
          }
          else
          {
              // Any x outside 680–720 falls here and the icon returns to (100, 100).
              xIconOnMap = 100f;
              yIconOnMap = 100f;
              IconOnMap.GetComponent<RectTransform>().localPosition = new Vector3(xIconOnMap, yIconOnMap, 0f);
              Debug.Log($"-> {NPCInSceneRef.name}   Custom Location: NPC Homes3 Zone");
          }
      }      


      // Printed on every call, whether or not a block matched, so it marks the end of one icon
      // update in the log.
      Debug.Log($"~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
      // Runs last on every path, after all blocks, including when no block moved the icon. It is
      // called the same way for the player and for NPCs, and with no arguments.
      AdjustOverlappingPositions();
  }
}
