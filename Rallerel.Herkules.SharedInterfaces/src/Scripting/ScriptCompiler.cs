using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Rallerel.Herkules.SharedInterfaces.Scripting
{
    /// <summary>
    /// Kann Scriptdateien und verwendete Dlls zu einem Objekt kompilieren, daß in Herkules automatisch geladen werden kann
    /// </summary>
    public class ScriptCompiler
    {
        /// <summary>
        /// Holds the errors of the last failed compile; it is reset at the start of each compile.
        /// </summary>
        private CompilerErrorCollection compilerErrors = null;

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        public ScriptCompiler()
        {
        }




        /// <summary>
        /// Kompiliert die Datei mit dem angegebenen Dateinamen in eine Assembly
        /// </summary>
        /// <param name="filename">Quelldateiname</param>
        /// <returns>Kompilierte Assembly der Quelldatei</returns>
        public Assembly CreateAssemblyFromFile(string filename)
        {
            // create a dummy array list
            ArrayList al = new ArrayList();
            // The single-file overloads pass a fresh references list because the full overload
            // adds entries to the list it is given.
            al.Add(filename);

            // always call the function taking a list of files
            return this.CreateAssemblyFromFile(al, new ArrayList(), false);
        }

        /// <summary>
        /// Kompiliert die Datei mit dem angegebenen Dateinamen in eine Assembly
        /// </summary>
        /// <param name="filename">Quelldateiname</param>
        /// <param name="references">Abhängige Dlls der Quelldatei</param>
        /// <returns>Kompilierte Assembly der Quelldatei</returns>
        public Assembly CreateAssemblyFromFile(string filename, IList references)
        {
            // create a dummy array list
            ArrayList al = new ArrayList();
            al.Add(filename);

            // always call the function taking a list of files
            return this.CreateAssemblyFromFile(al, references, false);
        }

        /// <summary>
        /// Kompiliert die Dateien mit den angegebenen Dateinamen in eine Assembly
        /// </summary>
        /// <param name="filenames">Quelldateinamenliste</param>
        /// <returns>Kompilierte Assembly der Quelldatei</returns>
        public Assembly CreateAssemblyFromFile(IList filenames)
        {
            // create a dummy array list
            ArrayList al = new ArrayList();

            // always call the function taking a list of files
            return this.CreateAssemblyFromFile(filenames, al, false);
        }

        /// <summary>
        /// Kompiliert die Dateien mit den angegebenen Dateinamen in eine Assembly
        /// </summary>
        /// <param name="filenames">Quelldateinamenliste</param>
        /// <param name="references">Abhängige Dlls der Quelldatei</param>
        /// <param name="Debug">Bestimmt den Debugmodus</param>
        /// <returns>Kompilierte Assembly der Quelldatei</returns>
        public Assembly CreateAssemblyFromFile(IList filenames, IList references, bool Debug)
        {
            // determine all of the files are scripting files of the same language
            string ext = null;
            // All files must share one extension, because a single CodeDomProvider compiles the
            // whole batch.
            foreach (string filename in filenames)
            {
                string extcheck = Path.GetExtension(filename);
                if (ext == null)
                {
                    ext = extcheck;

                    // this is the first time through so just set the
                    // extension reference variable

                }
                else
                {
                    if (ext != extcheck)
                    {
                        throw new ArgumentException("All files in the file list must be of the same type.");
                    }
                }

            }

            // clean out any previous ompiler errors
            compilerErrors = null;

            // ready to create the assembly
            // determine the compiler type based on the file extension
            CodeDomProvider compiler = null;

            // Only .cs and .vb are accepted even though the message names .js too; an empty file
            // list leaves ext null and ends here as well.
            switch (ext)
            {
                case ".cs":
                    compiler = new Microsoft.CSharp.CSharpCodeProvider();
                    break;
                case ".vb":
                    compiler = new Microsoft.VisualBasic.VBCodeProvider();
                    break;
                default:
                    throw new InvalidOperationException("Script files must have a .cs, .vb, or .js extension, for C#, Visual Basic.NET, or JScript respectively.");
            }


            // set up the compiler parameters
            CompilerParameters ps = new CompilerParameters();

            // set some compiler options
            string compilerOptions = "/target:library /optimize";
            // This assignment is replaced below by nothing, so both options go to the compiler as
            // given.
            ps.CompilerOptions = compilerOptions;

            // we don't need an executable
            ps.GenerateExecutable = false;

            // generate the assembly in memory, this will prevent the assembly from being written to disk but still allow us to use the assembly to do work
            ps.GenerateInMemory = (Debug == false);

            // In debug mode the assembly goes to a temp file with symbols so an external debugger
            // can attach; otherwise it stays in memory only.
            ps.IncludeDebugInformation = Debug;

            // generate an output file, this allows us to debug the scripting using a third party debugger
            if (Debug)
                ps.OutputAssembly = Path.GetTempFileName();
            

            // add references to the assemblies that are loaded

            ArrayList assemblyReferences = GetLoadedAssemblyReferenzes();

            // Every assembly loaded in the AppDomain is referenced, so scripts can use any type
            // the host already has. The caller's references list is modified by these Add calls.
            if (assemblyReferences != null)
            foreach (string ass in assemblyReferences)
                references.Add(ass);

            // resolve the resource file names
            references = LocateResourceFiles(references);


            // always include the referenced assemblies
            foreach (string reference in references)
            {
                // Duplicates are skipped because the compiler rejects repeated references.
                if (!ps.ReferencedAssemblies.Contains(reference))
                    ps.ReferencedAssemblies.Add(reference);
            }
            // compile the assembly
            CompilerResults results = compiler.CompileAssemblyFromFile(ps, (string[])(ArrayList.Adapter(filenames).ToArray(typeof(string))));
            // Warnings alone do not fail the compile.
            if (results.Errors.HasErrors) // any errors, exit without creating an assembly
            {
                // save the compiler errors in a place we can get to them if necessary
                compilerErrors = results.Errors;
                // Details are in the CompilerErrors property of this instance.
                throw new Exception("Compiler error(s) encountered and saved to AssemblyFactory.CompilerErrors");
            }
            Assembly assembly = results.CompiledAssembly;
            return assembly;
        }

        /// <summary>
        /// Dynamic assemblies throw on Location and are skipped, as are assemblies without a file
        /// (an empty Location), such as scripts compiled in memory.
        /// </summary>
        private ArrayList GetLoadedAssemblyReferenzes()
        {
            ArrayList refs = new ArrayList();
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly ass in assemblies)
            {
                try
                {
                    // The result is a list of file paths, one per loaded assembly that has a
                    // location.
                    if (ass.Location != "")
                        refs.Add(ass.Location);
                }
                catch { }
            }

            return refs;
        }

        private IList LocateResourceFiles(IList resources)
        {
            // create an array list to contain the final resource references
            ArrayList refs = new ArrayList();

            // iterate through the resource list
            foreach (string resource in resources)
            {
                // check to see if the file exists at the relative path from the
                // current directory
                if (!File.Exists(resource))
                {
                    // A name not found on disk is looked up in each lib folder in order, and the
                    // first hit wins.
                    bool gotOne = false;
                    // check all likely special lib folders
                    foreach (string lib in GetLibFolders())
                    {
                        // if it exists in the resource directory, add that to the list
                        if (File.Exists(lib + "\\" + resource))
                        {
                            // found it, add the reference and break out of the loop
                            refs.Add(lib + "\\" + resource);
                            gotOne = true;
                            break;
                        }
                    }
                    // if it didn't exist in the lib dir. add it as is (dll from GAC maybe?)
                    if (!gotOne)
                    {
                        // A name found nowhere is passed on unchanged so the compiler can still
                        // resolve it, for example from the GAC.
                        refs.Add(resource);
                    }
                }
                else
                {
                    // file was found in the script working directory, simply use it
                    refs.Add(resource);
                }
            }

            // Remove redundant entries
            for (int index = resources.Count - 1; index >= 0; index = Math.Min(index, resources.Count) - 1)
			{
				// This pass removes duplicates from the input list; the returned refs list is not
				// deduplicated and keeps repeats.
				string compareKeyRes = (string)resources[index];				
				int nots = 0;
				for (int id2 = resources.Count - 1; id2 >= 0; id2--)
				{
					// The count rises at each equal entry; once it passes one, the current
					// duplicate is removed and the count goes back down, so only one copy remains.
					if (compareKeyRes == resources[id2] as string)
						nots++;
					if (nots > 1)
					{
						resources.RemoveAt(id2);
						nots--;
					}
				} 
			} 
            // The result contains resolved paths, one for each input entry.
            return refs;
        }

        private IList GetLibFolders()
        {
            ArrayList paths = new ArrayList();
            // GetEntryAssembly is null when called from unmanaged hosts, which would throw here.
            string entryP = System.Reflection.Assembly.GetEntryAssembly().Location;
            entryP = Path.GetDirectoryName(entryP);
            // The working directory is searched first, but only if it differs from the program
            // folder, so a folder is not listed twice.
            if (Environment.CurrentDirectory != entryP)
                paths.Add(Environment.CurrentDirectory);
            paths.Add(entryP);
            // The Modules subfolder beneath the program folder is searched last.
            paths.Add(entryP + "\\Modules");
            return paths;
        }
        /// <summary>
        /// Kompiliert die angegebene Zeichenkette in eine Assembly
        /// </summary>
        /// <param name="sourceText">Zu kompilierenden Quelltext</param>
        /// <param name="language">Kompilierungssprache</param>
        /// <returns>Kompilierte Assembly des Quelltests</returns>
        public Assembly CreateAssemblyFromSource(string sourceText, ScriptingLanguage language)
        {
            // create a dummy array list
            ArrayList al = new ArrayList();

            // always call the function taking a list of files
            return this.CreateAssemblyFromSource(sourceText, language, al);
        }
        /// <summary>
        /// Kompiliert die angegebene Zeichenkette in eine Assembly
        /// </summary>
        /// <param name="sourceText">Zu kompilierenden Quelltext</param>
        /// <param name="language">Kompilierungssprache</param>
        /// <param name="references">Quelltext benötigte Assemblies</param>
        /// <param name="Debug">Debuggen Aktiv</param>
        /// <returns>Kompilierte Assembly des Quelltests</returns>
        public Assembly CreateAssemblyFromSource(string sourceText, ScriptingLanguage language, IList references, bool Debug)
        {
            if (Debug)
            {
                ArrayList sourceFiles = new ArrayList();
                // GetTempFileName creates an empty .tmp file; it is moved to a name with the
                // language extension so the file overload can pick a compiler.
                string filename = Path.GetTempFileName();
                string deskname = Path.GetFileNameWithoutExtension(filename);
                // An unknown language leaves the name without an extension, and the file overload
                // then throws.
                switch (language)
                {
                    case ScriptingLanguage.CSharp:
                        deskname += ".cs";
                        break;
                    case ScriptingLanguage.JScript:
                        // The .js file is written, but CreateAssemblyFromFile has no JScript
                        // compiler and will reject it.
                        deskname += ".js";
                        break;
                    case ScriptingLanguage.VisualBasic:
                        deskname += ".vb";
                        break;
                }
                string desfilename = Path.GetTempPath() + deskname;
                // File.Move fails if a file with the target name already exists in the temp
                // folder.
                File.Move(filename, desfilename);
                // The source stays on disk so a debugger can show it.
                StreamWriter sw = new StreamWriter(desfilename, false);
                sw.Write(sourceText);
                sw.Close();
                sourceFiles.Add(desfilename);
                return CreateAssemblyFromFile(sourceFiles, references, true);
            }
            else
            {
                // clean out any previous ompiler errors
                compilerErrors = null;

                // ready to create the assembly
                // determine the compiler type based on the language
                CodeDomProvider compiler = null;
                switch (language)
                {
                    case ScriptingLanguage.CSharp:
                        compiler = new Microsoft.CSharp.CSharpCodeProvider();
                        break;
                    case ScriptingLanguage.VisualBasic:
                        compiler = new Microsoft.VisualBasic.VBCodeProvider();
                        break;
                    default:
                        throw new InvalidOperationException("Script files must have a .cs, .vb, or .js extension, for C#, Visual Basic.NET, or JScript respectively.");
                }

                // set up the compiler parameters
                CompilerParameters ps = new CompilerParameters();
                // set some compiler options
                string compilerOptions = String.Format("/target:library /optimize /libpath:{0}'", GetLibFolders());

                // we don't need an executable
                ps.GenerateExecutable = false;

                // generate the assembly in memory, this will prevent the assembly from being written to disk but still allow us to use the assembly to do work
                ps.GenerateInMemory = true;

                // we don't want to include debugging information
                ps.IncludeDebugInformation = false;

                // add references to the assemblies that ar loaded
                ArrayList assemblyReferences = GetLoadedAssemblyReferenzes();

                if (assemblyReferences != null)
                {
                    // As in the file path, the caller's references list is extended in place.
                    foreach (string ass in assemblyReferences)
                        references.Add(ass);
                }

                // resolve the resource file names
                references = LocateResourceFiles(references);

                // always include the referenced assemblies
                foreach (string reference in references)
                {
                    if (!ps.ReferencedAssemblies.Contains(reference))
                        ps.ReferencedAssemblies.Add(reference);
                }

                // compile the assembly
                CompilerResults results = compiler.CompileAssemblyFromSource(ps, new string[] { sourceText });
                // Warnings alone do not fail the compile.
                if (results.Errors.HasErrors) // any errors, exit without creating an assembly
                {
                    // save the compiler errors in a place we can get to them if necessary
                    compilerErrors = results.Errors;
                    throw new Exception("Compiler error(s) encountered and saved to AssemblyFactory.CompilerErrors");
                }
                Assembly assembly = results.CompiledAssembly;
                return assembly;
            }
        }
        /// <summary>
        /// Kompiliert die angegebene Zeichenkette in eine Assembly
        /// </summary>
        /// <param name="sourceText">Zu kompilierenden Quelltext</param>
        /// <param name="language">Kompilierungssprache</param>
        /// <param name="references">Quelltext benötigte Assemblies</param>
        /// <returns>Kompilierte Assembly des Quelltests</returns>
        public Assembly CreateAssemblyFromSource(string sourceText, ScriptingLanguage language, IList references)
        {
            return this.CreateAssemblyFromSource(sourceText, language, references, false);
        }
        /// <summary>
        /// Methode zum Anzeigen eventuell aufgetreten Kompilierungsfehler
        /// </summary>
        public CompilerErrorCollection CompilerErrors {
            get {
                return compilerErrors;
            }
        }

        /// <summary>
        /// Erstellt ein Objekt der angegebenen Klasse aus der angegebenen Assembly
        /// </summary>
        /// <param name="scriptingAssembly">Assembly</param>
        /// <param name="scriptingClassFullTypeName">Vollständiger Typname der Klasse</param>
        /// <returns>Instanz der angegebenen Klasse</returns>
        public object CreateScriptClassFromAssembly(Assembly scriptingAssembly, string scriptingClassFullTypeName)
        {
            object retVal = null;
            // GetTypes throws ReflectionTypeLoadException if some type in the assembly cannot be
            // loaded.
            foreach (Type type in scriptingAssembly.GetTypes())
            {
                // Only public top-level classes are matched, and Activator needs a public
                // parameterless constructor. Null is returned if nothing matches.
                if (type.IsPublic && type.IsClass && type.FullName == scriptingClassFullTypeName)
                {
                    // the class is public, we can use it
                    retVal = Activator.CreateInstance(scriptingAssembly.GetType(scriptingClassFullTypeName));
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Erstellt ein Objekt der speziellen Basisklasse aus der angegebenen Assembly
        /// </summary>
        /// <param name="scriptingAssembly">Assembly</param>
        /// <param name="classBaseType">Basisklasse</param>
        /// <returns>Instanz des gesuchten Typs</returns>
        public object CreateScriptClassFromAssembly(Assembly scriptingAssembly, Type classBaseType)
        {
            object retVal = null;
            foreach (Type type in scriptingAssembly.GetTypes())
            {
                // Only direct subclasses match; a class deriving from classBaseType through an
                // intermediate class is not found, and the first match in GetTypes order wins.
                if (type.IsPublic && type.IsClass && type.BaseType == classBaseType)
                {
                    retVal = Activator.CreateInstance(scriptingAssembly.GetType(type.FullName));
                    break;
                }
            }
            
            return retVal;
        }
    }

    /// <summary>
    /// Repräsentiert eine Ausnahmebehandlung die auftritt wenn die Ladung einer Assambly fehlschlägt
    /// </summary>
    public class AssemblyLoadException : Exception
    {
        private Assembly _failedAssembly;
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        /// <param name="failedAssembly">Fehlgeschlagene Assembly</param>
        /// <param name="message">Fehlermeldung</param>
        public AssemblyLoadException(Assembly failedAssembly, string message)
            : base(message)
        {
            _failedAssembly = failedAssembly;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        /// <param name="failedAssembly">Fehlgeschlagene Assembly</param>
        /// <param name="message">Fehlermeldung</param>
        /// <param name="innerException">Innere Ausnahmebehandlung</param>
        public AssemblyLoadException(Assembly failedAssembly, string message, Exception innerException)
            : base(message, innerException)
        {
            _failedAssembly = failedAssembly;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        /// <param name="failedAssembly">Fehlgeschlagene Assembly</param>
        public AssemblyLoadException(Assembly failedAssembly)
        {
            // This constructor leaves the message at the default Exception text.
            _failedAssembly = failedAssembly;
        }

        /// <summary>
        /// Ruft die fehlgeschlagene Assembly ab
        /// </summary>
        public Assembly FailedAssembly { get { return _failedAssembly; } }

    }
}
