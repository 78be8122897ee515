using System;
using System.IO;
using System.Collections;
using System.Threading;

namespace Calletro.Valleno.DLL.ValvoTo
{
    public delegate void IncreaseProgressBarHandler(string fileName, int countOfFiles);
    public delegate void SearchCompleteHandler(ArrayList filesPath);

    /// <summary>
    /// Searches on a background thread. Both events are raised on that worker thread, so UI
    /// handlers must marshal back themselves.
    /// </summary>
    public class AdvancedDirectory
    {        
        private string searchPath;
        private AK_SearchRefactor myAK_SearchRefactor;
        private ArrayList searchPatterns;
        private Thread searchThread;        
        private bool IsSearching = false;
        private bool isDeleteFiles = false;
        private SearchCompleteHandler onDone;
        private IncreaseProgressBarHandler onIncrease;
        private StreamReader[] streamReader_FileCanNotDeleteing;

        public event SearchCompleteHandler onSearchComplete
        {
            add
            {
                onDone += value;
            }
            remove
            {
                onDone -= value;
            }
        }

        public event IncreaseProgressBarHandler onIncreaseProgressBar
        {
            add
            {
                onIncrease += value;
            }
            remove
            {
                onIncrease -= value;
            }
        }

        /// <summary>
        /// Uses the same worker as BeginSearch but deletes every match. The thread priority is left
        /// at its default.
        /// </summary>
        public void DeleteFiles(string searchPath, ArrayList searchPatterns)
        {
            if (!AK_Signature.IsSuccessSignature)
                return;
            
            this.isDeleteFiles = true;
            this.searchPath = searchPath;
            // The result holder is sized by pattern count, and the pattern index is the slot
            // passed to AddToIndex.
            this.myAK_SearchRefactor = new AK_SearchRefactor(searchPatterns.Count);
            this.searchPatterns = searchPatterns;

            searchThread = new Thread(new ThreadStart(this.ThreadProcedure));

            // Set before Start so that a Stop, Suspend or Resume issued right away is not ignored.
            IsSearching = true;
            searchThread.Start();
        }

        private void DeleteFile(string[] filesPath)
        {
            for (int indexOfFile = 0; indexOfFile < filesPath.Length; indexOfFile++)
            {
                string fileNameWithPath = filesPath[indexOfFile];
                try
                {
                    // Progress is reported before the delete attempt, so it counts files tried,
                    // not files removed.
                    if (onIncrease != null)
                        onIncrease(fileNameWithPath, 1);

                    FileInfo myFileInfo = new FileInfo(fileNameWithPath);
                    // Attributes are reset so that read-only files can be deleted. Files that
                    // still fail, such as locked ones, are skipped silently.
                    myFileInfo.Attributes = FileAttributes.Normal;
                    myFileInfo.Delete();
                }
                catch
                {
                }
            }
        }
        public void BeginSearch(string searchPath, ArrayList searchPatterns, ThreadPriority mySearchPriority)
        {
            if (!AK_Signature.IsSuccessSignature)
                return;
            
            this.isDeleteFiles = false;
            this.searchPath = searchPath;
            this.myAK_SearchRefactor = new AK_SearchRefactor(searchPatterns.Count);
            this.searchPatterns = searchPatterns;

            searchThread = new Thread(new ThreadStart(this.ThreadProcedure));
            searchThread.Priority = mySearchPriority;

            IsSearching = true;
            searchThread.Start();
        }

        //Search for files
        private void ThreadProcedure()
        {           
            try
            {
                //Check this folder is exist, otherwise return nothings
                if (!System.IO.Directory.Exists(searchPath))
                {

                    if (onDone != null)
                        onDone(myAK_SearchRefactor.ArrayListOfArrayList);

                    return;
                }

                //Loop to find all patterns files in this folder
                for (int indexOfPattern = 0; indexOfPattern < searchPatterns.Count; indexOfPattern++)
                {
                    //Get all files of this folder in pattern
                    string[] filesPath = System.IO.Directory.GetFiles(searchPath, (string)searchPatterns[indexOfPattern]);

                    //add this files to AK_SearchRefactor class
                    myAK_SearchRefactor.AddToIndex(indexOfPattern, filesPath);

                    if (isDeleteFiles)
                        DeleteFile(filesPath);
                    else
                        if (onIncrease != null)
                            onIncrease(searchPath, filesPath.Length);
                }
                
                //recurse all folders of this folder here 
                RecurseDirectory(searchPath);

                if (onDone != null)
                    onDone(myAK_SearchRefactor.ArrayListOfArrayList);

                IsSearching = false;
            }

            catch
            {
                // On any exception in the root pass, whatever was collected so far is still
                // delivered.
                if (onDone != null)
                    onDone(myAK_SearchRefactor.ArrayListOfArrayList);
            }

        }//End ThreadProcedure

        //Recurse all folders of this folder
        //And this function loop again and again for all folders of this folder till no folders in this folder
        //It's like endless loop (but not) :)
        private void RecurseDirectory(string searchPath)
        {
            //Get all folders of this folder
            try
            {
                string[] myFolders = System.IO.Directory.GetDirectories(searchPath, "*");

                foreach (string myFolder in myFolders)
                {
                    //Get all patterns of this folder
                    try
                    {
                        for (int indexOfPattern = 0; indexOfPattern < searchPatterns.Count; indexOfPattern++)
                        {
                            try
                            {
                                //Get all filse path of this pattern
                                string[] filesPath = System.IO.Directory.GetFiles(myFolder, (string)searchPatterns[indexOfPattern]);
                                //Add it to AK_SearchRefactor class
                                myAK_SearchRefactor.AddToIndex(indexOfPattern, filesPath);

                                if (isDeleteFiles)
                                    DeleteFile(filesPath);
                                else
                                    if (onIncrease != null)
                                        onIncrease(myFolder, filesPath.Length);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }

                    //Go Recurse to this folder
                    RecurseDirectory(myFolder);
                }
            }
            catch
            {
            }
        }//End RecurseDirectory

        ///<summary>Stops the underlying thread for iteration</summary>
        public void StopSearch()
        {
            // Join waits until the aborted thread has exited. Exceptions from either call are
            // swallowed.
            if (IsSearching == false) return;

            if (searchThread.IsAlive)
            {
                //Murder the thread
                try
                {
                    searchThread.Abort();
                    searchThread.Join();
                }
                catch { }                
                IsSearching = false;
            }
        }//End StopSearch

        ///<summary>Pauses the underlying thread for iteration</summary>
        public void SuspendSearch()
        {
            if (IsSearching == false) return;

            if (searchThread.IsAlive)
            {
                //Suspend the thread
                try
                {
                    searchThread.Suspend();
                }
                catch { }
            }
        }//End SuspendSearch

        ///<summary>Resumes the underlying thread for iteration</summary>
        public void ResumeSearch()
        {
            if (IsSearching == false) return;

            if (searchThread.IsAlive)
            {
                //Resume the thread
                try
                {
                    searchThread.Resume();
                }
                catch { }
            }
        }//End ResumeSearch
        
        /// <summary>
        /// Open the avoiding files for reading to Balocked 
        /// and not delete by any processes
        /// </summary>
        /// <param name="filesCanNotDeleteing">List of avoiding files to open them for reading</param>
        public void AK_DisableDeletetingFiles(string[] filesCanNotDeleteing)
        {            
            // Any handles already held are closed before the new set is opened, so replacing the
            // list does not leak them.
            if (!AK_Signature.IsSuccessSignature)
                return;

            int lengthOfFiles = filesCanNotDeleteing.Length;

            AK_Release_DisableDeletetingFiles();
            streamReader_FileCanNotDeleteing = new StreamReader[lengthOfFiles];

            for (int i = 0; i < lengthOfFiles; i++)
            {
                try
                {
                    // StreamReader opens the file with read-only sharing, so other processes
                    // cannot delete or write it while it is held. Missing or unopenable files
                    // leave a null slot.
                    if (System.IO.File.Exists(filesCanNotDeleteing[i]))
                        streamReader_FileCanNotDeleteing[i] = new StreamReader(filesCanNotDeleteing[i]);
                }
                catch
                {
                    //Just avoid this item and continue                    
                }
            }
        }

        /// <summary>
        /// Release (Close) all files are open for reading, 
        /// when you want to release it to DELETE.
        /// </summary>
        public void AK_Release_DisableDeletetingFiles()
        {
            if (!AK_Signature.IsSuccessSignature)
                return;

            // The array is not cleared after release, so a later call closes the same readers
            // again.
            if (streamReader_FileCanNotDeleteing == null)
                return;

            int lengthOfFiles = streamReader_FileCanNotDeleteing.Length;

            for (int i = 0; i < lengthOfFiles; i++)
            {

                try
                {
                    if (streamReader_FileCanNotDeleteing[i] != null)
                        streamReader_FileCanNotDeleteing[i].Close();
                }
                catch
                {
                    //Just avoid & Continue
                }
            }
        }//End AK_Release_DisableDeletetingFiles
    }// End of AdvancedDirectory Class
}// End of Class library
