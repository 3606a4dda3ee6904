// Stand-in for Unity's video module (UnityEngine.Video): a video player holds its clip and whether it plays; nothing is shown.
namespace UnityEngine.Video
{
    public partial class VideoClip : Object { }

    public partial class VideoPlayer : Behaviour
    {
        public VideoClip clip;
        public bool isPlaying { get; internal set; }
        public void Stop() => isPlaying = false;
    }
}
