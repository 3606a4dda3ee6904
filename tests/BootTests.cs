using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        [Fact]
        public void SplashFadesBothLogosThenHidesItsParent()
        {
            var run = Run.Script("wait 6");
            var logo = Resources.FindObjectsOfTypeAll<StartupLogo>().Single();
            Assert.Equal(0f, logo.logoImage.canvasRenderer.GetAlpha());
            Assert.Equal(0f, logo.logoImage2.canvasRenderer.GetAlpha());
            Assert.False(logo.transform.parent.gameObject.activeSelf);
            Assert.Equal(0, run.ExitCode);
        }
    }
}
