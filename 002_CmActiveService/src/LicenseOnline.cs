/*
 * Implements the ILicenseOnline contract, exported through MEF, by passing each call to a
 * LicenseOnline_Lib.Activate method whose JSON text is deserialized into an ActiveResultModel. A
 * license check tries the local license first and asks the server only when the local result is
 * missing or its Code is not "0". Activation and unbind results are logged with their code and
 * message when present, and QR code requests go to QRCodeHelper.
 */
using CmContract;
using CmContract.Models;
using MToolkit.Log;
using Newtonsoft.Json;
using System.ComponentModel.Composition;

namespace CmActiveService
{
    [Export(typeof(ILicenseOnline))]
    public class LicenseOnline: ILicenseOnline
    {
        ActiveResultModel ILicenseOnline.GetIsLicensed(string softName, string companyName)
        {
            // A missing name returns null without any check, so callers must handle null as well
            // as a non-zero Code.
            if (string.IsNullOrEmpty(softName) || string.IsNullOrEmpty(companyName))
            {
                return null;
            }
            var result = JsonConvert.DeserializeObject<ActiveResultModel>(LicenseOnline_Lib.Activate.CheckLocalLicense(softName, companyName));
            // Code "0" counts as success; a null result or any other code falls through to the
            // server check.
            if (result == null || result.Code != "0")
            {
                LogHelper.LogError("ActiveErr: " + (result != null ? result.Msg : null));
                var ret = JsonConvert.DeserializeObject<ActiveResultModel>(LicenseOnline_Lib.Activate.CheckServerLicense(softName, companyName));
                if (ret != null && ret.Code == "0")
                {
                    LogHelper.LogError("ActiveErr: " + ret.Msg);
                }
                // The server result is returned as it is, even when it is null or failed.
                return ret;
            }
            return result;
        }

        ActiveResultModel ILicenseOnline.ActiveOnline(string activeCode, string softName, string companyName)
        {
            var re = JsonConvert.DeserializeObject<ActiveResultModel>(LicenseOnline_Lib.Activate.Activing(activeCode, softName, companyName));
            if (re != null) MToolkit.Log.LogHelper.LogInfo("ActiveOnlineResult: Code=" + re.Code + ";Msg=" + re.Msg);
            return re;
        }

        ActiveResultModel ILicenseOnline.ActiveOffline(string activeCode)
        {
            var re = JsonConvert.DeserializeObject<ActiveResultModel>(LicenseOnline_Lib.Activate.ActivingOffline(activeCode));
            if (re != null) MToolkit.Log.LogHelper.LogInfo("ActiveOfflineResult: Code=" + re.Code + ";Msg=" + re.Msg);
            return re;
        }

        ActiveResultModel ILicenseOnline.UnBind(string activeCode,string softInfo)
        {
            var re = JsonConvert.DeserializeObject<ActiveResultModel>(LicenseOnline_Lib.Activate.Unbind(activeCode,softInfo));
            if (re != null) MToolkit.Log.LogHelper.LogInfo("UnbindResult: Code=" + re.Code + ";Msg=" + re.Msg);
            return re;
        }

        System.Windows.Media.Imaging.BitmapImage ILicenseOnline.GetQrCode(string url)
        {
            return QRCodeHelper.CreateQRCodeByBitmapImage(url);
        }

    }
}
