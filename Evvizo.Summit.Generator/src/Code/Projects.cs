using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Evvizo.Summit.Generator.Code
{
    /// <summary>
    /// Builds the .Data, .BusinessLogic and .Test projects plus the solution file from text
    /// templates. All state sits in one static list, so concurrent calls to Generar would corrupt
    /// each other's project lists.
    /// </summary>
    public class Projects
    {
        /// <summary>
        /// Projects created in the current run, in creation order. The solution's Project entries
        /// and configuration lines are emitted in this same order.
        /// </summary>
        private static List<ProyectoGeneracionView> _guidProyectos = new List<ProyectoGeneracionView>();

        public static void Generar(string pathTemplate, string pathDestino, BusinessLogic.Views.ProyectoView proyecto, string path, string version)
        {
            // Cleared at the start of every run so that projects from a previous run do not appear
            // in the new solution.
            _guidProyectos.Clear();

            // Relative to the path argument, not to pathTemplate. If that folder does not exist,
            // nothing is copied.
            crearCarpetaReferencia(path + "\\Referencias", pathDestino);

            // .Data must come before .BusinessLogic. CrearReferencias looks up the already
            // registered .Data project, so reversing the order would drop the BusinessLogic
            // reference to it.
            foreach (string tipoProyecto in new string[] { ".Data", ".BusinessLogic" })
            {
                ProyectoGeneracionView projGeneracion = new ProyectoGeneracionView();

                StreamReader srTemplate = new StreamReader(pathTemplate + "TemplateProyecto" + version + ".txt", Encoding.Default);
                String fileContent = srTemplate.ReadToEnd();
                String nombreProyecto = proyecto.Cliente.Nombre + "." + proyecto.Nombre + tipoProyecto;

                // The project folder must already exist and hold the generated sources.
                // Directory.GetDirectories throws if it is missing.
                String itemCompile = CrearItems(pathDestino + "\\" + nombreProyecto, tipoProyecto);
                // Runs before this project is added to _guidProyectos. For .Data the lookup
                // therefore finds nothing, and for .BusinessLogic it finds the .Data entry.
                String itemReferencias = CrearReferencias(pathDestino + "\\" + nombreProyecto, tipoProyecto, version);
                Guid guid = Guid.NewGuid();
                // Upper-case GUID text, as the csproj, AssemblyInfo and .sln entries all expect.
                String guidProyecto = guid.ToString().ToUpper();

                projGeneracion.NombreProyecto = nombreProyecto;
                projGeneracion.Path = nombreProyecto + @"\" + nombreProyecto + @".csproj";
                projGeneracion.Guid = guidProyecto;

                _guidProyectos.Add(projGeneracion);

                fileContent = fileContent.Replace("@@NombreProyecto@@", nombreProyecto);
                fileContent = fileContent.Replace("@@ProjectGuid@@", guidProyecto);
                fileContent = fileContent.Replace("@@ItemGroup@@", itemCompile);
                fileContent = fileContent.Replace("@@Referencias@@", itemReferencias);

                // This check runs only after CrearItems has already read from inside pathDestino,
                // so it cannot help that earlier step.
                if (!Directory.Exists(pathDestino))
                    Directory.CreateDirectory(pathDestino);

                GenerarAssembly(pathTemplate + "TemplateAssemblyInfo" + version + ".txt", pathDestino, nombreProyecto, guidProyecto);

                StreamWriter swFile = new StreamWriter(pathDestino + @"\" + nombreProyecto + @"\" + nombreProyecto + @".csproj");
                swFile.Write(fileContent);
                swFile.Close();
            }

            // Called after both loop iterations, so the solution lists .Data, .BusinessLogic and
            // then .Test.
            GenerarSolucion(pathTemplate, pathDestino, proyecto, version);
        }

        public static void GenerarAssembly(string pathTemplateAssembly, string pathDestino, string nombreProyecto, string projectGuid)
        {
            StreamReader srTemplate = new StreamReader(pathTemplateAssembly, Encoding.Default);
            String fileContent = srTemplate.ReadToEnd();

            fileContent = fileContent.Replace("@@NombreProyecto@@", nombreProyecto);
            fileContent = fileContent.Replace("@@ProjectGuid@@", projectGuid);

            // Creates the Properties folder and, with it, any missing project folder.
            // GenerarProyectoTest relies on this before writing ClaseTest.cs.
            if (!Directory.Exists(pathDestino + @"\" + nombreProyecto + @"\Properties"))
                Directory.CreateDirectory(pathDestino + @"\" + nombreProyecto + @"\Properties");

            StreamWriter swFile = new StreamWriter(pathDestino + @"\" + nombreProyecto + @"\Properties\AssemblyInfo.cs");
            swFile.Write(fileContent);
            swFile.Close();
        }

        public static void GenerarSolucion(string pathTemplate, string pathDestino, BusinessLogic.Views.ProyectoView proyecto, string version)
        {
            // Fixed project-type GUID written in front of every Project entry in the .sln and
            // passed to the test template. It is not a per-solution identity.
            string guidSolucion = "FAE04EC0-301F-11D3-BF4B-00C04F79EFBC";

            // Must run first because it appends the .Test project to _guidProyectos, which the two
            // builders below read.
            GenerarProyectoTest(pathTemplate, pathDestino, guidSolucion, proyecto, version);

            String itemProyectos = CrearProyectosSolucion(guidSolucion, proyecto);
            String itemSection = CrearGlobalSection();

            StreamReader srTemplate = new StreamReader(pathTemplate + "TemplateSolucion" + version + ".txt", Encoding.Default);
            String fileContent = srTemplate.ReadToEnd();
            fileContent = fileContent.Replace("@@Project@@", itemProyectos);
            fileContent = fileContent.Replace("@@GlobalSection@@", itemSection);

            if (!Directory.Exists(pathDestino))
                Directory.CreateDirectory(pathDestino);

            StreamWriter swFile = new StreamWriter(pathDestino + @"\" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + @".sln");
            swFile.Write(fileContent);
            swFile.Close();
        }

        /// <summary>
        /// Writes one Project/EndProject pair per registered project, then a Solution Items folder
        /// holding the test run config and the .vsmdi.
        /// </summary>
        private static string CrearProyectosSolucion(string guidSolucion, BusinessLogic.Views.ProyectoView proyecto)
        {
            StringBuilder itemProyectos = new StringBuilder();

            foreach (ProyectoGeneracionView projGen in _guidProyectos)
            {
                itemProyectos.Append(@"Project(""{" + guidSolucion + @"}"") = """ + projGen.NombreProyecto + @""", """ + projGen.Path + @""", ""{" + projGen.Guid + @"}"" " + "\n");
                itemProyectos.Append(@"EndProject" + "\n");
            }

            Guid _guidSolutionItems = Guid.NewGuid();
            // Fixed solution-folder type GUID with a freshly generated instance GUID. Its name and
            // path are both Solution Items.
            itemProyectos.Append(@"Project(""{2150E333-8FDC-42A3-9474-1A3956D46DE8}"") = ""Solution Items"", ""Solution Items"", ""{" + _guidSolutionItems.ToString().ToUpper() + "}" + "\"" + " \n");
            itemProyectos.Append("\t" + @"ProjectSection(SolutionItems) = preProject" + "\n");
            itemProyectos.Append("\t\t" + "localtestrun.testrunconfig = localtestrun.testrunconfig" + "\n");
            // The file name must match the one written by GenerarSolutionItemsTest, for example
            // Client.App.vsmdi.
            itemProyectos.Append("\t\t" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi" + " = " + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi" + "\n");
            itemProyectos.Append("\t" + @"EndProjectSection" + "\n");
            itemProyectos.Append(@"EndProject");

            return itemProyectos.ToString();
        }

        /// <summary>
        /// Adds Debug and Release Any CPU ActiveCfg and Build.0 lines for each project. The
        /// Solution Items folder gets none.
        /// </summary>
        private static string CrearGlobalSection()
        {
            StringBuilder itemSection = new StringBuilder();
            foreach (ProyectoGeneracionView projGen in _guidProyectos)
            {
                itemSection.Append("\t\t" + @"{" + projGen.Guid + @"}.Debug|Any CPU.ActiveCfg = Debug|Any CPU" + "\n");
                itemSection.Append("\t\t" + @"{" + projGen.Guid + @"}.Debug|Any CPU.Build.0 = Debug|Any CPU" + "\n");
                itemSection.Append("\t\t" + @"{" + projGen.Guid + @"}.Release|Any CPU.ActiveCfg = Release|Any CPU" + "\n");
                itemSection.Append("\t\t" + @"{" + projGen.Guid + @"}.Release|Any CPU.Build.0 = Release|Any CPU" + "\n");
            }
            return itemSection.ToString();
        }

        /// <summary>
        /// Lists files one folder level below the project for .Data. For .BusinessLogic it goes two
        /// levels down, taking only the first subfolder of each folder. Files directly in the
        /// project root are not included.
        /// </summary>
        private static string CrearItems(string path, string tipoProyecto)
        {
            StringBuilder itemCompile = new StringBuilder();
            string[] dirs = Directory.GetDirectories(path);
            string[] files;

            foreach (string currentDir in dirs)
            {
                if (tipoProyecto == ".BusinessLogic")
                {
                    string[] nestedDirs = Directory.GetDirectories(currentDir);
                    files = nestedDirs.Length > 0 ? Directory.GetFiles(nestedDirs[0]) : new string[0];
                }
                else
                    files = Directory.GetFiles(currentDir);

                foreach (string currentFile in files)
                {
                    // Makes each path relative to the project, e.g. path C:\Out\A.Data with file
                    // C:\Out\A.Data\Entities\X.cs gives Entities\X.cs.
                    itemCompile.Append("	<Compile Include=\"" + currentFile.Remove(0, path.Length + 1) + "\" />\r\n");
                }
            }

            return itemCompile.ToString();
        }

        private static void crearCarpetaReferencia(string pathReferencias, string pathSolucion)
        {
            // Any failure, including File.Copy on an existing DLL, is swallowed. A rerun into the
            // same destination stops copying at the first existing file.
            try
            {
                if (Directory.Exists(pathReferencias))
                {
                    char[] pathSeparator = @"\/".ToCharArray();

                    Directory.CreateDirectory(pathSolucion + @"\Referencias");
                    string[] referencias = Directory.GetFiles(pathReferencias, "*.dll");
                    string dllName = "";

                    foreach (string pathfile in referencias)
                    {
                        // Keeps only the file name after the last directory separator.
                        dllName = pathfile.Split(pathSeparator)[pathfile.Split(pathSeparator).Length - 1];

                        File.Copy(pathfile, pathSolucion + @"\Referencias\" + dllName);
                    }
                }
            }
            catch
            {
            }
        }

        private static string CrearReferencias(string pathProyecto, string tipoProyecto, string version)
        {
            StringBuilder itemsReferencias = new StringBuilder();

            // Matched by substring, so it returns the first registered name containing .Data.
            ProyectoGeneracionView proyData = _guidProyectos.Find(pro => pro.NombreProyecto.Contains(".Data"));

            // Only the versions 9 and 10 are handled. Any other value yields an empty reference
            // block.
            if (version == "9")
                Referencias9(tipoProyecto, itemsReferencias, proyData);
            else if (version == "10")
                Referencias10(tipoProyecto, itemsReferencias, proyData);

            return itemsReferencias.ToString();
        }

        private static void Referencias9(string tipoProyecto, StringBuilder itemsReferencias, ProyectoGeneracionView proyData)
        {
            if (tipoProyecto == ".BusinessLogic")
            {
                itemsReferencias.Append("	<Reference Include=\"Evvizo.Framework.BusinessLogic, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
                itemsReferencias.Append("		<SpecificVersion>False</SpecificVersion>\r\n");
                itemsReferencias.Append("		<HintPath>..\\Referencias\\Evvizo.Framework.BusinessLogic.dll</HintPath>\r\n");
                itemsReferencias.Append("	</Reference>\r\n");
                itemsReferencias.Append("	<Reference Include=\"Evvizo.Framework.Persistencia, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
                itemsReferencias.Append("		<SpecificVersion>False</SpecificVersion>\r\n");
                itemsReferencias.Append("		<HintPath>..\\Referencias\\Evvizo.Framework.Persistencia.dll</HintPath>\r\n");
                itemsReferencias.Append("	</Reference>\r\n");
                if (proyData != null)
                {
                    // Hint path points at the Debug output of the sibling .Data project.
                    itemsReferencias.Append("	<Reference Include=\"" + proyData.NombreProyecto + ", Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
                    itemsReferencias.Append("		<SpecificVersion>False</SpecificVersion>\r\n");
                    itemsReferencias.Append("		<HintPath>..\\" + proyData.NombreProyecto + "\\bin\\Debug\\" + proyData.NombreProyecto + ".dll</HintPath>\r\n");
                    itemsReferencias.Append("	</Reference>\r\n");
                }
            }
            if (tipoProyecto == ".Data")
            {
                itemsReferencias.Append("	<Reference Include=\"Evvizo.Framework.Persistencia, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
                itemsReferencias.Append("		<SpecificVersion>False</SpecificVersion>\r\n");
                itemsReferencias.Append("		<HintPath>..\\Referencias\\Evvizo.Framework.Persistencia.dll</HintPath>\r\n");
                itemsReferencias.Append("	</Reference>\r\n");
            }
        }

        private static void Referencias10(string tipoProyecto, StringBuilder itemsReferencias, ProyectoGeneracionView proyData)
        {
            if (tipoProyecto == ".BusinessLogic")
            {
                itemsReferencias.Append("	<Reference Include=\"Evvizo.Essentials\">\r\n");
                // HintPath carries the .dll extension, like the Referencias9 paths.
                itemsReferencias.Append("		<HintPath>..\\Referencias\\Evvizo.Essentials.dll</HintPath>\r\n");
                itemsReferencias.Append("	</Reference>\r\n");
                if (proyData != null)
                {
                    itemsReferencias.Append("	<Reference Include=\"" + proyData.NombreProyecto + ", Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
                    itemsReferencias.Append("		<SpecificVersion>False</SpecificVersion>\r\n");
                    itemsReferencias.Append("		<HintPath>..\\" + proyData.NombreProyecto + "\\bin\\Debug\\" + proyData.NombreProyecto + ".dll</HintPath>\r\n");
                    itemsReferencias.Append("	</Reference>\r\n");
                }
            }
            if (tipoProyecto == ".Data")
            {
                itemsReferencias.Append("	<Reference Include=\"Evvizo.Essentials\">\r\n");
                itemsReferencias.Append("		<HintPath>..\\Referencias\\Evvizo.Essentials.dll</HintPath>\r\n");
                itemsReferencias.Append("	</Reference>\r\n");
            }
        }

        /// <summary>
        /// Builds a relative prefix from pathProyecto to the parent of pathReferencias, then
        /// appends the final name of pathReferencias.
        /// </summary>
        private static string GetPath(string pathReferencias, string pathProyecto)
        {
            string item = "";
            char[] pathSeparator = @"\/".ToCharArray();

            string[] splitPathProyecto = pathProyecto.Split(pathSeparator);
            string[] splitPathReferencias = (Directory.GetParent(pathReferencias)).FullName.Split(pathSeparator);
            // Segments are compared one by one and case-sensitively. The common prefix ends at the
            // first mismatch.
            int minLength = splitPathProyecto.Length < splitPathReferencias.Length ? splitPathProyecto.Length : splitPathReferencias.Length;

            int cantIguales = 0;
            int cantCarpetasAtras = 0;

            for (int i = 0; i < minLength; i++)
            {
                if (splitPathProyecto[i] == splitPathReferencias[i])
                    cantIguales++;
                else
                    break;
            }
            // The step-back count is the total number of segments minus twice the shared ones.
            // With no shared segment, every segment counts.
            if (cantIguales == 0)
                cantCarpetasAtras = splitPathProyecto.Length + splitPathReferencias.Length;
            else
                cantCarpetasAtras = splitPathProyecto.Length + splitPathReferencias.Length - (2 * cantIguales);

            for (int i = 0; i < cantCarpetasAtras; i++)
            { item += @"..\"; }

            item += pathReferencias.Replace((Directory.GetParent(pathReferencias)).FullName + @"\", "");
            return item;
        }

        public static void GenerarProyectoTest(string pathTemplate, string pathDestino, string guidSolucion, BusinessLogic.Views.ProyectoView proyecto, string version)
        {
            GenerarSolutionItemsTest(pathTemplate, pathDestino, proyecto, version);

            Guid guid = Guid.NewGuid();
            String guidProyecto = guid.ToString().ToUpper();

            string NombreProyecto = proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".Test";
            // GetPath is given C:\WINDOWS\, whose parent is C:\. Only the ..\ prefix is kept from
            // it, and the WINDOWS\assembly path is appended here.
            string pathVisualStudioUnitTest = GetPath(@"C:\WINDOWS\", pathDestino) + @"WINDOWS\assembly\GAC_MSIL\Microsoft.VisualStudio.QualityTools.UnitTestFramework\8.0.0.0__b03f5f7f11d50a3a\Microsoft.VisualStudio.QualityTools.UnitTestFramework.dll";

            ProyectoGeneracionView projGeneracion = new ProyectoGeneracionView();
            projGeneracion.NombreProyecto = NombreProyecto;
            projGeneracion.Path = NombreProyecto + @"\" + NombreProyecto + @".csproj";
            projGeneracion.Guid = guidProyecto;

            // Registered before GenerarSolucion builds its lists, which is why it appears in the
            // .sln.
            _guidProyectos.Add(projGeneracion);

            StreamReader srTemplate = new StreamReader(pathTemplate + "TemplateTest" + version + ".txt", Encoding.Default);
            String fileContent = srTemplate.ReadToEnd();
            fileContent = fileContent.Replace("@@GuidSolucion@@", guidSolucion);
            fileContent = fileContent.Replace("@@GuidProyecto@@", guidProyecto);
            fileContent = fileContent.Replace("@@NombreTest@@", NombreProyecto);
            fileContent = fileContent.Replace("@@PathVisualStudioUnitTestFramework@@", pathVisualStudioUnitTest);

            if (!Directory.Exists(pathDestino + @"\" + NombreProyecto))
                Directory.CreateDirectory(pathDestino + @"\" + NombreProyecto);

            GenerarAssembly(pathTemplate + "TemplateAssemblyInfo" + version + ".txt", pathDestino, NombreProyecto, guidProyecto);

            GenerarClaseTest(pathTemplate, pathDestino, NombreProyecto, version);

            StreamWriter swFile = new StreamWriter(pathDestino + @"\" + NombreProyecto + @"\" + NombreProyecto + @".csproj");
            swFile.Write(fileContent);
            swFile.Close();
        }

        public static void GenerarClaseTest(string pathTemplate, string pathDestino, string namespaceTest, string version)
        {
            // Unlike the other templates, this file name carries no version suffix.
            StreamReader srTemplate = new StreamReader(pathTemplate + "TemplateClaseTest.txt", Encoding.Default);
            String fileContent = srTemplate.ReadToEnd();

            fileContent = fileContent.Replace("@@NamespaceTest@@", namespaceTest);

            StreamWriter swFile = new StreamWriter(pathDestino + @"\" + namespaceTest + @"\ClaseTest.cs");
            swFile.Write(fileContent);
            swFile.Close();
        }

        public static void GenerarSolutionItemsTest(string pathTemplate, string pathDestino, BusinessLogic.Views.ProyectoView proyecto, string version)
        {
            StreamReader srTemplateTestRunConfig = new StreamReader(pathTemplate + "TemplateTestRunConfig" + version + ".txt", Encoding.Default);
            StreamReader srTemplateTestVsmdi = new StreamReader(pathTemplate + "TemplateTestVsmdi" + version + ".txt", Encoding.Default);

            Guid guid = Guid.NewGuid();
            // Lower-case GUID shared by the test run config and the .vsmdi so that both refer to
            // the same configuration.
            string guidTestRunConfig = guid.ToString();

            String fileContentRunConfig = srTemplateTestRunConfig.ReadToEnd();
            String fileContentVsmdi = srTemplateTestVsmdi.ReadToEnd();
            fileContentRunConfig = fileContentRunConfig.Replace("@@GuidTestRunConfig@@", guidTestRunConfig);
            fileContentVsmdi = fileContentVsmdi.Replace("@@GuidTestRunConfig@@", guidTestRunConfig);

            StreamWriter swFileRunConfig = new StreamWriter(pathDestino + @"\localtestrun.testrunconfig");
            swFileRunConfig.Write(fileContentRunConfig);
            swFileRunConfig.Close();

            StreamWriter swFileVsmdi = new StreamWriter(pathDestino + @"\" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi");
            swFileVsmdi.Write(fileContentVsmdi);
            swFileVsmdi.Close();
        }
    }
}
