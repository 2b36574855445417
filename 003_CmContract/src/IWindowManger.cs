using System;
using System.Windows;
using System.Windows.Controls;

namespace CmContract
{
	/// <summary>
	/// Window names have two states: registered, meaning a type is in Windows, and live, meaning an
	/// instance is in WinInstance. Most operations act only on live names and do nothing when the
	/// name is not live.
	/// </summary>
	public interface IWindowManger
	{
		/// <summary>
		/// 获取注册窗口的数量
		/// </summary>
		/// <returns>注册窗口数</returns>
		int GetWindowsCount();

		/// <summary>
		/// 注册虚拟机并创建模板Type
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="key">UserControl key</param>
		void Register<T>(string key);

		/// <summary>
		/// 更据 userControlName 获得 UserControl
		/// </summary>
		/// <param name="userControlName"></param>
		/// <returns></returns>
		UserControl GetUserControl(string userControlName);

		/// <summary>
		/// 创建窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		void CreateWindow(string windowName);

		/// <summary>
		/// 创建窗口并且附加一个数据上下文，然后以 ShowDialog 方式打开。
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="vm"></param>
		/// <returns></returns>
		void CreateWindowWithDataContextAndShowDialog(string windowName, object vm);

		/// <summary>
		/// 创建窗口并且附加一个数据上下文。
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="vm"></param>
		/// <returns></returns>
		void CreateWindowWithDataContext(string windowName, object vm);

		/// <summary>
		/// 创建对话框窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		bool CreateDialogWindow(string windowName);

		/// <summary>
		/// 创建带父窗口的对话框窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="ownerWindowName"></param>
		/// <returns></returns>
		bool CreateDialogWindowWithOwner(string windowName, string ownerWindowName);

		/// <summary>
		/// 创建主窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		IntPtr CreateAndSetMain(string windowName);

		/// <summary>
		/// 显示窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		void ShowWindow(string windowName);

		/// <summary>
		/// 隐藏窗口
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		void HideWindow(string windowName);

		/// <summary>
		/// 关闭窗体
		/// </summary>
		/// <param name="windowName"></param>
		void CloseWindow(string windowName);

		/// <summary>
		/// 移动窗口
		/// </summary>
		/// <param name="windowName"></param>
		void MoveWindow(string windowName);

		/// <summary>
		/// 最小化窗口
		/// </summary>
		/// <param name="windowName"></param>
		void MinWindow(string windowName);

		/// <summary>
		/// 最大化窗口
		/// </summary>
		/// <param name="windowName"></param>
		void MaxWindow(string windowName);

		/// <summary>
		/// 窗口正常化
		/// </summary>
		/// <param name="windowName"></param>
		void NormalWindow(string windowName);

		/// <summary>
		/// 窗口是否存在
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		bool IsExist(string windowName);

		/// <summary>
		/// 设置窗口位置
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		void SetWindowPosition(string windowName, double left, double top);

		/// <summary>
		/// 设置窗口大小
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		void SetWindowSize(string windowName, double width, double height);

		/// <summary>
		/// 获取窗体
		/// </summary>
		/// <param name="windowName"></param>
		/// <returns></returns>
		Window GetWindow(string windowName);

		/// <summary>
		/// 创建窗口，并且指定窗口宿主
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="owner"></param>
		void CreateWindowWithOwner(string windowName, Window owner);

		/// <summary>
		/// 删除窗口的实例
		/// </summary>
		/// <param name="windowName"></param>
		void RemoveWindowInstance(string windowName);


		/// <summary>
		/// 添加窗口实例
		/// </summary>
		/// <param name="windowName"></param>
		/// <param name="window"></param>
		void AddWindowInstance(string windowName, Window window);
	}
}
