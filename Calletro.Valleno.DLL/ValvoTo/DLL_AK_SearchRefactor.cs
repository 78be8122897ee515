using System.Collections;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.ValvoTo
{
    class AK_SearchRefactor
    {
        //This array list consist of n of arraylist for array of string
        private ArrayList allResaults;
        
        /// <summary>
        /// AK_SearchRefactor constructor
        /// </summary>
        /// <param name="patternLength">length of patterns</param>
        internal AK_SearchRefactor(int patternLength)
        {
            // Builds one inner list per pattern, so AddToIndex accepts indexes 0..patternLength-1.
            allResaults = new ArrayList();

            for(int i = 0; i < patternLength; i++)
                 allResaults.Add(new ArrayList());
        }
        
        /// <summary>
        /// This function added file to index of pattern
        /// </summary>
        /// <param name="indexOfPattern">index of pattern</param>
        /// <param name="someFiles">new files to added in this index of pattern</param>
        internal void AddToIndex(int indexOfPattern, string[] someFiles)
        {
            // Empty batches are skipped, so inner lists hold only non-empty string arrays.
            if (someFiles.Length == 0)
                return;
                        
            ((ArrayList)allResaults[indexOfPattern]).Add(someFiles);
        }

        //Return results from this class to AdvancedDirectory class
        internal ArrayList ArrayListOfArrayList
        {
            // Returns the field itself, so changes by callers show up in this instance.
            get
            {                
                return allResaults;
            }
        }
    }//End AK_SearchRefactor
}//End ValvoTo
