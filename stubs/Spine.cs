// Stand-in for the Spine runtime (skeletal animation): SkeletonAnimation's AnimationState records the
// animation set on each track, so a run can read what plays.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        public string AnimationName { get; internal set; }
        public bool Loop { get; internal set; }
    }

    public class AnimationState
    {
        public readonly Dictionary<int, TrackEntry> Tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = new TrackEntry { AnimationName = animationName, Loop = loop };
            Tracks[trackIndex] = entry;
            return entry;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        readonly Spine.AnimationState m_State = new Spine.AnimationState();
        public Spine.AnimationState AnimationState => m_State;
    }
}
