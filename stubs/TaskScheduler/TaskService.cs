// Stand-in for the Windows Task Scheduler (a host service), written from the project's callers: a task
// registered in the root folder is kept as a file named after it in the user's application-data folder
// (TaskScheduler/<name>.task, one "program<TAB>arguments" line per action); nothing is run from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskRunLevel
    {
        LUA,
        Highest
    }

    public class TaskRegistrationInfo
    {
        public string Author { get; set; }
        public string Description { get; set; }
    }

    public class TaskPrincipal
    {
        public TaskRunLevel RunLevel { get; set; }
    }

    public abstract class Trigger
    {
        public bool Enabled { get; set; } = true;
    }

    public class LogonTrigger : Trigger
    {
        public TimeSpan Delay { get; set; }
    }

    public abstract class Action
    {
    }

    public class ExecAction : Action
    {
        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }

    public class TriggerCollection : List<Trigger>
    {
    }

    public class ActionCollection : List<Action>
    {
    }

    public class TaskDefinition
    {
        public TaskRegistrationInfo RegistrationInfo { get; } = new TaskRegistrationInfo();
        public TaskPrincipal Principal { get; } = new TaskPrincipal();
        public TriggerCollection Triggers { get; } = new TriggerCollection();
        public ActionCollection Actions { get; } = new ActionCollection();
    }

    public class Task
    {
        internal Task(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TaskFolder
    {
        internal static string FileOf(string name)
        {
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");
            Directory.CreateDirectory(folder);
            return System.IO.Path.Combine(folder, name + ".task");
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            // Only the ExecAction paths and arguments are kept. Triggers, principal, registration
            // info and working directories are dropped, whereas the Task Scheduler stores the
            // whole definition.
            File.WriteAllLines(FileOf(path), definition.Actions.OfType<ExecAction>().Select(a => a.Path + "\t" + a.Arguments));
            return new Task(path);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            string file = FileOf(name);
            if (!File.Exists(file))
            {
                if (exceptionOnNotExists) throw new FileNotFoundException("The task does not exist", name);
                return;
            }
            File.Delete(file);
        }
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public Task GetTask(string taskPath)
        {
            return File.Exists(TaskFolder.FileOf(taskPath)) ? new Task(taskPath) : null;
        }

        public void Dispose()
        {
        }
    }
}
