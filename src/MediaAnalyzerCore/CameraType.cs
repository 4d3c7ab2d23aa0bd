/*
 * Lists two camera kinds with fixed values: USB is 0, IP is 1.
 */
namespace MediaAnalyzerCore
{
    public enum CameraType
    {
        UsbCamera = 0,
        IPCamera = 1,
    }
}
