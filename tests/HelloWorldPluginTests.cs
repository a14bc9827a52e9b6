/*
 * Runs the plug-in against a TextWriterHost that writes into a StringWriter, so each test checks
 * both what the plug-in returns and the exact log lines it produced. xUnit builds a new instance
 * per test, so each test starts from a freshly initialized plug-in, and every expected log begins
 * with "INFO: Initialize".
 */
using System.IO;
using System.Web.UI;
using OsamesFrameworkCore;
using Xunit;

namespace HelloWorldPlugin.Tests
{
	public class HelloWorldPluginTests
	{
		/// <summary>
		/// Fixing NewLine to "\n" lets the expected log strings match on any platform.
		/// </summary>
		private readonly StringWriter _log = new StringWriter {NewLine = "\n"};
		private readonly HelloWorldPlugin _plugin;

		public HelloWorldPluginTests()
		{
			_plugin = new HelloWorldPlugin {Host = new TextWriterHost(_log)};
			_plugin.Initialize();
		}

		[Fact]
		public void GetOutputRendersOneHelloWorldLabel()
		{
			// After this first call, Assert.Single below checks that a second GetOutput call still
			// leaves one child control.
			_plugin.GetOutput();
			Control control = _plugin.GetOutput();
			var html = new StringWriter();
			control.RenderControl(new HtmlTextWriter(html));

			Assert.Equal("<span id=\"helloworldlabel\">Hello World</span>", html.ToString());
			Assert.Single(control.Controls);
			// Only the start and end of the log are pinned; lines in between are not checked.
			Assert.StartsWith("INFO: Initialize\nINFO: GetOutput\nINFO: InitializeControl\n", _log.ToString());
			Assert.EndsWith("INFO: InitializeHelloWorldLabelData\nINFO: Render\n", _log.ToString());

			// Placed by its markup, only the constructor runs and no Plugin is set
			var placed = new HelloWorldCustomControl();
			Assert.Single(placed.Controls);
			html = new StringWriter();
			placed.RenderControl(new HtmlTextWriter(html));
			Assert.Equal("<span id=\"helloworldlabel\">Hello World</span>", html.ToString());
		}

		[Fact]
		public void ExecutePostsHelloToTopMessageBar()
		{
			Assert.Null(_plugin.Execute("Anything", null));
			Assert.Equal("INFO: Initialize\nINFO: Execute\nTopMessageBar INFO: Hello message info\n", _log.ToString());
		}

		[Fact]
		public void RibbonHoldsOneTabThenDisposeLogs()
		{
			var rctxt = _plugin.GetRibbonContextRendering();
			_plugin.Dispose();

			Assert.Equal("HelloWorldRC", rctxt.ID);
			Assert.Equal("Hello World ribbon tab lives here !", Assert.Single(rctxt.Tabs).Text);
			Assert.Equal("INFO: Initialize\nINFO: Ribbon\nINFO: Dispose\n", _log.ToString());
		}
	}
}
