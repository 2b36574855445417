/*
 * Tests CmActiveService.LicenseOnline through ILicenseOnline: missing names, a licence query with
 * no local licence, online activation, and offline activation and unbinding. Every test gets a
 * fresh instance that first initialises logging, and two tests then read the log file back to
 * check what was written.
 */
using System;
using System.IO;
using CmContract;
using CmContract.Models;
using MToolkit.Log;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LicenseOnline as Active's App creates it. The licence server's stand-in always refuses.
    /// </summary>
    public class LicenseOnlineTests
    {
        private readonly ILicenseOnline license = new CmActiveService.LicenseOnline();

        private static readonly string LogPath = Path.Combine(AppContext.BaseDirectory, "LicenseOnlineTests.log");

        public LicenseOnlineTests()
        {
            // xUnit builds a new instance for each test, so this runs before every one of them.
            LogHelper.LogHelperInit(new LogParamModel { AppName = "LicenseOnlineTests", IsLogEnabled = true });
        }

        [Fact]
        public void GetIsLicensedWithoutNamesIsNull()
        {
            // An empty software name and a null company name each give null rather than a result.
            Assert.Null(license.GetIsLicensed("", "Company"));
            Assert.Null(license.GetIsLicensed("Soft", null));
        }

        [Fact]
        public void GetIsLicensedWithoutLicenceAnswersTheServersRefusal()
        {
            ActiveResultModel result = license.GetIsLicensed("Soft", "Company");

            Assert.NotNull(result);
            // Any code other than "0" counts as the refusal here.
            Assert.NotEqual("0", result.Code);
            // The local refusal is logged before the server is asked.
            Assert.Contains("ActiveErr: No local licence for Soft of Company.", File.ReadAllText(LogPath));
        }

        [Fact]
        public void ActiveOnlineHandsBackTheAnswerAndLogsIt()
        {
            ActiveResultModel result = license.ActiveOnline("CODE-123", "Soft", "Company");

            Assert.Equal("1", result.Code);
            Assert.Contains("CODE-123", result.Msg);
            // The logged line joins the fields as "Code=1;Msg=" plus the message, so the returned
            // Msg must match the logged one exactly.
            Assert.Contains("ActiveOnlineResult: Code=1;Msg=" + result.Msg, File.ReadAllText(LogPath));
        }

        [Fact]
        public void ActiveOfflineAndUnBindAreRefused()
        {
            Assert.NotEqual("0", license.ActiveOffline("OFFLINE-1").Code);
            Assert.NotEqual("35", license.UnBind("CODE-123", "Company Soft").Code);
        }
    }
}
