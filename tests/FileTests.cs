using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace THPS_Script_Tools.Tests
{
    /// <summary>
    /// The file jobs through the classes the main form uses: Q source, compile and decompile.
    /// </summary>
    public class FileTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file at once; xUnit builds a new instance for each
        /// test, so each test has its own path.
        /// </summary>
        private string path = Path.GetTempFileName();
        /// <summary>
        /// Holds the percentages from every worker made by worker(), in the order they were
        /// reported.
        /// </summary>
        private List<int> progress = new List<int>();

        public void Dispose()
        {
            File.Delete(path);
            Options.gameMode(0);
            Options.useQBTable(false);
            Options.outputQBTable(true);
        }

        private static string[] words(IEnumerable<string> lines)
        {
            return lines.Select(l => String.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToArray();
        }

        private BackgroundWorker worker()
        {
            BackgroundWorker bw = new BackgroundWorker();
            // ReportProgress throws unless WorkerReportsProgress is set.
            bw.WorkerReportsProgress = true;
            bw.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            return bw;
        }

        /// <summary>
        /// Compiles the lines for the game, then decompiles the file with a fresh key table, or with
        /// the compile's keys where the global table is used.
        /// </summary>
        private List<string> compileAndDecompile(int game, string[] lines)
        {
            // The game mode is set first, because with 0 the write is refused (see
            // CompilingWithNoGameChosenIsRefused).
            Options.gameMode(game);
            KeyTable.clear();
            EditorConsole.clearAll();
            QB_File qb = new QB_File();
            qb.fileName(path);
            qb.worker(worker());
            Assert.True(qb.writeFile(lines));

            if (!Options.useQBTable())
                KeyTable.clear();
            return new QB_File(path, worker()).readFile();
        }

        [Fact]
        public void QSourceSavedAndReopenedGivesTheSameLinesGameAndKeys()
        {
            string[] lines = { "script Test", "    Print \"hi\"", "endscript" };
            Options.gameMode(8);
            KeyTable.clear();
            // The table holds Test's key when the file is saved. After the reset, the reopen must
            // bring back both that key and game 8, so both have to be stored in the Q source.
            KeyTable.addScriptKey(ScriptKey.getScriptKey("Test", false), "Test");
            new Q_Source(path).writeFile(lines);

            Options.gameMode(0);
            KeyTable.clear();
            List<string> reopened = new Q_Source(path).readFile();

            Assert.Equal(lines, reopened);
            Assert.Equal(8, Options.gameMode());
            Assert.Equal("Test", KeyTable.getScriptName(ScriptKey.getScriptKey("Test", false)));
        }

        [Theory]
        [InlineData(8)]  // THUG: two extra bytes per rnd entry
        [InlineData(2)]  // THPS3: a line number after each line break
        [InlineData(32)] // from a Q source's game line: pads like THUG
        public void ScriptCompiledAndDecompiledGivesTheSameText(int game)
        {
            // Covers ints, floats, strings, vectors, pairs, rnd, if, jump and a raw checksum; the
            // result is compared through words(), so only spacing may differ.
            string[] lines =
            {
                "script Test",
                "Name = int:-5 Speed = float:1.5",
                "Print \"hello`world\" 'local'",
                "Pos = vector:1,2.5,3 Size = pair:0.5,2",
                "rnd:3;1,2,3",
                "if:12 Name == #0A0B0C0D",
                "jump:7",
                "endscript"
            };

            List<string> script = compileAndDecompile(game, lines);

            Assert.Equal(lines, words(script));
            Assert.Empty(EditorConsole.getMessages(Constants.MESSAGE_TYPE_ERROR));
            // Speed's key in the table equals the key computed from its name, so the name was
            // recorded under its correct key.
            Assert.Equal(ScriptKey.getScriptKey("Speed", false), KeyTable.getScriptKey("Speed"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)] // names from the global table, none written to the file
        public void DecompilingAJumpCountsEveryLineAndProgressStaysInRange(bool global_table)
        {
            string[] lines = { "script Test", "jump:7", "Print", "Wait", "endscript" };
            Options.useQBTable(global_table);
            Options.outputQBTable(!global_table);

            List<string> script = compileAndDecompile(4, lines);

            Assert.Equal(lines, words(script));
            Assert.All(progress, p => Assert.InRange(p, 0, 100));
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void CompileAfterOneThatThrewWritesOnlyItsOwnScript()
        {
            Options.gameMode(8);
            QB_File qb = new QB_File(path);
            // The first write throws on int:x and the same object is then reused. The read-back
            // must hold only the second script, so nothing from the failed write may carry over.
            Assert.Throws<FormatException>(() => qb.writeFile(new[] { "script Test int:x" }));

            Assert.True(qb.writeFile(new[] { "script Test" }));

            // Cleared so that the read takes its names from the file alone.
            KeyTable.clear();
            Assert.Equal(new[] { "script Test" }, words(new QB_File(path).readFile()));
        }

        [Fact]
        public void NameWithAGraveAccentIsKeptInTheKeyTableUnderTheKeyTheScriptUses()
        {
            List<string> script = compileAndDecompile(16, new[] { "script my`name" });

            Assert.DoesNotContain("#", script.Single());
            Assert.Equal("my name", KeyTable.getScriptName(ScriptKey.getScriptKey("my name", false)));
        }

        [Fact]
        public void CompilingWithNoGameChosenIsRefused()
        {
            // GetTempFileName already created the file, so it is deleted here; File.Exists at the
            // end then shows that nothing was written.
            File.Delete(path);
            Options.gameMode(0);
            EditorConsole.clearAll();

            Assert.False(new QB_File(path).writeFile(new[] { "script Test" }));

            Assert.False(File.Exists(path));
            Assert.Equal("Unable to compile: the game mode is not explicitly set", EditorConsole.getMessages(Constants.MESSAGE_TYPE_ERROR).Single());
        }

        [Fact]
        public void Int32InstructionReadsItsValue()
        {
            // Writes the four bytes of 5 in the machine's byte order, which is 05 00 00 00 on
            // little-endian hardware.
            File.WriteAllBytes(path, BitConverter.GetBytes(5));

            using (FileStream fs = File.OpenRead(path))
                Assert.Equal("int:5", new Instruction_Int32().read(fs));
        }
    }
}
