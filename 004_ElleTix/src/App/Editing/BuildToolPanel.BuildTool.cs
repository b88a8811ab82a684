/*
 * Drives an external build step and a generated source project for the editor panel. RunBuildTool
 * finds tool.exe beside the program and passes it a build or export command. That command carries
 * the database connection details from Config.DbAccess and a web bin folder read from the app.dat
 * settings. The method then waits for the tool and, for builds, reports BuildLog.txt unless it
 * starts with "OK DONE". GenerateSourceProject either calls ResetEditorState for export, or shows
 * a BuildForm and, when Shift was held, opens Src.sln from the GetProviderValue folder.
 * WriteSolutionFiles passes the solution, Program.cs, AssemblyInfo.cs and Src.csproj texts to
 * RunPairOperation, filling the project's extra references from the CustomDll setting.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElleTix.Sys;
using BuildTool;

namespace App.Editing
{
    internal partial class BuildToolPanel : UserControl, IManagement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunBuildTool(bool export)
        {
            // The startup folder is joined with a leading backslash here, while Src.sln later is
            // appended to GetProviderValue with none. When tool.exe is missing, only a warning is
            // shown and nothing is started.
            string toolPath = (string)ConcatTwoStrings(GetStartupFolder(), "\\tool.exe");
            if (!CheckFileExists(toolPath))
            {
                ShowWarningMessage("File tool.exe không tồn tại trong thư mục chương trình");
                return;
            }

            // The tool runs hidden, with no shell and no output or error redirection. Its only
            // feedback to this method is its exit and, for builds, BuildLog.txt.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            SetProcessNoWindow(startInfo, true);
            SetProcessShellExecute(startInfo, false);
            SetProcessFileName(startInfo, toolPath);
            SetProcessWindowStyle(startInfo, ProcessWindowStyle.Hidden);
            SetProcessRedirectOutput(startInfo, false);
            SetProcessRedirectError(startInfo, false);

            // WebBin falls back to the fixed default given here when app.dat has no such key in
            // its DATA section.
            string webBinPath = IniFile.GetString((string)ConcatTwoStrings(GetStartupFolder(), "\\Data\\app.dat"), "DATA", "WebBin", "E:\\BravoVia\\ElleTix.New\\Web\\Application\\Application\\bin");
            // Shift held when the method runs selects "open". The match is exact against
            // Keys.Shift, so Shift together with Ctrl or Alt gives "notOpen".
            string openMode = GetModifierKeys() == Keys.Shift ? "open" : "notOpen";

            // Example for a build with Shift not held: build "SRV" usr pwd "DB" "C:\bin" notOpen.
            // Server, database and web bin are quoted, while user name and password are not. The
            // tool receives six arguments in this fixed order.
            SetProcessArguments(startInfo, JoinStrings(new string[]
            {
                export ? "export" : "build",
                " \"", (string)GetDatabaseServerName(Config.DbAccess),
                "\" ", (string)GetDatabaseUserName(Config.DbAccess),
                " ", (string)GetDatabasePassword(Config.DbAccess),
                " \"", (string)GetDatabaseName(Config.DbAccess),
                "\" \"", webBinPath,
                "\" ", openMode
            }));

            // Any exception from starting, waiting or reading the log is swallowed, so a failed
            // run ends without a message.
            try
            {
                Process process = (Process)StartProcess(startInfo);
                try
                {
                    // Waiting first means the log read below reflects the finished run, and the
                    // calling thread is held until the tool exits.
                    WaitProcessExit(process);
                    // Exports skip the log check entirely, and for builds a missing BuildLog.txt
                    // also produces no message.
                    if (!export)
                    {
                        string logPath = (string)CombinePaths(GetStartupFolder(), "BuildLog.txt");
                        if (CheckFileExists(logPath))
                        {
                            string log = (string)ReadFileText(logPath);
                            // Any log not beginning with "OK DONE" is shown whole as the error
                            // text.
                            if (!StringStartsWith(log, "OK DONE"))
                                ShowErrorMessage(log);
                        }
                    }
                }
                finally
                {
                    // The finally releases the process even when reading or showing the log
                    // throws.
                    if (process != null)
                        ReleaseResource(process);
                }
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunExport()
        {
            ApplyOptionFlag(true);
        }

        /// <summary>
        /// With export true, only ResetEditorState runs. Otherwise a BuildForm is shown modally,
        /// CheckStatusFlag is called, and Src.sln is started when Shift was held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateSourceProject(bool export)
        {
            if (export)
            {
                ResetEditorState();
                return;
            }

            // The Shift state is read before the modal dialog, so the key as pressed when the
            // command was invoked decides, not its state after the form closes.
            bool openSolution = GetModifierKeys() == Keys.Shift;

            BuildForm form = new BuildForm(true);
            ShowFormDialog(form);
            CheckStatusFlag();

            if (!openSolution)
                return;

            // Src.sln is appended with no separator, so the provider value must end in one, e.g.
            // "C:\Work\Src\" gives "C:\Work\Src\Src.sln".
            string solutionPath = (string)ConcatTwoStrings(GetProviderValue(), "Src.sln");
            StartProcessByPath(solutionPath);
        }

        /// <summary>
        /// Returns false, leaving Src.csproj as it is, when that file already exists. By then the
        /// solution, Program.cs and AssemblyInfo.cs have already been passed to RunPairOperation.
        /// Returns true after the project file is passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WriteSolutionFiles()
        {
            string root = (string)GetProviderValue();
            string filePath;
            string content;

            filePath = (string)ConcatTwoStrings(root, "Src.sln");
#region "SLN"
            // The project GUID in the solution entry and its configuration lines must match
            // ProjectGuid in the Src.csproj text below, or the solution will not bind to that
            // project.
            content = @"Microsoft Visual Studio Solution File, Format Version 9.00
# Visual Studio 2005
Project(""{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"") = ""Src"", ""Src.csproj"", ""{FFF87740-192E-4082-8EA1-FDDE4DB017EA}""
EndProject
Global
GlobalSection(SolutionConfigurationPlatforms) = preSolution
	Debug|Any CPU = Debug|Any CPU
	Release|Any CPU = Release|Any CPU
EndGlobalSection
GlobalSection(ProjectConfigurationPlatforms) = postSolution
	{FFF87740-192E-4082-8EA1-FDDE4DB017EA}.Debug|Any CPU.ActiveCfg = Debug|Any CPU
	{FFF87740-192E-4082-8EA1-FDDE4DB017EA}.Debug|Any CPU.Build.0 = Debug|Any CPU
	{FFF87740-192E-4082-8EA1-FDDE4DB017EA}.Release|Any CPU.ActiveCfg = Release|Any CPU
	{FFF87740-192E-4082-8EA1-FDDE4DB017EA}.Release|Any CPU.Build.0 = Release|Any CPU
EndGlobalSection
GlobalSection(SolutionProperties) = preSolution
	HideSolutionNode = FALSE
EndGlobalSection
EndGlobal
";
#endregion "SLN"
            RunPairOperation(filePath, content);

            filePath = (string)ConcatTwoStrings(root, "Program.cs");
#region "Program"
            // The generated entry point hooks Config.CustomCodeRunner, so a class name such as
            // "Foo" is created from the generated assembly as "No1Run.Foo". It also shows any
            // unhandled UI-thread exception with its stack trace.
            content = @"using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ElleTix.Sys;
using System.Reflection;

namespace Src
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Config.CustomCodeRunner += new CustomCodeRunnerHandler(Config_CustomCodeRunner);
            MiraRix.RunSystem(null);
        }

        static object Config_CustomCodeRunner(string className)
        {
            object val = Assembly.GetExecutingAssembly().CreateInstance(""No1Run."" + className);
            return val;
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
        }
    }
}
";
#endregion "Program"
            RunPairOperation(filePath, content);

            // The Properties folder is created first because AssemblyInfo.cs is written inside it.
            filePath = (string)ConcatTwoStrings(root, "Properties");
            if (!CheckDirectoryExists(filePath))
                CreateDirectoryPath(filePath);

            filePath = (string)ConcatTwoStrings(root, "Properties\\AssemblyInfo.cs");
#region "AssemblyInfo"
            content = @"using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle(""Src"")]
[assembly: AssemblyDescription("""")]
[assembly: AssemblyConfiguration("""")]
[assembly: AssemblyCompany(""Microsoft"")]
[assembly: AssemblyProduct(""MELVIRA"")]
[assembly: AssemblyCopyright(""Copyright © Microsoft 2014"")]
[assembly: AssemblyTrademark("""")]
[assembly: AssemblyCulture("""")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid(""16a17d22-8627-46ef-9e78-e6d70ac983bb"")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion(""1.0.0.0"")]
[assembly: AssemblyFileVersion(""1.0.0.0"")]
";
#endregion "AssemblyInfo"
            RunPairOperation(filePath, content);

            filePath = (string)ConcatTwoStrings(root, "Src.csproj");
#region "CSPROJ"
            // Every HintPath and the Debug OutputPath point two folders up from the project
            // folder. The @OTHERREF marker after the last fixed reference is replaced with the
            // custom references built below.
            content = @"<Project DefaultTargets=""Build"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <Configuration Condition="" '$(Configuration)' == '' "">Debug</Configuration>
    <Platform Condition="" '$(Platform)' == '' "">AnyCPU</Platform>
    <ProductVersion>8.0.50727</ProductVersion>
    <SchemaVersion>2.0</SchemaVersion>
    <ProjectGuid>{FFF87740-192E-4082-8EA1-FDDE4DB017EA}</ProjectGuid>
    <OutputType>WinExe</OutputType>
    <AppDesignerFolder>Properties</AppDesignerFolder>
    <RootNamespace>Src</RootNamespace>
    <AssemblyName>Src</AssemblyName>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' "">
    <DebugSymbols>true</DebugSymbols>
    <DebugType>full</DebugType>
    <Optimize>false</Optimize>
    <OutputPath>..\..\</OutputPath>
    <DefineConstants>DEBUG;TRACE</DefineConstants>
    <ErrorReport>prompt</ErrorReport>
    <WarningLevel>4</WarningLevel>
    <PlatformTarget>x86</PlatformTarget>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Release|AnyCPU' "">
    <DebugType>pdbonly</DebugType>
    <Optimize>true</Optimize>
    <OutputPath>bin\Release\</OutputPath>
    <DefineConstants>TRACE</DefineConstants>
    <ErrorReport>prompt</ErrorReport>
    <WarningLevel>4</WarningLevel>
  </PropertyGroup>
  <ItemGroup>
    <Reference Include=""ComponentFactory.Krypton.Docking, Version=4.1.6.0, Culture=neutral, PublicKeyToken=5fd520d36328f741, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ComponentFactory.Krypton.Docking.dll</HintPath>
    </Reference>
    <Reference Include=""FastReport, Version=1.2.47.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=x86"">
    <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\FastReport.dll</HintPath>
    </Reference>
    <Reference Include=""ElleTix.Sys.Ts, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
    <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Sys.Ts.dll</HintPath>
    </Reference>
    <Reference Include=""ComponentFactory.Krypton.Navigator, Version=4.1.6.0, Culture=neutral, PublicKeyToken=5fd520d36328f741, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ComponentFactory.Krypton.Navigator.dll</HintPath>
    </Reference>
    <Reference Include=""ComponentFactory.Krypton.Toolkit, Version=4.1.6.0, Culture=neutral, PublicKeyToken=5fd520d36328f741, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ComponentFactory.Krypton.Toolkit.dll</HintPath>
    </Reference>
    <Reference Include=""ComponentFactory.Krypton.Workspace, Version=4.1.6.0, Culture=neutral, PublicKeyToken=5fd520d36328f741, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ComponentFactory.Krypton.Workspace.dll</HintPath>
    </Reference>
    <Reference Include=""DbMapping, Version=0.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\DbMapping.dll</HintPath>
    </Reference>
    <Reference Include=""FirebirdSql.Data.FirebirdClient, Version=2.5.2.0, Culture=neutral, PublicKeyToken=3750abcc3150b00c, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\FirebirdSql.Data.FirebirdClient.dll</HintPath>
    </Reference>
    <Reference Include=""ElleTix.Db, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Db.dll</HintPath>
    </Reference>
    <Reference Include=""Aspose.Cells, Version=5.0.0.0, Culture=neutral, PublicKeyToken=e116d99a00eca71b, processorArchitecture=MSIL"" />
    <Reference Include=""ElleTix.Designer, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Designer.dll</HintPath>
    </Reference>
    <Reference Include=""ElleTix.PluginHelper, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.PluginHelper.dll</HintPath>
    </Reference>
    <Reference Include=""ElleTix.Utils, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
    <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Utils.dll</HintPath>
    </Reference>
    <Reference Include=""ElleTix.Sys, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=x86"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Sys.dll</HintPath>
    </Reference>
    <Reference Include=""SourceGrid, Version=4.30.5520.42626, Culture=neutral, PublicKeyToken=df6f5e538749e85d, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\SourceGrid.dll</HintPath>
    </Reference>@OTHERREF    
    <Reference Include=""System"" />
    <Reference Include=""System.Data"" />
    <Reference Include=""System.Deployment"" />
    <Reference Include=""System.Drawing"" />
    <Reference Include=""System.Windows.Forms"" />
    <Reference Include=""System.Xml"" />
  </ItemGroup>
  <ItemGroup>
    <Compile Include=""Program.cs"" />
    <Compile Include=""Properties\AssemblyInfo.cs"" />    
  </ItemGroup>
  <Import Project=""$(MSBuildBinPath)\Microsoft.CSharp.targets"" />
  <!-- To modify your build process, add your task inside one of the targets below and uncomment it. 
       Other similar extension points exist, see Microsoft.Common.targets.
  <Target Name=""BeforeBuild"">
  </Target>
  <Target Name=""AfterBuild"">
  </Target>
  -->
</Project>";
#endregion "CSPROJ"
            // Stays empty when CustomDll is blank, which leaves @OTHERREF replaced by nothing.
            string otherReferences = "";

            if (CheckFileExists(filePath))
                return false;

            string dataPath = (string)ConcatTwoStrings(GetStartupFolder(), "\\Data\\app.dat");
            string customDll = (string)ReadIniString(dataPath, "DATA", "CustomDll");
            if (GetStringLength(customDll) > 0)
            {
                // Entries are comma-separated and empty pieces are dropped, so "A.dll,,B.dll"
                // yields two entries. Each entry is trimmed before use.
                string[] designDll = (string[])SplitString(customDll, new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < designDll.Length; i++)
                {
                    string dllFile = (string)TrimText(designDll[i]);
                    string dllPath = (string)CombinePaths(GetStartupFolder(), TrimText(dllFile));
                    // A listed DLL absent from the startup folder becomes a bare reference by
                    // name. The last four characters are cut, so "Extra.dll" gives a Reference
                    // with Include "Extra".
                    if (!CheckFileExists(dllPath))
                    {
                        otherReferences = (string)JoinFourParts(otherReferences, "<Reference Include=\"",
                                                                SubstringRange(dllFile, 0, GetStringLength(dllFile) - 4), "\" />");
                    }
                    else
                    {
                        // For a DLL present in the startup folder, this fixed template is reused.
                        // Its file name becomes the HintPath, and its identity text is swapped for
                        // the loaded assembly's full name.
                        string reference = @"<Reference Include=""ElleTix.Utils, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2, processorArchitecture=MSIL"">
      <SpecificVersion>False</SpecificVersion>
      <HintPath>..\..\ElleTix.Utils.dll</HintPath>
    </Reference>";
                        // The DLL is loaded so that its full name, including version and public
                        // key token, can be written into the reference.
                        Assembly assembly = (Assembly)LoadAssemblyFrom(dllPath);
                        string assemblyFullName = (string)GetAssemblyFullName(assembly);
                        reference = (string)ReplaceText(ReplaceText(reference, "ElleTix.Utils.dll", dllFile),
                                                        "ElleTix.Utils, Version=1.0.0.0, Culture=neutral, PublicKeyToken=870be39b125434d2", assemblyFullName);
                        otherReferences = (string)ConcatTwoStrings(otherReferences, reference);
                    }
                }
            }

            // The substitution happens only after the existence check, so an existing project file
            // never receives the custom references.
            content = (string)ReplaceText(content, "@OTHERREF", otherReferences);
            RunPairOperation(filePath, content);
            return true;
        }
    }
}
