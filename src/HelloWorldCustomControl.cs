/*
 * Renders a single "Hello World" label, logging each lifecycle step through an optional plugin.
 * The label child is built by CreateChildControls, which either InitializeControl or the first
 * read of Controls can trigger. Render writes only that label, so the label must exist before
 * rendering.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using OsamesFrameworkCore.Plugins;
using OsamesFrameworkCore.Logging;
using OsamesFrameworkCore;

namespace HelloWorldPlugin
{
	[
		ToolboxData("<{0}:HelloWorldCustomControl runat=server></{0}:HelloWorldCustomControl>"),
		DefaultProperty("Text")
	]
	public class HelloWorldCustomControl : WebControl
	{
		/// <summary>
		/// Replaced by a new Label on each CreateChildControls call, and read directly by Render.
		/// </summary>
		private Label _helloworldLabel;

		public override ControlCollection Controls
		{
			get
			{
				// Reading Controls first creates the children, so callers always see the label in
				// the collection.
				EnsureChildControls();
				return base.Controls;
			}
		}

		public IPluginHost PluginHost
		{
			get;set;
		}

		public IPlugin Plugin
		{
			get;set;
		}

		public HelloWorldCustomControl()
		{
			// Without a Plugin, as when placed by its markup, the control runs but does not log.
			Plugin = null;
			PluginHost = null;
		}

		public void InitializeControl()
		{
			Plugin?.Log(LogLevel.INFO, "InitializeControl");
			// This calls CreateChildControls directly, so a label that already exists is replaced
			// by a new one.
			CreateChildControls();
		}

		public void InitializeHelloWorldLabelData()
		{
			Plugin?.Log(LogLevel.INFO, "InitializeHelloWorldLabelData");
			_helloworldLabel = new Label
			                   	{
			                   		ID = "helloworldlabel",
			                   		Text = "Hello World"
			                   	};
		}

		protected override void CreateChildControls()
		{
			Plugin?.Log(LogLevel.INFO, "CreateChildControls");
			// Clearing first stops repeated calls from adding a second label.
			Controls.Clear();
			InitializeHelloWorldLabelData();
			Controls.Add(_helloworldLabel);
			base.CreateChildControls();
		}

		protected override void Render(HtmlTextWriter output_)
		{
			Plugin?.Log(LogLevel.INFO, "Render");
			// Only the label is rendered, not the base output, so no outer tag from WebControl is
			// written.
			_helloworldLabel.RenderControl(output_);
		}
	}
}
