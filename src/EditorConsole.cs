/*
 * Keeps editor console messages in memory, grouped by a numeric type that doubles as an index into
 * the type-name array. All state is static, so every caller shares one message store until it is
 * cleared.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace THPS_Script_Tools
{
    static class EditorConsole
    {
        /// <summary>
        /// Keyed by message type; a type's list is created when its first message arrives.
        /// </summary>
        private static Dictionary<ushort, List<string>> messages = new Dictionary<ushort, List<string>>();
        private static string[] message_types = new string[]
        {
            "null",
            "debug",
            "info",
            "warning",
            "error"
        };

        public static void addConsoleMessage(ushort type, string message)
        {
            // Types greater than the number of type names are dropped silently.
            if (type > message_types.Length)
                return;

            if (!messages.ContainsKey(type))
                messages[type] = new List<string>();

            messages[type].Add(message);
        }

        public static int messageCount()
        {
            int count = 0;

            foreach (KeyValuePair<ushort, List<string>> kp in messages)
            {
                count += kp.Value.Count;
            }

            return count;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy; after clearAll it no longer reflects the
        /// console.
        /// </summary>
        public static Dictionary<ushort, List<string>> getAllMessages()
        {
            return messages;
        }

        public static List<string> getMessages(ushort type)
        {
            if (type > message_types.Length)
                return new List<string>();

            if (!messages.ContainsKey(type))
                return new List<string>();

            return messages[type];
        }

        public static void clearAll()
        {
            messages = new Dictionary<ushort, List<string>>();
        }

        /// <summary>
        /// Replaces the type's list even when none existed, so the key is then present with zero
        /// messages.
        /// </summary>
        public static void clearMessages(ushort type)
        {
            if (type > message_types.Length)
                return;

            messages[type] = new List<string>();
        }

        public static string[] getMessageTypes()
        {
            return message_types;
        }
    }
}
