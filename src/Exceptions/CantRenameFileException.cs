/*
 * Declares an exception type whose only constructor passes a message to Exception.
 */
using System;

namespace BrateTro.WinLaunch.Exceptions
{
    public class CantRenameFileException : Exception
    {
        public CantRenameFileException(string message) : base(message)
        {
        }
    }
}
