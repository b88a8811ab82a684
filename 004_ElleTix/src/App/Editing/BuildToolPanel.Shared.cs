using App.Designer;

namespace App.Editing
{
    /// <summary>
    /// The design tools' shared members under the name of the older copy of the form designer
    /// (BuildToolPanel, whose other files stay out of the build: App.Designer.ManagementControl is
    /// the designer the tools open). Screens of other areas call them by this name.
    /// </summary>
    internal partial class BuildToolPanel
    {
        /// <summary>Builds the stored code (false) or switches design mode on (true); see ManagementControl.ApplyDesignState.</summary>
        internal static void ConfigureRuntime(bool enabled)
        {
            ManagementControl.ApplyDesignState(enabled);
        }

        /// <summary>Marks the program's data as changed (a new AppAutoVersion), so other machines reload it.</summary>
        internal static void LogEnvironment()
        {
            ManagementControl.WriteStatus();
        }

        /// <summary>Writes the stored code out as a Visual Studio solution (and opens it); see ManagementControl.OpenSolution.</summary>
        internal static void GenerateSourceProject(bool export)
        {
            ManagementControl.OpenSolution(export);
        }

        /// <summary>Brings the code files changed on disk back into the database; see ManagementControl.SyncScripts.</summary>
        internal static void SyncScriptsToDatabase(object editor, object currentId, bool flag)
        {
            ManagementControl.SyncScripts(editor, currentId, flag);
        }

        /// <summary>A C# code editor over source; see ManagementControl.CreateSyntaxEditor.</summary>
        internal static FastReport.Editor.SyntaxEdit CreateSyntaxEditor(object source, out FastReport.Editor.NetSyntaxParser parser)
        {
            return ManagementControl.CreateSyntaxEditor(source, out parser);
        }
    }
}
