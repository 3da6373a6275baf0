/*
 * Converts compiled QB scripts between their byte form and an editable text form. In the text form
 * each line-break opcode starts a new line and tokens are separated by single spaces. readFile
 * first calls readScriptKeys, which walks the whole file to count line breaks into lines and,
 * unless the useQBTable option is set, reloads KeyTable from the file's checksum/string entries. A
 * second walk then turns each opcode into a token through addCode, and doLineBreak moves each
 * finished line into script. writeFile goes the other way: it turns each token into bytes in
 * byte_buffer, adds one line-break opcode per text line, then the key table if outputQBTable is
 * set and a closing zero byte, and flushWriteBuffer writes the buffer over file_name. Both
 * directions read the static settings in Options, so the game mode must match the file for operand
 * sizes to line up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace THPS_Script_Tools
{
    /// <summary>
    /// Reads and writes compiled QB script files, which may store a table of checksums
    /// with their strings after the script.
    /// </summary>
    public class QB_File : Script_File
    {
        /// <summary>
        /// Holds the tokens decoded since the last line break, each followed by a space;
        /// doLineBreak adds it to script and empties it, and tokens left here when decoding stops
        /// are not added to script.
        /// </summary>
        protected string line_buffer;
        /// <summary>
        /// Maps each mnemonic in Constants.LANG to its opcode byte, built by parseLanguage for
        /// every instance.
        /// </summary>
        protected Dictionary<string, byte> language = new Dictionary<string, byte>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public QB_File()
            : base()
        {
            parseLanguage();
        }

        /// <summary>
        /// Constructs the QB file, using the specified path.
        /// </summary>
        /// <param name="filename">The path to the script file.</param>
        public QB_File(string filename)
        {
            file_name = filename;
            parseLanguage();
        }

        /// <summary>
        /// Constructs the QB file, using the specified path.
        /// </summary>
        /// <param name="filename">The path to the script file.</param>
        public QB_File(string filename, BackgroundWorker bw)
        {
            file_name = filename;
            // Without this the inherited default BackgroundWorker is kept, and its
            // WorkerReportsProgress is false, so doLineBreak and writeFile skip their progress
            // reports.
            this.bw = bw;
            parseLanguage();
        }

        /// <summary>
        /// Swaps the progress worker after construction, for instances made with a constructor that
        /// takes no worker.
        /// </summary>
        public void worker(BackgroundWorker bw)
        {
            this.bw = bw;
        }

        /// <summary>
        /// Reads instructions from the .qb file.
        /// </summary>
        /// <returns></returns>
        public override List<string> readFile()
        {
            // data is reused for every 4-byte operand and data_half for the 16-bit branch offsets
            // of if, else and break; both are overwritten on each read.
            byte[] data = new byte[4];
            byte[] data_half = new byte[2];
            byte[] data_bytes;
            // Builds multi-part tokens with +=, so it must start empty for each opcode; it is
            // reset after every opcode that reaches the switch.
            string code = "";
            // Zeroed here because readScriptKeys only increments it, and doLineBreak divides by it
            // for progress.
            lines = 0;
            script.Clear();

            // load checksum table
            readScriptKeys();
          
            // Second pass, run after readScriptKeys so the names of 0x16 operands are looked up in
            // the table that pass loaded.
            using (FileStream fs = File.OpenRead(file_name))
            {
                while (fs.Position < fs.Length)
                {
                    int i = fs.ReadByte();

                    // A byte that indexes a real mnemonic in LANG is a one-byte opcode and becomes
                    // that token, so 0x24 gives endscript; LANG ends at index 0x42, so 0x47 to
                    // 0x49 and any LANG_NA slot such as 0x2F fall to the switch.
                    if (i <= Constants.LANG.GetUpperBound(0) && Constants.LANG[i] != Constants.LANG_NA)
                    {
                        addCode(Constants.LANG[i]);
                    }
                    else
                    {
                        switch (i)
                        {
                            // int array count
                            case 0x2F: // rnd
                            case 0x40: // norepeat
                            case 0x41: // permute
                                // The 4-byte count is followed, after any skipped bytes, by count
                                // 32-bit ints; for example 2F 02 00 00 00 05 00 00 00 07 00 00 00
                                // in a mode without the extra bytes decodes to rnd:2;5,7.
                                fs.Read(data, 0, 4);
                                int count = BitConverter.ToInt32(data, 0);

                                if (i == 0x2F)
                                    code = "rnd:" + count.ToString() + ";";
                                else if (i == 0x41)
                                    code = "permute:" + count.ToString() + ";";
                                else
                                    code = "norepeat:" + count.ToString() + ";";

                                // these game modes store two extra bytes per entry, skip over them
                                if (Options.gameMode() == (int)Games.THUG ||
                                    Options.gameMode() == (int)Games.THUG2 ||
                                    Options.gameMode() == (int)Games.THAW)
                                {
                                    // With count 2 this skips 4 bytes before the values; writeFile
                                    // writes 00 01 into these slots whatever they held.
                                    fs.Position += (count * 2);
                                }

                                // A count of 0 leaves the token as rnd:0; with no values.
                                for (int x = 1; x <= count; x++)
                                {
                                    fs.Read(data, 0, 4);
                                    code += Convert.ToString(BitConverter.ToInt32(data, 0));

                                    if (x != count)
                                        code += ",";
                                }

                                // This space plus the one addCode appends leaves an empty token
                                // after the array when writeFile splits the line on spaces, and an
                                // empty token writes nothing.
                                code += " ";


                                addCode(code);
                                break;

                            // jump
                            case 0x2E:
                                // jump takes a signed 32-bit operand; code is still empty from the
                                // reset after the previous opcode, so += produces just jump:N.
                                fs.Read(data, 0, 4);
                                int jump = BitConverter.ToInt32(data, 0);
                                code += ("jump:" + jump.ToString());
                                addCode(code);
                                break;

                            // if
                            case 0x47:
                                // The 16-bit offset is shown as a signed number, so 47 0A 00
                                // becomes if:10; writeFile parses it back with Convert.ToInt16, so
                                // it must stay within -32768 to 32767.
                                fs.Read(data_half, 0, 2);
                                short jump_branch = BitConverter.ToInt16(data_half, 0);
                                addCode("if:" + jump_branch);
                                break;

                            // else
                            case 0x48:
                                fs.Read(data_half, 0, 2);
                                jump_branch = BitConverter.ToInt16(data_half, 0);
                                addCode("else:" + jump_branch);
                                break;

                            // break
                            case 0x49:
                                fs.Read(data_half, 0, 2);
                                jump_branch = BitConverter.ToInt16(data_half, 0);
                                addCode("break:" + jump_branch);
                                break;

                            // special case for endscript, which is always the
                            // last instruction before the script keys
                            case 0x00:
                            // checksum/string pair, the script keys begin here
                            case 0x2B:
                                // Moving to the end stops decoding, so no bytes after the first
                                // 0x00 or 0x2B are shown and the key entries are left to
                                // readScriptKeys; tokens still in line_buffer here are not added
                                // to script.
                                fs.Position = fs.Length;
                                break;

                            // line break
                            case 0x01:
                                doLineBreak();
                                break;

                            // line break followed by a line number
                            case 0x02:
                                // The 4-byte line number is skipped and not shown; writeFile
                                // rebuilds it from the line position when the game mode is THPS3.
                                fs.Position += 4;
                                doLineBreak();
                                break;

                            // name
                            case 0x16:
                                fs.Read(data, 0, 4);
                                uint checksum = BitConverter.ToUInt32(data, 0);
                                // KeyTable supplies the name when it knows the checksum; otherwise
                                // the operand is shown as # plus its four bytes in file order, so
                                // bytes 78 56 34 12 give #78563412, which writeFile turns back
                                // into the same four bytes.
                                code = KeyTable.getScriptName(checksum);

                                if (code != String.Empty)
                                    addCode(code);
                                else
                                    addCode("#" + data[0].ToString("X2") + data[1].ToString("X2") + data[2].ToString("X2") + data[3].ToString("X2"));
                                break;

                            // int
                            case 0x17:
                                fs.Read(data, 0, 4);
                                int num = BitConverter.ToInt32(data, 0);
                                addCode("int:" + num);
                                break;

                            // float
                            case 0x1A:
                                fs.Read(data, 0, 4);
                                // The single is widened to double before formatting, which can
                                // print more digits than the stored value holds; Convert.ToSingle
                                // in writeFile rounds such text back to a single.
                                double f = BitConverter.ToSingle(data, 0);
                                addCode("float:" + f);
                                break;

                            // string and local string
                            case 0x1B:
                            case 0x1C:
                                // The 4-byte length counts the trailing NULL and each byte becomes
                                // one char; for example 1B 04 00 00 00 then a, space, b and 0
                                // becomes "a`b".
                                fs.Read(data, 0, 4);
                                int count2 = BitConverter.ToInt32(data, 0);
                                data_bytes = new byte[count2];
                                fs.Read(data_bytes, 0, count2);

                                foreach (byte b in data_bytes)
                                    code += Convert.ToString(Convert.ToChar(b));

                                // remove trailing NULL
                                code = code.Remove(code.Length - 1, 1);

                                // replace spaces with grave accents for syntax highlighting purposes
                                code = code.Replace(' ', '`');

                                // The quote kind records the opcode, double quotes for 0x1B and
                                // single quotes for 0x1C, and writeFile reads it back to choose
                                // the opcode.
                                if (i == 0x1B)
                                    addCode("\"" + code + "\"");
                                else
                                    addCode("'" + code + "'");
                                break;

                            // vector
                            case 0x1E:
                                // A vector is three 4-byte floats read in one block and shown as
                                // vector:x,y,z; a pair at 0x1F is the same with two floats.
                                data_bytes = new byte[12];
                                fs.Read(data_bytes, 0, 12);
                                f = BitConverter.ToSingle(data_bytes, 0);
                                code = ("vector:" + f);
                                f = BitConverter.ToSingle(data_bytes, 4);
                                code += ("," + f);
                                f = BitConverter.ToSingle(data_bytes, 8);
                                code += ("," + f);
                                addCode(code);
                                break;

                            // pair
                            case 0x1F:
                                data_bytes = new byte[8];
                                fs.Read(data_bytes, 0, 8);
                                f = BitConverter.ToSingle(data_bytes, 0);
                                code = "pair:" + f;
                                f = BitConverter.ToSingle(data_bytes, 4);
                                code += "," + f;
                                addCode(code);
                                break;

                            default:
                                // Decoding continues with the next byte, so the operand bytes of
                                // an unknown opcode are read as opcodes too; fs.Position is
                                // already past the opcode here, so the offset shown is one beyond
                                // it.
                                EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unknown instruction [" + i.ToString("X2") + "] at offset 0x" + fs.Position.ToString("X2"));
                                break;
                        }

                        code = "";
                    }
                }
            }

            // The list returned is the script field itself, so the next readFile call clears the
            // list the caller holds.
            return script;
        }

        /// <summary>
        /// Compiles text lines into byte_buffer and writes them over file_name, returning false
        /// only when no game is set; malformed operands throw from the Convert calls, and then
        /// nothing is written because the file is only written at the end.
        /// </summary>
        public override bool writeFile(string[] lines)
        {
            // game modes All and NA don't name a game
            if (Options.gameMode() == (int)Games.All || Options.gameMode() == (int)Games.NA)
            {
                EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unable to compile: the game mode is not explicitly set");
                return false;
            }

            // A compile that threw leaves its bytes unflushed; they are not this file's.
            byte_buffer.Clear();
            byte[] data = new byte[4];
            int index;
            // line_count and line_current drive the progress percentage and, in THPS3 mode, the
            // line numbers.
            int line_count = lines.Length;
            int line_current = 0;

            // misc. variables
            string[] vector = new string[3];
            string[] pair = new string[2];
            string str;
            uint checksum;

            foreach (string l in lines)
            {
                // Tabs are removed so indentation never becomes part of a token; a tab, then if:4
                // and a space, splits into if:4 and an empty token.
                string stripped = stripLine(l);

                // the only delimiter used in the QB language is the space character
                foreach (string i in stripped.Split(' '))
                {
                    // skip everything following a comment on the line
                    if (i.StartsWith("//"))
                        break;

                    // single-byte instructions
                    index = Array.IndexOf<string>(Constants.LANG, i);

                    // Mnemonics in LANG win over every prefix test below, so endscript writes 0x24
                    // and switch: writes 0x3C; a token spelled exactly like LANG_NA matches index
                    // 0 and writes byte 0x00.
                    if (index != -1)
                    {
                        writeToBuffer((byte)index);
                    }
                    else if (i.StartsWith("vector:"))
                    {
                        writeToBuffer((byte)0x1E);
                        // Each component goes through Convert.ToSingle; fewer than three comma
                        // parts throw IndexOutOfRangeException and bad numbers throw
                        // FormatException, which is why byte_buffer is cleared at the start.
                        vector = i.Substring(7).Split(',');
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(vector[0])));
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(vector[1])));
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(vector[2])));
                    }
                    else if (i.StartsWith("pair:"))
                    {
                        writeToBuffer((byte)0x1F);
                        pair = i.Substring(5).Split(',');
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(pair[0])));
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(pair[1])));
                    }
                    else if (i.StartsWith("float:"))
                    {
                        writeToBuffer((byte)0x1A);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToSingle(i.Substring(6))));
                    }
                    else if (i.StartsWith("int:"))
                    {
                        writeToBuffer((byte)0x17);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToInt32(i.Substring(4))));
                    }
                    else if (i.StartsWith("jump:"))
                    {
                        writeToBuffer((byte)0x2E);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToInt32(i.Substring(5))));
                    }
                    else if (i.StartsWith("rnd:") || i.StartsWith("norepeat:") || i.StartsWith("permute:"))
                    {
                        int array_length = 0;

                        if (i.StartsWith("rnd:"))
                        {
                            writeToBuffer((byte)0x2F);
                            // The count sits between the colon and the semicolon: for rnd:2;5,7
                            // IndexOf(';') is 5, so Substring(4, 1) gives 2, and the values 5 and
                            // 7 follow the semicolon.
                            array_length = Convert.ToInt32(i.Substring(4, i.IndexOf(';') - 4));
                        }
                        else if (i.StartsWith("norepeat:"))
                        {
                            writeToBuffer((byte)0x40);
                            array_length = Convert.ToInt32(i.Substring(9, i.IndexOf(';') - 9));
                        }
                        else if (i.StartsWith("permute:"))
                        {
                            writeToBuffer((byte)0x41);
                            array_length = Convert.ToInt32(i.Substring(8, i.IndexOf(';') - 8));
                        }

                        // The count written is the one in the token, not the number of values
                        // after the semicolon, so the two must agree for the file to read back.
                        writeToBuffer(BitConverter.GetBytes(array_length));

                        // these game modes need two extra bytes per entry
                        if (Options.gameMode() == (int)Games.THUG || Options.gameMode() == (int)Games.THUG2 || Options.gameMode() == (int)Games.THAW)
                        {
                            for (int z = 0; z < array_length; z++)
                            {
                                // Each entry gets 00 01, so count 2 writes 00 01 00 01 between the
                                // count and the values.
                                writeToBuffer((byte)0x00);
                                writeToBuffer((byte)0x01);
                            }
                        }

                        string int_data = i.Substring(i.IndexOf(';') + 1);
                        string[] ints = int_data.Split(',');

                        foreach (string integer in ints)
                        {
                            writeToBuffer(BitConverter.GetBytes(Convert.ToInt32(integer)));
                        }
                    }
                    else if (i.StartsWith("if:"))
                    {
                        writeToBuffer((byte)0x47);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToInt16(i.Substring(3))));
                    }
                    else if (i.StartsWith("else:"))
                    {
                        writeToBuffer((byte)0x48);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToInt16(i.Substring(5))));
                    }
                    else if (i.StartsWith("break:"))
                    {
                        writeToBuffer((byte)0x49);
                        writeToBuffer(BitConverter.GetBytes(Convert.ToInt16(i.Substring(6))));
                    }
                    else if (i.StartsWith("#"))
                    {
                        writeToBuffer((byte)0x16);
                        // Base-16 parsing accepts up to eight digits, and on a little-endian host
                        // GetBytes reverses their order, so Array.Reverse restores file order:
                        // #78563412 gives 12 34 56 78, and the reverse writes 78 56 34 12, as
                        // readFile showed it.
                        data = BitConverter.GetBytes(Convert.ToInt32(i.Substring(1), 16));
                        Array.Reverse(data);
                        writeToBuffer(data);
                    }
                    else if (i.StartsWith("'") || i.StartsWith("\""))
                    {
                        if (i.StartsWith("'"))
                            writeToBuffer((byte)0x1C);
                        else
                            writeToBuffer((byte)0x1B);

                        // i.Length - 1 counts the content plus the trailing NULL because the two
                        // quotes are dropped: "a`b" has length 5, so 4 is written for a, space, b
                        // and the 0.
                        writeToBuffer(BitConverter.GetBytes(i.Length - 1));

                        str = i.Substring(1, i.Length - 2);
                        str = str.Replace('`', ' ');

                        // Each char is cast to byte, which keeps only its low 8 bits.
                        foreach (char c in str)
                            writeToBuffer((byte)c);

                        writeToBuffer((byte)0);
                    }
                    else if (i != String.Empty)
                    {
                        // presumably attempting to write text that does not comply with the Q(B)
                        // grammar, check if it exists in the global checksum table
                        writeToBuffer((byte)0x16);
                        // The name is looked up with grave accents turned back into spaces; a
                        // result of 0 is taken as not found, and the checksum is then computed by
                        // ScriptKey.getScriptKey and stored in KeyTable.
                        checksum = KeyTable.getScriptKey(i.Replace('`', ' '));

                        if (checksum == 0)
                        {
                            checksum = ScriptKey.getScriptKey(i.Replace('`', ' '), false);
                            writeToBuffer(BitConverter.GetBytes(checksum));
                            KeyTable.addScriptKey(checksum, i.Replace('`', ' '));
                        }
                        else
                        {
                            writeToBuffer(BitConverter.GetBytes(checksum));
                        }
                    }
                }

                // one instruction counted
                line_current++;

                // THPS3 places the line number after each line break
                if (Options.gameMode() == (int)Games.THPS3)
                {
                    // Every text line, even an empty or comment-only one, ends with a line break,
                    // so line counts match on reading back; in THPS3 mode the third line ends with
                    // 02 03 00 00 00.
                    writeToBuffer((byte)0x02);
                    writeToBuffer(BitConverter.GetBytes(line_current));
                }

                // other games use vanilla Q(B)
                else
                {
                    writeToBuffer((byte)0x01);
                }

                // report progress
                if (bw.WorkerReportsProgress)
                {
                    int progress = (int)((float)line_current / line_count * 100.0f);
                    bw.ReportProgress(progress);
                }
            }

            // The key table goes after all the code and before the closing zero byte, so readFile
            // stops at its first 0x2B entry while readScriptKeys reads on into it.
            if (Options.outputQBTable())
                writeScriptKeys();

            writeToBuffer((byte)0);
            // The whole file is written in this one call, so nothing reaches disk if an earlier
            // step throws.
            flushWriteBuffer();
            return true;
        }

        /// <summary>
        /// Registers every LANG slot that has a mnemonic under its index; Dictionary.Add throws if
        /// two slots share a mnemonic, and all 67 indexes fit in a byte.
        /// </summary>
        protected virtual void parseLanguage()
        {
            for (int i = 0; i < Constants.LANG.Length; i++)
            {
                if (Constants.LANG[i] != Constants.LANG_NA)
                {
                    language.Add(Constants.LANG[i], (byte)i);
                }
            }
        }

        protected override void flushWriteBuffer()
        {
            // WriteAllBytes creates or overwrites file_name, and clearing afterwards lets the next
            // compile start from an empty buffer.
            File.WriteAllBytes(file_name, byte_buffer.ToArray());
            byte_buffer.Clear();
        }

        protected override void writeScriptKeys()
        {
            // Each entry is written as 0x2B, the 4-byte checksum, one byte per char and a 0, in
            // the ascending checksum order of the SortedDictionary; on a little-endian host key
            // 0x12345678 with text abc becomes 2B 78 56 34 12 61 62 63 00.
            SortedDictionary<uint, string> checksums = KeyTable.getAll();

            foreach (KeyValuePair<uint, string> k in checksums)
            {
                writeToBuffer((byte)0x2B);
                writeToBuffer(BitConverter.GetBytes(k.Key));

                string s = k.Value;

                for (int i = 0; i < s.Length; i++)
                {
                    char c = s[i];
                    writeToBuffer((byte)c);
                }

                writeToBuffer((byte)0);
            }
        }

        protected virtual void addCode(string code)
        {
            // Each token gets a trailing space, so every decoded line ends with one and tokens
            // never need a leading separator.
            line_buffer += (code + " ");
        }

        public virtual void doLineBreak()
        {
            // script grows by one entry for each 0x01 or 0x02 opcode, and the stored text keeps
            // the trailing space from addCode.
            script.Add(line_buffer);
            line_buffer = "";

            if (bw.WorkerReportsProgress)
            {
                // Divides by the line count found by readScriptKeys.
                int progress = (int)((float)script.Count / lines * 100.0f);
                // For example the 30th line of 120 reports 25.
                bw.ReportProgress(progress);
            }
        }

        protected override void readScriptKeys()
        {
            // Replaces the table with this file's own keys, so names decode from the file being
            // read, unless the 'Use Table of Keys' option is set. The lines are counted either way.
            if (!Options.useQBTable())
                KeyTable.clear();

            // static blocks of memory, used for reading data from the file
            byte[] data = new byte[4];
            // This pass only moves fs.Position past each opcode's operands; its sizes must match
            // readFile's, or later bytes are read as opcodes and the line count drifts.
            int type;
            int count;
            uint checksum = 0;
            string s = "";

            using (FileStream fs = File.OpenRead(file_name))
            {
                while (fs.Position < fs.Length)
                {
                    // Unlike readFile, this pass does not stop at 0x00 or at the first key entry,
                    // so it reads through the code into the key table.
                    type = fs.ReadByte();

                    // single-byte instructions carry no data
                    if (type <= Constants.LANG.GetUpperBound(0) && Constants.LANG[type] != Constants.LANG_NA)
                        continue;

                    // first handle instructions that contribute to the line count,
                    // then the variable length instructions

                    // skip endscript instructions
                    if (type == 0)
                        continue;

                    // line break
                    if (type == 0x01)
                    {
                        // Each 0x01 adds one, matching one doLineBreak call in readFile.
                        ++lines;
                        continue;
                    }

                    // line break followed by a line number
                    if (type == 0x02)
                    {
                        // The 4-byte line number after 0x02 is skipped, and the break still counts
                        // as one line.
                        fs.Position += 4;
                        ++lines;
                        continue;
                    }

                    // string and local string
                    if (type == 0x1B || type == 0x1C)
                    {
                        // The length includes the trailing NULL, so skipping count bytes lands on
                        // the next opcode.
                        fs.Read(data, 0, 4);
                        count = BitConverter.ToInt32(data, 0);
                        fs.Position += count;
                        continue;
                    }

                    // name, int, float
                    if (type == 0x16 || type == 0x17 || type == 0x1A)
                    {
                        fs.Position += 4;
                        continue;
                    }

                    // vector
                    if (type == 0x1E)
                    {
                        fs.Position += 12;
                        continue;
                    }

                    // pair
                    if (type == 0x1F)
                    {
                        fs.Position += 8;
                        continue;
                    }

                    // checksum/string pair
                    if (type == 0x2B)
                    {
                        // A key entry is the 4-byte checksum followed by chars up to a 0 byte; the
                        // do loop takes the first byte before testing it.
                        fs.Read(data, 0, 4);
                        checksum = BitConverter.ToUInt32(data, 0);
                        type = fs.ReadByte();

                        // keep reading until we find a NULL terminator
                        do
                        {
                            s += Convert.ToString(Convert.ToChar(type));
                            type = fs.ReadByte();
                        } while (type != 0);

                        // With useQBTable set the entry is read past but not stored, so KeyTable
                        // keeps what it already held; s and checksum are reset so entries do not
                        // run together.
                        if (!Options.useQBTable())
                            KeyTable.addScriptKey(checksum, s);
                        checksum = 0;
                        s = "";
                        continue;
                    }

                    // 32-bit data types
                    if (type == 0x2f || type == 0x40 || type == 0x41)
                    {
                        fs.Read(data, 0, 4);
                        count = BitConverter.ToInt32(data, 0);

                        // skip over the two extra bytes per entry
                        if (Options.gameMode() == (int)Games.THUG ||
                            Options.gameMode() == (int)Games.THUG2 ||
                            Options.gameMode() == (int)Games.THAW)
                        {
                            // With count 3 in these modes this skips 6 bytes here and 12 below, 18
                            // in all.
                            fs.Position += (count * 2);
                        }

                        fs.Position += (count * 4);
                        continue;
                    }

                    // if, else, break
                    if (type == 0x47 || type == 0x48 || type == 0x49)
                    {
                        // if, else and break carry 2-byte offsets, while jump carries 4.
                        fs.Position += 2;
                        continue;
                    }

                    // jump
                    if (type == 0x2E)
                    {
                        fs.Position += 4;
                        continue;
                    }
                    else
                    {
                        // Unknown bytes are logged and passed one at a time, as in readFile.
                        EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unknown instruction 0x" + type.ToString("X2") + " at offset " + fs.Position.ToString("X2"));
                    }
                }
            }
        }

        /// <summary>
        /// Returns 2 when the four bytes after the first byte equal NodeArrayFields.Key and 1
        /// otherwise; a file shorter than five bytes leaves the unread bytes of id as zero.
        /// </summary>
        public int detectQBType()
        {
            using (FileStream fs = File.OpenRead(file_name))
            {
                byte[] id = new byte[4];

                // skip endscript datum
                fs.ReadByte();

                // first four bytes of a QBKey or QBKeyHeader file
                fs.Read(id, 0, 4);
                uint qbkeyid = BitConverter.ToUInt32(id, 0);

                // header mark
                if (qbkeyid == (uint)NodeArrayFields.Key)
                    return 2;

                return 1;
            }
        }
    }

    //==========================================================
    // Constant definitions
    //==========================================================
    public static class Constants
    {
        // application
        public const int DEFAULT_TAB_SIZE = 4;

        // IO
        public const string LANG_NA = "NULL";
        /// <summary>
        /// These equal the LANG indexes of [ and ].
        /// </summary>
        public const int NODE_BEGIN = 3;
        public const int NODE_END = 4;

        // common file tags
        public const string TS_LIST_PREFIX = "TriggerScripts";
        public const ulong TS_LIST_KEY = 3299078976;

        // qb tags
        public const string Q_SCRIPTKEYS_TAG = "***SCRIPTKEYS***";
        public const string Q_GAMEMODE_TAG = "***GAME***";

        // console message types
        public const int MESSAGE_TYPE_DEBUG = 1;
        /// <summary>
        /// readFile, writeFile and readScriptKeys all log with MESSAGE_TYPE_ERROR.
        /// </summary>
        public const int MESSAGE_TYPE_INFO = 2;
        public const int MESSAGE_TYPE_WARNING = 3;
        public const int MESSAGE_TYPE_ERROR = 4;

        // language
        public static string[] LANG = new string[]
        {
            /* 00-0F */ LANG_NA, LANG_NA, LANG_NA, "[", "]", "{", "}", "=", ".", ",", "-", "+", "/", "*", "(", ")",
            /* 10-1f */ LANG_NA, "==", "<", "<=", ">", ">=", LANG_NA, LANG_NA, LANG_NA, LANG_NA, LANG_NA, LANG_NA, LANG_NA, "array(?):", LANG_NA, LANG_NA,
            /* 20-2f */ "loop", "endloop", "exitloop", "script", "endscript", "if", "else", "elseif", "endif", "return", LANG_NA, LANG_NA, "<args>", "->", LANG_NA, LANG_NA,
            /* 30-42 */ "range:", LANG_NA, "OR", "AND", "XOR", LANG_NA, LANG_NA, LANG_NA, LANG_NA, "!", LANG_NA, LANG_NA, "switch:", "endswitch", "case:", "default:" , LANG_NA, LANG_NA, ":"
        };

        /// <summary>
        /// Pairs with LANG_INDENT_CLOSE by position, so [ matches ] and loop matches endloop; both
        /// arrays must keep the same order and length.
        /// </summary>
        public static string[] LANG_INDENT_OPEN = new string[]
        {
            "[", "{", "loop", "script", "if", "switch"
        };

        public static string[] LANG_INDENT_CLOSE = new string[]
        {
            "]", "}", "endloop", "endscript", "endif", "endswitch"
        };
    }

    //==========================================================
    // Options class
    //==========================================================
    public static class Options
    {
        /// <summary>
        /// Set to override the default game mode (necessary to compile scripts).
        /// </summary>
        /// <param name="value"></param>
        public static void gameMode(int value)
        {
            // Stored in a static field shared by every QB_File, so changing it during a read or
            // compile changes operand sizes for the rest of that pass.
            game_mode = value;
        }


        /// <summary>
        /// Returns the currently set game mode.
        /// </summary>
        /// <returns></returns>
        public static int gameMode()
        {
            return game_mode;
        }


        /// <summary>
        /// Use the specified number of spaces for tabs.
        /// </summary>
        /// <param name="value"></param>
        public static void tabSize(int value)
        {
            tab_size = value;
        }


        /// <summary>
        /// Returns the number of spaces for each tab.
        /// </summary>
        /// <returns></returns>
        public static int tabSize()
        {
            return tab_size;
        }


        /// <summary>
        /// When reading Q(B), use the global 'Table of Keys' instead of the script's own
        /// table.
        /// </summary>
        /// <param name="value"></param>
        public static void useQBTable(bool value)
        {
            // Read by readScriptKeys: when true, KeyTable is neither cleared nor filled from the
            // file.
            use_qb_table = value;
        }


        /// <summary>
        /// Returns true if the option to use the global 'Table of Keys' is set.
        /// </summary>
        /// <returns></returns>
        public static bool useQBTable()
        {
            return use_qb_table;
        }

        /// <summary>
        /// When compiling Q(B), output the 'Table of Keys' at the end of the script.
        /// Used only by the compiler (ignored by reader).
        /// </summary>
        /// <param name="value"></param>
        public static void outputQBTable(bool value)
        {
            output_qb_table = value;
        }

        /// <summary>
        /// Returns true if the option to output the 'Table of Keys' is set.
        /// </summary>
        /// <returns></returns>
        public static bool outputQBTable()
        {
            return output_qb_table;
        }


        // options
        static int game_mode = 0;
        /// <summary>
        /// Defaults are game mode 0, four spaces per tab, the file's own key table when reading,
        /// and table output when compiling.
        /// </summary>
        static int tab_size = Constants.DEFAULT_TAB_SIZE;
        static bool use_qb_table = false;
        static bool output_qb_table = true;
    }
}
