// Stand-in of NAudio's session states (NAudio.CoreAudioApi.Interfaces), for every OS but Windows.
namespace NAudio.CoreAudioApi.Interfaces;

public enum AudioSessionState
{
    AudioSessionStateInactive,
    AudioSessionStateActive,
    AudioSessionStateExpired
}
