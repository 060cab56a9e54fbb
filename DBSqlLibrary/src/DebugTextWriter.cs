/*
 * A TextWriter that drops strings and char buffers written to it and reports Encoding.Default, for
 * code that needs a writer but no output.
 */
using System.IO;
using System.Text;

namespace DBSqlLibrary
{
    class DebugTextWriter:TextWriter
    {
       //ignore all writes
       public override void Write(char[] buffer, int index, int count)
       {
          //noop
       }

       //ignore all writes
       public override void Write(string value)
       {
          //noop
       }

       public override Encoding Encoding
       {
          get { return Encoding.Default; }
       }
    }
}
