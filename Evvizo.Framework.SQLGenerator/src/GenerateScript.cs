using System;
using System.Configuration;

namespace Evvizo.Framework.SQLGenerator
{
    public class GenerateScript
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The entity assembly path is read from the AssemblyEntityPath application setting.
            string PathAssembly = ConfigurationManager.AppSettings.Get("AssemblyEntityPath");
            /* SQL - SCRIPT */
            BussinesLogic Logic = new BussinesLogic(PathAssembly);
            Logic.Generate();
        }
    }
}
