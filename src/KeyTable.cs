/*
 * Keeps a two-way map between script names and numeric script keys, with a dictionary for each
 * direction kept in step. Lookups and insertions that fail log a warning to EditorConsole rather
 * than throwing.
 */
using System.Collections.Generic;

namespace THPS_Script_Tools
{
    static class KeyTable
    {
        /// <summary>
        /// Both maps always hold the same pairs, because addScriptKey inserts into both and clear
        /// resets both.
        /// </summary>
        private static SortedDictionary<string, uint> script_keys = new SortedDictionary<string, uint>();
        private static SortedDictionary<uint, string> script_names = new SortedDictionary<uint, string>();

        public static bool addScriptKey(uint script_key, string script_name)
        {
            // The name is checked before the key, so when both are taken only the name warning is
            // logged and neither map changes.
            if (script_keys.ContainsKey(script_name))
            {
                EditorConsole.addConsoleMessage((ushort)Message_Display_Index.MSG_WARNING, "Script name [" + script_name + "] already exists in key table");
                return false;
            }
            else if (script_names.ContainsKey(script_key))
            {
                EditorConsole.addConsoleMessage((ushort)Message_Display_Index.MSG_WARNING, "Script key [" + script_key.ToString("X2") + "] already exists in key table");
                return false;
            }

            script_keys.Add(script_name, script_key);
            script_names.Add(script_key, script_name);

            return true;
        }

        public static uint getScriptKey(string script_name)
        {
            // A missing name returns 0, which callers cannot tell apart from a name stored with
            // key 0.
            uint k = 0;

            if (script_keys.TryGetValue(script_name, out k))
            {
                return k;
            }
            else
            {
                EditorConsole.addConsoleMessage((ushort)Message_Display_Index.MSG_WARNING, "Script name [" + script_name + "] was not found in key table");
            }

            return 0;
        }

        public static string getScriptName(uint script_key)
        {
            // A missing key returns an empty string after logging a warning.
            string n = "";

            if (script_names.TryGetValue(script_key, out n))
            {
                return n;
            }
            else
            {
                EditorConsole.addConsoleMessage((ushort)Message_Display_Index.MSG_WARNING, "Script key [" + ScriptKey.formatKey(script_key).ToString("X2") + "] was not found in key table");
            }

            return "";
        }

        /// <summary>
        /// Returns the live map, sorted by ascending key; Q_Source writes its key list in this
        /// order.
        /// </summary>
        public static SortedDictionary<uint, string> getAll()
        {
            return script_names;
        }

        public static SortedDictionary<string, uint> getAll_names()
        {
            return script_keys;
        }

        public static void clear()
        {
            script_keys = new SortedDictionary<string, uint>();
            script_names = new SortedDictionary<uint, string>();
        }
    }

   
}
