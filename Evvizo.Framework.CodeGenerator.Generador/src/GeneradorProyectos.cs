using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.XPath;
using Evvizo.Framework.EntityDefinitions.Views;

namespace Evvizo.Framework.CodeGenerator.Generador
{
   public class GeneradorProyectos
   {

      private static List<ProyectoGeneracionView> _guidProyectos = new List<ProyectoGeneracionView>();

      public static void Generar(string pathTemplate, string pathDestino, ProyectoView proyecto, string path)
      {
         // The list is static and shared by every call, so it is emptied first; otherwise a second
         // run would add the previous run's projects to the new solution and global section.
         _guidProyectos.Clear();
         crearCarpetaReferencia(path + @"\Referencias", pathDestino);
         // Order matters: ".Data" is generated first so that CrearReferencias, run for
         // ".BusinessLogic", can already find the data project in _guidProyectos and reference its
         // output DLL.
         string[] projectTypes = {".Data", ".BusinessLogic"};

         foreach (string unTipoProyecto in projectTypes)
         {
            ProyectoGeneracionView unInfo = new ProyectoGeneracionView();
            //Obtengo el texto del template
            StreamReader sr = new StreamReader(pathTemplate + "TemplateProyecto.txt", System.Text.Encoding.Default);
            string textTemplate = sr.ReadToEnd();

            string nombreProyecto = proyecto.Cliente.Nombre + "." + proyecto.Nombre + unTipoProyecto;
            // CrearItems lists files already present under the project folder, so the source files
            // must exist on disk before this runs, or Directory.GetDirectories throws.
            string items = CrearItems(pathDestino + @"\" + nombreProyecto, unTipoProyecto);
            string referencias = CrearReferencias(pathDestino + @"\" + nombreProyecto, unTipoProyecto);

            // Each project gets a new upper-case GUID; the same string goes into the .csproj,
            // AssemblyInfo and the solution entries, which must all match.
            Guid unGuid = Guid.NewGuid();
            string strGuid = unGuid.ToString().ToUpper();
            
            unInfo.NombreProyecto = nombreProyecto;
            unInfo.Path = nombreProyecto + "\\" + nombreProyecto + ".csproj";
            unInfo.Guid = strGuid;
            // Registered before the .csproj is written so the solution and global section built
            // later include this project.
            _guidProyectos.Add(unInfo);

            textTemplate = textTemplate.Replace("@@NombreProyecto@@", nombreProyecto);
            textTemplate = textTemplate.Replace("@@ProjectGuid@@", strGuid);
            textTemplate = textTemplate.Replace("@@ItemGroup@@", items);
            textTemplate = textTemplate.Replace("@@Referencias@@", referencias);

            //Creo la carpeta de texto donde voy a poner el archivo
            if (!Directory.Exists(pathDestino))
               Directory.CreateDirectory(pathDestino);

            // Generacion del archivo AssemblyInfo.cs
            GenerarAssembly(pathTemplate + "TemplateAssemblyInfo.txt", pathDestino, nombreProyecto, strGuid);

            // Writes into the project subfolder, which is expected to exist already; only
            // pathDestino itself is created above.
            StreamWriter sw = new StreamWriter(pathDestino + @"\" + nombreProyecto + @"\" + nombreProyecto + ".csproj");
            sw.Write(textTemplate);
            sw.Close();
         }

         // Runs after both projects are registered; GenerarSolucion also adds the test project to
         // _guidProyectos before the solution text is built.
         GenerarSolucion(pathTemplate, pathDestino, proyecto);
      }

      public static void GenerarAssembly(string pathTemplateAssembly, string pathDestino, string nombreProyecto, string projectGuid)
      {
         StreamReader sr = new StreamReader(pathTemplateAssembly, System.Text.Encoding.Default);
         string textTemplate = sr.ReadToEnd();

         textTemplate = textTemplate.Replace("@@NombreProyecto@@", nombreProyecto);
         textTemplate = textTemplate.Replace("@@ProjectGuid@@", projectGuid);

         if (!Directory.Exists(pathDestino + @"\" + nombreProyecto + @"\Properties"))
            Directory.CreateDirectory(pathDestino + @"\" + nombreProyecto + @"\Properties");

         StreamWriter sw = new StreamWriter(pathDestino + @"\" + nombreProyecto + @"\Properties\AssemblyInfo.cs");
         sw.Write(textTemplate);
         sw.Close();
      }

      public static void GenerarSolucion(string pathTemplate, string pathDestino, ProyectoView proyecto)
      {
         // Project type GUID placed in each Project("{...}") line of the .sln; it is the type for
         // every generated project, including the test one.
         string guidSolucion = "FAE04EC0-301F-11D3-BF4B-00C04F79EFBC";
         //Genero el proyecto de test para el entorno de testeo
         GenerarProyectoTest(pathTemplate, pathDestino, guidSolucion, proyecto);
         // Must follow GenerarProyectoTest, which appends the test project to _guidProyectos;
         // reversing the calls would leave it out of the solution.
         string projectes = CrearProyectosSolucion(guidSolucion, proyecto);
         string globalSection = CrearGlobalSection();

         //Obtengo el texto del template
         StreamReader sr = new StreamReader(pathTemplate + "TemplateSolucion.txt", System.Text.Encoding.Default);
         string textTemplate = sr.ReadToEnd();
         textTemplate = textTemplate.Replace("@@Project@@", projectes);
         textTemplate = textTemplate.Replace("@@GlobalSection@@", globalSection);

         //Creo la carpeta de texto donde voy a poner el archivo
         if (!Directory.Exists(pathDestino))
            Directory.CreateDirectory(pathDestino);

         StreamWriter sw = new StreamWriter(pathDestino + @"\" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".sln");
         sw.Write(textTemplate);
         sw.Close();
      }

      private static string CrearProyectosSolucion(string guidSolucion, ProyectoView proyecto)
      {
         StringBuilder sb = new StringBuilder();

         foreach (ProyectoGeneracionView unaInfoProyecto in _guidProyectos)
         {
            // One Project/EndProject pair per entry; Path is relative to the .sln folder, e.g.
            // "Cli.App.Data\Cli.App.Data.csproj".
            sb.Append("Project(\"{" + guidSolucion + "}\") = \"" + unaInfoProyecto.NombreProyecto + "\", \"" + unaInfoProyecto.Path + "\", \"{" + unaInfoProyecto.Guid + "}\" \n");
            sb.Append("EndProject\n");
         }

         // The "Solution Items" folder gets its own new GUID; it lists the two files written by
         // GenerarSolutionItemsTest, whose names must match here.
         Guid guidGNSoluitonItems = Guid.NewGuid();
         sb.Append("Project(\"{2150E333-8FDC-42A3-9474-1A3956D46DE8}\") = \"Solution Items\", \"Solution Items\", \"{" + guidGNSoluitonItems.ToString().ToUpper() + "}\" \n");
         sb.Append("\tProjectSection(SolutionItems) = preProject\n");
         sb.Append("\t\tlocaltestrun.testrunconfig = localtestrun.testrunconfig\n");
         sb.Append("\t\t" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi = " + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi\n");
         sb.Append("\tEndProjectSection\n");
         sb.Append("EndProject");
         return sb.ToString();
      }

      private static string CrearGlobalSection()
      {
         StringBuilder sb = new StringBuilder();

         // Each project gets Debug and Release ActiveCfg plus Build.0 lines; a project with no
         // Build.0 line would be skipped when building the solution.
         foreach (ProyectoGeneracionView unaInfoProyecto in _guidProyectos)
         {
            sb.Append("\t\t{" + unaInfoProyecto.Guid + "}.Debug|Any CPU.ActiveCfg = Debug|Any CPU\n");
            sb.Append("\t\t{" + unaInfoProyecto.Guid + "}.Debug|Any CPU.Build.0 = Debug|Any CPU\n");
            sb.Append("\t\t{" + unaInfoProyecto.Guid + "}.Release|Any CPU.ActiveCfg = Release|Any CPU\n");
            sb.Append("\t\t{" + unaInfoProyecto.Guid + "}.Release|Any CPU.Build.0 = Release|Any CPU\n");
         }

         return sb.ToString();
      }

      private static string CrearItems(string path, string tipoProyecto)
      {
         StringBuilder sb = new StringBuilder();
         string[] subDirs = Directory.GetDirectories(path);
         string[] files;

         foreach (string subDir in subDirs)
         {
            // BusinessLogic files sit one level deeper: only the first subfolder of each
            // subdirectory is scanned, and a subdirectory with no subfolder is skipped.
            if (tipoProyecto == ".BusinessLogic")
            {
               string[] nestedDirs = Directory.GetDirectories(subDir);
               if (nestedDirs.Length == 0)
                  continue;
               files = Directory.GetFiles(nestedDirs[0]);
            }
            else
               files = Directory.GetFiles(subDir);

            foreach (string file in files)
               sb.Append("\t<Compile Include=\"" + file.Remove(0, path.Length + 1) + "\" />\r\n");
         }

         return sb.ToString();
      }

      private static void crearCarpetaReferencia(string pathReferencias, string pathSolucion)
      {
         try
         {
            // With no Referencias folder at the source, nothing is copied and the HintPaths to
            // ..\Referencias will not resolve.
            if (Directory.Exists(pathReferencias))
            {
               char[] pathDelimitators = @"\/".ToCharArray();

               Directory.CreateDirectory(pathSolucion + @"\Referencias");

               string[] files = Directory.GetFiles(pathReferencias, @"*.dll");
               string nombre = "";
               foreach (string refer in files)
               {
                  // Keeps only the text after the last directory separator, i.e. the file name.
                  nombre = refer.Split(pathDelimitators)[refer.Split(pathDelimitators).Length - 1];
                  // File.Copy does not overwrite, so an existing DLL throws and the empty catch
                  // below ends the copy of the remaining files.
                  File.Copy(refer, pathSolucion + @"\Referencias\" + nombre);
               }
            }
         }
         catch
         {
         }
      }

      private static string CrearReferencias(string pathProyecto, string tipoProyecto)
      {
         StringBuilder sb = new StringBuilder();
         // Null while generating ".Data", since that project is not yet registered; only the
         // BusinessLogic project uses it.
         ProyectoGeneracionView infoProyectoPersistencia = _guidProyectos.Find(delegate(ProyectoGeneracionView pro) { return pro.NombreProyecto.Contains(".Data"); });

         if (tipoProyecto == ".BusinessLogic")
         {
            sb.Append("\t<Reference Include=\"Evvizo.Framework.BusinessLogic, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
            sb.Append("\t\t<SpecificVersion>False</SpecificVersion>\r\n");
            sb.Append("\t\t<HintPath>..\\Referencias\\Evvizo.Framework.BusinessLogic.dll</HintPath>\r\n");
            sb.Append("\t</Reference>\r\n");

            sb.Append("\t<Reference Include=\"Evvizo.Framework.Persistencia, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
            sb.Append("\t\t<SpecificVersion>False</SpecificVersion>\r\n");
            sb.Append("\t\t<HintPath>..\\Referencias\\Evvizo.Framework.Persistencia.dll</HintPath>\r\n");
            sb.Append("\t</Reference>\r\n");

            if (infoProyectoPersistencia != null)
            {
               sb.Append("\t<Reference Include=\"" + infoProyectoPersistencia.NombreProyecto + ", Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
               sb.Append("\t\t<SpecificVersion>False</SpecificVersion>\r\n");
               // Points at the Debug output of the data project, so the data project must be built
               // in Debug before this reference resolves.
               sb.Append("\t\t<HintPath>..\\" + infoProyectoPersistencia.NombreProyecto + "\\bin\\Debug\\" + infoProyectoPersistencia.NombreProyecto + ".dll</HintPath>\r\n");
               sb.Append("\t</Reference>\r\n");
            }
         }

         if (tipoProyecto == ".Data")
         {
            sb.Append("\t<Reference Include=\"Evvizo.Framework.Persistencia, Version=1.0.0.0, Culture=neutral, processorArchitecture=MSIL\">\r\n");
            sb.Append("\t\t<SpecificVersion>False</SpecificVersion>\r\n");
            sb.Append("\t\t<HintPath>..\\Referencias\\Evvizo.Framework.Persistencia.dll</HintPath>\r\n");
            sb.Append("\t</Reference>\r\n");
         }

         return sb.ToString();
      }

      private static string GetPath(string pathReferencias, string pathProyecto)
      {
         string res = "";
         char[] pathDelimitators = @"\/".ToCharArray();
         string[] proyectoTemp = pathProyecto.Split(pathDelimitators);
         // Compares pathProyecto with the parent of pathReferencias segment by segment to find
         // their common prefix.
         string[] parentTemp = Directory.GetParent(pathReferencias).FullName.Split(pathDelimitators);
         int maxLength = proyectoTemp.Length < parentTemp.Length ? proyectoTemp.Length : parentTemp.Length;
         int igualdad = 0, iteraciones = 0;

         for (int i = 0; i < maxLength; i++)
            if (proyectoTemp[i] == parentTemp[i])
               igualdad++;
            else
               break;

         // Climbs one level per segment not shared. Example: "C:\A\B" and parent "C:\A" share 2 of
         // 3 and 2 segments, giving 3 + 2 - 4 = 1 "..\".
         if (igualdad == 0)
            iteraciones = proyectoTemp.Length + parentTemp.Length;
         else
            iteraciones = (proyectoTemp.Length + parentTemp.Length - (2 * igualdad));

         for (int i = 0; i < iteraciones; i++)
            res += "..\\";

         // Appends the last part of pathReferencias after its parent folder; for "C:\WINDOWS\"
         // that is empty, so the caller adds "WINDOWS\..." itself.
         res += pathReferencias.Replace(Directory.GetParent(pathReferencias).FullName + "\\", "");
         return res;
      }

      public static void GenerarProyectoTest(string pathTemplate, string pathDestino, string guidSolucion, ProyectoView proyecto)
      {
         // Writes the .testrunconfig and .vsmdi first; the solution items section built later
         // names these same files.
         GenerarSolutionItemsTest(pathTemplate, pathDestino, proyecto);
         #region Set vars

         Guid unGuid = Guid.NewGuid();
         string strGuid = unGuid.ToString().ToUpper();
         string namespaceTest = proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".Test";
         string pathVSUnitTest = GetPath("C:\\WINDOWS\\", pathDestino) + "WINDOWS\\assembly\\GAC_MSIL\\Microsoft.VisualStudio.QualityTools.UnitTestFramework\\8.0.0.0__b03f5f7f11d50a3a\\Microsoft.VisualStudio.QualityTools.UnitTestFramework.dll";

         ProyectoGeneracionView unaInfoProyecto = new ProyectoGeneracionView();
         unaInfoProyecto.NombreProyecto = namespaceTest;
         unaInfoProyecto.Path = namespaceTest + "\\" + namespaceTest + ".csproj";
         unaInfoProyecto.Guid = strGuid;
         // Registered here so the test project appears in the solution and global section built
         // after this call returns.
         _guidProyectos.Add(unaInfoProyecto);
         #endregion

         #region Construir Solucion
         //Obtengo el texto del template
         StreamReader sr = new StreamReader(pathTemplate + "TemplateTest.txt", System.Text.Encoding.Default);
         string textTemplate = sr.ReadToEnd();
         textTemplate = textTemplate.Replace("@@GuidSolucion@@", guidSolucion);
         textTemplate = textTemplate.Replace("@@GuidProyecto@@", strGuid);
         textTemplate = textTemplate.Replace("@@NombreTest@@", namespaceTest);
         textTemplate = textTemplate.Replace("@@PathVisualStudioUnitTestFramework@@", pathVSUnitTest);


         //Creo la carpeta de texto donde voy a poner el archivo
         if (!Directory.Exists(pathDestino + @"\" + namespaceTest))
            Directory.CreateDirectory(pathDestino + @"\" + namespaceTest);

         // The test folder is created just above because GenerarAssembly only creates the
         // Properties subfolder beneath it.
         GenerarAssembly(pathTemplate + "TemplateAssemblyInfo.txt", pathDestino, namespaceTest, strGuid);
         GenerarClaseTest(pathTemplate, pathDestino, namespaceTest);

         StreamWriter sw = new StreamWriter(pathDestino + @"\" + namespaceTest + @"\" + namespaceTest + ".csproj");
         sw.Write(textTemplate);
         sw.Close();
         #endregion
      }

      public static void GenerarClaseTest(string pathTemplate, string pathDestino, string namespaceTest)
      {
         //Obtengo el texto del template
         StreamReader sr = new StreamReader(pathTemplate + "TemplateClaseTest.txt", System.Text.Encoding.Default);
         string textTemplate = sr.ReadToEnd();
         textTemplate = textTemplate.Replace("@@NamespaceTest@@", namespaceTest);

         StreamWriter sw = new StreamWriter(pathDestino + @"\" + namespaceTest + @"\ClaseTest.cs");
         sw.Write(textTemplate);
         sw.Close();
      }

      public static void GenerarSolutionItemsTest(string pathTemplate, string pathDestino, ProyectoView proyecto)
      {
         //Obtengo el texto del template
         StreamReader srTestRunConfig = new StreamReader(pathTemplate + "TemplateTestRunConfig.txt", System.Text.Encoding.Default);
         StreamReader srTestVsmdi = new StreamReader(pathTemplate + "TemplateTestVsmdi.txt", System.Text.Encoding.Default);
         // One GUID shared by the testrunconfig and the vsmdi so the vsmdi refers to that run
         // configuration.
         Guid unGuid = Guid.NewGuid();
         string strGuid = unGuid.ToString();
         string textTemplateTestRunConfig = srTestRunConfig.ReadToEnd();
         string textTemplateTestVsmdi = srTestVsmdi.ReadToEnd();
         
         textTemplateTestRunConfig = textTemplateTestRunConfig.Replace("@@GuidTestRunConfig@@", strGuid);
         textTemplateTestVsmdi = textTemplateTestVsmdi.Replace("@@GuidTestRunConfig@@", strGuid);

         StreamWriter sw1 = new StreamWriter(pathDestino + "\\localtestrun.testrunconfig");
         sw1.Write(textTemplateTestRunConfig);
         sw1.Close();

         StreamWriter sw2 = new StreamWriter(pathDestino + "\\" + proyecto.Cliente.Nombre + "." + proyecto.Nombre + ".vsmdi");
         sw2.Write(textTemplateTestVsmdi);
         sw2.Close();
      }
   }
}
