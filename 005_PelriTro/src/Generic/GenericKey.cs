/*
 * Holds the key strings as compile-time constants in a static class, which has no instances and no
 * state. Each value is the exact text of its own identifier, so callers can write
 * GenericKey.Key_QuitText wherever the key string is expected, and a mistyped name fails to
 * compile instead of producing a different string. Because the members are const, their values are
 * copied into each compiled caller, including callers in other assemblies, which must be rebuilt
 * after a value changes. Being constants, they also work as switch case labels and attribute
 * arguments.
 */
namespace PelriTro.Generic
{
    /// <summary>
    /// 多语言资源文件Key
    /// </summary>
    public static class GenericKey
    {
        /// <summary>
        /// Every key below keeps one rule: the value repeats the identifier character for
        /// character, so renaming only the identifier or only the string breaks that match.
        /// </summary>
        public const string Key_IntoFaceDatabase = "Key_IntoFaceDatabase";
        public const string Key_QuitText = "Key_QuitText";
        public const string Key_SettingText = "Key_SettingText";
        public const string Key_RandomSelectText = "Key_RandomSelectText";
        /// <summary>
        /// The value is the literal text shown, letter for letter; editing its spelling changes the
        /// key every caller passes, even where the identifier stays the same.
        /// </summary>
        public const string Key_StartSiginText = "Key_StartSiginText";
        public const string Key_ResiginText = "Key_ResiginText";
        public const string Key_QuitSinginText = "Key_QuitSinginText";
        public const string Key_IdText = "Key_IdText";
        public const string Key_StudentIdText = "Key_StudentIdText";
        public const string Key_NameText = "Key_NameText";
        public const string Key_NoCameraTip = "Key_NoCameraTip";
        public const string Key_LoadingText = "Key_LoadingText";
        /// <summary>
        /// Key_PeopleText, Key_LPeopleText and Key_PrePeopleText are three separate strings, not
        /// forms of one key, so swapping them changes which key is used.
        /// </summary>
        public const string Key_PeopleText = "Key_PeopleText";
        public const string Key_AttendenceText = "Key_AttendenceText";
        public const string Key_ShouldArriveText = "Key_ShouldArriveText";
        public const string Key_AbsenteesText = "Key_AbsenteesText";
        public const string Key_RecognizingText = "Key_RecognizingText";
        public const string Key_EmptyDataBaseTip = "Key_EmptyDataBaseTip";
        public const string Key_EmptyClassTip = "Key_EmptyClassTip";
        public const string Key_AskEmptyDataBaseTip = "Key_AskEmptyDataBaseTip";
        public const string Key_AskEndSiginTip = "Key_AskEndSiginTip";
        public const string Key_SavingSiginResultTip = "Key_SavingSiginResultTip";
        public const string Key_EmptyPathTip = "Key_EmptyPathTip";
        public const string Key_NoLenceseTip = "Key_NoLenceseTip";
        public const string Key_CaptureText = "Key_CaptureText";
        /// <summary>
        /// Key_NextOneText and Key_PreOneText, further down, are independent constants; neither
        /// value is built from the other.
        /// </summary>
        public const string Key_NextOneText = "Key_NextOneText";
        public const string Key_FaceManagerText = "Key_FaceManagerText";
        public const string Key_CallBackText = "Key_CallBackText";
        public const string Key_PleaseEnterNameTip = "Key_PleaseEnterNameTip";
        public const string Key_SavingDataTip = "Key_SavingDataTip";
        public const string Key_CenterAreaTip = "Key_CenterAreaTip";
        public const string Key_NoPhotosTip = "Key_NoPhotosTip";
        public const string Key_PleaseEnterIdTip = "Key_PleaseEnterIdTip";
        public const string Key_RepeatIdTip = "Key_RepeatIdTip";
        public const string Key_FileOpenedTip = "Key_FileOpenedTip";
        public const string Key_DetectingTip = "Key_DetectingTip";
        public const string Key_CorrectShootingTip = "Key_CorrectShootingTip";
        public const string Key_CollectSuccessTip = "Key_CollectSuccessTip";
        public const string Key_ImportDataFailedTip = "Key_ImportDataFailedTip";
        public const string Key_RetryText = "Key_RetryText";
        public const string Key_ConfrimText = "Key_ConfrimText";
        public const string Key_ImportingDataText = "Key_ImportingDataText";
        public const string Key_CancelImportText = "Key_CancelImportText";
        public const string Key_FirstWinTitle = "Key_FirstWinTitle";
        public const string Key_ExampleText = "Key_ExampleText";
        public const string Key_ImportBtnText = "Key_ImportBtnText";
        public const string Key_DownTemplateText = "Key_DownTemplateText";
        public const string Key_EmptyTableTip = "Key_EmptyTableTip";
        public const string Key_RepeatClassTip = "Key_RepeatClassTip";
        public const string Key_DownTemplateSuccessTip = "Key_DownTemplateSuccessTip";
        public const string Key_TemplateExistedTip = "Key_TemplateExistedTip";
        public const string Key_DeviceSelectText = "Key_DeviceSelectText";
        public const string Key_FileSavingPathText = "Key_FileSavingPathText";
        public const string Key_EmptySavingPathTip = "Key_EmptySavingPathTip";
        public const string Key_CancelText = "Key_CancelText";
        public const string Key_ReminderText = "Key_ReminderText";
        public const string Key_EditCountText = "Key_EditCountText";
        public const string Key_LPeopleText = "Key_LPeopleText";
        public const string Key_PrePeopleText = "Key_PrePeopleText";
        public const string Key_ReShootFaceText = "Key_ReShootFaceText";
        public const string Key_PreOneText = "Key_PreOneText";
        public const string Key_EmptyNameText = "Key_EmptyNameText";
        public const string Key_AskNameChangedText = "Key_AskNameChangedText";
        public const string Key_RegistrantsText = "Key_RegistrantsText";
        public const string Key_ImportToShootTip = "Key_ImportToShootTip";
        public const string Key_FaceupText = "Key_FaceupText";
        public const string Key_PhotoText = "Key_PhotoText";
        /// <summary>
        /// Word order differs between Key_FaceLeftText and Key_RightFaceText, and each value
        /// follows its own name, so neither can be inferred from the other.
        /// </summary>
        public const string Key_FaceLeftText = "Key_FaceLeftText";
        public const string Key_RightFaceText = "Key_RightFaceText";
        public const string Key_NAttendancesText = "Key_NAttendancesText";
        public const string Key_NAbsenteesText = "Key_NAbsenteesText";
        public const string Key_ReRandomText = "Key_ReRandomText";
        public const string Key_ProcessingText = "Key_ProcessingText";
        /// <summary>
        /// Key_PleaseSelectText is a standalone value, distinct from Key_PleaseSelectEditText and
        /// Key_PleaseSelectDeleteText; no key here is made by joining others.
        /// </summary>
        public const string Key_PleaseSelectText = "Key_PleaseSelectText";
        public const string Key_EditText = "Key_EditText";
        public const string Key_DeleteText = "Key_DeleteText";
        public const string Key_NextText = "Key_NextText";
        public const string Key_AllText = "Key_AllText";
        public const string Key_PleaseSelectEditText = "Key_PleaseSelectEditText";
        public const string Key_AskDeleteText = "Key_AskDeleteText";
        public const string Key_PleaseSelectDeleteText = "Key_PleaseSelectDeleteText";
        public const string Key_DeleteFailedTip = "Key_DeleteFailedTip";
        public const string Key_LanguageSelectText = "Key_LanguageSelectText";
        /// <summary>
        /// This name ends in the plural Tips rather than Tip, and the value keeps that plural form.
        /// </summary>
        public const string Key_TimeDownTips = "Key_TimeDownTips";
        /// <summary>
        /// Key_SelectAllText differs from Key_AllText; since every name is unique and each value
        /// equals its name, no two constants here share a value.
        /// </summary>
        public const string Key_SelectAllText = "Key_SelectAllText";
    }
}
