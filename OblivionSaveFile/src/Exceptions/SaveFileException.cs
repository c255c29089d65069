using System;

namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// Base class of the exceptions that are thrown when a save file cannot be read.
	/// </summary>
	public class SaveFileException : Exception
	{
		public SaveFileException( string message )
			: base(message)
		{
		}

		public SaveFileException( string message, Exception innerException )
			: base(message, innerException)
		{
		}
	}
}
