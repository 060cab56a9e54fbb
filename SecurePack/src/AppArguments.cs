using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace SecurePack
{
    public static class Utils
    {
        public enum AppRunType
        {
            Normal,
            DragAndDrop,
            ContextMenuSign,
            ContextMenuVerify
        }

        /// <summary>
        /// No arguments, or only "wait", means a normal start. Exactly two arguments with "S" or
        /// "V" second mean a context-menu sign or verify. Anything else with arguments counts as
        /// drag and drop.
        /// </summary>
        public static AppRunType GetAppRunTypeFromAppArguments()
        {
            return GetAppRunTypeFromAppArguments(System.Environment.GetCommandLineArgs());
        }

        /// <summary>
        /// The same for the given arguments, e.g. those a later start handed over.
        /// </summary>
        public static AppRunType GetAppRunTypeFromAppArguments(string[] args)
        {

            if (args.Length == 1 || (args.Length == 2 && args[1] == "wait"))
                return AppRunType.Normal;
            else if(args.Length == 3 && args[2] == "S")
                return AppRunType.ContextMenuSign;
            else if (args.Length == 3 && args[2] == "V")
                return AppRunType.ContextMenuVerify;
            else if (args.Length > 1)
                return AppRunType.DragAndDrop;

            throw new System.Exception("Unknown application run type.");
        }

        // Returns all file and directory paths in arguments.
        public static IEnumerable<string> GetFilePathsFromAppArguments()
        {
            if (GetAppRunTypeFromAppArguments() != AppRunType.DragAndDrop)
                throw new System.Exception("No file arguments.");

            string[] args = System.Environment.GetCommandLineArgs();
            List<string> filePaths = new List<string>(args.Length - 1);
            System.Text.StringBuilder longpath = new System.Text.StringBuilder();
            bool append = true;
            // Runs one step past the last argument, so the path still being built is added to the
            // list at the end.
            for (int i = 1; i <= args.Length; i++)
            {
                // A path starts with a drive, file://, \\, ./ or, on the Mono host, /.
                if (i >= args.Length || Regex.IsMatch(args[i], @"^(?:[a-zA-Z]\:(\\|\/)|file\:\/\/|\\\\|\.(\/|\\)|\/)([^\\\/\:\*\?\<\>\""\|]+(\\|\/){0,1})+$"))
                {
                    if (longpath.Length > 0)
                    {
                        filePaths.Add(longpath.ToString());
                        longpath.Clear();
                    }

                    if (i < args.Length)
                    {
                        longpath.Append(args[i]);
                        append = true;
                    }
                }
                else if (append && longpath.Length > 0 && Regex.IsMatch(args[i], @"^([^\\\/\:\*\?\<\>\""\|]+(\\|\/){0,1})+$"))
                {
                    longpath.Append(" " + args[i]);
                }
                else
                {
                    // Once a fragment is rejected, later fragments are not joined to this path;
                    // the next path start turns joining back on.
                    append = false;
                }
            }

            return filePaths;
        }

        /// <summary>
        /// Expands directories to all the files beneath them, recursively, and drops paths that no
        /// longer exist.
        /// </summary>
        public static IEnumerable<string> FilesAndDirsPaths2ExistingFilesOnlyPaths(IEnumerable<string> paths)
        {
            List<string> filesOnlyPaths = new List<string>();
            foreach (var path in paths)
            {
                if(Directory.Exists(path))
                {
                    filesOnlyPaths.AddRange(Directory.EnumerateFiles(path, "*.*", SearchOption.AllDirectories));
                }
                else if(File.Exists(path))
                {
                    filesOnlyPaths.Add(path);
                }
            }

            return filesOnlyPaths;
        }
    }
}
