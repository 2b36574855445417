// Stand-in for the face recognition engine, a native library that can't be had here.
// It loads no engine and recognises no one.
namespace PelriTro.Helper
{
    public static class FaceRecogHelper
    {
        /// <summary>
        /// Status of the engine's start: -1, since there is no engine to load the class's faces.
        /// </summary>
        public static int Face_init(string className)
        {
            return -1;
        }
    }
}
