namespace THPS_Script_Tools
{
    /// <summary>
    /// Makes the numeric key that stands for a script name: a CRC-32 of the name in lower case,
    /// one byte a character, with no final inversion.
    /// </summary>
    static class ScriptKey
    {
        /// <summary>
        /// With format set, the key comes in the byte order it is shown in.
        /// </summary>
        public static uint getScriptKey(string name, bool format)
        {
            uint key = 0xFFFFFFFF;

            foreach (char c in name.ToLowerInvariant())
            {
                key ^= (byte)c;

                for (int bit = 0; bit < 8; bit++)
                    key = ((key & 1) != 0) ? ((key >> 1) ^ 0xEDB88320) : (key >> 1);
            }

            return format ? formatKey(key) : key;
        }

        /// <summary>
        /// Reverses the key's four bytes, giving the order in which the file stores them.
        /// </summary>
        public static uint formatKey(uint key)
        {
            return (key >> 24) | ((key >> 8) & 0xFF00) | ((key << 8) & 0xFF0000) | (key << 24);
        }
    }
}
