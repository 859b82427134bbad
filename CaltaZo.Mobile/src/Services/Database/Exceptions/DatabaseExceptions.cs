using System;

namespace CaltaZo.Mobile.Services.Database.Exceptions
{
    public class DatabaseInsertException : Exception
    {
        public DatabaseInsertException(string message) : base(message)
        {
        }
    }

    public class DatabaseUpdateException : Exception
    {
        public DatabaseUpdateException(string message) : base(message)
        {
        }
    }
}
