/*
 * Main (value 1) marks the primary camera; Other is 0, the default.
 */
namespace PelriTro.Enums
{
    public enum DeviceType
    {
        //其他
        Other,
        //主摄像头
        Main,
    }
}
