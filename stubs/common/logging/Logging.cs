// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace com.mivenia.framework.common.logging
{
	/// <summary>
	/// A named log.
	/// </summary>
	public interface ILog
	{
		void DebugFormat(string format, params object[] args);
	}

	/// <summary>
	/// The log handed out by the LogManager.
	/// </summary>
	public interface ILogAdapter : ILog
	{
	}

	/// <summary>
	/// Log that writes its messages through System.Diagnostics.Trace, with the log name as category.
	/// </summary>
	public sealed class LogAdapter : ILogAdapter
	{
		private readonly string name;

		internal LogAdapter(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The log of the type whose code calls this method, e.g. from a static field initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILog GetLogOfCaller()
		{
			var caller = new StackFrame(1, false).GetMethod();
			var type = caller == null ? null : caller.DeclaringType;
			return LogManager.Instance.GetLogger(type ?? typeof(LogAdapter));
		}

		public void DebugFormat(string format, params object[] args)
		{
			// Without arguments the text is written as it is, so braces in it need no escaping.
			var message = (args == null || args.Length == 0) ? format : string.Format(CultureInfo.InvariantCulture, format, args);
			Trace.WriteLine("DEBUG " + message, this.name);
		}
	}

	/// <summary>
	/// Hands out the log of a type.
	/// </summary>
	public sealed class LogManager
	{
		private static readonly LogManager instance = new LogManager();

		private LogManager()
		{
		}

		public static LogManager Instance
		{
			get { return instance; }
		}

		public ILogAdapter GetLogger(Type type)
		{
			return new LogAdapter(type.FullName);
		}
	}

	/// <summary>
	/// Gives access to the general log of the application.
	/// </summary>
	public static class LoggingService
	{
		private static readonly ILog log = LogManager.Instance.GetLogger(typeof(LoggingService));

		public static ILog Log
		{
			get { return log; }
		}
	}
}
