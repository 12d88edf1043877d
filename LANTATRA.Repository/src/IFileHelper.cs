/*
 * Supplies application folder paths and directory helpers. DbHelper.Init resolves this interface
 * from the MvvmCross container and uses the result of CreateDirectory to decide whether to build
 * the schema.
 */
using System;

namespace LANTATRA.Repository
{
    public interface IFileHelper
    {
        #region Properties

        string SndPath { get; }

        string AppPath { get; }

        string DbPath { get; }

        string DbFilePath { get; }

        string LogPath { get; }

        string DocumentsPath { get; }

        string TmpPicturePath { get; }

        #endregion Properties

        #region Methods

        bool CreateDirectory(string filename);

        string CreateDirectories(string root, string filename, params object[] subdir);

        bool IsEnum(Type type);

        #endregion Methods
    }
}
