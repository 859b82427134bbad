/*
 * StringWriter whose Encoding reports UTF-8 instead of StringWriter's default UTF-16.
 */
using System.IO;
using System.Text;

namespace CaltaZo.Mobile.Framework.Writers
{
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding { get { return Encoding.UTF8; } }
    }
}
