/*
 * Reads a level or model QB file as a byte stream, turning each node-start marker into a Node
 * added to this object's NodeArray. Parse failures are logged per node and scanning continues.
 */
using System.Collections.Generic;
using System.IO;

namespace THPS_Script_Tools
{
    public class QB_File_Level : QB_File
    {
        /// <summary>
        /// Not reset by readFile, so reading the file again appends a second set of nodes.
        /// </summary>
        NodeArray Nodes = new NodeArray();

        public QB_File_Level(string filename) : base(filename)
        {
            
        }

        public override bool writeFile(string[] lines)
        {
            return true;
        }

        /// <summary>
        /// Scans for NODE_BEGIN bytes and reads a node at each one; the returned list is always
        /// empty.
        /// </summary>
        public override List<string> readFile()
        {
            // Counts every marker found, including nodes that failed, so an error names the node
            // by its position in the file.
            int num_nodes = 0;
            using (FileStream stream = File.OpenRead(this.file_name))
            {
                if( !isValidNodeArray(stream) )
                {
                    EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "File was not detected as a valid level/model QB, unable to decompile");
                    return new List<string>();
                }

                // Bytes other than NODE_BEGIN are skipped one at a time until the end of the stream.
                while( stream.Position < stream.Length )
                {
                    int test_byte = stream.ReadByte();
                    if(test_byte == Constants.NODE_BEGIN)
                    {
                        // Only FileLoadException is caught; any other exception leaves the loop,
                        // and the using block closes the stream.
                        try
                        {
                            this.Nodes.addNode( readNode(stream) );
                        }
                        catch(FileLoadException)
                        {
                            EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unable to parse node [" + num_nodes + "]");
                        }
                        num_nodes++;
                    }
                    
                }

            }
            return new List<string>();
        }

        private Node readNode(FileStream stream)
        {
            return new Node();
        }

        private bool isValidNodeArray(FileStream stream)
        {
            return true;
        }
    }
}
