// Stand-in for the Unity engine's XRSettings: not the engine and no headset; a host or a test sets the device.
namespace UnityEngine.XR
{
    /// <summary>
    /// Whether XR is on, and the device loaded.
    /// </summary>
    public static class XRSettings
    {
        public static bool enabled { get; set; }
        public static string loadedDeviceName { get; set; } = "";

        public static void LoadDeviceByName(string deviceName)
        {
            loadedDeviceName = deviceName;
        }
    }
}
