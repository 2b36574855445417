namespace PelriTro.Enums
{
    /// <summary>
    /// 创建班级窗的类型
    /// </summary>
    public enum CreateClassType
    { 
        /// <summary>
        /// 从新建创建
        /// </summary>
        FromNewCreate,
        /// <summary>
        /// 从导入创建
        /// </summary>
        FromImport,
    }
}
