namespace Elrevia.Delphi
{
    /// <summary>Runtime calls the compiled code makes on its own behalf.</summary>
    public static class Compiler
    {
        /// <summary>Handles the window messages waiting in the queue, so the screen stays current during long work.</summary>
        public static void ProcessMessages()
        {
            global::System.Windows.Forms.Application.DoEvents();
        }
    }
}
