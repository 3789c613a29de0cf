/*
 * Runs the Formula_Fix_NameChange program in-process by invoking its entry point with a folder
 * path, capturing what it prints. Each test builds a temporary folder, runs the program, then
 * checks which files were renamed and the printed text.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ConsoleApp4.Tests
{
    public class ProgramTests
    {
        static string Run(string path)
        {
            var output = new StringWriter();
            // The console writer is swapped for the whole process, so the program's output lands
            // in this buffer.
            Console.SetOut(output);
            // Empty input makes any console read end at once instead of waiting.
            Console.SetIn(new StringReader(""));
            Assembly.Load("Formula_Fix_NameChange").EntryPoint.Invoke(null, new object[] { new[] { path } });
            return output.ToString();
        }

        static string NewFolder(params string[] names)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // Each file's content is its own name.
            foreach (string name in names) File.WriteAllText(Path.Combine(dir, name), name);
            return dir;
        }

        [Fact]
        public void RenamesFztrAndFkrnPngsOnly()
        {
            // Only PNGs containing FZTR or fkrn, in any case, lose their prefix; "a_FZTR01.png"
            // becomes "FZTR01.png".
            string dir = NewFolder("a_FZTR01.png", "b_fkrn02.PNG", "c_other.png", "d_FZTR03.txt");
            string output = Run(dir);
            Assert.True(File.Exists(Path.Combine(dir, "FZTR01.png")));
            Assert.True(File.Exists(Path.Combine(dir, "fkrn02.PNG")));
            Assert.True(File.Exists(Path.Combine(dir, "c_other.png")));
            Assert.True(File.Exists(Path.Combine(dir, "d_FZTR03.txt")));
            // Still four files, so files were moved, not copied.
            Assert.Equal(4, Directory.GetFiles(dir).Length);
            Assert.Contains("修改文件数量2", output);
        }

        [Fact]
        public void PathThatIsNotAFolder()
        {
            // A fresh GUID path that does not exist.
            Assert.Contains("不是文件夹", Run(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
        }

        [Fact]
        public void RenameOntoExistingNamePrintsError()
        {
            // The target name already exists, so the rename fails and the source stays.
            string dir = NewFolder("a_FZTR05.png", "FZTR05.png");
            string output = Run(dir);
            Assert.Contains("already exists", output);
            Assert.True(File.Exists(Path.Combine(dir, "a_FZTR05.png")));
        }
    }
}
