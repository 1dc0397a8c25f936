/*
 * Why a response file did not load, and where: Line and Column count from 1, and are -1 when the
 * error has no place in the text.
 */
namespace telvevik.pikabot.botengine.ResponseFile
{
    public sealed class CompileError
    {
        public CompileError(string description, int line, int column)
        {
            Description = description;
            Line = line;
            Column = column;
        }

        public string Description { get; private set; }
        public int Line { get; private set; }
        public int Column { get; private set; }

        public override string ToString()
        {
            return Line == -1 ? Description : "Line " + Line + ", column " + Column + ": " + Description;
        }
    }
}
