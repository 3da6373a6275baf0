/*
 * Checks getScriptKey against key constants the code holds, and checks that KeyTable keeps the
 * first entry when a later add repeats its name or its key.
 */
using Xunit;

namespace THPS_Script_Tools.Tests
{
    /// <summary>
    /// The key of a name, and the table that holds names with their keys.
    /// </summary>
    public class KeyTests
    {
        [Fact]
        public void KeyOfANameMatchesTheKeysTheCodeKnows()
        {
            Assert.Equal(Constants.TS_LIST_KEY, ScriptKey.getScriptKey(Constants.TS_LIST_PREFIX, true));
            Assert.Equal((uint)NodeArrayFields.Name, ScriptKey.getScriptKey("name", true));
            Assert.Equal(3320607428u, ScriptKey.getScriptKey("NodeArray", true));
            // formatKey reverses the four bytes and is its own inverse, so it turns the shown
            // order back into the plain CRC.
            Assert.Equal(ScriptKey.formatKey(ScriptKey.getScriptKey("NodeArray", true)), ScriptKey.getScriptKey("NodeArray", false));
        }

        [Fact]
        public void TableRefusesARepeatedNameOrKeyAndWarns()
        {
            // KeyTable and EditorConsole are static, so both are emptied first so that only the
            // three adds below count.
            KeyTable.clear();
            EditorConsole.clearAll();
            Assert.True(KeyTable.addScriptKey(1, "one"));

            Assert.False(KeyTable.addScriptKey(2, "one"));
            Assert.False(KeyTable.addScriptKey(1, "two"));

            Assert.Equal("one", KeyTable.getScriptName(1));
            Assert.Equal("", KeyTable.getScriptName(2));
            Assert.Equal(0u, KeyTable.getScriptKey("two"));
            Assert.Single(KeyTable.getAll());
            Assert.Equal(4, EditorConsole.getMessages((ushort)Message_Display_Index.MSG_WARNING).Count);
        }
    }
}
