/*
 * Holds eight string constants whose values equal their own names, for use as keys. Because they
 * are const, each value is compiled into its callers, so changing one means rebuilding them.
 */
using System;

namespace PelriTro.Consts
{
    public class LastSettingKey
    {
        public const String IsLoaded = "IsLoaded";

        public const String Threshold = "Threshold";

        public const String IsPlayerAudio = "IsPlayerAudio";

        public const String ClassName = "ClassName";

        public const String RecogSavePath = "RecogSavePath";

        public const String DesiredPixelWidth = "DesiredPixelWidth";

        public const String DesiredPixelHeight = "DesiredPixelHeight";

        public const String CheckCount = "CheckCount";
    }

}
