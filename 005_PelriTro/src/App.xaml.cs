/*
 * Starts the WPF app: it sets up logging under the product name, allows only one running instance
 * through a named mutex, then loads saved settings, language and skin, and finally initializes
 * face recognition with a class name taken from those settings.
 */
using MToolkit.Log;
using System.Threading;
using System.Windows;
using PelriTro.Consts;
using PelriTro.Helper;
using PelriTro.Views;

namespace PelriTro
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Kept in a field so the mutex stays referenced while the app runs.
        /// </summary>
        Mutex appMutex;

        internal static string ProductName { get; private set; }


        protected override void OnStartup(StartupEventArgs e)
        {
            // 确保软件只运行一个实例
            ProductName = System.Windows.Forms.Application.ProductName;
            LogHelper.LogHelperInit(new MToolkit.Log.LogParamModel { AppName = ProductName, IsLogEnabled = true });
            LogHelper.LogInfo("====================" + ProductName + " app start=======================" + System.DateTime.Now.ToString("hh:mm:ss fff"));

            bool allowToRun;
            // The mutex is named after the product, so a second launch gets allowToRun false and
            // exits.
            appMutex = new Mutex(true, ProductName, out allowToRun);
            if (allowToRun == false)
            {
                System.Environment.Exit(0);
            }

            LastSettingHelper.LoadLastSetting();
            LanguageSetHelper.LoadCurrentLanguage(first: true);
            DynamicHelper.LoadSkin();

            string className = LastSettingHelper.ReadValue<string>(LastSettingKey.ClassName);
            int charge = FaceRecogHelper.Face_init(className);
            LogHelper.LogInfo("Load facerecog dll :" + charge);
        }
    }
}
