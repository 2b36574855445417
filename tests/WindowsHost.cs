using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text;

namespace Tests
{
    /// <summary>
    /// What the programs get from Windows and .NET Framework, set up for the test process.
    /// </summary>
    internal static class WindowsHost
    {
        [ModuleInitializer]
        internal static void Init()
        {
            // PelriTro reads its App.config, which the test output holds as PelriTro.exe.config.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", Path.Combine(AppContext.BaseDirectory, "PelriTro.exe.config"));
            // .NET Framework knows GB2312, which DataBaseHelper.GetFirstLetter reads names in.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // WPF never loads here, but loading LicenseOnline compares the signature of its
            // GetQrCode with ILicenseOnline's, which names BitmapImage: an empty assembly of
            // that name and type lets the comparison run. No WPF code is ever called.
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                if (name.Name != "PresentationCore") return null;
                var builder = new PersistedAssemblyBuilder(new AssemblyName(name.Name) { Version = name.Version }, typeof(object).Assembly);
                builder.DefineDynamicModule(name.Name).DefineType("System.Windows.Media.Imaging.BitmapImage", TypeAttributes.Public).CreateType();
                var stream = new MemoryStream();
                builder.Save(stream);
                stream.Position = 0;
                return context.LoadFromStream(stream);
            };
        }
    }
}
