/*
 * Declares maintenance of the report database, with backup and restore to a file given a
 * connection string, and a multi-level progress sink those calls receive. Every progress call
 * except SupportedLevels takes a level index.
 */
using System;

namespace Telveria.ReportingFramework
{
    public interface IMantainenceManager
    {
        // Database version
        int DatabaseVersion { get; }

        // Backup
        bool BackupTo(String fileName, String dbConnectionString, IProgressFeedback feedback);
        bool RestoreFrom(String fileName, String dbConnectionString, IProgressFeedback feedback);

        // Restore versions
        int[] RestoreVersions { get; }
    }

    public interface IProgressFeedback
    {
        int GetMax(int level);
        void SetMax(int level, int value);
        String GetText(int level);
        void SetText(int level, String text);
        int GetCurrent(int level);
        void Increment(int level);
        void IncrementBy(int level, int value);
        void Reset(int level);
        int SupportedLevels();
    }
}
