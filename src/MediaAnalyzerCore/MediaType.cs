/*
 * Lists two media kinds with fixed values: photo is 0, video is 1.
 */
namespace MediaAnalyzerCore
{
    public enum MediaType
    {
        Photo = 0,
        Video = 1,
    }
}
