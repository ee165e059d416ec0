/*
 * Finds candidate plugin types by loading each "*.sos" file in a folder as an assembly and
 * recording every public, non-abstract type as an assembly path plus full type name. FindPlugins
 * stores each loaded assembly in the shared static objDLL. ExamineAssembly then reads the types
 * from that field but takes the path from its parameter, so objDLL must be set before
 * ExamineAssembly runs.
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace kernel
{
	public class PluginServices
	{

        public static Assembly objDLL;
        public PluginServices()
        {
        }

        /// <summary>
        /// Searches only the top level of strPath. A file that fails to load, or whose types cannot
        /// be read, is skipped silently, and null rather than an empty array is returned when
        /// nothing qualifies.
        /// </summary>
        public static AvailablePlugin[] FindPlugins(string strPath)
        {
            ArrayList Plugins = new ArrayList();
            AvailablePlugin[] ret;

            string[] strFileList = Directory.GetFileSystemEntries(strPath, "*.sos");

            for (int x = 0; x < strFileList.Length; x++)
            {
                try
                {
                    objDLL = Assembly.LoadFrom(strFileList[x]);
                    ExamineAssembly(objDLL, Plugins);
                }
                catch (Exception)
                {

                }
            }

            ret = new AvailablePlugin[Plugins.Count]; 
            if (Plugins.Count > 0)
            {
                Plugins.CopyTo(ret);
                return ret;
            }
            else
            {
                return (null);
            }
        }
        private static void ExamineAssembly(Assembly objDLL2, ArrayList Plugins)
        {
            Type[] objTypes = objDLL.GetTypes();
            Type objTestType;
            AvailablePlugin objPlugin;

            for (int y = 0; y < objTypes.Length; y++)
            {

                objTestType = objTypes[y];
                
                // Interfaces carry the Abstract attribute and are excluded, while public structs,
                // enums and delegates pass this test.
                if (objTestType.IsPublic &&
                    (objTestType.Attributes & TypeAttributes.Abstract) != TypeAttributes.Abstract)
                {
                    
                    objPlugin = new AvailablePlugin();
					objPlugin.AssemblyPath = objDLL2.ManifestModule.FullyQualifiedName;
                    objPlugin.ClassName = objTestType.FullName;
                         
                    Plugins.Add(objPlugin);
                }
            }
        }
        // Define the structure to hold one available plugin
        public struct AvailablePlugin
        {
            public string AssemblyPath;
            public string ClassName;
        }
	}
}
