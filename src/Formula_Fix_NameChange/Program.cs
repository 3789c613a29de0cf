using System;
using System.IO;
using System.Text.RegularExpressions;

namespace ConsoleApp4
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (args.Length>0)
                {
                    Console.WriteLine(args[0]);
                    if (Directory.Exists(args[0]))
                    {
                        DirectoryInfo di = new DirectoryInfo(args[0]);
                        int count = 0;
                        // GetFiles returns a fixed array, so renamed files are not visited again.
                        foreach (FileInfo file in di.GetFiles())
                        {
                            string SourceFileName = file.Name;
                            // Matches names holding FZTR, any case, with PNG somewhere after it.
                            // FZTR is tested first, so a name holding both tags takes this branch.
                            if (Regex.IsMatch(SourceFileName, ".*(FZTR.+.PNG)", RegexOptions.IgnoreCase))
                            {

                                // Keeps the name from the first FZTR onward, e.g.
                                // "scan_FZTR01.png" becomes "FZTR01.png".
                                string NewFileName = SourceFileName.Substring(SourceFileName.IndexOf("FZTR", StringComparison.OrdinalIgnoreCase));
                                string NewFullName = Path.Combine(file.DirectoryName, NewFileName);
                                // If the target name already exists this throws, and the outer
                                // catch ends the run, so later files are not renamed.
                                File.Move(file.FullName, NewFullName);

                                Console.WriteLine("源文件"+SourceFileName+"----修改后文件"+NewFileName);
                                count = count + 1;

                            }
                            else if(Regex.IsMatch(SourceFileName, ".*(FKRN.+.PNG)", RegexOptions.IgnoreCase))
                            {
                                string NewFileName = SourceFileName.Substring(SourceFileName.IndexOf("FKRN", StringComparison.OrdinalIgnoreCase));
                                string NewFullName = Path.Combine(file.DirectoryName, NewFileName);
                                File.Move(file.FullName, NewFullName);

                                Console.WriteLine("源文件" + SourceFileName + "----修改后文件" + NewFileName);
                                count = count + 1;

                            }
                        }
                        Console.WriteLine($"修改文件数量{count}");
                        Console.WriteLine("完成，回车关闭");
                    }
                    else
                    {
                        Console.WriteLine("不是文件夹");
                    }
                    // Waits for Enter so the console window stays open.
                    Console.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }
    }
}
