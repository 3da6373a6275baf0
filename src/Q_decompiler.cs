using System;
using System.Collections.Generic;
using System.IO;

namespace THPS_Script_Tools
{
    abstract class Instruction_Set
    {
        byte game_mode;
        List<Instruction> language_definition = new List<Instruction>();

        public List<string> readBlock(FileStream fs)
        {
            List<string> lines = new List<string>();

            // Only this one byte is tested; at end of stream ReadByte returns -1, which matches no
            // marker.
            int test_byte = fs.ReadByte();

            foreach(Instruction i in language_definition)
            {
                if(i.check(test_byte))
                {
                    lines.AddRange(i.readBlock(fs));
                }
            }

            return lines;
        }
    }

    public abstract class Instruction
    {
        protected byte marker_start;
        protected byte marker_end;
        protected string code_start;
        protected string code_end;
        protected List<Instruction> allowed_instructions;

        /// <summary>
        /// Blocks go through readBlock and produce several lines; non-blocks go through read and
        /// produce one.
        /// </summary>
        protected bool is_block = true;

        public abstract string read(FileStream fs);

        public bool check(int b)
        {
            if(b == this.marker_start)
                return true;
            return false;
        }

        public bool check(string s)
        {
            if (s == this.code_start)
                return true;
            return false;
        }

        public bool isBlock()
        {
            return this.is_block;
        }

        public List<string> readBlock(FileStream fs)
        {
            // The keywords are emitted even if no allowed instruction matches, so an unmatched
            // byte yields just the start and end keywords.
            int test_byte = fs.ReadByte();
            List<string> lines = new List<string>();

            lines.Add( this.code_start );

            foreach(Instruction i in allowed_instructions)
            {
                if(i.check(test_byte))
                {
                    if (i.isBlock())
                        lines.AddRange(i.readBlock(fs));
                    else
                        lines.Add(i.read(fs));
                }
            }

            lines.Add( this.code_end );

            return lines;
        }
    }

    public class Instruction_Script : Instruction
    {
        public Instruction_Script()
        {
            this.code_start = "script";
            this.code_end = "endscript";
            this.marker_start = 0x23;
            this.marker_end = 0x24;
            // Empty, so readBlock here consumes one byte and returns only "script" and
            // "endscript".
            this.allowed_instructions = new List<Instruction>();
        }

        public override string read(FileStream fs)
        {
            return string.Empty;
        }
    }

    public class Instruction_Int32 : Instruction
    {
        public Instruction_Int32()
        {
            this.code_start = "int:";
            this.marker_start = 0x17;
            this.is_block = false;
        }

        public override string read(FileStream fs)
        {
            byte[] buf = new byte[4];
            fs.Read(buf, 0, 4);
            // BitConverter uses the machine's byte order, so on little-endian hardware the bytes
            // 2A 00 00 00 become "int:42".
            return (this.code_start + BitConverter.ToInt32(buf, 0).ToString());
        }
    }
}
