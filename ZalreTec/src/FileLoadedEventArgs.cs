/*
 * Event arguments that pass one file path string to handlers.
 */
using System;

namespace ZalreTec
{
	public class FileLoadedEventArgs : EventArgs
	{
        public string FilePath;
		public FileLoadedEventArgs( String pFilePath)
		{
            // The path is stored as given, with no check for null or empty.
            FilePath = pFilePath;
		}
	}
}
