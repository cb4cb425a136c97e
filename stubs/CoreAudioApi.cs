// Stand-in for the CoreAudioApi library (a managed wrapper of Windows' Core Audio endpoint API),
// which no package registry serves and whose Core Audio does not exist off Windows. It is a plain
// in-memory audio device with only the members the program calls: one master level (kept within
// 0..1) and one mute flag for the whole process, raising OnVolumeNotification on each change.
// Unlike the real library, it raises the event on the thread that made the change.
namespace CoreAudioApi
{
    public enum EDataFlow
    {
        eRender
    }

    public enum ERole
    {
        eMultimedia
    }

    public class AudioVolumeNotificationData
    {
        public AudioVolumeNotificationData(float masterVolume, bool muted)
        {
            this.MasterVolume = masterVolume;
            this.Muted = muted;
        }

        public float MasterVolume { get; private set; }

        public bool Muted { get; private set; }
    }

    public delegate void AudioEndpointVolumeNotificationDelegate(AudioVolumeNotificationData data);

    public class AudioEndpointVolume
    {
        private float level = 0.5f;

        private bool mute;

        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification;

        public float MasterVolumeLevelScalar
        {
            get { return this.level; }
            set
            {
                this.level = System.Math.Max(0f, System.Math.Min(1f, value));
                this.Notify();
            }
        }

        public bool Mute
        {
            get { return this.mute; }
            set
            {
                this.mute = value;
                this.Notify();
            }
        }

        private void Notify()
        {
            AudioEndpointVolumeNotificationDelegate handler = this.OnVolumeNotification;
            if (handler != null)
            {
                handler(new AudioVolumeNotificationData(this.level, this.mute));
            }
        }
    }

    public class MMDevice
    {
        private static readonly AudioEndpointVolume endpointVolume = new AudioEndpointVolume();

        public AudioEndpointVolume AudioEndpointVolume
        {
            get { return endpointVolume; }
        }
    }

    public class MMDeviceEnumerator
    {
        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return new MMDevice();
        }
    }
}
