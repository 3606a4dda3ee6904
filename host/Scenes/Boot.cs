using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Scene 0: the logo splash (two logos under one parent).</summary>
        static void Boot()
        {
            var canvas = Canvas("Canvas");
            var splash = UI("StartupLogo", canvas.transform);
            var logos = UI("Logos", splash.transform);
            var first = UI("Logo", logos.transform, typeof(Image)).GetComponent<Image>();
            var second = UI("Logo2", logos.transform, typeof(Image)).GetComponent<Image>();
            var logo = logos.AddComponent<StartupLogo>();
            logo.logoImage = first;
            logo.logoImage2 = second;
        }
    }
}
