/*
 * Contract for playing animated clips with a scale mode, an optional start delay and looping by
 * default, plus pause, resume and stop.
 */
using UnityEngine;

namespace EasyMobile
{
    public interface IClipPlayer
    {
        ClipPlayerScaleMode ScaleMode { get; set; }
        void Play(AnimatedClip clip, float startDelay = 0f, bool loop = true);
        void Pause();
        void Resume();
        void Stop();
    }
}
