using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Scene 0: the boot loader, which loads scene 1.</summary>
        static void Boot()
        {
            var canvas = Canvas("Canvas");
            var loader = new GameObject("LevelLoader").AddComponent<LevelLoader>();
            loader.loadingScreen = UI("Loading Screen", canvas.transform);
            loader.slider = UI("Slider", loader.loadingScreen.transform, typeof(Slider)).GetComponent<Slider>();
            loader.progressText = Label("Progress", loader.loadingScreen.transform, "");
        }

        /// <summary>The logo splash (two logos under one parent), over the title screen of scene 1.</summary>
        static GameObject Splash(Transform canvas)
        {
            var splash = UI("StartupLogo", canvas);
            var logos = UI("Logos", splash.transform);
            var logo = logos.AddComponent<StartupLogo>();
            logo.logoImage = UI("Logo", logos.transform, typeof(Image)).GetComponent<Image>();
            logo.logoImage2 = UI("Logo2", logos.transform, typeof(Image)).GetComponent<Image>();
            return splash;
        }
    }
}
