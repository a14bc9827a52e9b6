// Stand-in for the host framework that loads the plug-in, which no registry serves: only the
// members that the plug-in calls, and a host that writes what it is told to a TextWriter.
using System.IO;
using System.Web.UI;
using OfficeWebUI.Ribbon;
using OsamesFrameworkCore.Logging;
using OsamesFrameworkCore.Messaging;
using OsamesFrameworkCore.Plugins;

namespace OsamesFrameworkCore.Logging
{
	public enum LogLevel
	{
		INFO
	}
}

namespace OsamesFrameworkCore.Messaging
{
	public enum MessageType
	{
		INFO
	}

	public enum MessageDisplayLocation
	{
		TopMessageBar
	}
}

namespace OsamesFrameworkCore.Plugins
{
	public interface IPlugin
	{
		void Log(LogLevel level_, string message_);
	}

	public interface IPluginHost
	{
		void Log(LogLevel level_, string message_);
		void AddMessage(MessageType type_, string message_, MessageDisplayLocation location_);
	}

	public abstract class AbstractWebPlugin : IPlugin
	{
		public IPluginHost Host
		{
			get;set;
		}

		public abstract void Initialize();
		public abstract object Execute(string strMethodName_, object[] oParameters_);
		public abstract Control GetOutput();
		public abstract RibbonContext GetRibbonContextRendering();
		public abstract void Dispose();

		// Logs and messages are handed on to the host.
		public void Log(LogLevel level_, string message_)
		{
			Host.Log(level_, message_);
		}

		public void AddMessage(MessageType type_, string message_, MessageDisplayLocation location_)
		{
			Host.AddMessage(type_, message_, location_);
		}
	}
}

namespace OsamesFrameworkCore
{
	public class TextWriterHost : IPluginHost
	{
		private readonly TextWriter _writer;

		public TextWriterHost(TextWriter writer_)
		{
			_writer = writer_;
		}

		public void Log(LogLevel level_, string message_)
		{
			_writer.WriteLine(level_ + ": " + message_);
		}

		public void AddMessage(MessageType type_, string message_, MessageDisplayLocation location_)
		{
			_writer.WriteLine(location_ + " " + type_ + ": " + message_);
		}
	}
}
