/*
 * Attribute carrying three optional display strings (a Firebase name, a page heading and a name)
 * as settable properties backed by private fields. It declares no AttributeUsage, so the default
 * targets and rules apply.
 */
using System;

namespace CaltaZo.Mobile.Helpers
{
    public class EnumDescriptionAttribute : Attribute
    {
        private string _firebaseName;
        private string _pageHeading;
        private string _name;

        public string FirebaseName
        {
            get { return _firebaseName; }
            set { _firebaseName = value; }
        }

        public string PageHeading
        {
            get { return _pageHeading; }
            set { _pageHeading = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
