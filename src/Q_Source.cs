/*
 * Reads and writes Q source text files laid out as script lines, then a game-mode tag with its
 * value on the next line, then a script-keys tag followed by decimal key,name lines to the end of
 * the file. Reading fills the inherited script list and sets Options and KeyTable from the
 * trailing sections. Writing emits the same layout, so a written file reads back into the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace THPS_Script_Tools
{
    public class Q_Source : Script_File
    {
        protected List<string> write_buffer = new List<string>();

        public override List<string> readFile()
        {
            string streamline;
            string[] key_pairs = new string[2];
            int game = 0;

            // Cleared first so that repeated reads do not accumulate lines.
            script.Clear();
            using (StreamReader _reader = new StreamReader(this.file_name))
            {
                while (_reader.Peek() != -1)
                {
                    streamline = _reader.ReadLine();
                    if (streamline == Constants.Q_GAMEMODE_TAG)
                    {
                        if (_reader.Peek() != -1)
                        {
                            // Throws FormatException if the line after the tag is not an integer.
                            game = Convert.ToInt32(_reader.ReadLine());
                            Options.gameMode(game);
                        }
                        else
                        {
                            EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_WARNING, "Game mode was not defined in Q source file");
                        }
                    }
                    else if (streamline == Constants.Q_SCRIPTKEYS_TAG)
                    {
                        // Everything after this tag is treated as key data, so the keys section
                        // must come last; KeyTable is cleared only when the tag is present.
                        KeyTable.clear();
                        while( _reader.Peek() != -1 )
                        {
                            string key = _reader.ReadLine();
                            key_pairs = key.Split(',');
                            // Lines without exactly one comma are skipped, so "305419896,ollie"
                            // adds key 305419896 but a name containing a comma is dropped.
                            if (key_pairs.Length == 2)
                                KeyTable.addScriptKey(Convert.ToUInt32(key_pairs[0]), key_pairs[1]);
                        }
                    }
                    else
                    {
                        script.Add(streamline);
                    }                   
                }
            }
            
            return script;
        }

        public override bool writeFile(string[] lines)
        {
            using (StreamWriter _writer = new StreamWriter(this.file_name))
            {
                foreach (string line in lines)
                {
                    _writer.WriteLine(line);
                }
                _writer.WriteLine(Constants.Q_GAMEMODE_TAG);
                _writer.WriteLine(Options.gameMode());

                _writer.WriteLine(Constants.Q_SCRIPTKEYS_TAG);
                SortedDictionary<uint, string> script_names = KeyTable.getAll();
                foreach (KeyValuePair<uint, string> kp in script_names)
                {
                    // Keys are written in decimal so that readFile's Convert.ToUInt32 parses them
                    // back.
                    _writer.WriteLine(kp.Key.ToString() + "," + kp.Value);
                }
                _writer.Close();
            }
            return true;
        }

        public Q_Source() { }

        public Q_Source(string filename)
        {
            this.file_name = filename;
        }

        protected override void flushWriteBuffer()
        {
            // Overwrites the whole file with the buffered lines, then empties the buffer.
            File.WriteAllLines(this.file_name, write_buffer.ToArray());
            write_buffer.Clear();
        }

        protected override void readScriptKeys()
        {

        }
        protected override void writeScriptKeys()
        {
        }
    }
}
