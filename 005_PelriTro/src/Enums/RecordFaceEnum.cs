/*
 * Values are 0, 1 and 2 in declared order, so default(RecordFaceEnum) is Normal.
 */
namespace PelriTro.Enums
{
    /// <summary>
    /// 录脸的方式
    /// </summary>
    public enum RecordFaceEnum
    { 
        Normal,
        ReRecord,
        CreateFromExcel
    }
}
