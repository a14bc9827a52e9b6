/*
 * A plugin that builds one HelloWorldCustomControl tied back to itself and its host, returns it as
 * output, posts a message when executed, and supplies a ribbon context. Initialize must run before
 * GetOutput, because GetOutput uses the control that Initialize creates.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using OfficeWebUI.Ribbon;
using OsamesFrameworkCore.Logging;
using OsamesFrameworkCore.Messaging;
using OsamesFrameworkCore.Plugins;

namespace HelloWorldPlugin
{
	public partial class HelloWorldPlugin : AbstractWebPlugin
	{
		private HelloWorldCustomControl _hwccMainControl;

		public override void Initialize()
		{
			// Call plugin info
			Log(LogLevel.INFO, "Initialize");

			// Setting Plugin to this lets the control log through this plugin.
			_hwccMainControl = new HelloWorldCustomControl
			                   	{
			                   		PluginHost = Host,
			                   		Plugin = this
			                   	};
		}

		public override object Execute(string strMethodName_, object[] oParameters_)
		{
			// The method name and parameters are never read, so every call runs Hello and returns
			// null.
			return Hello();
		}

		public object Hello()
		{
			Log(LogLevel.INFO, "Execute");

			// write message
			WriteMessage();

			// all done
			return null;
		}

		/// <summary>
		/// Each call rebuilds the control's label and then returns the same control instance.
		/// </summary>
		public override Control GetOutput()
		{
			Log(LogLevel.INFO, "GetOutput");

			// componetize view
			_hwccMainControl.InitializeControl();

			// show view
			return _hwccMainControl;
		}

		public override RibbonContext GetRibbonContextRendering()
		{
			Log(LogLevel.INFO, "Ribbon");

			// Every call builds a new context with one tab, under the fixed ID "HelloWorldRC".
			RibbonTab hwTab = new RibbonTab {Text = "Hello World ribbon tab lives here !"};

			RibbonContext rctxt = new RibbonContext {ID = "HelloWorldRC"};

			rctxt.Tabs.Add(hwTab);

			return rctxt;
		}

		public override void Dispose()
		{
			// Only logs, and the control created in Initialize is not released here.
			Log(LogLevel.INFO, "Dispose");
		}

		private void WriteMessage()
		{
			// write message to the top message bar
			AddMessage(MessageType.INFO, "Hello message info",
			           MessageDisplayLocation.TopMessageBar);
		}
	}
}
