/*
 * Loads the data lists, waits up to 10 s (100 polls, 100 ms apart) for Browser to exist, then
 * initializes it; failures are logged with the step number.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Obsalin
{
	public partial class FrmExportersindiaCom : FrmWithCallBack
	{
		private async void InitAsync()
		{
			int IndexLog = 0;
			try
			{
				IndexLog = 1;
				await SetDataList();
				IndexLog = 2;
				int timeout = 10000;
				for (var i = 0; i < timeout / 100; i++) {
					if (Browser != null) {
						break;
					}
					await Task.Delay(100);
				}
				IndexLog = 3;
				await Browser.InitBrowser();
			}
			catch (Exception ex)
			{
				AddLog($"{IndexLog} - {ex.Message}", "聥聂聊聃", true);
			}
		}
	}
}
