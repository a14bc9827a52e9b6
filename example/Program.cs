using System;
using System.Web.UI;
using OsamesFrameworkCore;

namespace Example
{
	// Does the host framework's part: loads the plug-in and runs each of its jobs.
	public static class Program
	{
		public static void Main()
		{
			var plugin = new HelloWorldPlugin.HelloWorldPlugin {Host = new TextWriterHost(Console.Out)};
			plugin.Initialize();
			plugin.Execute("Hello", null);

			var writer = new HtmlTextWriter(Console.Out);
			plugin.GetOutput().RenderControl(writer);
			writer.WriteLine();
			writer.Flush();

			var rctxt = plugin.GetRibbonContextRendering();
			Console.WriteLine("Ribbon context " + rctxt.ID);
			foreach (var tab in rctxt.Tabs)
			{
				Console.WriteLine("Tab: " + tab.Text);
			}
			plugin.Dispose();
		}
	}
}
