using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        /// <summary>
        /// Hierarchy paths end in a slash so that a child's name can be appended directly.
        /// </summary>
        const string Menu = "Title Canvas/Title Screen/Starting Menu/";
        const string Creation = "Title Canvas/Character Creation/";

        [Fact]
        public void SplashFadesBothLogosThenHidesItsParent()
        {
            // Six seconds is taken as long enough for both logos to fade to zero alpha and for the
            // splash's parent to be switched off; a shorter wait fails the alpha checks.
            var run = Run.Script("wait 6");
            var logo = Resources.FindObjectsOfTypeAll<StartupLogo>().Single();
            Assert.Equal(0f, logo.logoImage.canvasRenderer.GetAlpha());
            Assert.Equal(0f, logo.logoImage2.canvasRenderer.GetAlpha());
            Assert.False(logo.transform.parent.gameObject.activeSelf);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void BootLoaderReachesTheTitleMenuWithItsVersion()
        {
            // Eight seconds is the wait every test here allows for the boot to reach the title
            // menu before the screen is dumped or a menu button is clicked.
            var run = Run.Script("wait 8", "screen");
            Assert.Contains("scene: Game", run.Output);
            Assert.Contains("Title Canvas/Title Screen/Version: Private Beta Demo", run.Output);
            Assert.Contains(Menu + "Character Selection Screen/Text: Character Selection Screen", run.Output);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void CharacterSelectionButtonOpensCharacterCreation()
        {
            Run.Script("wait 8", "mouse " + Menu + "Character Selection Screen", "click", "wait 1");
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.True(inv.referenceToCharacterSelectionScreen.activeInHierarchy);
            Assert.False(inv.referenceToStartingMenuScreen.activeInHierarchy);
        }

        [Fact]
        public void NewGameIsRefusedWithoutANameThenWithoutAFarmName()
        {
            // New Game is clicked first with both names empty. Then a name is typed, and the farm
            // name is typed and erased with Backspace so that it is empty again. The second
            // refusal can then only be the one about the farm.
            var run = Run.Script("wait 8", "mouse " + Menu + "Character Selection Screen", "click", "wait 1",
                "mouse " + Creation + "New Game", "click", "wait 1", "screen",
                "mouse " + Creation + "Player Name", "click", "type Ada",
                "mouse " + Creation + "Farm Name", "click", "type x", "tap Backspace",
                "mouse " + Creation + "New Game", "click", "wait 1", "screen");
            Assert.Contains("You must set your name.", run.Output);
            Assert.Contains("You must name your farm.", run.Output);
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.Equal("Ada", inv.PlayerName);
            Assert.False(inv.OnFarmButNotOnTitleScreen.activeSelf);
            Assert.True(inv.referenceToCharacterSelectionScreen.activeInHierarchy);
        }

        [Fact]
        public void QuitGameEndsTheProgramWithCodeZero()
        {
            // The final screen step prints "scene: Game" only if the game still runs five seconds
            // after Quit Game.
            var run = Run.Script("wait 8", "mouse " + Menu + "Quit Game", "click", "wait 5", "screen");
            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain("scene: Game", run.Output);
        }
    }
}
