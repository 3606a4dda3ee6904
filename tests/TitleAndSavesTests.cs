using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TitleAndSavesTests
    {
        const string Menu = "Title Canvas/Title Screen/Starting Menu/";
        const string Creation = "Title Canvas/Character Creation/";
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        static string[] Lines(params string[][] parts) => parts.SelectMany(p => p).ToArray();
        static string[] Click(string path) => new[] { "mouse " + path, "click" };
        static readonly string[] OpenCreation = { "wait 8", "mouse " + Menu + "Character Selection Screen", "click", "wait 1" };
        static string[] NewGame(string name) => Lines(Click(Creation + "Player Name"), new[] { "type " + name },
            Click(Creation + "Farm Name"), new[] { "type Acres" }, Click(Creation + "New Game"), new[] { "wait 6" });
        static readonly string[] SaveAnywhere = Lines(Click("Game Canvas/Player GUI/Settings"), new[] { "wait 1" },
            Click("Title Canvas/Settings Menu/In Game Only/Save"), new[] { "wait 8" });

        [Fact]
        public void AHairStyleAndShirtColourChosenInCreationAreOnThePlayerAndInTheSave()
        {
            var run = Run.Script(Lines(OpenCreation,
                Click(Creation + "Tab Buttons/Hair"), Click(Creation + "Tabs/Hair/Hair Styles/5"),
                Click(Creation + "Tab Buttons/Shirt"), Click(Creation + "Tabs/Shirt/Shirt Color/3"),
                NewGame("Ada"), SaveAnywhere));
            var stats = Inv.playerStatsReference;
            Assert.Equal(5, stats.hairType);
            Assert.Equal(122f / 255f, stats.bodyShirtColorR, 3);
            var sprite = Inv.playerReference.GetComponentInChildren<PlayerSpriteConstruction>();
            Assert.Equal(122f / 255f, sprite.colorArray[7].r, 3);
            var saved = File.ReadAllText(Path.Combine(run.DataFolder, "FullGlobalGameInformation_0.json"));
            Assert.Contains("\"hairType\":5", saved);
            Assert.Contains("\"bodyShirtColorG\":" + (226f / 255f).ToString("R", System.Globalization.CultureInfo.InvariantCulture), saved);
        }
    }
}
