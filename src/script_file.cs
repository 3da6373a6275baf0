using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace THPS_Script_Tools
{
    /// <summary>
    /// Defines basic elements of a script file that are common to all versions of these games.
    /// </summary>
    public abstract class Script_File
    {
        public abstract List<string> readFile();
        public abstract bool writeFile(string[] lines);

        protected abstract void readScriptKeys();
        protected abstract void writeScriptKeys();

        /// <summary>
        /// Writes the buffered data to the file, using buffered writing for performance reasons.
        /// </summary>
        protected abstract void flushWriteBuffer();


        /// <summary>
        /// Bytes are buffered until flushWriteBuffer, so nothing reaches the file unless a flush
        /// follows.
        /// </summary>
        protected virtual void writeToBuffer(byte[] data)
        {
            foreach (byte b in data)
                byte_buffer.Add(b);
        }


        protected virtual void writeToBuffer(byte data)
        {
            byte_buffer.Add(data);
        }


        /// <summary>
        /// This overload adds to the decoded script lines, not to the byte buffer, unlike the byte
        /// overloads.
        /// </summary>
        protected virtual void writeToBuffer(string data)
        {
            script.Add(data);
        }

        /// <summary>
        /// Returns the path to the file. This value is empty if the file hasn't been
        /// opened from the file system.
        /// </summary>
        public string fileName()
        {
            return file_name;
        }


        /// <summary>
        /// Sets the file_name for this document.
        /// </summary>
        /// <param name="value"></param>
        public void fileName(string value)
        {
            file_name = value;
        }

        
        /// <summary>
        /// Returns the value of the saved flag, which if set means the file has
        /// been recently saved to the tools own internal representation. It doesn't
        /// necessarily mean it's been saved to the filesystem.
        /// </summary>
        /// <returns></returns>
        public bool isSaved()
        {
            return saved;
        }


        /// <summary>
        /// Sets the value of the saved flag, which if set means the file has been
        /// saved. 
        /// </summary>
        /// <param name="value"></param>
        public void isSaved(bool value)
        {
            saved = value;
        }


        /// <summary>
        /// Removes newlines, carriage returns and tabs from a line.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public string stripLine(string line)
        {
            // Spaces are kept because they separate tokens. A tab between tokens is removed, which
            // joins the tokens on each side into one.
            string s = line.Replace("\n", String.Empty);
            s = s.Replace("\r", String.Empty);
            s = s.Replace("\t", String.Empty);
            return s;
        }

        // general variables
        protected string path;
        protected string file_name = String.Empty;
        protected double file_size;
        /// <summary>
        /// Counted by readScriptKeys and never reset in the code shown. It accumulates across reads
        /// on the same object, while readFile resets it before its pass.
        /// </summary>
        protected uint lines;
        /// <summary>
        /// Has a default worker, so progress checks never meet a null, but a default worker does
        /// not report progress.
        /// </summary>
        protected BackgroundWorker bw = new BackgroundWorker();
        protected List<string> script = new List<string>();
        protected byte game;

        // buffered writing
        protected List<byte> byte_buffer = new List<byte>();

        // set after a file has been saved
        protected bool saved;
    }
}
