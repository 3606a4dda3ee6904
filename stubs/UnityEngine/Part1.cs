// Stands in for Unity's video module (UnityEngine.Video): a player holding its clip and playing state, nothing shown.
namespace UnityEngine.Video
{
    public partial class VideoClip : Object
    {
    }

    public partial class VideoPlayer : Behaviour
    {
        public VideoClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
