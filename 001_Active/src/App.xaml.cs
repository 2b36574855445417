/*
 * Starts the activation tool, which checks a product's licence through the licence service and
 * records the outcome in a result file. Startup arguments fill StartupParamModel, which picks the
 * language resources and identifies the software and company. A licensed product either ends the
 * process at once or opens SignOutWindow. Otherwise MainWindow opens. The static fields hold the
 * service, the activation state and the activation code so that SignOutWindow can unbind and
 * rewrite the result.
 */
using System;
using System.Windows;
using CmContract;
using Active.Model;
using System.IO;
using CmContract.Models;

namespace Active
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static ILicenseOnline LicenseOnlineInstance = new CmActiveService.LicenseOnline();
        public static bool IsActived = false;
        public static string ActiveCode = string.Empty;
        protected override void OnStartup(StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                // The first argument holds semicolon-separated values in this order: company,
                // software, language, then a boolean activation flag.
                string[] args = e.Args[0].Split(';');
                if (args.Length > 0)
                {
                    StartupParamModel.Instance.CommpanyName = args[0];
                    StartupParamModel.Instance.SoftwareName = args[1];
                    StartupParamModel.Instance.Language = args[2];
                    StartupParamModel.Instance.IsActive = bool.Parse(args[3]);
                }
            }
            ResourceDictionary langs = new ResourceDictionary();
            // The path is relative, for example Langs\en.xaml when Language is "en".
            langs.Source = new Uri(@"Langs\" + StartupParamModel.Instance.Language + ".xaml", UriKind.Relative);
            Application.Current.Resources.MergedDictionaries.Add(langs);
            ActiveResultModel istart = LicenseOnlineInstance.GetIsLicensed(StartupParamModel.Instance.SoftwareName, StartupParamModel.Instance.CommpanyName);
            // A code of "0" means licensed, and Msg then carries the activation code that
            // SignOutWindow later unbinds.
            if (istart.Code == "0")
            {
                IsActived = true;
                WriteActiveResult();
                ActiveCode = istart.Msg;
                if (StartupParamModel.Instance.IsActive)
                {
                    // This exits before base.OnStartup and before any window opens; the result
                    // file is already written.
                    Environment.Exit(0);

                }
                else
                {
                    SignOutWindow signOutWindow = new SignOutWindow();
                    signOutWindow.Show();
                }

            }
            else
            {
                MainWindow main = new MainWindow();
                main.Show();
            }
            base.OnStartup(e);
        }

        /// <summary>
        /// Creates or overwrites ActiveResult.txt in the working directory, writing
        /// "active:success" when IsActived is set and "active:failed" otherwise.
        /// </summary>
        public static void WriteActiveResult()
        {
            using (StreamWriter outputFile = File.CreateText("ActiveResult.txt"))
            {
                if (IsActived)
                {
                    outputFile.Write("active:success");
                }
                else
                {
                    outputFile.Write("active:failed");
                }
            }
        }
    }
}
