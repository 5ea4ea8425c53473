/*
 * Finds and creates the plug-in controls. It lists the DLL files in a Plugins folder next to the
 * running assembly, or uses a fixed list of paths when that folder is missing. It then loads each
 * file and creates one instance of every type whose direct base class is named DalreNex. The
 * result keeps file order, then type order within each file, and this sets the tab order in the
 * main window.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace LorlaFen
{
    public class PlugIn
    {
        public static Collection<DalreNex> LoadPlugIns()
        {
            // find all DLLs on path
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Plugins");

            string[] fileList;
            if (Directory.Exists(path))
            {
                fileList = Directory.GetFiles(path, "*.dll");
            }
            else
            {
                fileList = new string[] { 
                    "C:\\Users\\Media Center\\Documents\\Visual Studio 2005\\Projects\\Branonor\\LorlaFen\\MyDVDs\\bin\\debug\\MyDVDs.dll",
                    "C:\\Users\\Media Center\\Documents\\Visual Studio 2005\\Projects\\Branonor\\LorlaFen\\MyTV\\bin\\debug\\MyTV.dll",
                    "C:\\Users\\Media Center\\Documents\\Visual Studio 2005\\Projects\\Branonor\\LorlaFen\\MyPictures\\bin\\debug\\MyPictures.dll",
                    "C:\\Users\\Media Center\\Documents\\Visual Studio 2005\\Projects\\Branonor\\LorlaFen\\MySettings\\bin\\debug\\MySettings.dll"
                };
            }

            Collection<DalreNex> plugInCollection = new Collection<DalreNex>();

            foreach (string fileName in fileList)
            {
                // Files that don't exist are skipped without notice, so fallback paths absent on
                // this machine add nothing.
                if (File.Exists(fileName) == false) continue;

                // Any failure while loading a file, listing its types or creating an instance
                // skips the rest of that file. Instances already added from it stay in the
                // collection.
                try
                {
                    Assembly assembly = Assembly.LoadFile(fileName);

                    Type[] typeList = assembly.GetTypes();

                    // run through the assemblies and find all classes that inherit DalreNex

                    foreach (Type type in typeList)
                    {
                        // Only the immediate base type is checked, by name and ignoring case, so a
                        // class that derives from DalreNex through an intermediate class is not
                        // picked up. CreateInstance needs a public parameterless constructor.
                        if ((type.BaseType != null) && (string.Compare(type.BaseType.Name, "DalreNex", true) == 0))
                        {
                            plugInCollection.Add((DalreNex)Activator.CreateInstance(type));
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return plugInCollection;
        }
    }
}
