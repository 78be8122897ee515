/*
 * Tests the file tools against a small temporary tree that is built for each test instance and
 * deleted in Dispose. Run starts an asynchronous operation, records the folders that report
 * progress with a nonzero count, and waits for the completion event. The tests cover searching per
 * pattern, deleting, next and previous browsing with wrap-around, the startup registry entry, and
 * moving a file to the trash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Calletro.Valleno.DLL.ValvoTo;
using Microsoft.Win32;
using Xunit;

namespace Calletro.Valleno.Tests
{
    public class FileToolsTests : IDisposable
    {
        /// <summary>
        /// A unique folder per instance keeps each test's files apart.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "valvoto-" + Guid.NewGuid().ToString("N"));
        readonly ArrayList patterns = new ArrayList { "*.txt", "*.log" };

        public FileToolsTests()
        {
            // Runs the handshake before any gated library call.
            Handshake.Make();
            // Three .txt files, two .log files and two .dat files over three levels; the .dat
            // files match no pattern.
            foreach (string file in new[] { "a.txt", "b.log", "c.dat", "sub/d.txt", "sub/e.txt", "sub/deep/f.log", "sub/deep/g.dat" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
                File.WriteAllText(Path.Combine(root, file), file);
            }
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        string P(string file) => Path.Combine(root, file);

        /// <summary>
        /// Each per-pattern list holds string[] chunks, so they are flattened and sorted to make
        /// discovery order irrelevant.
        /// </summary>
        static string[] Files(ArrayList ofPattern) => ofPattern.Cast<string[]>().SelectMany(f => f).OrderBy(f => f).ToArray();

        ArrayList Run(Action<AdvancedDirectory> start, out List<string> progress)
        {
            AdvancedDirectory directory = new AdvancedDirectory();
            ArrayList result = null;
            List<string> folders = new List<string>();
            ManualResetEvent done = new ManualResetEvent(false);
            directory.onIncreaseProgressBar += (folder, count) => { if (count > 0) folders.Add(folder); };
            directory.onSearchComplete += files => { result = files; done.Set(); };
            start(directory);
            // The ten-second limit fails the test instead of letting it hang if completion never
            // fires.
            Assert.True(done.WaitOne(10000));
            progress = folders;
            return result;
        }

        ArrayList Search(string path, out List<string> progress) =>
            Run(d => d.BeginSearch(path, patterns, ThreadPriority.Normal), out progress);

        [Fact]
        public void SearchFindsEachPatternAtEveryLevel()
        {
            ArrayList result = Search(root, out List<string> progress);
            // The result holds one list per pattern, in the order of the patterns list.
            Assert.Equal(new[] { P("a.txt"), P("sub/d.txt"), P("sub/e.txt") }, Files((ArrayList)result[0]));
            Assert.Equal(new[] { P("b.log"), P("sub/deep/f.log") }, Files((ArrayList)result[1]));
            // There is one report for each folder and pattern that found files: the root matches
            // both patterns, sub matches only .txt and sub/deep matches only .log.
            Assert.Equal(new[] { root, root, P("sub"), P("sub/deep") }, progress);

            // A missing folder still completes, with an empty list for each pattern.
            ArrayList none = Search(P("missing"), out progress);
            Assert.Equal(2, none.Count);
            Assert.Empty((ArrayList)none[0]);
            Assert.Empty((ArrayList)none[1]);
        }

        [Fact]
        public void DeleteFilesDeletesTheMatchingFilesOnly()
        {
            Run(d => d.DeleteFiles(root, new ArrayList { "*.log" }), out _);
            Assert.False(File.Exists(P("b.log")));
            Assert.False(File.Exists(P("sub/deep/f.log")));
            Assert.True(File.Exists(P("a.txt")));
            Assert.True(File.Exists(P("sub/deep/g.dat")));
        }

        [Fact]
        public void BrowsingWalksEveryFileAndWrapsAround()
        {
            ArrayList result = Search(root, out _);
            AK_ArrayListOfArrayList browse = new AK_ArrayListOfArrayList(patterns, result);
            // The per-pattern counts are 3 and 2, and initialising flattens them into one walk of
            // 5 files.
            Assert.Equal(new[] { 3, 2 }, browse.FilesInPatterns);
            browse.AK_InitializeForNextAndpreviousFile();
            Assert.Equal(5, browse.Length);

            string[] walked = Enumerable.Range(0, 5).Select(i =>
            {
                string file = browse.GetNextFile();
                Assert.Equal(i, browse.GetCurrentIndex());
                return file;
            }).ToArray();
            Assert.Equal(Files((ArrayList)result[0]).Concat(Files((ArrayList)result[1])).OrderBy(f => f), walked.OrderBy(f => f));
            // The pattern order is kept, so the three .txt files come first.
            Assert.All(walked.Take(3), f => Assert.EndsWith(".txt", f));
            // Next after the last file wraps to the first; previous from the first wraps to the
            // last.
            Assert.Equal(walked[0], browse.GetNextFile());
            Assert.Equal(walked[4], browse.GetPreviousFile());
            Assert.Equal(walked[3], browse.GetPreviousFile());

            // The mask keeps only the second pattern, so the third call wraps over the two .log
            // files.
            browse.AK_InitializeForNextAndpreviousFile(new[] { false, true });
            Assert.Equal(2, browse.Length);
            Assert.EndsWith(".log", browse.GetNextFile());
            Assert.EndsWith(".log", browse.GetNextFile());
            Assert.EndsWith(".log", browse.GetNextFile());
        }

        [Fact]
        public void BrowsingNoFilesGivesNothing()
        {
            AK_ArrayListOfArrayList browse = new AK_ArrayListOfArrayList(patterns, Search(P("missing"), out _));
            browse.AK_InitializeForNextAndpreviousFile();
            // With no files, both directions return an empty string instead of throwing.
            Assert.Equal("", browse.GetNextFile());
            Assert.Equal("", browse.GetPreviousFile());
            Assert.Equal(0, browse.Length);
        }

        [Fact]
        public void StartUpEntryIsAddedAndRemoved()
        {
            // Makes sure the Run key exists under the current user before the entry is written.
            Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").Close();
            AK_AddToStartUp.AddToStartUp(true);
            Assert.True(AK_AddToStartUp.IsProgramExistInStartUp());
            AK_AddToStartUp.AddToStartUp(false);
            Assert.False(AK_AddToStartUp.IsProgramExistInStartUp());
        }

        [Fact]
        public void SendToRecyclerMovesTheFileToTheTrash()
        {
            string trash = Path.Combine(root, "data");
            Directory.CreateDirectory(trash);
            // Points the trash under the temporary tree, so the moved file is expected in
            // Trash/files there.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", trash);
            Assert.True(AK_SendToRecycleBin.SendToRecycler(IntPtr.Zero, P("a.txt")));
            Assert.False(File.Exists(P("a.txt")));
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(trash, "Trash", "files", "a.txt")));
            Assert.False(AK_SendToRecycleBin.SendToRecycler(IntPtr.Zero, P("missing.txt")));
        }
    }
}
