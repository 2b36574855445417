namespace MControls.Enums
{
    /// <summary>
    /// Chooses the TimingButton pattern: Phone accepts digits only, Email a simple address form.
    /// </summary>
    public enum ValidType
    {
        /// <summary>
        /// 电话号码
        /// </summary>
        Phone,
        /// <summary>
        /// 邮箱
        /// </summary>
        Email
    }
}
