// Stand-in for the IDE host that runs a package: its commands, services, output window and the
// knowledge manager that imports an export file into the model.
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Common.Framework.Commands
{
	/// <summary>A command, known by its package's GUID and its name.</summary>
	public class CommandKey
	{
		public CommandKey(Guid package, string name)
		{
			Package = package;
			Name = name;
		}

		public Guid Package { get; private set; }
		public string Name { get; private set; }

		public override bool Equals(object obj)
		{
			CommandKey other = obj as CommandKey;
			return other != null && other.Package == Package && other.Name == Name;
		}

		public override int GetHashCode()
		{
			return Package.GetHashCode() ^ Name.GetHashCode();
		}
	}

	public class CommandData { }

	public enum CommandState { Disabled, Enabled }

	public class CommandStatus
	{
		public CommandState State { get; set; }
	}

	public delegate bool ExecHandler(CommandData commandData);

	public delegate bool QueryHandler(CommandData commandData, ref CommandStatus status);

	/// <summary>Runs the handlers kept under a command's key.</summary>
	public class CommandDelegator
	{
		private readonly Dictionary<CommandKey, KeyValuePair<ExecHandler, QueryHandler>> commands = new Dictionary<CommandKey, KeyValuePair<ExecHandler, QueryHandler>>();

		public void AddCommand(CommandKey key, ExecHandler exec, QueryHandler query)
		{
			commands[key] = new KeyValuePair<ExecHandler, QueryHandler>(exec, query);
		}

		/// <summary>False when this target has no such command.</summary>
		public bool QueryState(CommandKey key, CommandData data, ref CommandStatus status)
		{
			return commands.ContainsKey(key) && commands[key].Value(data, ref status);
		}

		public bool Exec(CommandKey key, CommandData data)
		{
			return commands.ContainsKey(key) && commands[key].Key(data);
		}
	}
}

namespace Jalnora.Architecture.UI.Framework.Packages
{
	public abstract class AbstractPackageUI
	{
		public abstract string Name { get; }
		public List<CommandDelegator> CommandTargets { get; } = new List<CommandDelegator>();

		public virtual void Initialize(IGxServiceProvider services) { }

		protected void AddCommandTarget(CommandDelegator target)
		{
			CommandTargets.Add(target);
		}
	}
}

namespace Jalnora.Architecture.Common.Services
{
	public interface IGxServiceProvider { }

	public class ImportOptions { }

	public interface IKnowledgeManagerService
	{
		bool ImportFile(string file, KBModel model, ImportOptions options);
	}

	/// <summary>Imports the objects of an export file (the KB file's format) into the model.</summary>
	public class KnowledgeManagerService : IKnowledgeManagerService
	{
		public bool ImportFile(string file, KBModel model, ImportOptions options)
		{
			try
			{
				model.Import(file);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	/// <summary>The output window: lines go to the console, errors marked.</summary>
	public class OutputService
	{
		public void Show() { }

		public void StartSection(string name, bool clear)
		{
			Console.WriteLine("== " + name);
		}

		public void EndSection(string name, bool success)
		{
			Console.WriteLine("== " + name + (success ? ": done" : ": failed"));
		}

		public void AddLine(string line)
		{
			Console.WriteLine(line);
		}

		public void AddErrorLine(string line)
		{
			Console.WriteLine("error: " + line);
		}
	}

	public static class CommonServices
	{
		public static OutputService Output { get; } = new OutputService();
	}
}

namespace Jalnora.Architecture.UI.Framework.Core
{
	public static class Services
	{
		private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>
		{
			{ typeof(IKnowledgeManagerService), new KnowledgeManagerService() }
		};

		public static T TryGetService<T>() where T : class
		{
			object service;
			return services.TryGetValue(typeof(T), out service) ? (T)service : null;
		}
	}
}

namespace Jalnora.Architecture.UI.Framework.Services
{
	public static class ToolWindowsGuid
	{
		public static readonly Guid Output = new Guid("3e1a6c52-7d1b-4f0e-9a34-2c6b8d0f5e71");
	}

	public class KBService
	{
		public KBModel CurrentModel { get; set; }
	}

	public class ToolWindowsService
	{
		public void FocusToolWindow(Guid toolWindow) { }
	}

	public static class UIServices
	{
		public static KBService KB { get; } = new KBService();
		public static ToolWindowsService ToolWindows { get; } = new ToolWindowsService();
	}
}

namespace Jalnora.Common.Helpers.IO
{
	public static class PathHelper
	{
		/// <summary>The host program's folder.</summary>
		public static string StartupPath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}
	}
}
