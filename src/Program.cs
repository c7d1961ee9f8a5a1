/*
 * A console state machine builds one C# variable declaration line from user answers, then shows it
 * in a text file. The step string carries the state across loop passes, going from title to
 * createline to preview, and build accumulates the line. For example, answers int, count and 5
 * give "int count = 5;", which is written to preview.txt and opened before the program exits.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Visual_Code_Console
{
    class Program
    {
        static void Main(string[] args)
        {
            // Initialization
            Console.Title = "Easy variable builder";
            Console.BackgroundColor = ConsoleColor.White;
            Console.ForegroundColor = ConsoleColor.Black;
            string next = "";
            string step = "title";
            string build = "";

            // Main loop
            while (true)
            {
                // The screen clears on every pass, so each step starts with a blank console.
                Console.Clear();

                // Step 1: Title Screen
                if (step == "title")
                {
                    Console.WriteLine("Type 'create' to make a variable, 'quit' to quit");
                    next = Console.ReadLine();

                    // Any other answer, including an empty line, leaves step at title, so the
                    // prompt repeats.
                    if (next == "create")
                        step = "createline";
                    // End of input leaves as 'quit' does, since no more lines can come.
                    else if (next == "quit" || next == null)
                        Environment.Exit(0);
                }

                // Step 2: Making a variable
                else if (step == "createline")
                {
                    Console.WriteLine("Choose: 'string', 'int', 'bool'");
                    next = Console.ReadLine();
                    // Resetting build first means an unlisted type leaves it empty, giving a line
                    // such as " count = 5;".
                    build = "";
                    if (next == "string" || next == "int" || next == "bool")
                        build = next;

                    Console.WriteLine("Now, what's the variable name? Can only contain A-Z.");
                    // If input has ended, ReadLine returns null, and C# concatenation treats null
                    // as an empty string.
                    next = Console.ReadLine();
                    build = build + " " + next + " = ";

                    Console.WriteLine("Finally, what is its value?");
                    Console.WriteLine("For a string, put \"your value\", with the \"s. Just add \"\" to leave it empty.");
                    Console.WriteLine("For an int, put any number without \"s.");
                    Console.WriteLine("For a bool, put true or false.");
                    // Shows the partial declaration so far, such as "int count = ", before the
                    // value is typed.
                    Console.WriteLine("Your variable is " + build + ".");
                    next = Console.ReadLine();
                    build = build + next + ";";

                    step = "preview";
                }

                // Step 3: Preview
                else if (step == "preview")
                {
                    // StreamWriter creates or overwrites preview.txt in the current working
                    // directory.
                    TextWriter tw = new StreamWriter("preview.txt");
                    tw.WriteLine(build);
                    tw.Close();
                    // UseShellExecute has the operating system open the file with its associated
                    // default program.
                    Process.Start(new ProcessStartInfo("preview.txt") { UseShellExecute = true });

                    // Exiting right after the launch means the loop never returns to the title
                    // step.
                    Environment.Exit(0);
                }
            }
        }
    }
}
