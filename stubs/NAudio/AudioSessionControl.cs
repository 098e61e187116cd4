// Stand-in of one NAudio audio session (NAudio.CoreAudioApi), for every OS but Windows: the
// values of one line of the AUDIO_SESSIONS file. Process id 0 is the system sounds session.
using NAudio.CoreAudioApi.Interfaces;

namespace NAudio.CoreAudioApi;

public class AudioSessionControl
{
    internal AudioSessionControl(uint processId, AudioSessionState state, float volume, bool mute, float peak)
    {
        GetProcessID = processId;
        State = state;
        SimpleAudioVolume = new SimpleAudioVolume { Volume = volume, Mute = mute };
        AudioMeterInformation = new AudioMeterInformation { MasterPeakValue = peak };
    }

    public uint GetProcessID { get; }

    public bool IsSystemSoundsSession => GetProcessID == 0;

    public AudioSessionState State { get; }

    public SimpleAudioVolume SimpleAudioVolume { get; }

    public AudioMeterInformation AudioMeterInformation { get; }
}

public class SimpleAudioVolume
{
    public float Volume { get; internal set; }
    public bool Mute { get; internal set; }
}

public class AudioMeterInformation
{
    public float MasterPeakValue { get; internal set; }
}
