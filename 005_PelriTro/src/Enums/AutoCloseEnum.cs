namespace PelriTro.Enums
{
    /// <summary>
    /// 自动关闭提示窗判断
    /// </summary>
    public enum AutoCloseEnum
    { 
        //只有提示
        OnlyInfo = 0,
        //只有警告
        OnlyWarn,
        //警告和提示都有
        WarnInfo,
    }
}
