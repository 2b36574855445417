// Stand-in for LicenseOnline_Lib, the licence server's client. There is no licence server
// here, so it always refuses: no call answers code "0" (licensed, activated) or "35"
// (released), whatever the input. Each answer is the JSON {"code": ..., "msg": ...}.
using Newtonsoft.Json;

namespace LicenseOnline_Lib
{
    public static class Activate
    {
        /// <summary>Code of a refusal because the licence server cannot be reached.</summary>
        private const string Unreachable = "1";

        /// <summary>Code of a refusal because there is no licence or the code is not valid.</summary>
        private const string Refused = "2";

        public static string CheckLocalLicense(string softName, string companyName)
        {
            return Answer(Refused, "No local licence for " + softName + " of " + companyName + ".");
        }

        public static string CheckServerLicense(string softName, string companyName)
        {
            return Answer(Unreachable, "The licence server cannot be reached.");
        }

        public static string Activing(string activeCode, string softName, string companyName)
        {
            if (string.IsNullOrEmpty(activeCode))
            {
                return Answer(Refused, "The activation code is empty.");
            }
            // Offline activation request: what the licence server needs to answer with an offline code.
            return Answer(Unreachable, "activate?code=" + activeCode + "&soft=" + softName + "&company=" + companyName);
        }

        public static string ActivingOffline(string activeCode)
        {
            return Answer(Refused, "The offline code cannot be verified without the licence server.");
        }

        public static string Unbind(string activeCode, string softInfo)
        {
            return Answer(Unreachable, "The licence server cannot be reached to release " + softInfo + ".");
        }

        private static string Answer(string code, string msg)
        {
            return JsonConvert.SerializeObject(new { code, msg });
        }
    }
}
