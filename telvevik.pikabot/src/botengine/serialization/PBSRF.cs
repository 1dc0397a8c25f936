/*
 * The protected ("Current") response file: a response file's script kept behind a password. The
 * file is read back as UTF-8 text, so it is four ASCII lines: a mark, a random salt, the SHA-256
 * of the salt and the password (empty when saved without one), and the script in base 64. The
 * script is not encrypted, because a file opened without its password can still be run, only not
 * viewed or edited: the password guards the editing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using telvevik.pikabot.botengine.ResponseFile;

namespace telvevik.pikabot.botengine.serialization
{
    public sealed class PBSRF
    {
        private const string Mark = "PBSRF 1";

        private readonly Stream stream;
        private readonly ResponseInfo info;
        private readonly ISynchronizeInvoke invoker;

        /// <summary>
        /// stream is where Save writes; loading needs none.
        /// </summary>
        public PBSRF(Stream stream, ResponseInfo info, ISynchronizeInvoke invoker)
        {
            this.stream = stream;
            this.info = info;
            this.invoker = invoker;
        }

        /// <summary>
        /// Writes the file and flushes the stream, which the caller closes.
        /// </summary>
        public void Save(string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            string file = string.Join("\r\n", Mark, Convert.ToBase64String(salt), Hash(salt, password), Convert.ToBase64String(Encoding.UTF8.GetBytes(info.ToString()))) + "\r\n";
            byte[] data = Encoding.ASCII.GetBytes(file);
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        /// <summary>
        /// Compiles the file's script into the response file, as Responses.Load does. A wrong
        /// password loads nothing. A null password is a prompt cancelled: the script is loaded
        /// all the same, to be run only, and an error says so.
        /// </summary>
        public CompileError Load(object owner, string text, string password)
        {
            return Read(text, password, false);
        }

        /// <summary>
        /// When asking, a file saved with a password loads nothing and an error asks for it.
        /// </summary>
        internal CompileError Read(string text, string password, bool asking)
        {
            string[] lines = text.TrimStart('\uFEFF').Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            byte[] salt;
            string script;
            try
            {
                if (lines.Length < 4 || lines[0] != Mark)
                {
                    throw new FormatException();
                }
                salt = Convert.FromBase64String(lines[1]);
                script = Encoding.UTF8.GetString(Convert.FromBase64String(lines[3]));
            }
            catch (FormatException)
            {
                return new CompileError("This is not a protected response file.", -1, -1);
            }
            if (lines[2].Length > 0)
            {
                if (asking)
                {
                    return new CompileError("This response file is protected by a password.", -1, -1);
                }
                if (password == null)
                {
                    CompileError error = ScriptCompiler.Compile(script, info, invoker);
                    return error ?? new CompileError("This response file was opened without its password: it can be run, but not viewed or changed.", -1, -1);
                }
                if (Hash(salt, password) != lines[2])
                {
                    return new CompileError("The password is wrong.", -1, -1);
                }
            }
            return ScriptCompiler.Compile(script, info, invoker);
        }

        private static string Hash(byte[] salt, string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(salt.Concat(Encoding.UTF8.GetBytes(password)).ToArray()));
            }
        }
    }
}
