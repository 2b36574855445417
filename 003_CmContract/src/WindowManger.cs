/*
 * Keeps a per-instance table from string keys to registered types, and a static table of live
 * Window objects that is shared by every WindowManger, so a window created through one manager can
 * be shown, resized or closed through another. Register must run first, because each create call
 * looks up the type by key and builds it with Activator through its parameterless constructor.
 * Most create methods return without acting when the key is unregistered or already has a live
 * window, which keeps one window per key. Calls by name on a key with no live window do nothing,
 * and GetWindow returns null.
 */
using System;
using System.Collections;
using System.Windows;

namespace CmContract
{
	/// <summary>
	/// 窗口管理器
	/// </summary>
	public class WindowManger : IWindowManger
	{
		/// <summary>
		/// 实例化所有窗口类型
		/// </summary>
		public Hashtable Windows = new Hashtable();

		/// <summary>
		/// 窗口实例对象
		/// </summary>
		private static readonly Hashtable WinInstance = new Hashtable();

		/// <summary>
		/// 锁对象
		/// </summary>
		private static readonly object Obj = new object();

		/// <summary>
		/// 获取窗口数量
		/// </summary>
		/// <returns></returns>
		public int GetWindowsCount()
		{
			// Counts registered types, not open windows; open windows are counted in WinInstance.
			return Windows.Count;
		}

		/// <summary>
		/// 注册窗口
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="key"></param>
		public void Register<T>(string key)
		{
			if (key == null) throw new ArgumentNullException("key");
			// Registering a key again is ignored, so the first type registered for a key is kept.
			if (!Windows.ContainsKey(key))
			{
				Windows.Add(key, typeof(T));
			}
		}

		/// <summary>
		/// 根据 userControlName 获得 UserControl
		/// </summary>
		/// <param name="userControlName"></param>
		/// <returns></returns>
		public System.Windows.Controls.UserControl GetUserControl(string userControlName)
		{
			// Each call builds a new control and stores nothing in WinInstance, so repeated calls
			// give separate instances.
			return (System.Windows.Controls.UserControl)Activator.CreateInstance((Type)Windows[userControlName]);
		}

		/// <summary>
		/// 创建窗口
		/// </summary>
		/// <param name="windowName"></param>
		public void CreateWindow(string windowName)
		{
			// Returning here when a live instance exists is what keeps a single window per key.
			if (WinInstance.ContainsKey(windowName) || !Windows.ContainsKey(windowName)) return;
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			if (!WinInstance.ContainsKey(windowName))
			{
				WinInstance.Add(windowName, window);
			}
			// The instance is stored before Show, so code that runs while the window opens can
			// already find it by name.
			window?.Show();
		}

		/// <summary>
		/// 创建窗口并且附加一个数据上下文，然后以 ShowDialog 方式打开。
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="vm"></param>
		public void CreateWindowWithDataContextAndShowDialog(string windowName, object vm)
		{
			if (WinInstance.ContainsKey(windowName) || !Windows.ContainsKey(windowName)) return;
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			window.DataContext = vm;
			if (!WinInstance.ContainsKey(windowName))
			{
				WinInstance.Add(windowName, window);
			}
			// ShowDialog blocks until the window closes, but the entry stays in WinInstance
			// afterwards, so later calls for this key return at the guard until CloseWindow or
			// RemoveWindowInstance drops it.
			window?.ShowDialog();
		}

		/// <summary>
		/// 创建窗口并且附加一个数据上下文。
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="vm"></param>
		public void CreateWindowWithDataContext(string windowName, object vm)
		{
			if (WinInstance.ContainsKey(windowName) || !Windows.ContainsKey(windowName)) return;
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			window.DataContext = vm;
			if (!WinInstance.ContainsKey(windowName))
			{
				WinInstance.Add(windowName, window);
			}
			window?.Show();
		}

		/// <summary>
		/// 创建对话框窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		public bool CreateDialogWindow(string windowName)
		{
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			// Unlike the guarded create methods, Add throws ArgumentException here when the key
			// already has a live instance.
			WinInstance.Add(windowName, window);
			var isOk = window.ShowDialog();
			// ShowDialog returns a nullable bool, and its Value is passed back to the caller as
			// the dialog's result.
			return isOk.Value;
		}

		/// <summary>
		/// 创建带父窗口的对话框窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="ownerWindowName"></param>
		/// <returns></returns>
		public bool CreateDialogWindowWithOwner(string windowName, string ownerWindowName)
		{
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			WinInstance.Add(windowName, window);
			// The owner is looked up by name among live windows; a name with no instance makes the
			// as-cast give null, so the dialog has no owner.
			window.Owner = WinInstance[ownerWindowName] as Window;
			window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			var isOk = window.ShowDialog();
			return isOk.Value;
		}

		/// <summary>
		/// 创建主窗口
		/// </summary>
		/// <param name="windowName"></param>
		public IntPtr CreateAndSetMain(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName) && Windows.ContainsKey(windowName))
			{
				var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
				WinInstance.Add(windowName, window);
				window?.Show();

				// Setting MainWindow makes this the application's main window, for example for
				// code that reads Application.Current.MainWindow.
				Application.Current.MainWindow = window;

				// The handle is read after Show, once the native window exists; read before
				// showing, WindowInteropHelper.Handle is IntPtr.Zero.
				var handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;

				return handle;
			}

			// Zero tells the caller nothing was created, because the key is unregistered or
			// already has a live window.
			return IntPtr.Zero;
		}

		/// <summary>
		/// 显示窗口
		/// </summary>
		/// <param name="windowName"></param>
		public void ShowWindow(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			// Only visibility changes; the same instance, with its state, is reused.
			window.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// 隐藏窗口
		/// </summary>
		/// <param name="windowName"></param>
		public void HideWindow(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			// Collapsed hides the window but leaves it in WinInstance, so ShowWindow can bring
			// back the same instance.
			window.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// 关闭窗口
		/// </summary>
		/// <param name="windowName"></param>

		public void CloseWindow(string windowName)
		{
			// Only this method and RemoveWindowInstance take the static lock, so removals through
			// these two run one at a time.
			lock (Obj)
			{
				if (!WinInstance.ContainsKey(windowName)) return;
				var window = (Window)WinInstance[windowName];
				window.Close();
				// DataContext is cleared after Close so the closed window no longer holds the view
				// model, then the key is removed so it can be created again.
				window.DataContext = null;
				WinInstance.Remove(windowName);
			}
		}

		/// <summary>
		/// 移动窗口
		/// </summary>
		/// <param name="windowName"></param>
		public void MoveWindow(string windowName)
		{
			try
			{
				if (!WinInstance.ContainsKey(windowName)) return;
				var window = (Window)WinInstance[windowName];
				// DragMove throws InvalidOperationException unless the left mouse button is down;
				// the empty catch lets such calls pass silently.
				window.DragMove();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 窗口最小化
		/// </summary>
		/// <param name="windowName"></param>
		public void MinWindow(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			window.WindowState = WindowState.Minimized;
		}

		/// <summary>
		/// 窗口最大化
		/// </summary>
		/// <param name="windowName"></param>
		public void MaxWindow(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			window.WindowState = WindowState.Maximized;
		}

		/// <summary>
		/// 窗口正常化
		/// </summary>
		/// <param name="windowName"></param>
		public void NormalWindow(string windowName)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			window.WindowState = WindowState.Normal;
		}

		/// <summary>
		/// 窗口是否存在
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		public bool IsExist(string windowName)
		{
			// True only for a live instance; a key that is registered but never created gives
			// false.
			return WinInstance.ContainsKey(windowName);
		}

		/// <summary>
		/// 设置窗口位置
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		public void SetWindowPosition(string windowName, double left, double top)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			window.Left = left;
			window.Top = top;
		}

		/// <summary>
		/// 设置窗口大小
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public void SetWindowSize(string windowName, double width, double height)
		{
			if (!WinInstance.ContainsKey(windowName)) return;
			var window = (Window)WinInstance[windowName];
			window.Width = width;
			window.Height = height;
		}

		/// <summary>
		/// 窗口范围
		/// </summary>
		public struct WindowPos
		{
			public double Left;
			public double Top;
			public double Right;
			public double Bottom;
		}

		/// <summary>
		/// 获取窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		public Window GetWindow(string windowName)
		{
			if (WinInstance.ContainsKey(windowName))
				return (Window)WinInstance[windowName];
			// Callers must handle null when no live window has this name.
			return null;
		}

		/// <summary>
		/// 创建窗口，并且指定窗口宿主
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="owner"></param>
		public void CreateWindowWithOwner(string windowName, Window owner)
		{
			if (WinInstance.ContainsKey(windowName) || !Windows.ContainsKey(windowName)) return;
			var window = (Window)Activator.CreateInstance((Type)Windows[windowName]);
			window.Owner = owner;
			// The window is shown before it is stored, and no startup location is set, so it opens
			// where the window type places it.
			window?.Show();
			if (!WinInstance.ContainsKey(windowName))
			{
				WinInstance.Add(windowName, window);
			}
		}

		/// <summary>
		/// 删除窗口的实例
		/// </summary>
		/// <param name="windowName"></param>
		public void RemoveWindowInstance(string windowName)
		{
			lock (Obj)
			{
				if (WinInstance.ContainsKey(windowName))
				{
					WinInstance.Remove(windowName);
				}
			}
		}

		/// <summary>
		/// 添加窗口实例
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="window"></param>
		public void AddWindowInstance(string windowName,Window window)
		{
			// Lets a window built outside this class join the shared table; if the key is taken,
			// the earlier window stays and this one is not stored.
			if (!WinInstance.ContainsKey(windowName)) WinInstance.Add(windowName, window);
		}
	}
}
