/*
 * Walks search results held as one list per pattern, each containing string arrays of file paths,
 * and lets a caller step forward and backward through every path as one circular sequence. The
 * constructor stores the raw data and counts the files per pattern. One of the two initializers
 * must run before browsing: it resets the cursor and builds trimmed lists without empty patterns.
 * GetNextFile and GetPreviousFile then move a three-level cursor, GetCurrentIndex flattens it to a
 * position, and Length gives the total.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.ValvoTo
{
    [Serializable]
    public class AK_ArrayListOfArrayList
    {
        //ArrayList patterns may be nulled when it extract all patterns has no results
        //it's change after ArrayListConsistArrayListConsistStringArray_Trim function
        private ArrayList patterns;

        //Hint: ArrayListConsistArrayListConsistStringArray Max Lenhgth is equal to max patterns in Advancedirectory searchPatterns
        //But may be less than or equel to it
        //it's change after ArrayListConsistArrayListConsistStringArray_Trim function
        private ArrayList arrayListConsistArrayListConsistStringArray;

        /// <summary>
        /// These three indexes form the cursor: a pattern in the trimmed list, a string array
        /// within that pattern, and a path within that array.
        /// </summary>
        private int indexOfPattern;
        private int indexOfStringArray;
        private int indexOfFilePath;
        /// <summary>
        /// When false, both getters return an empty string.
        /// </summary>
        private bool isFoundFiles;
        private ArrayList myTempPatterns;
        private ArrayList myTempArrayListStorage;
        /// <summary>
        /// Lets the first GetNextFile return the file under the cursor without advancing.
        /// </summary>
        private bool isFristTime;
        /// <summary>
        /// Holds per-pattern counts for the original, untrimmed patterns; they are set once in the
        /// constructor.
        /// </summary>
        private int[] filesInPatterns;
        /// <summary>
        /// Holds the total from the latest trim and stays 0 until an initializer runs.
        /// </summary>
        private int length = 0;
        private int currentIndex = 0;
        
        public AK_ArrayListOfArrayList(ArrayList patterns, ArrayList arrayListConsistArrayListConsistStringArray)
        {
            this.myTempPatterns = patterns;
            this.myTempArrayListStorage = arrayListConsistArrayListConsistStringArray;
            ArrayListStorageAnalysis();
        }
        
        /// <summary>
        /// Resets the cursor to the first file and trims the full pattern list.
        /// </summary>
        public void AK_InitializeForNextAndpreviousFile()
        {
            indexOfPattern = 0;
            indexOfStringArray = 0;
            indexOfFilePath = 0;
            isFoundFiles = true;
            isFristTime = true;

            //rearrangement Patterns && ArrayListConsistArrayListConsistStringArray
            ArrayListConsistArrayListConsistStringArray_Trim(myTempPatterns, myTempArrayListStorage);
        }

        /// <summary>
        /// This overload function to initializing Previos && Next results
        /// i mean on this function you can select spesific patterns you wish 
        /// to check only them. 
        /// </summary>
        /// <param name="specificPatterns"> Each index of specificPatterns is corrspond to patterns has that index</param>
        public void AK_InitializeForNextAndpreviousFile(bool[] specificPatterns)
        {
            indexOfPattern = 0;
            indexOfStringArray = 0;
            indexOfFilePath = 0;
            isFoundFiles = true;
            isFristTime = true;

            ArrayList originalArrayListStorage = new ArrayList();
            ArrayList originalPatterns = new ArrayList();

            // specificPatterns must have at least one entry per original pattern; the selected
            // patterns keep their order but are renumbered, so indexes no longer match the
            // originals.
            for (int i = 0; i < myTempPatterns.Count; i++)
            {
                if (specificPatterns[i])
                {
                    ArrayList tempArrayList = (ArrayList)myTempArrayListStorage[i];
                    originalArrayListStorage.Add(tempArrayList);
                    originalPatterns.Add(myTempPatterns[i].ToString());
                }
            }

            //rearrangement Patterns && ArrayListConsistArrayListConsistStringArray
            ArrayListConsistArrayListConsistStringArray_Trim(originalPatterns, originalArrayListStorage);            
        }

        /// <summary>
        /// For example, array counts [[3,2],[],[4]] keep patterns 0 and 2, giving two trimmed
        /// entries and a length of 9.
        /// </summary>
        private void ArrayListConsistArrayListConsistStringArray_Trim(ArrayList originalPatterns, ArrayList originalArrayListStorage)
        {
            //this statement to count of files by this extension
            int lengthOfAllFilesInThisFolder = 0;

            ArrayList trimed_ArrayListConsistArrayListConsistStringArray = new ArrayList();
            ArrayList trimed_patterns = new ArrayList();
            
            for (int i = 0; i < originalArrayListStorage.Count; i++)
            {
                ArrayList tempArrayList = (ArrayList)originalArrayListStorage[i];

                if (tempArrayList.Count != 0)
                {

                    trimed_ArrayListConsistArrayListConsistStringArray.Add(tempArrayList);
                    trimed_patterns.Add(originalPatterns[i].ToString());

                    //this statement to count of files by this extension
                    //Just to display on the ListView.
                    for (int j = 0; j < tempArrayList.Count; j++)
                    {
                        lengthOfAllFilesInThisFolder += ((string[])tempArrayList[j]).Length;
                    }
                }
            }            

            // If nothing is left, the old trimmed lists stay in place unused, and isFoundFiles
            // blocks every lookup.
            if (trimed_ArrayListConsistArrayListConsistStringArray.Count == 0)
            {
                isFoundFiles = false;
                length = 0;
            }
            else
            {
                arrayListConsistArrayListConsistStringArray = trimed_ArrayListConsistArrayListConsistStringArray;
                patterns = trimed_patterns;
                length = lengthOfAllFilesInThisFolder;
            }
        }

        /// <summary>
        /// Advances the cursor by one path and wraps from the last file back to the first; indexing
        /// assumes every string array holds at least one path.
        /// </summary>
        public string GetNextFile()
        {
            if (isFoundFiles == false)
                return "";

            if (isFristTime == true)
                isFristTime = false;
            else
            {
                ArrayList tempArrayList1 = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

                string[] returnFile1 = (string[])tempArrayList1[indexOfStringArray];

                // With arrays of sizes [3,2] in one pattern, the cursor moves (0,0,0), (0,0,1),
                // (0,0,2), (0,1,0), (0,1,1), then on to the next pattern or back to the start.
                if (indexOfFilePath < (returnFile1.Length - 1))
                    indexOfFilePath++;
                else
                {
                    if (indexOfFilePath == (returnFile1.Length - 1))
                    {
                        indexOfFilePath = 0;

                        if (indexOfStringArray < (tempArrayList1.Count - 1))
                            indexOfStringArray++;
                        else
                        {
                            if (indexOfStringArray == (tempArrayList1.Count - 1))
                            {
                                indexOfStringArray = 0;

                                // On the last pattern, the cursor returns to pattern 0, so the
                                // sequence is circular.
                                if (indexOfPattern < (arrayListConsistArrayListConsistStringArray.Count - 1))
                                    indexOfPattern++;
                                else
                                {
                                    if (indexOfPattern == (arrayListConsistArrayListConsistStringArray.Count - 1))
                                        indexOfPattern = 0;
                                }
                            }
                        }
                    }
                }
            }

            ArrayList tempArrayList = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

            string[] returnFile = (string[])tempArrayList[indexOfStringArray];

            return returnFile[indexOfFilePath];
        }
        
        /// <summary>
        /// Mirrors GetNextFile in reverse, so a first call right after initialization wraps to the
        /// last file.
        /// </summary>
        public string GetPreviousFile()
        {
            if (isFoundFiles == false)
                return "";

            if (isFristTime == true)
                isFristTime = false;

            // Steps back within the array, else to the end of the previous array, else to the end
            // of the previous pattern, else wraps to the very last file.
            if (indexOfFilePath == 0)
                if (indexOfStringArray == 0)
                    if (indexOfPattern == 0)
                    {
                        indexOfPattern = arrayListConsistArrayListConsistStringArray.Count - 1;

                        ArrayList tempArrayList1 = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

                        indexOfStringArray = tempArrayList1.Count - 1;

                        string[] returnFile1 = (string[])tempArrayList1[indexOfStringArray];

                        indexOfFilePath = returnFile1.Length - 1;
                    }
                    else
                    {
                        indexOfPattern--;

                        ArrayList tempArrayList1 = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

                        indexOfStringArray = tempArrayList1.Count - 1;

                        string[] returnFile1 = (string[])tempArrayList1[indexOfStringArray];

                        indexOfFilePath = returnFile1.Length - 1;
                    }
                else
                {
                    indexOfStringArray--;

                    ArrayList tempArrayList = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

                    string[] returnFile1 = (string[])tempArrayList[indexOfStringArray];

                    indexOfFilePath = returnFile1.Length - 1;
                }
            else
                indexOfFilePath--;

            ArrayList tempArrayList2 = (ArrayList)arrayListConsistArrayListConsistStringArray[indexOfPattern];

            string[] returnFile = (string[])tempArrayList2[indexOfStringArray];

            return returnFile[indexOfFilePath];
        }
        
        /// <summary>
        /// Gives the cursor's zero-based position in the flattened order and needs an
        /// initialization that found files; for trimmed counts [[3,2],[4]] with the cursor at
        /// (1,0,2), the result is 5 + 2 = 7.
        /// </summary>
        public int GetCurrentIndex()
        {
            int indexOfCurrentFile = 0;
            for (int i = 0; i <= indexOfPattern; i++)
            {
                if (i != indexOfPattern)
                    indexOfCurrentFile += GetAllFilesOfPattern(i);
                else
                {
                    ArrayList tempArrayList = (ArrayList)arrayListConsistArrayListConsistStringArray[i];
                    for (int j = 0; j <= indexOfStringArray; j++)
                    {
                        string[] filesPath = (string[])tempArrayList[j];

                        if (j != indexOfStringArray)
                            indexOfCurrentFile += filesPath.Length;
                        else
                            indexOfCurrentFile += indexOfFilePath;
                    }
                }
            }
            return indexOfCurrentFile;
        }
        
        private int GetAllFilesOfPattern(int myIndexOfPattern)
        {
            int length = 0;
            ArrayList tempArrayList = (ArrayList)arrayListConsistArrayListConsistStringArray[myIndexOfPattern];

            for (int j = 0; j < tempArrayList.Count; j++)
            {
                string[] filesPath = (string[])tempArrayList[j];
                length += filesPath.Length;
            }

            return length;
        }
        
        /// <summary>
        /// Sums the array lengths for each original pattern; a pattern with no arrays gets 0.
        /// </summary>
        private void ArrayListStorageAnalysis()
        {
            int length = myTempArrayListStorage.Count;
            filesInPatterns = new int[length];
            for (int i = 0; i < length; i++)
            {
                ArrayList tempArrayList = (ArrayList)myTempArrayListStorage[i];

                //If there are no files for this pattern
                //Just return 0
                if (tempArrayList.Count == 0)
                {
                    filesInPatterns[i] = 0;
                    continue;
                }

                //Else count total of files for this pattern
                int totalOfFilesInPattern = 0;

                for (int j = 0; j < tempArrayList.Count; j++)
                {
                    string[] filesPath = (string[])tempArrayList[j];
                    totalOfFilesInPattern += filesPath.Length;
                }              

                filesInPatterns[i] = totalOfFilesInPattern;
            }
        }

        /// <summary>
        /// Indexed by original pattern, unaffected by trimming or by a specific-pattern selection.
        /// </summary>
        public int[] FilesInPatterns
        {
            get
            {
                return filesInPatterns;
            }
        }
        /// <summary>
        /// Counts only the patterns kept by the latest initialization.
        /// </summary>
        public int Length
        {
            get
            {
                return length;
            }
        }
    }//End of class AK_ArrayListOfArrayList
}//End of namespace
